/*
 * Builds a PVIB_2_2 either on a LanModuleBase host, which records everything the module declares,
 * or with no host, and then reads the definition back or edits it through the module. The nested
 * classes implement only older point, port and host interfaces and log which overload
 * LanModuleLibrary calls. This lets the tests check that the library uses the newest interface an
 * object offers. TestLibrary derives from LanModuleLibrary with empty typedef and diagnostic
 * setup, so it can be pointed at any host object.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using QuataTro.Config.IO.Turbine.Lib;
using QuataTro.Config.ProductDef;
using Xunit;

public class ModuleTests
{
	[Fact]
	public void CreatingTheModuleRegistersItsDefinitionWithTheHost()
	{
		LanModuleBase host = new LanModuleBase();
		// The module object is discarded because the constructor writes the whole definition into
		// the host as a side effect, so the host alone is read afterwards.
		new PVIB_2_2(host);

		Assert.Equal("IS220PVIB", host.LibraryName);
		Assert.Equal(304, host.IoMapSize);
		Parameter kphType = host.FindParameter("KPH", "PVIB Module KPH Configuration", "KPH_Type");
		// KPH_Type sits at byte 0, bit 7 of its parameter group.
		Assert.Equal(new[] { 0, 7 }, new[] { kphType.ByteOffset, kphType.BitOffset });
		Point rpm = host.InternalPoints.Single(p => p.Name == "RPM_KPH1");
		// RPM_KPH1 is read from byte 144, and its health flag is at byte 5, bit 4.
		Assert.Equal(new[] { 144, 5, 4 }, new[] { rpm.ByteOffset, rpm.HealthByte, rpm.HealthBit });

		TerminalBoard board = host.TerminalBoards.Single();
		// The input header size equals the lowest byte offset among the board's points, so board
		// data starts right where the header ends.
		Assert.Equal(board.Points.Min(p => p.ByteOffset), host.InputHeaderSize);
		Point gap3 = board.Points.Single(p => p.Name == "GAP3_VIB3");
		// Screw numbers are sorted before comparing, so their declaration order does not matter
		// here, while the jumpers and the extra circuit's screws are compared in the order they
		// were declared.
		Assert.Equal(new[] { 7, 8, 9 }, gap3.Screws.Select(s => s.Number).OrderBy(n => n));
		Assert.Equal(new[] { "JP3A=P", "JP3B=PV", "JP3C=PCOM" }, gap3.Jumpers.Select(j => j.Name + "=" + j.DefaultValue));
		ExtraCircuit circuit = board.ExtraCircuits.Single();
		Assert.Equal("GAP_KP_BN1", circuit.Name);
		Assert.Equal(new[] { 40, 41, 42 }, circuit.Screws.Select(s => s.Number));
	}

	[Fact]
	public void WithoutAHostTheModuleStillAnswersItsCapabilities()
	{
		PVIB_2_2 module = new PVIB_2_2();
		ushort major, minor;
		// The cast to int makes the array an int[] so it compares with the int literals, and the
		// ushort minor then widens implicitly.
		Assert.True(module.MaxPcodeRevs("CommonSystem", out major, out minor));
		Assert.Equal(new[] { 1, 3 }, new[] { (int)major, minor });
		// An unknown record name returns false and sets both out values to zero rather than
		// leaving earlier values in place.
		Assert.False(module.MaxPcodeRevs("NoSuchRecord", out major, out minor));
		Assert.Equal(new[] { 0, 0 }, new[] { (int)major, minor });
		Assert.Contains("SupportsAutoConfig", module.Features);

		// These are static members, so no instance or host is needed to read them.
		Assert.Equal(new[] { "H1A" }, PVIB_2_2.LibraryHardwareForms());
		Assert.Equal("V03.04.99C", PVIB_2_2.MinToolRev());
		Assert.Equal(4, PVIB_2_2.NetworkConfigurations().Count);
	}

	[Fact]
	public void JumpersSensesAndPortsUseTheNewestFormTheObjectOrHostHas()
	{
		LanModuleLibrary library = new LanModuleLibraryDiagsStub();
		ITypedefBase typedef = new Typedef();

		Point point = new Point();
		// The second jumper omits the note argument, so its Note comes back null, as the next
		// assertion expects.
		library.AddJumperDef(point, "JP1", new[] { "old" }, typedef, "P", "note");
		library.AddJumperDef(point, "JP2", new[] { "old" }, typedef, "P");
		library.AddSenseDef(point, new[] { "old" }, typedef, "S", "note");
		Assert.Equal(new[] { "note", null }, point.Jumpers.Select(j => j.Note));
		Assert.Equal("note", point.Senses.Single().Note);

		// OldPoint has only the older signatures that take a value array and no typedef or note,
		// so the library falls back to them and passes the array through, which the log shows as
		// its first value.
		OldPoint oldPoint = new OldPoint();
		library.AddJumperDef(oldPoint, "JP1", new[] { "old" }, typedef, "P", "note");
		library.AddSenseDef(oldPoint, new[] { "old" }, typedef, "S", "note");
		Assert.Equal(new[] { "jumper old", "sense old" }, oldPoint.Calls);

		// For an object with both 1_12 interfaces, a jumper goes through the port interface and a
		// sense through the point interface. The null value arrays are not needed by those
		// overloads.
		PointAndPort both = new PointAndPort();
		library.AddJumperDef(both, "JP1", null, typedef, "P", "note");
		library.AddSenseDef(both, null, typedef, "S", "note");
		Assert.Equal(new[] { "port jumper", "point sense" }, both.Calls);

		OldHost oldHost = new OldHost();
		// OldHost offers only AddPort(int, Type), so the longer AddPort reaches it with the port
		// number unchanged.
		new TestLibrary(oldHost).AddPort(2, typeof(int), "P", "Modbus");
		Assert.Equal(2, oldHost.PortNumber);
	}

	[Fact]
	public void EditsReachANewHostAndAnOlderHostSaysNo()
	{
		LanModuleBase host = new LanModuleBase();
		PVIB_2_2 module = new PVIB_2_2(host);
		// After the rename, lookups by the new name succeed on both the module and the host.
		Assert.True(module.RenameParameter("KPH", "PVIB Module KPH Configuration", "KPH_Type", "KPH_Kind"));
		HybridDictionary values = module.GetParameters("KPH", "PVIB Module KPH Configuration", "KPH_Kind");
		Assert.Equal("Slot", values["DefaultValue"]);
		values["DefaultValue"] = "Pedestal";
		// The edited dictionary goes back with the parameter's current name, and the host then
		// reports the new default.
		Assert.True(module.SetParameters(values, "KPH_Kind"));
		Assert.Equal("Pedestal", host.FindParameter("KPH", "PVIB Module KPH Configuration", "KPH_Kind").DefaultValue);
		Assert.True(module.RenamePoint("TVBA", false, "GAP13_KPH1", "GAP13_KP1"));

		TestLibrary old = new TestLibrary(new OldHost());
		// On a host without the edit members, reads return null and edits return false rather than
		// throwing.
		Assert.Null(old.GetParameters("KPH", "PVIB Module KPH Configuration", "KPH_Type"));
		Assert.False(old.SetParameters(values, "KPH_Type"));
		Assert.False(old.RenamePoint("TVBA", false, "GAP13_KPH1", "GAP13_KP1"));
		Assert.False(old.RenameParameter("KPH", "PVIB Module KPH Configuration", "KPH_Type", "KPH_Kind"));
	}

	class OldPoint : IPointBase
	{
		public List<string> Calls = new List<string>();
		public void AddScrewDef(string prefix, int screwNumber, string screwName) { }
		/// <summary>
		/// jumperValues must have at least one element, because the first one is logged.
		/// </summary>
		public void AddJumperDef(string jumperName, string[] jumperValues) { Calls.Add("jumper " + jumperValues[0]); }
		public void AddSenseDef(string[] senseValues) { Calls.Add("sense " + senseValues[0]); }
	}

	/// <summary>
	/// The explicit implementations let the same-named methods of both interfaces coexist and log
	/// under different labels.
	/// </summary>
	class PointAndPort : Fittings, IPointBase_1_12, IPortBase_1_12
	{
		public List<string> Calls = new List<string>();
		void IPointBase_1_12.AddJumperDef(string jumperName, ITypedefBase typedef, string defaultValue, string note) { Calls.Add("point jumper"); }
		void IPointBase_1_12.AddSenseDef(ITypedefBase typedef, string defaultValue, string note) { Calls.Add("point sense"); }
		void IPortBase_1_12.AddJumperDef(string jumperName, ITypedefBase typedef, string defaultValue, string note) { Calls.Add("port jumper"); }
		void IPortBase_1_12.AddSenseDef(ITypedefBase typedef, string defaultValue, string note) { Calls.Add("port sense"); }
	}

	// A host older than 1_4: only AddPort is reached by the test.
	class OldHost : ILanModuleBase
	{
		/// <summary>
		/// Keeps the last number passed to AddPort.
		/// </summary>
		public int PortNumber;
		public IPortBase AddPort(int portNumber, Type type) { PortNumber = portNumber; return null; }
		/// <summary>
		/// These write-only properties discard their values and exist only to satisfy
		/// ILanModuleBase.
		/// </summary>
		public string Note { set { } }
		public string Description { set { } }
		public string[] HelpFile { set { } }
		public int IoCompatCode { set { } }
		public int ConfigCompatCode { set { } }
		public string LibraryName { set { } }
		public string LibraryVersion { set { } }
		public int IoMapSize { set { } }
		public int ConfigSpaceLimit { set { } }
		public int InputHeaderSize { set { } }
		public int NumEvents { set { } }
		public void AddHardwareForm(string hardwareForm, string firmwareFile) { }
		public ITypedefBase AddTypedef(string name, string description, string typeProxy) { return null; }
		public ITypedefBase AddTypedef(string name, string description, string typeProxy, double lowerValue, double upperValue) { return null; }
		public IParameterGroupBase AddModuleParameterGroup(string description, int size) { return null; }
		public IParameterGroupBase AddParameterGroup(string description, int size) { return null; }
		public IPointBase AddInternalPoint(string pointName, string pointDescription, string pointDataTypeProxy, string ioTypeDir, int byteOffset, int bitOffset, int healthByte, int healthBit, bool antiVote, IParameterGroupBase parameterGroupBase, bool advanced) { return null; }
		public void AddInternalVariable(string variableName, string pointDescription, string pointDataTypeProxy, string ioTypeDir, int byteOffset, int bitOffset) { }
		public void AddRegulator(int regulatorNumber, IParameterGroupBase parameters) { }
		public void AddMonitor(int monitorNumber, IParameterGroupBase parameters) { }
		public ITerminalBoardBase AddTerminalBoard(string name, string description, string[] hardwareForms, string[] connectors, int version, string groupType, string jackType, int auxPosition) { return null; }
		public void AddDiagnosticMessage(int diagnosticNumber, string description) { }
	}
}

// A library of the tests' own assembly, so that its diagnostics come from the tests' own data.
class TestLibrary : LanModuleLibrary
{
	/// <summary>
	/// The host is typed as object, so any host shape can be passed.
	/// </summary>
	public TestLibrary(object host) : base(host) { }
	/// <summary>
	/// Registers no typedefs or diagnostic messages.
	/// </summary>
	public override void InitTypedefs() { }
	public override void InitDiagnosticMessages() { }

	public IDiagnosticDef[] Diagnostics()
	{
		// The flags are OR-ed so that both common and module-specific diagnostics are returned.
		return GetDiagnostics_ToArray(GetDiagnosticsXMLOption.CommonNeeded | GetDiagnosticsXMLOption.SpecificNeeded);
	}
}
