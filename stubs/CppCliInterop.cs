// Stand-in for the native engine's boost::function<void()> (boost.function) and for the C++/CLI
// runtime calls that allocate, copy, call and free it (CppCliInterop). The real ones are native
// code that Mono can't load; here the held function is a delegate kept alive by a GCHandle.
using System;
using System.Runtime.InteropServices;

namespace boost
{
	/// <summary>
	/// A function object; manager is nonzero only while it holds a function, and functor is the
	/// GCHandle of that function.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct function
	{
		public int manager;
		public IntPtr functor;
	}
}

public static unsafe class CppCliInterop
{
	public static void* MyNew(uint size)
	{
		return (void*)Marshal.AllocHGlobal((int)size);
	}

	public static void delete(void* block)
	{
		Marshal.FreeHGlobal((IntPtr)block);
	}

	/// <summary>
	/// The target gets its own handle on the source's function; an empty source leaves it as it is.
	/// </summary>
	public static void CopyFunction(boost.function* target, boost.function* source)
	{
		if (source == null || source->manager == 0)
			return;
		target->functor = GCHandle.ToIntPtr(GCHandle.Alloc(GCHandle.FromIntPtr(source->functor).Target));
		target->manager = source->manager;
	}

	public static void InvokeFunction(boost.function* function)
	{
		((Action)GCHandle.FromIntPtr(function->functor).Target)();
	}

	public static void DestroyFunction(boost.function* function)
	{
		if (function->manager != 0)
			GCHandle.FromIntPtr(function->functor).Free();
		function->manager = 0;
		function->functor = IntPtr.Zero;
	}
}
