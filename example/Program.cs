// Does the host tool's part: finds the module class in the PVIB_2_2 assembly, reads its static
// facts, creates it with the stand-in host (stubs/) and prints what it registered.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using QuataTro.Config;
using QuataTro.Config.IO.Turbine.Lib;
using QuataTro.Config.ProductDef;

static class Program
{
	/// <summary>
	/// Calls the named public static parameterless method of the module class through reflection.
	/// GetMethod gives null when no such method exists, so a wrong name ends in a
	/// NullReferenceException. Invoke gets null for both target and arguments because the method is
	/// static and takes none.
	/// </summary>
	static object Static(Type type, string name)
	{
		return type.GetMethod(name, BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
	}

	/// <summary>
	/// Lists the screws as number:name joined by spaces, then adds each jumper as a leading space
	/// plus name=default. With screws 1 A and 2 B and jumper J1 defaulting to on, the result is
	/// "1:A 2:B J1=on". Points and extra circuits both come through here by way of their shared
	/// Fittings base.
	/// </summary>
	static string Screws(Fittings fittings)
	{
		return string.Join(" ", fittings.Screws.Select(s => s.Number + ":" + s.Name))
			+ string.Concat(fittings.Jumpers.Select(j => " " + j.Name + "=" + j.DefaultValue));
	}

	static void PrintDiagnostics(string list, IDiagnosticDef[] defs)
	{
		foreach (IDiagnosticDef def in defs)
		{
			Console.WriteLine(list + " " + def.Index + ": " + def.Message);
		}
	}

	static void Main()
	{
		// Takes the first type that carries an attribute implementing IModuleTypeAttribute with
		// module type LanModule, counting only attributes declared on the type itself. First
		// throws InvalidOperationException if the assembly has no such type.
		Type type = Assembly.Load("PVIB_2_2").GetTypes().First(t => t.GetCustomAttributes(false)
			.OfType<IModuleTypeAttribute>().Any(a => a.ModuleType == "LanModule"));
		Console.WriteLine("module class: " + type.FullName);
		Console.WriteLine("description: " + Static(type, "LibraryDescription"));
		Console.WriteLine("compat codes: io " + Static(type, "LibraryIoCompatCode") + ", config " + Static(type, "LibraryConfigCompatCode"));
		Console.WriteLine("hardware forms: " + string.Join(", ", (string[])Static(type, "LibraryHardwareForms")));
		Console.WriteLine("min tool rev: " + Static(type, "MinToolRev") + ", min runtime rev: '" + Static(type, "MinRuntimeRev") + "'");
		// Each element of the returned ArrayList must be an int array, or the foreach cast throws
		// InvalidCastException.
		foreach (int[] configuration in (ArrayList)Static(type, "NetworkConfigurations"))
		{
			Console.WriteLine("network configuration: " + string.Join(",", configuration));
		}

		// The module registers its typedefs, groups, points, boards and messages through the host
		// passed to its one-argument constructor, so the host lists read below are filled only
		// after CreateInstance returns.
		LanModuleBase host = new LanModuleBase();
		LanModuleLibrary module = (LanModuleLibrary)Activator.CreateInstance(type, new object[] { host });
		Console.WriteLine("library: " + host.LibraryName + " " + host.LibraryVersion + " (" + host.Description + "), note '" + host.Note + "'");
		Console.WriteLine("sizes: io map " + host.IoMapSize + ", input header " + host.InputHeaderSize + ", tick " + host.TickSizeSec + " s " + host.TickSizeNsec + " ns");
		foreach (string[] form in host.HardwareForms)
		{
			Console.WriteLine("hardware form: " + string.Join(", ", form));
		}
		foreach (Typedef typedef in host.Typedefs.Values)
		{
			// Bounds are printed only when LowerValue has a value, and only the ranged AddTypedef
			// overload sets it.
			Console.WriteLine("typedef " + typedef.Name + " " + typedef.TypeProxy
				+ (typedef.LowerValue.HasValue ? " [" + typedef.LowerValue + ", " + typedef.UpperValue + "]" : "")
				+ string.Concat(typedef.Values.Select(v => " " + v.Key + "=" + v.Value)));
		}
		foreach (ParameterGroup group in host.ParameterGroups)
		{
			Console.WriteLine("parameter group '" + group.Description + "' size " + group.Size + " category " + group.Category);
			foreach (Parameter parameter in group.Parameters)
			{
				Console.WriteLine("  " + parameter.Name + " = " + parameter.DefaultValue + " at " + parameter.ByteOffset + "." + parameter.BitOffset + " width " + parameter.BitWidth);
			}
		}
		foreach (Point point in host.InternalPoints)
		{
			Console.WriteLine("internal point " + point.Name + " " + point.DataType + " " + point.IoTypeDir + " at " + point.ByteOffset + "." + point.BitOffset);
		}
		foreach (TerminalBoard board in host.TerminalBoards)
		{
			Console.WriteLine("terminal board " + board.Name + " forms " + string.Join(",", board.HardwareForms) + " connectors " + string.Join(",", board.Connectors));
			foreach (Point point in board.Points)
			{
				Console.WriteLine("  point " + point.Name + " at " + point.ByteOffset + " channel (" + point.HealthByte + ", " + point.HealthBit + ") " + Screws(point));
			}
			foreach (ExtraCircuit circuit in board.ExtraCircuits)
			{
				Console.WriteLine("  extra circuit " + circuit.Name + " " + Screws(circuit));
			}
		}
		foreach (var message in host.DiagnosticMessages)
		{
			Console.WriteLine("diagnostic message " + message.Key + ": " + message.Value);
		}

		PrintDiagnostics("GetDiagnosticDefs", PVIB_2_2.GetDiagnosticDefs());
		PrintDiagnostics("LocalDiagnostics", PVIB_2_2.LocalDiagnostics);
		PrintDiagnostics("CommonDiagnostics", CommonDiagnostics.Diagnostics);
		// The tests show that option 3 exports the most diagnostic blocks.
		Console.WriteLine(module.GetDiagnosticsXML(3, null));

		Console.WriteLine("features: " + string.Join(", ", module.Features));
		// The second name shows the answer for a record type other than CommonSystem. Major and
		// minor are printed whether or not MaxPcodeRevs returns true.
		foreach (string recordType in new string[] { "CommonSystem", "UnknownRecord" })
		{
			ushort major, minor;
			bool known = module.MaxPcodeRevs(recordType, out major, out minor);
			Console.WriteLine("max pcode revs " + recordType + ": " + known + " " + major + "." + minor);
		}
	}
}
