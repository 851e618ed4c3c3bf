// Stand-in for the host tool's SDK contract (QuataTro.Config.ProductDef), which can't be had.
// It declares only the interfaces and members that the module library calls or implements.
using System;
using System.Collections.Specialized;

namespace QuataTro.Config.ProductDef
{
	public interface ILanModuleLibrary { }
	public interface ILanModuleLibrary_1_1 { }
	public interface ILanModuleLibrary_1_5 { }
	public interface ILanModuleLibrary_1_8 { }
	public interface ILanModuleLibrary_1_9 { }
	public interface ILanModuleLibrary_1_11 { }
	public interface ILanModuleLibrary_1_12 { }

	public interface IModuleTypeAttribute
	{
		string ModuleType { get; }
	}

	public interface IDiagnosticDef
	{
		int Index { get; }
		string Message { get; }
	}

	public interface ITypedefBase
	{
		void AddTypedefValue(string name, double value);
	}

	public interface IParameterBase { }

	public interface IParameterGroupBase
	{
		string Category { set; }

		IParameterBase AddParameter(string name, string description, ITypedefBase typedef, string defaultValue,
			bool flag1, int byteOffset, int bitOffset, int bitWidth, bool flag2, bool flag3);

		IParameterBase AddParameter(string name, string description, ITypedefBase typedef, string defaultValue,
			bool flag1, int byteOffset, int bitOffset, int bitWidth, bool flag2, bool flag3, bool flag4);

		IParameterGroupBase CloneMe();
	}

	public interface IVariableGroupBase { }

	public interface IChildDevicesBase { }

	public interface IExtraCircuitDefBase
	{
		void AddScrewDef(string prefix, int screwNumber, string screwName);
	}

	public interface IPointBase
	{
		void AddScrewDef(string prefix, int screwNumber, string screwName);
		void AddJumperDef(string jumperName, string[] jumperValues);
		void AddSenseDef(string[] senseValues);
	}

	public interface IPointBase_1_1 : IPointBase
	{
		void AddJumperDef(string jumperName, ITypedefBase typedef, string defaultValue);
		void AddSenseDef(ITypedefBase typedef, string defaultValue);
	}

	public interface IPointBase_1_12 : IPointBase_1_1
	{
		void AddJumperDef(string jumperName, ITypedefBase typedef, string defaultValue, string note);
		void AddSenseDef(ITypedefBase typedef, string defaultValue, string note);
	}

	public interface IPortBase
	{
		void AddJumperDef(string jumperName, string[] jumperValues);
		void AddSenseDef(string[] senseValues);
	}

	public interface IPortBase_1_1 : IPortBase
	{
		void AddJumperDef(string jumperName, ITypedefBase typedef, string defaultValue);
		void AddSenseDef(ITypedefBase typedef, string defaultValue);
	}

	public interface IPortBase_1_12 : IPortBase_1_1
	{
		void AddJumperDef(string jumperName, ITypedefBase typedef, string defaultValue, string note);
		void AddSenseDef(ITypedefBase typedef, string defaultValue, string note);
	}

	public interface ITerminalBoardBase
	{
		IPointBase AddTerminalBoardPoint(string pointName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset, int healthByte, int healthBit, bool antiVote,
			IParameterGroupBase parameterGroupBase);

		IExtraCircuitDefBase AddExtraCircuitDef(string name, string description);
	}

	public interface ILanModuleBase
	{
		string Note { set; }
		string Description { set; }
		string[] HelpFile { set; }
		int IoCompatCode { set; }
		int ConfigCompatCode { set; }
		string LibraryName { set; }
		string LibraryVersion { set; }
		int IoMapSize { set; }
		int ConfigSpaceLimit { set; }
		int InputHeaderSize { set; }
		int NumEvents { set; }

		void AddHardwareForm(string hardwareForm, string firmwareFile);
		ITypedefBase AddTypedef(string name, string description, string typeProxy);
		ITypedefBase AddTypedef(string name, string description, string typeProxy, double lowerValue, double upperValue);
		IParameterGroupBase AddModuleParameterGroup(string description, int size);
		IParameterGroupBase AddParameterGroup(string description, int size);

		IPointBase AddInternalPoint(string pointName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset, int healthByte, int healthBit, bool antiVote,
			IParameterGroupBase parameterGroupBase, bool advanced);

		void AddInternalVariable(string variableName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset);
		void AddRegulator(int regulatorNumber, IParameterGroupBase parameters);
		void AddMonitor(int monitorNumber, IParameterGroupBase parameters);

		ITerminalBoardBase AddTerminalBoard(string name, string description, string[] hardwareForms,
			string[] connectors, int version, string groupType, string jackType, int auxPosition);

		IPortBase AddPort(int portNumber, Type type);
		void AddDiagnosticMessage(int diagnosticNumber, string description);
	}

	public interface ILanModuleBase_1_4 : ILanModuleBase
	{
		IPointBase[] AddInternalPointAV(string pointName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset, int healthByte, int healthBit, bool antiVote,
			IParameterGroupBase parameterGroupBase, bool advanced);
	}

	public interface ILanModuleBase_1_6 : ILanModuleBase_1_4
	{
		IPointBase AddInternalPoint(string pointName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset, int healthByte, int healthBit, bool antiVote,
			IParameterGroupBase parameterGroupBase, IVariableGroupBase variableGroupBase, bool advanced);

		IPointBase[] AddInternalPointAV(string pointName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset, int healthByte, int healthBit, bool antiVote,
			IParameterGroupBase parameterGroupBase, IVariableGroupBase variableGroupBase, bool advanced);

		IChildDevicesBase AddChildDevice(int maxNumber);
		IVariableGroupBase CreateVariableGroup(string groupTabName);
		bool CreateFixedIoClass2Map(int mapByteOffset, int mapByteLength, int exchPeriod, bool bInput);
	}

	public interface ILanModuleBase_1_9 : ILanModuleBase_1_6
	{
		void AddHardwareForm(string hardwareForm, string firmwareFile, string bootLoadFile, string baseLoadFile,
			string compactFlashFile, string processorType);
		IPortBase AddPort(int portNumber, Type type, string portPrefix, string portType);
	}

	public interface ILanModuleBase_1_10 : ILanModuleBase_1_9
	{
		IPointBase AddInternalPoint(string pointName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset, int healthByte, int healthBit, bool antiVote,
			IParameterGroupBase parameterGroupBase, IVariableGroupBase variableGroupBase, bool advanced, int eventNumber);

		IPointBase[] AddInternalPointAV(string pointName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset, int healthByte, int healthBit, bool antiVote,
			IParameterGroupBase parameterGroupBase, IVariableGroupBase variableGroupBase, bool advanced, int eventNumber);

		void SetupMulticastInfo(string functionTextLabel, string uiTextLabel, string[] availableIoPacks);
	}

	public interface ILanModuleBase_1_12 : ILanModuleBase_1_10
	{
		uint TickSizeSec { set; }
		uint TickSizeNsec { set; }

		void AddHardwareForm(string hardwareForm, string firmwareFile, string bootLoadFile, string baseLoadFile,
			string compactFlashFile, string processorType, string moduleType);
		bool SetParameters(HybridDictionary parameters, string parameterName);
		object GetParameters(string category, string parameterGroupDescription, string parameterName);
		bool RenamePoint(string location, bool antiVoted, string oldName, string newName);
		bool RenameParameter(string category, string parameterGroupDescription, string oldParamName, string newParamName);
	}
}
