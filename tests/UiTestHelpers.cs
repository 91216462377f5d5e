using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gui;
using Xunit;

// The windows of the tests share one thread and the working directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class UiTestHelpers
{
	public static readonly string ExampleReport = Path.GetFullPath("report.xml");

	/// <summary>
	/// Starts the window as Program.Main does, then shows it in place of Application.Run.
	/// </summary>
	public static unsafe UiWindow Start(string responseFilePath)
	{
		Global.responseFilePath = responseFilePath;
		boost.function assessment = ColceteEngine.Assessment.Function();
		UiWindow window = new UiWindow(&assessment, Global.responseFilePath);
		Global.statusLabel = window.getStatusLabel();
		Global.statusProgressBar = window.getStatusProgressBar();
		window.Show();
		Application.DoEvents();
		return window;
	}

	public static List<T> All<T>(Control root) where T : Control
	{
		List<T> found = new List<T>();
		foreach (Control child in root.Controls)
		{
			if (child is T)
				found.Add((T)child);
			found.AddRange(All<T>(child));
		}
		return found;
	}

	/// <summary>
	/// The status rows in the order they stand on screen, top first.
	/// </summary>
	public static List<Control> Rows(UiWindow window)
	{
		Control panel = All<SplitterPanel>(window).Single(p => p.Controls.OfType<UserControl>().Any());
		return panel.Controls.Cast<Control>().Reverse().ToList();
	}

	public static ToolStrip Strip(Control row)
	{
		return row.Controls.OfType<ToolStrip>().Single();
	}

	/// <summary>
	/// "Yes", "No" or "Likely" for the status button that the row shows, or null for none.
	/// </summary>
	public static string Verdict(Control row)
	{
		return new[] { "Yes", "No", "Likely" }.SingleOrDefault(v => Strip(row).Items["toolStripButton" + v].Available);
	}

	/// <summary>
	/// The colour of the row's gradient, for rows that show no status button.
	/// </summary>
	public static Color Gradient(Control row)
	{
		return ((Bitmap)Strip(row).BackgroundImage).GetPixel(0, 0);
	}

	/// <summary>
	/// The row's text, next to its status buttons.
	/// </summary>
	public static ToolStripItem Label(Control row)
	{
		return Strip(row).Items.OfType<ToolStripLabel>().Single();
	}
}
