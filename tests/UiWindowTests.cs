using System.Linq;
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
			var summaries = Rows(window).OfType<toolStripStatusSummary>().ToList();
			Assert.Equal(new[] { "Processor with a rather long category name be...", "Memory", "Display",
				"Network Adapters", "Other Devices && Storage" }, summaries.Select(s => s.CategoryText));
			Assert.Equal(new[] { "Yes", "Yes", "Likely", "No", "Yes" }, summaries.Select(Verdict));
			Assert.Equal("No", Verdict(Rows(window).OfType<toolStripStatusOverall>().Single()));
			Assert.Equal(7, All<LinkLabel>(window).Count(l => l.Name.StartsWith("linkLabelDynamic")));
		}
		finally
		{
			window.Close();
		}
	}
}
