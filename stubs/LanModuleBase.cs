// Stand-in for the host tool's module base, which can't be had. It implements every version of
// ILanModuleBase and keeps what a module registers in plain public fields and lists, so that the
// example and the tests can read it back. It checks nothing and invents nothing.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace QuataTro.Config.ProductDef
{
	public class Typedef : ITypedefBase
	{
		public string Name, Description, TypeProxy;
		public double? LowerValue, UpperValue;
		public readonly List<KeyValuePair<string, double>> Values = new List<KeyValuePair<string, double>>();

		public void AddTypedefValue(string name, double value)
		{
			Values.Add(new KeyValuePair<string, double>(name, value));
		}
	}

	public class Parameter : IParameterBase
	{
		public string Name, Description, DefaultValue;
		public ITypedefBase Typedef;
		public int ByteOffset, BitOffset, BitWidth;
		public bool[] Flags;

		public Parameter Copy()
		{
			Parameter copy = (Parameter)MemberwiseClone();
			copy.Flags = (bool[])Flags.Clone();
			return copy;
		}
	}

	public class ParameterGroup : IParameterGroupBase
	{
		public string Description { get; set; }
		public string Category { get; set; }
		public int Size;
		public bool IsModuleGroup;
		public List<Parameter> Parameters = new List<Parameter>();

		public IParameterBase AddParameter(string name, string description, ITypedefBase typedef, string defaultValue,
			bool flag1, int byteOffset, int bitOffset, int bitWidth, bool flag2, bool flag3)
		{
			return Add(name, description, typedef, defaultValue, byteOffset, bitOffset, bitWidth, flag1, flag2, flag3);
		}

		public IParameterBase AddParameter(string name, string description, ITypedefBase typedef, string defaultValue,
			bool flag1, int byteOffset, int bitOffset, int bitWidth, bool flag2, bool flag3, bool flag4)
		{
			return Add(name, description, typedef, defaultValue, byteOffset, bitOffset, bitWidth, flag1, flag2, flag3, flag4);
		}

		private Parameter Add(string name, string description, ITypedefBase typedef, string defaultValue,
			int byteOffset, int bitOffset, int bitWidth, params bool[] flags)
		{
			Parameter parameter = new Parameter
			{
				Name = name, Description = description, Typedef = typedef, DefaultValue = defaultValue,
				ByteOffset = byteOffset, BitOffset = bitOffset, BitWidth = bitWidth, Flags = flags
			};
			Parameters.Add(parameter);
			return parameter;
		}

		public Parameter Find(string name)
		{
			return Parameters.Find(p => p.Name == name);
		}

		public IParameterGroupBase CloneMe()
		{
			ParameterGroup clone = (ParameterGroup)MemberwiseClone();
			clone.Parameters = Parameters.ConvertAll(p => p.Copy());
			return clone;
		}
	}

	public class SettingDef
	{
		public string Name, DefaultValue, Note;
		public string[] Values;
		public ITypedefBase Typedef;
	}

	public class Screw
	{
		public string Prefix, Name;
		public int Number;
	}

	// Screws, jumpers and senses, as points, ports and extra circuits hold them.
	public class Fittings
	{
		public readonly List<Screw> Screws = new List<Screw>();
		public readonly List<SettingDef> Jumpers = new List<SettingDef>();
		public readonly List<SettingDef> Senses = new List<SettingDef>();

		public void AddScrewDef(string prefix, int screwNumber, string screwName)
		{
			Screws.Add(new Screw { Prefix = prefix, Number = screwNumber, Name = screwName });
		}

		public void AddJumperDef(string jumperName, string[] jumperValues)
		{
			Jumpers.Add(new SettingDef { Name = jumperName, Values = jumperValues });
		}

		public void AddJumperDef(string jumperName, ITypedefBase typedef, string defaultValue)
		{
			Jumpers.Add(new SettingDef { Name = jumperName, Typedef = typedef, DefaultValue = defaultValue });
		}

		public void AddJumperDef(string jumperName, ITypedefBase typedef, string defaultValue, string note)
		{
			Jumpers.Add(new SettingDef { Name = jumperName, Typedef = typedef, DefaultValue = defaultValue, Note = note });
		}

		public void AddSenseDef(string[] senseValues)
		{
			Senses.Add(new SettingDef { Values = senseValues });
		}

		public void AddSenseDef(ITypedefBase typedef, string defaultValue)
		{
			Senses.Add(new SettingDef { Typedef = typedef, DefaultValue = defaultValue });
		}

		public void AddSenseDef(ITypedefBase typedef, string defaultValue, string note)
		{
			Senses.Add(new SettingDef { Typedef = typedef, DefaultValue = defaultValue, Note = note });
		}
	}

	public class Point : Fittings, IPointBase_1_12
	{
		public string Name, Description, DataType, IoTypeDir;
		public int ByteOffset, BitOffset, HealthByte, HealthBit, EventNumber;
		public bool AntiVote, Advanced;
		public IParameterGroupBase ParameterGroup;
		public IVariableGroupBase VariableGroup;
	}

	public class Port : Fittings, IPortBase_1_12
	{
		public int Number;
		public Type Type;
		public string Prefix, PortType;
	}

	public class ExtraCircuit : Fittings, IExtraCircuitDefBase
	{
		public string Name, Description;
	}

	public class TerminalBoard : ITerminalBoardBase
	{
		public string Name, Description, GroupType, JackType;
		public string[] HardwareForms, Connectors;
		public int Version, AuxPosition;
		public readonly List<Point> Points = new List<Point>();
		public readonly List<ExtraCircuit> ExtraCircuits = new List<ExtraCircuit>();

		public IPointBase AddTerminalBoardPoint(string pointName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset, int healthByte, int healthBit, bool antiVote,
			IParameterGroupBase parameterGroupBase)
		{
			Point point = LanModuleBase.NewPoint(pointName, pointDescription, pointDataTypeProxy, ioTypeDir, byteOffset, bitOffset,
				healthByte, healthBit, antiVote, parameterGroupBase, null, false, 0);
			Points.Add(point);
			return point;
		}

		public IExtraCircuitDefBase AddExtraCircuitDef(string name, string description)
		{
			ExtraCircuit circuit = new ExtraCircuit { Name = name, Description = description };
			ExtraCircuits.Add(circuit);
			return circuit;
		}
	}

	public class VariableGroup : IVariableGroupBase
	{
		public string TabName;
	}

	public class ChildDevices : IChildDevicesBase
	{
		public int MaxNumber;
	}

	public class LanModuleBase : ILanModuleBase_1_12
	{
		public string Note { get; set; }
		public string Description { get; set; }
		public string[] HelpFile { get; set; }
		public int IoCompatCode { get; set; }
		public int ConfigCompatCode { get; set; }
		public string LibraryName { get; set; }
		public string LibraryVersion { get; set; }
		public int IoMapSize { get; set; }
		public int ConfigSpaceLimit { get; set; }
		public int InputHeaderSize { get; set; }
		public int NumEvents { get; set; }
		public uint TickSizeSec { get; set; }
		public uint TickSizeNsec { get; set; }

		// Each form as given: form, firmware, boot load, base load, compact flash, processor, module type.
		public readonly List<string[]> HardwareForms = new List<string[]>();
		public readonly Dictionary<string, Typedef> Typedefs = new Dictionary<string, Typedef>();
		public readonly List<ParameterGroup> ParameterGroups = new List<ParameterGroup>();
		public readonly List<Point> InternalPoints = new List<Point>();
		public readonly List<Point> AvPoints = new List<Point>();
		public readonly List<Point> InternalVariables = new List<Point>();
		public readonly List<TerminalBoard> TerminalBoards = new List<TerminalBoard>();
		public readonly List<Port> Ports = new List<Port>();
		public readonly Dictionary<int, IParameterGroupBase> Regulators = new Dictionary<int, IParameterGroupBase>();
		public readonly Dictionary<int, IParameterGroupBase> Monitors = new Dictionary<int, IParameterGroupBase>();
		public readonly List<ChildDevices> ChildDevices = new List<ChildDevices>();
		public readonly List<VariableGroup> VariableGroups = new List<VariableGroup>();
		// Each map as given: byte offset, byte length, exchange period, 1 for input or 0 for output.
		public readonly List<int[]> Class2Maps = new List<int[]>();
		public readonly List<KeyValuePair<int, string>> DiagnosticMessages = new List<KeyValuePair<int, string>>();
		public string MulticastFunctionTextLabel, MulticastUiTextLabel;
		public string[] MulticastIoPacks;

		internal static Point NewPoint(string pointName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset, int healthByte, int healthBit, bool antiVote,
			IParameterGroupBase parameterGroupBase, IVariableGroupBase variableGroupBase, bool advanced, int eventNumber)
		{
			return new Point
			{
				Name = pointName, Description = pointDescription, DataType = pointDataTypeProxy, IoTypeDir = ioTypeDir,
				ByteOffset = byteOffset, BitOffset = bitOffset, HealthByte = healthByte, HealthBit = healthBit,
				AntiVote = antiVote, ParameterGroup = parameterGroupBase, VariableGroup = variableGroupBase,
				Advanced = advanced, EventNumber = eventNumber
			};
		}

		public void AddHardwareForm(string hardwareForm, string firmwareFile)
		{
			HardwareForms.Add(new string[] { hardwareForm, firmwareFile });
		}

		public void AddHardwareForm(string hardwareForm, string firmwareFile, string bootLoadFile, string baseLoadFile,
			string compactFlashFile, string processorType)
		{
			HardwareForms.Add(new string[] { hardwareForm, firmwareFile, bootLoadFile, baseLoadFile, compactFlashFile, processorType });
		}

		public void AddHardwareForm(string hardwareForm, string firmwareFile, string bootLoadFile, string baseLoadFile,
			string compactFlashFile, string processorType, string moduleType)
		{
			HardwareForms.Add(new string[] { hardwareForm, firmwareFile, bootLoadFile, baseLoadFile, compactFlashFile, processorType, moduleType });
		}

		public ITypedefBase AddTypedef(string name, string description, string typeProxy)
		{
			Typedef typedef = new Typedef { Name = name, Description = description, TypeProxy = typeProxy };
			Typedefs[name] = typedef;
			return typedef;
		}

		public ITypedefBase AddTypedef(string name, string description, string typeProxy, double lowerValue, double upperValue)
		{
			Typedef typedef = (Typedef)AddTypedef(name, description, typeProxy);
			typedef.LowerValue = lowerValue;
			typedef.UpperValue = upperValue;
			return typedef;
		}

		public IParameterGroupBase AddModuleParameterGroup(string description, int size)
		{
			ParameterGroup group = (ParameterGroup)AddParameterGroup(description, size);
			group.IsModuleGroup = true;
			return group;
		}

		public IParameterGroupBase AddParameterGroup(string description, int size)
		{
			ParameterGroup group = new ParameterGroup { Description = description, Size = size };
			ParameterGroups.Add(group);
			return group;
		}

		public IPointBase AddInternalPoint(string pointName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset, int healthByte, int healthBit, bool antiVote,
			IParameterGroupBase parameterGroupBase, bool advanced)
		{
			return AddInternalPoint(pointName, pointDescription, pointDataTypeProxy, ioTypeDir, byteOffset, bitOffset,
				healthByte, healthBit, antiVote, parameterGroupBase, null, advanced, 0);
		}

		public IPointBase AddInternalPoint(string pointName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset, int healthByte, int healthBit, bool antiVote,
			IParameterGroupBase parameterGroupBase, IVariableGroupBase variableGroupBase, bool advanced)
		{
			return AddInternalPoint(pointName, pointDescription, pointDataTypeProxy, ioTypeDir, byteOffset, bitOffset,
				healthByte, healthBit, antiVote, parameterGroupBase, variableGroupBase, advanced, 0);
		}

		public IPointBase AddInternalPoint(string pointName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset, int healthByte, int healthBit, bool antiVote,
			IParameterGroupBase parameterGroupBase, IVariableGroupBase variableGroupBase, bool advanced, int eventNumber)
		{
			Point point = NewPoint(pointName, pointDescription, pointDataTypeProxy, ioTypeDir, byteOffset, bitOffset,
				healthByte, healthBit, antiVote, parameterGroupBase, variableGroupBase, advanced, eventNumber);
			InternalPoints.Add(point);
			return point;
		}

		public IPointBase[] AddInternalPointAV(string pointName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset, int healthByte, int healthBit, bool antiVote,
			IParameterGroupBase parameterGroupBase, bool advanced)
		{
			return AddInternalPointAV(pointName, pointDescription, pointDataTypeProxy, ioTypeDir, byteOffset, bitOffset,
				healthByte, healthBit, antiVote, parameterGroupBase, null, advanced, 0);
		}

		public IPointBase[] AddInternalPointAV(string pointName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset, int healthByte, int healthBit, bool antiVote,
			IParameterGroupBase parameterGroupBase, IVariableGroupBase variableGroupBase, bool advanced)
		{
			return AddInternalPointAV(pointName, pointDescription, pointDataTypeProxy, ioTypeDir, byteOffset, bitOffset,
				healthByte, healthBit, antiVote, parameterGroupBase, variableGroupBase, advanced, 0);
		}

		public IPointBase[] AddInternalPointAV(string pointName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset, int healthByte, int healthBit, bool antiVote,
			IParameterGroupBase parameterGroupBase, IVariableGroupBase variableGroupBase, bool advanced, int eventNumber)
		{
			Point point = NewPoint(pointName, pointDescription, pointDataTypeProxy, ioTypeDir, byteOffset, bitOffset,
				healthByte, healthBit, antiVote, parameterGroupBase, variableGroupBase, advanced, eventNumber);
			AvPoints.Add(point);
			return new IPointBase[] { point };
		}

		public void AddInternalVariable(string variableName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset)
		{
			InternalVariables.Add(NewPoint(variableName, pointDescription, pointDataTypeProxy, ioTypeDir, byteOffset, bitOffset,
				-1, -1, false, null, null, false, 0));
		}

		public void AddRegulator(int regulatorNumber, IParameterGroupBase parameters)
		{
			Regulators[regulatorNumber] = parameters;
		}

		public void AddMonitor(int monitorNumber, IParameterGroupBase parameters)
		{
			Monitors[monitorNumber] = parameters;
		}

		public ITerminalBoardBase AddTerminalBoard(string name, string description, string[] hardwareForms,
			string[] connectors, int version, string groupType, string jackType, int auxPosition)
		{
			TerminalBoard board = new TerminalBoard
			{
				Name = name, Description = description, HardwareForms = hardwareForms, Connectors = connectors,
				Version = version, GroupType = groupType, JackType = jackType, AuxPosition = auxPosition
			};
			TerminalBoards.Add(board);
			return board;
		}

		public IPortBase AddPort(int portNumber, Type type)
		{
			return AddPort(portNumber, type, null, null);
		}

		public IPortBase AddPort(int portNumber, Type type, string portPrefix, string portType)
		{
			Port port = new Port { Number = portNumber, Type = type, Prefix = portPrefix, PortType = portType };
			Ports.Add(port);
			return port;
		}

		public IChildDevicesBase AddChildDevice(int maxNumber)
		{
			ChildDevices devices = new ChildDevices { MaxNumber = maxNumber };
			ChildDevices.Add(devices);
			return devices;
		}

		public IVariableGroupBase CreateVariableGroup(string groupTabName)
		{
			VariableGroup group = new VariableGroup { TabName = groupTabName };
			VariableGroups.Add(group);
			return group;
		}

		public bool CreateFixedIoClass2Map(int mapByteOffset, int mapByteLength, int exchPeriod, bool bInput)
		{
			Class2Maps.Add(new int[] { mapByteOffset, mapByteLength, exchPeriod, bInput ? 1 : 0 });
			return true;
		}

		public void SetupMulticastInfo(string functionTextLabel, string uiTextLabel, string[] availableIoPacks)
		{
			MulticastFunctionTextLabel = functionTextLabel;
			MulticastUiTextLabel = uiTextLabel;
			MulticastIoPacks = availableIoPacks;
		}

		public void AddDiagnosticMessage(int diagnosticNumber, string description)
		{
			DiagnosticMessages.Add(new KeyValuePair<int, string>(diagnosticNumber, description));
		}

		// The named parameter of the group with this category and description, or null.
		public Parameter FindParameter(string category, string parameterGroupDescription, string parameterName)
		{
			ParameterGroup group = ParameterGroups.Find(g => g.Category == category && g.Description == parameterGroupDescription);
			return group == null ? null : group.Find(parameterName);
		}

		// The parameter's description and default value by those names, or null where it isn't there.
		public object GetParameters(string category, string parameterGroupDescription, string parameterName)
		{
			Parameter parameter = FindParameter(category, parameterGroupDescription, parameterName);
			if (parameter == null)
			{
				return null;
			}
			HybridDictionary values = new HybridDictionary();
			values["Description"] = parameter.Description;
			values["DefaultValue"] = parameter.DefaultValue;
			return values;
		}

		// Writes the description and default value given to every parameter of that name in any group.
		public bool SetParameters(HybridDictionary parameters, string parameterName)
		{
			bool found = false;
			foreach (ParameterGroup group in ParameterGroups)
			{
				Parameter parameter = group.Find(parameterName);
				if (parameter == null)
				{
					continue;
				}
				found = true;
				if (parameters.Contains("Description"))
				{
					parameter.Description = (string)parameters["Description"];
				}
				if (parameters.Contains("DefaultValue"))
				{
					parameter.DefaultValue = (string)parameters["DefaultValue"];
				}
			}
			return found;
		}

		// Renames a point of the terminal board named by location, else an internal (or, anti-voted, AV) point.
		public bool RenamePoint(string location, bool antiVoted, string oldName, string newName)
		{
			TerminalBoard board = TerminalBoards.Find(b => b.Name == location);
			List<Point> points = board != null ? board.Points : antiVoted ? AvPoints : InternalPoints;
			Point point = points.Find(p => p.Name == oldName);
			if (point == null)
			{
				return false;
			}
			point.Name = newName;
			return true;
		}

		public bool RenameParameter(string category, string parameterGroupDescription, string oldParamName, string newParamName)
		{
			Parameter parameter = FindParameter(category, parameterGroupDescription, oldParamName);
			if (parameter == null)
			{
				return false;
			}
			parameter.Name = newParamName;
			return true;
		}
	}
}
