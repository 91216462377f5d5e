// Stand-in for the native assessment engine (namespace ColceteEngine) and the compatibility server
// (namespace Colcete). The real engine inventories the hardware and asks the server, whose answer
// is the report; here the server's answer is the report file named by the environment variable
// HCL_RESPONSE, and there is none when it is unset.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Colcete
{
	public static class CompatibilityServer
	{
		/// <summary>
		/// The report named by HCL_RESPONSE, or null when it is unset or names no file.
		/// </summary>
		public static byte[] GetResponse()
		{
			string reportPath = Environment.GetEnvironmentVariable("HCL_RESPONSE");
			return File.Exists(reportPath) ? File.ReadAllBytes(reportPath) : null;
		}
	}
}

namespace ColceteEngine
{
	public static class Assessment
	{
		/// <summary>
		/// The assessment as a function object, for UiWindow to copy and run.
		/// </summary>
		public static boost.function Function()
		{
			boost.function function = new boost.function();
			function.functor = GCHandle.ToIntPtr(GCHandle.Alloc((Action)Run));
			function.manager = 1;
			return function;
		}

		/// <summary>
		/// Writes the server's answer to ./response.xml, where UiWindow reads the report for "NA";
		/// writes nothing when there is no answer.
		/// </summary>
		private static void Run()
		{
			byte[] response = Colcete.CompatibilityServer.GetResponse();
			if (response != null)
				File.WriteAllBytes("./response.xml", response);
		}
	}
}
