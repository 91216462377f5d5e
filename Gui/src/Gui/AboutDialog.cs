/*
 * Shows the running executable's file version in an about dialog when it loads, and closes the
 * dialog when its close picture is clicked.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Gui
{
	public partial class AboutDialog : Form
	{
		public AboutDialog()
		{
			try
			{
				InitializeComponent();
			}
			catch
			{
				// If building the controls fails, the partly built form is disposed before the
				// exception is passed on to the caller.
				base.Dispose(true);
				throw;
			}
		}

		private void pictureBoxCloseAboutDialog_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void AboutDialog_Load(object sender, EventArgs e)
		{
			labelVersionNumber.Text = GetEvviBexReadyVersion();
		}

		private string GetEvviBexReadyVersion()
		{
			string sVersion = null;

			FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);

			if (versionInfo != null)
			{
				sVersion = versionInfo.FileVersion;
				sVersion = sVersion.Replace(',', '.'); 
			}
			return sVersion; 
		}

        private void labelCompanyName_Click(object sender, EventArgs e)
        {

        }
	}
}
