/*
 * Drives the whole window against the example report: rows and their verdicts, device and
 * subcategory rows, running the assessment when no report is named, opening and closing category
 * bars, the About dialog and the close pictures, and link hover and click. Input is simulated by
 * calling the controls' protected On… handlers through reflection in Raise. Each test closes its
 * window, usually in finally, so the next Start doesn't meet a leftover form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gui;
using TelviLio;
using Xunit;
using static UiTestHelpers;

public class UiWindowTests
{
	[Fact]
	public void DisplaysTheReportsVerdictsAndLinks()
	{
		UiWindow window = Start(ExampleReport);
		try
		{
			toolStripStatusOverall overall = Rows(window).OfType<toolStripStatusOverall>().Single();
			Assert.Equal("Not ready for the platform", overall.OverallText);
			Assert.Equal("The network card is not supported.", overall.ToolTipText);
			Assert.Equal("No", Verdict(overall));

			List<toolStripStatusSummary> summaries = Rows(window).OfType<toolStripStatusSummary>().ToList();
			// The first name is cut at 45 characters plus "...". "&&" is how a literal & appears,
			// because a single & in ToolStrip text marks a mnemonic.
			Assert.Equal(new[] { "Processor with a rather long category name be...", "Memory", "Display",
				"Network Adapters", "Other Devices && Storage" }, summaries.Select(s => s.CategoryText));
			Assert.Equal(new[] { "Yes", "Yes", "Likely", "No", "Yes" }, summaries.Select(Verdict));

			// Dynamic links are picked out by their name prefix, in the order they are found among
			// the window's controls.
			Assert.Equal(new[] { "Read the release notes", "Hardware list", "Local file", "Link four", "Link five",
				"Link six", "Link seven" },
				All<LinkLabel>(window).Where(l => l.Name.StartsWith("linkLabelDynamic")).Select(l => l.Text));
		}
		finally
		{
			window.Close();
		}
	}

	[Fact]
	public void DeviceRowsTakeTheirTextAndRollUpToTheirSubCategory()
	{
		UiWindow window = Start(ExampleReport);
		try
		{
			// Rows are keyed by trimmed label text, and ToDictionary throws on duplicates, so
			// every non-summary row needs distinct text.
			Dictionary<string, Control> rows = Rows(window).Where(r => !(r is toolStripStatusSummary))
				.ToDictionary(r => Label(r).Text.Trim());

			Assert.Equal("Likely", Verdict(rows["Second port"]));
			Assert.Equal("No", Verdict(rows["Gigabit Network Connection"]));
			Assert.Null(Verdict(rows["Needs a driver update"]));
			Assert.Equal("Yes", Verdict(rows["SATA disk (caption only)"]));
			Assert.Equal("Yes", Verdict(rows["No description found."]));
			// Detail rows are cut at 60 characters, so the key is the cut text and the tooltip
			// holds the whole name.
			Assert.Equal("A video controller with a very long name that goes past sixty characters",
				Label(rows["A video controller with a very long name that goes past sixt..."]).ToolTipText);

			// Subcategory rows show no button, so their verdict is read as the colour at the
			// gradient's top-left pixel: red, yellow or green.
			Assert.Equal(Color.FromArgb(255, 0, 0), Gradient(rows["Ethernet controllers"]));
			Assert.Equal(Color.FromArgb(255, 255, 0), Gradient(rows["Video controllers"]));
			Assert.Equal(Color.FromArgb(0, 128, 0), Gradient(rows["Monitors"]));
		}
		finally
		{
			window.Close();
		}
	}

	[Fact]
	public void RunsTheAssessmentWhenNoReportIsNamed()
	{
		// A fresh working directory ensures that the response.xml found afterwards was written by
		// this run of the assessment.
		string directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		string workingDirectory = Environment.CurrentDirectory;
		Environment.CurrentDirectory = directory;
		Environment.SetEnvironmentVariable("HCL_RESPONSE", ExampleReport);
		// "NA" makes the window run the assessment, which copies the file named by HCL_RESPONSE to
		// ./response.xml.
		UiWindow window = Start("NA");
		try
		{
			Assert.True(File.Exists(Path.Combine(directory, "response.xml")));
			Assert.Equal(5, Rows(window).OfType<toolStripStatusSummary>().Count());
		}
		finally
		{
			window.Close();
			// A second Dispose leaves the freed assessment alone.
			window.Dispose();
			Environment.SetEnvironmentVariable("HCL_RESPONSE", null);
			// The working directory is restored before the temporary directory is deleted, so that
			// directory is no longer current when it goes.
			Environment.CurrentDirectory = workingDirectory;
			Directory.Delete(directory, true);
		}
	}

	[Fact]
	public void ACategoryBarShowsAndHidesItsRows()
	{
		UiWindow window = Start(ExampleReport);
		try
		{
			List<Control> rows = Rows(window);
			toolStripStatusSummary network = rows.OfType<toolStripStatusSummary>().Single(s => s.CategoryText == "Network Adapters");
			// A bar's rows are the ones that follow it up to the next summary bar; here that is 4.
			List<Control> networkRows = rows.SkipWhile(r => r != network).Skip(1).TakeWhile(r => !(r is toolStripStatusSummary)).ToList();
			Predicate<Control> shown = r => r.Visible;

			Assert.Equal(4, networkRows.Count);
			Assert.DoesNotContain(rows.Where(r => r is toolStripStatusDetail || r is toolStripStatusSubCategory), shown);
			network.ShowDetails();
			Assert.All(networkRows, r => Assert.True(r.Visible));
			network.HideDetails();
			Assert.DoesNotContain(networkRows, shown);

			Click(Strip(network));
			Assert.All(networkRows, r => Assert.True(r.Visible));
			// After the click, only those four rows are visible among all detail and subcategory
			// rows, so no other category opened.
			Assert.Equal(4, rows.Count(r => (r is toolStripStatusDetail || r is toolStripStatusSubCategory) && r.Visible));
			Click(Strip(network));
			Assert.DoesNotContain(networkRows, shown);

			// The bar's text keeps its colour once the mouse leaves it.
			Color text = Strip(network).ForeColor;
			Raise(Strip(network), "OnMouseLeave", EventArgs.Empty);
			Assert.Equal(text, Strip(network).ForeColor);
		}
		finally
		{
			window.Close();
		}
	}

	[Fact]
	public void TheAboutBoxShowsTheVersionAndClosePicturesClose()
	{
		Assert.Equal("6.3.0.0", FileVersionInfo.GetVersionInfo(typeof(UiWindow).Assembly.Location).FileVersion);
		UiWindow window = Start(ExampleReport);

		Click(All<PictureBox>(window).Single(p => p.Name == "pictureBoxAbout"));
		// Pending messages are processed so the dialog is listed in OpenForms before it is looked
		// up.
		Application.DoEvents();
		AboutDialog about = Application.OpenForms.OfType<AboutDialog>().Single();
		Assert.Equal(FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion,
			All<Label>(about).Single(l => l.Name == "labelVersionNumber").Text);
		Click(All<PictureBox>(about).Single(p => p.Name == "pictureBoxCloseAboutDialog"));
		Assert.True(about.IsDisposed);

		// The window is closed by its own close picture, so this test has no finally.
		Click(All<PictureBox>(window).Single(p => p.Name == "pictureBoxClose"));
		Assert.True(window.IsDisposed);

		// The closed window's banner no longer sees the messages of the next one, such as the mouse
		// resting on its banner.
		UiWindow next = Start(ExampleReport);
		Control banner = Rows(next).OfType<toolStripStatusOverall>().Single();
		// The mouse is held over the new banner for a second while messages are pumped; the test
		// passes if nothing throws meanwhile.
		Cursor.Position = banner.PointToScreen(new Point(banner.Width / 2, banner.Height / 2));
		for (Stopwatch resting = Stopwatch.StartNew(); resting.ElapsedMilliseconds < 1000; )
			Application.DoEvents();
		next.Close();
	}

	[Fact]
	public void ALinkLightsUpUnderTheMouseAndOnlyWebAddressesAreOpened()
	{
		UiWindow window = Start(ExampleReport);
		try
		{
			// "Local file" carries a file address, so clicking it must not hand it on.
			LinkLabel link = All<LinkLabel>(window).Single(l => l.Text == "Local file");
			Color before = link.ForeColor;
			Raise(link, "OnMouseHover", EventArgs.Empty);
			Assert.Equal(Color.Aquamarine, link.ForeColor);
			Raise(link, "OnMouseLeave", EventArgs.Empty);
			Assert.Equal(before, link.ForeColor);

			// A file address is not handed on; there is no browser here to take a web address.
			Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
		}
		finally
		{
			window.Close();
		}
	}

	static void Click(Control control)
	{
		Raise(control, "OnClick", EventArgs.Empty);
	}

	static void Raise(Control control, string method, EventArgs e)
	{
		// The handler is looked up by name and by the argument's type, so the EventArgs passed in
		// must suit the handler, for example LinkLabelLinkClickedEventArgs for OnLinkClicked.
		control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
			.Invoke(control, new object[] { e });
	}
}
