using System;

namespace Gui
{
	/// <summary>
	/// Owns a 32-byte native block holding a function object; the leading int is nonzero only once
	/// a function is copied in.
	/// </summary>
	public class MAssessFunction : IDisposable
	{
		unsafe private boost.function* _fn = null;

		public unsafe MAssessFunction(boost.function* aFunc)
		{
			boost.function* c = (boost.function*)CppCliInterop.MyNew(32u);
			try 
			{
				if( c != null ) 
				{
					*(int*)c = 0;
					CppCliInterop.CopyFunction( c, aFunc );
				}
			}        
			catch 
			{
				CppCliInterop.delete(c);
				throw;
			}
			_fn = c;
		}
		
		public unsafe MAssessFunction()
		{
			boost.function* c = (boost.function*)CppCliInterop.MyNew(32u);
			try 
			{
				if( c != null ) 
				{
					*(int*)c = 0;
				}
			}        
			catch
			{
				CppCliInterop.delete(c);
				throw;
			}
			_fn = c;
		}
	
		public unsafe void run() 
		{
			boost.function* c = _fn;
			if (c!=null && (*(int*)c)!=0) 
			{
				CppCliInterop.InvokeFunction( c );
			}
		}
	
		/// <summary>
		/// The block is destroyed and freed only when Dispose is called explicitly; _fn is then
		/// cleared, so a second Dispose or a later run does nothing.
		/// </summary>
		protected virtual unsafe void Dispose ( bool finalizing )
		{
			if(finalizing)
			{
				boost.function* c = _fn;
				if (c != null)
				{
					CppCliInterop.DestroyFunction( c );
					CppCliInterop.delete(c);
					_fn = null;
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
