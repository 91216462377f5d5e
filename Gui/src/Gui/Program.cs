using System;
using System.Windows.Forms;

namespace Gui
{
	static class Program
	{
		/// <summary>
		/// The first argument names the report; with none, "NA" runs the assessment first.
		/// </summary>
		[STAThread]
		static unsafe void Main(string[] args)
		{
			Global.responseFilePath = args.Length > 0 ? args[0] : "NA";
			boost.function assessment = ColceteEngine.Assessment.Function();
			UiWindow window = new UiWindow(&assessment, Global.responseFilePath);
			Global.statusLabel = window.getStatusLabel();
			Global.statusProgressBar = window.getStatusProgressBar();
			Application.Run(window);
		}
	}
}
