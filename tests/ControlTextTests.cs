using System;
using System.Windows.Forms;
using TelviLio;
using Xunit;
using static UiTestHelpers;

public class ControlTextTests
{
	/// <summary>
	/// A text of the longest length stays whole; one character more is cut to that length and
	/// "...", with the whole text in the tooltip.
	/// </summary>
	static void AssertCutAt(int maxLength, Control row, Action<string> setText)
	{
		string whole = new string('x', maxLength);
		setText(whole);
		Assert.Equal(whole, Label(row).Text);
		Assert.Equal("", Label(row).ToolTipText);

		setText(whole + "y");
		Assert.Equal(whole + "...", Label(row).Text);
		Assert.Equal(whole + "y", Label(row).ToolTipText);
	}

	[Fact]
	public void LongTextsAreCutWithTheWholeTextInTheTooltip()
	{
		toolStripStatusDetail detail = new toolStripStatusDetail();
		AssertCutAt(60, detail, text => detail.DetailText = text);
		toolStripStatusSubCategory subCategory = new toolStripStatusSubCategory();
		AssertCutAt(55, subCategory, text => subCategory.SubCategoryText = text);
		toolStripStatusSummary summary = new toolStripStatusSummary();
		AssertCutAt(45, summary, text => summary.CategoryText = text);
	}
}
