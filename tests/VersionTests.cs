/*
 * Checks LanModuleLibrary.CompareVersions, which orders three-part versions as -1, 0 or 1, and the
 * argument checks of ProductUtils.IsToolBoxSTVersionGTEto.
 */
using System;
using QuataTro.Config.IO.Turbine.Lib;
using Xunit;

public class VersionTests
{
	[Fact]
	public void CompareVersionsOrdersMajorMinorPatchAndIgnoresLetters()
	{
		LanModuleLibrary library = new LanModuleLibraryDiagsStub();
		Assert.Equal(-1, library.CompareVersions("1.9.9", "2.0.0"));
		Assert.Equal(1, library.CompareVersions("2.3.0", "2.2.9"));
		Assert.Equal(-1, library.CompareVersions("2.2.0", "2.2.1"));
		// The leading V, the zero padding and the trailing letter are ignored, so the parts
		// compare as numbers.
		Assert.Equal(0, library.CompareVersions("V02.02.00A", "2.2.0"));
		// Both strings need three parts, since a two-part string throws.
		Assert.Throws<IndexOutOfRangeException>(() => library.CompareVersions("2.2", "2.2.0"));
	}

	[Fact]
	public void ToolVersionCheckRejectsNullAndMisshapenStringsAndPassesOtherHosts()
	{
		Assert.Throws<ArgumentNullException>(() => ProductUtils.IsToolBoxSTVersionGTEto(null));
		// A bare dotted string without the V-prefixed form is rejected with FormatException.
		Assert.Throws<FormatException>(() => ProductUtils.IsToolBoxSTVersionGTEto("4.3.1"));
		Assert.True(ProductUtils.IsToolBoxSTVersionGTEto("V99.99.99Z"));
	}
}
