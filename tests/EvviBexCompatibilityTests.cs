/*
 * Checks how EvviBexCompatibility reads a compatibility report: how status codes map to verdicts,
 * how devices are found under a category or its child tag, what comes back when sections are
 * missing, and what is thrown when a report can't be loaded. Every report goes through Read, which
 * writes it to a temporary file just for the constructor.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Gui;
using TelviLio;
using Xunit;

public class EvviBexCompatibilityTests
{
	static EvviBexCompatibility Read(string report)
	{
		// The file is deleted in finally even when the constructor throws. Queries run after the
		// deletion, so they rely on the constructor having already loaded the report.
		string path = Path.GetTempFileName();
		File.WriteAllText(path, report);
		try
		{
			return new EvviBexCompatibility(path);
		}
		finally
		{
			File.Delete(path);
		}
	}

	[Theory]
	[InlineData("yes", eEvviBexCompatible.Yes)]
	[InlineData("next", eEvviBexCompatible.Yes)]
	[InlineData("no", eEvviBexCompatible.No)]
	[InlineData("maybe", eEvviBexCompatible.Likely)]
	public void InterpretsStatusCodes(string statusCode, eEvviBexCompatible expected)
	{
		// "next" counts as Yes just like "yes". A bare root element is enough because only the
		// mapping is checked here.
		Assert.Equal(expected, Read("<EvviBexReadyReport/>").InterpretCompatibleStatus(statusCode));
	}

	[Fact]
	public void ReadsDevicesUnderTheCategoryOrUnderItsChildTag()
	{
		EvviBexCompatibility report = Read(@"<EvviBexReadyReport><CPU>
			<Device><Caption>Direct</Caption><EvviBexCompatibility status='Yes'>YES</EvviBexCompatibility></Device>
			<Processor><Device><Description>Nested</Description><Note>Check it</Note><Type>x</Type>
				<EvviBexCompatibility status='No'>NO</EvviBexCompatibility></Device></Processor>
			</CPU></EvviBexReadyReport>");

		// An empty child tag selects the devices that sit directly under the category.
		Device direct = report.GetDevices("CPU", "").Single();
		Assert.Equal("Direct", direct.Caption);
		// The status attribute 'Yes' comes back lower-cased as the code "yes".
		Assert.Equal("yes", direct.CompatibleStatusCode);

		Device nested = report.GetDevices("CPU", "Processor").Single();
		// Description is filled because this device has no Caption. The note gains two leading
		// spaces, and the class of the device is the category name.
		Assert.Equal(new[] { "Nested", "  Check it", "NO", "no", "x", "CPU" }, new[] { nested.Description, nested.Note,
			nested.CompatibleStatusText, nested.CompatibleStatusCode, nested.TypeWithinClassOfDevice, nested.ClassOfDevice });
	}

	[Fact]
	public void AMissingSectionFallsBack()
	{
		// The root isn't EvviBexReadyReport, so every lookup falls back: Yes with empty text (even
		// over "stale"), "Category", an empty note and version "0.0.0".
		EvviBexCompatibility report = Read("<Other><Memory/></Other>");
		string text = null;

		Assert.Equal(eEvviBexCompatible.Yes, report.GetCompatibility("Memory", ref text));
		Assert.Equal("", text);
		text = "stale";
		Assert.Equal(eEvviBexCompatible.Yes, report.GetOverallCompatibility(ref text));
		Assert.Equal("", text);
		Assert.Equal("Category", report.GetCategoryDisplayText("Memory"));
		Assert.Equal("", report.GetTagNote("Memory"));
		Assert.Equal("0.0.0", report.GetCompatiblityServerVersion());
		Assert.Equal("7.1.0", Read("<EvviBexReadyReport version='7.1.0'/>").GetCompatiblityServerVersion());
	}

	[Fact]
	public void AReportThatCannotBeLoadedSaysWhy()
	{
		XmlException malformed = Assert.Throws<XmlException>(() => Read("<EvviBexReadyReport><Overall>"));
		Assert.StartsWith("XML format error on load of compatibility response. ", malformed.Message);

		// Assert.Throws<Exception> needs the exact type, so a missing file must raise a plain
		// Exception, not a subclass.
		Exception missing = Assert.Throws<Exception>(() => new EvviBexCompatibility(Path.Combine(Path.GetTempPath(), "no-such-report.xml")));
		Assert.StartsWith("Unable to load compatibility response. ", missing.Message);
	}
}
