/*
 * Checks PVIB_2_2's diagnostics from three sides: the combined, local and common lists and the
 * order in which the module hands them to the host, the XML export for each option, and the
 * parsing in TestLibrary, which must drop bad entries and trim what it keeps.
 */
using System.Linq;
using System.Xml;
using QuataTro.Config;
using QuataTro.Config.IO.Turbine.Lib;
using QuataTro.Config.ProductDef;
using Xunit;

public class DiagnosticsTests
{
	static int[] Indexes(IDiagnosticDef[] defs)
	{
		return defs.Select(d => d.Index).ToArray();
	}

	[Fact]
	public void ListsHoldCommonAndModuleMessagesAlarmsFirstAndTheHostGetsThem()
	{
		IDiagnosticDef[] all = PVIB_2_2.GetDiagnosticDefs();
		// Common alarms 1 to 4 come first, then the module's own entries, then the common entries
		// with negative indexes. Each message is a set of fields split by asterisks.
		Assert.Equal(new[] { 1, 2, 3, 4, 100, 101, 102, 103, 104, 200, -1, -2 }, Indexes(all));
		Assert.Equal("ResetDiags*Reset Diagnostics*Clear the latched diagnostics*Diagnostics*", all[10].Message);
		Assert.EndsWith("*Diagnostics*true", all[11].Message);
		Assert.Equal(new[] { 100, 101, 102, 103, 104, 200 }, Indexes(PVIB_2_2.LocalDiagnostics));
		Assert.Equal(new[] { 1, 2, 3, 4, -1, -2 }, Indexes(CommonDiagnostics.Diagnostics));

		LanModuleBase host = new LanModuleBase();
		new PVIB_2_2(host);
		Assert.Equal(all.Select(d => d.Index + d.Message), host.DiagnosticMessages.Select(m => m.Key + m.Value));
	}

	[Fact]
	public void ExportSelectsBlocksByOptionUnderTheHighestSpecVersion()
	{
		LanModuleLibrary module = new PVIB_2_2();
		foreach (int option in new[] { 0, 1, 2, 3 })
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(module.GetDiagnosticsXML(option, null));
			Assert.Equal("1.10", document.DocumentElement.GetAttribute("DiagAlarmSpecVersion"));
			// Options 0 to 3 give 0, 6, 6 and 12 DA and DiagCmd nodes, and only options 2 and 3
			// carry an element named PVIB.
			Assert.Equal(new[] { 0, 6, 6, 12 }[option], document.SelectNodes("//DA | //DiagCmd").Count);
			Assert.Equal(option >= 2, document.SelectSingleNode("//*[@Name='PVIB']") != null);
		}
	}

	[Fact]
	public void ParsingSkipsBadIdsOtherModulesAndCommentsAndTrimsValues()
	{
		TestLibrary library = new TestLibrary(null);
		IDiagnosticDef single = Assert.Single(library.Diagnostics());
		Assert.Equal(new object[] { 7, "trimmed" }, new object[] { single.Index, single.Message });
		string xml = library.GetDiagnosticsXML(3, null);
		Assert.Contains("DiagAlarmSpecVersion=\"0.50\"", xml);
		Assert.DoesNotContain("comment", xml);
		Assert.DoesNotContain("PVIB", xml);
	}
}
