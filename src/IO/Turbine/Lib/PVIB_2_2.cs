/*
 * Describes a vibration monitor I/O module to the configuration tool. Static methods report
 * identity, compatibility codes, hardware forms, tool revision and network configurations without
 * needing an instance. The constructor sets identity and a 304-byte I/O map layout. InitTypedefs
 * builds value ranges and enumerations, and InitParameterGroups builds a module group and
 * per-channel group templates from those typedefs. InitInternalPoints and InitTerminalBoards then
 * place points at byte offsets in the map, each given the result of CloneMe on a template. The
 * typedef fields must therefore be set before InitParameterGroups reads them, and the group fields
 * before the two point methods read them.
 */
using System;
using System.Collections;
using QuataTro.Config.ProductDef;
using QuataTro.Config.IO.Turbine.Lib;

namespace QuataTro.Config.IO.Turbine.Lib
{
/// <summary>
/// Tags the sealed class with the module type string "LanModule"; all of its layout comes from the
/// overrides and constructor below.
/// </summary>
[ModuleType( "LanModule" )]
public sealed class PVIB_2_2 : LanModuleLibrary
{
  /// <summary>
  /// Parameter group templates created in InitParameterGroups. The point methods later reassign
  /// each field to a CloneMe result per point, so afterwards a field refers to the object handed to
  /// the last point of that kind, not to the template first built.
  /// </summary>
  private IParameterGroupBase m_VibConfiguration;
  private IParameterGroupBase m_GapConfiguration;
  private IParameterGroupBase m_PosConfiguration;
  private IParameterGroupBase m_AccConfiguration;
  private IParameterGroupBase m_KPHConfiguration;
  private IParameterGroupBase m_LMConfiguration;
  private IParameterGroupBase m_Vib1xConfiguration;
  private IParameterGroupBase m_Vib2xConfiguration;

  /// <summary>
  /// Typedefs created in InitTypedefs and referenced by parameters and jumpers. They stay null on
  /// an instance whose constructor returned early, because InitTypedefs is then not called from the
  /// constructor.
  /// </summary>
  private ITypedefBase m_Filterattn;
  private ITypedefBase m_FILType;
  private ITypedefBase m_FltrHpLimit;
  private ITypedefBase m_FltrLpLimit;
  private ITypedefBase m_GapLimit;
  private ITypedefBase m_KPHThrshld;
  private ITypedefBase m_KPHType;
  private ITypedefBase m_LMlpvalues;
  private ITypedefBase m_MaxInAcc;
  private ITypedefBase m_MaxInProx;
  private ITypedefBase m_MaxInSeis;
  private ITypedefBase m_MaxInVel;
  private ITypedefBase m_MinInAcc;
  private ITypedefBase m_MinInProx;
  private ITypedefBase m_MinInSeis;
  private ITypedefBase m_MinInVel;
  private ITypedefBase m_Offrng;
  private ITypedefBase m_Offscale;
  private ITypedefBase m_VibFilter;
  private ITypedefBase m_VibGn_gap;
  private ITypedefBase m_VibGn_pos;
  private ITypedefBase m_VibJmpPosA;
  private ITypedefBase m_VibJmpPosB;
  private ITypedefBase m_VibJmpPosC;
  private ITypedefBase m_VibRClamp;
  private ITypedefBase m_VIBScale;
  private ITypedefBase m_VIBType;
  private ITypedefBase m_VIBType2;
  private ITypedefBase m_VIBType3;
  private ITypedefBase m_VIBType4;

  /// <summary>
  /// Static so the description can be read without constructing the module; the constructor also
  /// assigns this same string to Description.
  /// </summary>
  public static string LibraryDescription()
  {
    return "Vibration Monitor Module";
  }
  
  /// <summary>
  /// Static value that the constructor also assigns to IoCompatCode, so the static and instance
  /// paths both report 2.
  /// </summary>
  public static int LibraryIoCompatCode()
  {
    return 2;
  }

  /// <summary>
  /// Static value that the constructor also assigns to ConfigCompatCode, keeping both paths at 2.
  /// </summary>
  public static int LibraryConfigCompatCode()
  {
    return 2;
  }

  /// <summary>
  /// A new array is built on each call, so a caller that changes it does not alter later results.
  /// Its single code, H1A, is the same form the constructor registers through AddHardwareForm.
  /// </summary>
  public static string[] LibraryHardwareForms()
  {
    string[] formCodes = { "H1A" };
    return formCodes;
  }

  /// <summary>
  /// Minimum tool revision as a fixed string, returned unchanged on every call.
  /// </summary>
  public static string MinToolRev()
  {
    return "V03.04.99C";
  }

  public static string MinRuntimeRev()
  {
    return "";
  }

  /// <summary>
  /// Returns four int pairs, {1,1}, {1,2}, {3,2} and {3,3}, in that order, inside an untyped
  /// ArrayList whose items callers must cast back to int[].
  /// </summary>
  public static ArrayList NetworkConfigurations()
  {
    ArrayList aRet = new ArrayList();

    // Each pair is its own two-element int array added as one list item.
    int[] netCfg = { 1, 1 };
    aRet.Add( netCfg );

    // A fresh array is allocated for each entry; writing new values into the first array instead
    // would leave every list item referring to one array, and all four would then report the last
    // pair.
    netCfg = new int[] { 1, 2 };
    aRet.Add( netCfg );

    netCfg = new int[]{3, 2};
    aRet.Add( netCfg );

    netCfg = new int[]{3, 3};
    aRet.Add( netCfg );

    return aRet;
  }

  /// <summary>
  /// The parameterless form passes null to the main constructor; the static members above remain
  /// usable whether or not an instance is fully initialised.
  /// </summary>
  public PVIB_2_2() : this( null )
  {
  }

  public PVIB_2_2( object moduleBase ) : base( moduleBase )
  {
    // Early exit when no module base is present: identity, sizes, the hardware form and the
    // typedefs are all left unset, so code must not expect InitTypedefs to have run on such an
    // instance.
    if ( m_ILanModuleBase == null ) return;
    
    Note = "V01.00.00A `nEnd of Comments";
    // Identity values are assigned only after the early-exit check, so on an instance without a
    // module base these properties keep whatever the base class gave them.
    Description = LibraryDescription();
    IoCompatCode = LibraryIoCompatCode();
    ConfigCompatCode = LibraryConfigCompatCode();
    LibraryName = "IS220PVIB";
		
    // Reads the informational version attribute of the assembly containing this class;
    // GetCustomAttributes returns an empty array when the attribute is absent, which the Length
    // check covers.
    object [] attribs = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyInformationalVersionAttribute), false);
		
    // LibraryVersion is set only when the first returned attribute is of the requested type;
    // otherwise it keeps the value left by the base class.
    if (attribs != null && attribs.Length > 0 && attribs[0] is System.Reflection.AssemblyInformationalVersionAttribute)
	  LibraryVersion = ((System.Reflection.AssemblyInformationalVersionAttribute)attribs[0]).InformationalVersion;

		// Map size in bytes. The highest offset used in this class is LM_RPM_C at 300, a 4-byte
		// REAL, so 300 + 4 = 304; a point added beyond byte 300 would need this value raised to
		// cover it.
		IoMapSize = 304;
    // Header and status bytes sit below offset 24, where the first channel value, GAP1_VIB1,
    // starts. Internal points in bytes 0 to 22 share this region with the header.
    InputHeaderSize = 24;
    TickSizeSec = 0;
    TickSizeNsec = 1000000; // 1 msec
    
    // Registers the H1A form with its package file names, the two load names carrying a *
    // wildcard. The form code matches the single entry returned by LibraryHardwareForms, so the
    // two should be changed together.
    AddHardwareForm( "H1A", "PVIB-P3.tgz", "BOOTLOAD-P3-*.tgz", "BASELOAD-P3-*.tgz", "", "BPPB" );

    // Typedefs are built inside the constructor, after the early-exit check, so they exist before
    // any later call of InitParameterGroups, which reads the typedef fields.
    InitTypedefs();
  }
  
  /// <summary>
  /// Feature names as strings; a new array is built on each get, so two reads never return the same
  /// array object.
  /// </summary>
  public override string[] Features
  {
    get
    {
      string[] features = {"Supports320msFrame", "Deflator", "SDIBPPB", "BuildAllConfigFiles",
                           "SupportsAutoConfig"
                          };
      return features;
    }
  }

  /// <summary>
  /// Maps a record type name to its highest supported major and minor revision. Matching is by
  /// exact, case-sensitive string comparison; for example "CommonSystem" yields 1 and 3 and returns
  /// true, while "PlatformRecord" yields 1 and 2.
  /// </summary>
  public override bool MaxPcodeRevs( string recordType, out ushort maxMajorRev, out ushort maxMinorRev )
  {
    switch ( recordType )
    {
      case "ApplicationProcess" :
        maxMajorRev = 1;
        maxMinorRev = 1;
        return true;

      case "CommonSystem" :
        maxMajorRev = 1;
        maxMinorRev = 3;
        return true;

      case "PlatformRecord" :
        maxMajorRev = 1;
        maxMinorRev = 2;
        return true;
    }
    
    // Any other name, including null, falls through to here: both outs are zeroed, as C# requires
    // every path to assign out parameters, and false tells the caller the record type is not
    // supported.
    maxMajorRev = 0;
    maxMinorRev = 0;
    return false;
  }

  /// <summary>
  /// Creates every typedef this module adds. Range typedefs take a low and a high bound;
  /// enumerations take name and value pairs, and the stored number is the given value, not the
  /// position in the list.
  /// </summary>
  public override void InitTypedefs()
  {
    // Base typedefs come first; m_SysLimState, m_RedundancyMd, m_EnableState, m_LatchState and
    // m_Comparison are used in InitParameterGroups but are not declared in this class.
    base.InitTypedefs();
    
    // REAL Ranges
    m_FltrHpLimit = AddTypedef( "Fltr_HpLimit", "", TypeProxy.REAL, 4.0, 30.0 );
    m_FltrLpLimit = AddTypedef( "Fltr_LpLimit", "", TypeProxy.REAL, 300.0, 2300.0 );
    m_GapLimit    = AddTypedef( "Gap_Limit", "", TypeProxy.REAL, -1200.0, 1200.0 );
    m_KPHThrshld  = AddTypedef( "KPH_Thrshld", "", TypeProxy.REAL, 1.0, 5.0 );
    // Each sensor kind has its own Max and Min voltage range typedef. MaxVolt_KP and MinVolt_KP
    // reuse the Prox ranges, so changing Max_InProx or Min_InProx changes the allowed window for
    // both the Prox and the Keyphasor parameters.
    m_MaxInAcc    = AddTypedef( "Max_InACC", "", TypeProxy.REAL, -12.0, 1.5 );
    m_MaxInProx   = AddTypedef( "Max_InProx", "", TypeProxy.REAL, -4.0, 0.0 );
    m_MaxInSeis   = AddTypedef( "Max_InSeis", "", TypeProxy.REAL, 0.0, 2.5 );
    m_MaxInVel    = AddTypedef( "Max_InVel", "", TypeProxy.REAL, -12.0, 1.5 );
    m_MinInAcc    = AddTypedef( "Min_InAcc", "", TypeProxy.REAL, -24.0, -1.0 );
    m_MinInProx   = AddTypedef( "Min_InProx", "", TypeProxy.REAL, -24.0, -16.0 );
    m_MinInSeis   = AddTypedef( "Min_InSeis", "", TypeProxy.REAL, -2.5, 0.0 );
    m_MinInVel    = AddTypedef( "Min_InVel", "", TypeProxy.REAL, -24.0, -1.0 );
    // Off_rng is symmetric at minus to plus 13.5 for Snsr_Offset, while Off_scale runs from 0 to
    // 1200 for Scale_Off, so a scale offset can never be negative.
    m_Offrng      = AddTypedef( "Off_rng", "", TypeProxy.REAL, -13.5, 13.5 );
    m_Offscale    = AddTypedef( "Off_scale", "", TypeProxy.REAL, 0.0, 1200.0 );
    // Bounds the Vib_PP_Fltr time constant, whose default of 0.10 lies inside 0.04 to 2.0.
    m_VibFilter   = AddTypedef( "Vib_filter", "", TypeProxy.REAL, 0.04, 2.0 );
    // With Single.MaxValue as the upper bound, Vib_RClamp is in effect limited only from below, at
    // 0.0.
    m_VibRClamp   = AddTypedef( "Vib_RClamp", "", TypeProxy.REAL, 0.0, Single.MaxValue );
    m_VIBScale    = AddTypedef( "VIB_Scale", "", TypeProxy.REAL, 0.001, 2.0 );

    // ENUMerated DINT + Values
    m_Filterattn = AddTypedef( "Filter_attn", "", TypeProxy.DINT );
    // Filter_attn stores the pole count itself (2, 4, 6 or 8), and both the high-pass and low-pass
    // order parameters share this one list.
    m_Filterattn.AddTypedefValue( "2-pole", 2 );
    m_Filterattn.AddTypedefValue( "4-pole", 4 );
    m_Filterattn.AddTypedefValue( "6-pole", 6 );
    m_Filterattn.AddTypedefValue( "8-pole", 8 );
    
    m_FILType = AddTypedef( "FIL_Type", "", TypeProxy.DINT );
    // FIL_Type runs 0 to 3. Its FilterType parameter sits beside the cutoff and order fields in
    // the vibration group.
    m_FILType.AddTypedefValue( "None", 0 );
    m_FILType.AddTypedefValue( "Lowpass", 1 );
    m_FILType.AddTypedefValue( "Highpass", 2 );
    m_FILType.AddTypedefValue( "Bandpass", 3 );
    
    m_VibGn_gap = AddTypedef( "VibGn_gap", "", TypeProxy.DINT );
    // Gain list with 1x, 2x, 4x and 8x, used by the Gap, Acc and KPH groups.
    m_VibGn_gap.AddTypedefValue( "1x", 1 );
    m_VibGn_gap.AddTypedefValue( "2x", 2 );
    m_VibGn_gap.AddTypedefValue( "4x", 4 );
    m_VibGn_gap.AddTypedefValue( "8x", 8 );

    // Position channels 9 to 12 get this separate list, limited to 1x and 4x.
    m_VibGn_pos = AddTypedef( "VibGn_pos", "", TypeProxy.DINT );
    m_VibGn_pos.AddTypedefValue( "1x", 1 );
    m_VibGn_pos.AddTypedefValue( "4x", 4 );

    // ENUMerated BOOL + Values
    m_KPHType = AddTypedef( "KPH_Type", "", TypeProxy.BOOL );
    // KPH_Type is a BOOL enumeration, which fits the single bit it takes in byte 0 of the KPH
    // group.
    m_KPHType.AddTypedefValue( "Slot", 0 );
    m_KPHType.AddTypedefValue( "Pedestal", 1 );
    
    m_LMlpvalues = AddTypedef( "LM_lpvalues", "", TypeProxy.DINT );
    // Names give the cutoff in Hz with _ as the decimal point, but the stored value is an index:
    // value = 2 × cutoff − 2. So 1_5 stores 1, the default 2_5 stores 3, and 5_0 stores 8.
    m_LMlpvalues.AddTypedefValue( "1_5", 1 );
    m_LMlpvalues.AddTypedefValue( "2_0", 2 );
    m_LMlpvalues.AddTypedefValue( "2_5", 3 );
    m_LMlpvalues.AddTypedefValue( "3_0", 4 );
    m_LMlpvalues.AddTypedefValue( "3_5", 5 );
    m_LMlpvalues.AddTypedefValue( "4_0", 6 );
    m_LMlpvalues.AddTypedefValue( "4_5", 7 );
    m_LMlpvalues.AddTypedefValue( "5_0", 8 );

    m_VibJmpPosA = AddTypedef( "VibJmp_PosA", "", TypeProxy.DINT );
    // Jumper position A offers three settings, while B and C offer two each; InitTerminalBoards
    // gives every channel the value-0 entry of each list (P, PV, PCOM) as its default.
    m_VibJmpPosA.AddTypedefValue( "P", 0 );
    m_VibJmpPosA.AddTypedefValue( "S", 1 );
    m_VibJmpPosA.AddTypedefValue( "V", 2 );

    m_VibJmpPosB = AddTypedef( "VibJmp_PosB", "", TypeProxy.DINT );
    m_VibJmpPosB.AddTypedefValue( "PV", 0 );
    m_VibJmpPosB.AddTypedefValue( "S", 1 );
    
    m_VibJmpPosC = AddTypedef( "VibJmp_PosC", "", TypeProxy.DINT );
    m_VibJmpPosC.AddTypedefValue( "PCOM", 0 );
    m_VibJmpPosC.AddTypedefValue( "OPEN", 1 );
    
    m_VIBType = AddTypedef( "VIB_Type", "", TypeProxy.DINT );
    // Values skip 4 and 5 here. VIB_Type_4 adds VibLMAccel as 5 and VIB_Type_3 adds KeyPhasor as
    // 8, so one number names the same sensor across all four type lists.
    m_VIBType.AddTypedefValue( "Unused", 0 );
    m_VIBType.AddTypedefValue( "PosProx", 1 );
    m_VIBType.AddTypedefValue( "VibProx", 2 );
    m_VIBType.AddTypedefValue( "VibProx-KPH", 3 );
    m_VIBType.AddTypedefValue( "VibSeismic", 6 );
    m_VIBType.AddTypedefValue( "VibVelomitor", 7 );

    m_VIBType2 = AddTypedef( "VIB_Type_2", "", TypeProxy.DINT );
    // Used by the position group for channels 9 to 12, which may only be Unused or PosProx.
    m_VIBType2.AddTypedefValue( "Unused", 0 );
    m_VIBType2.AddTypedefValue( "PosProx", 1 );

    m_VIBType3 = AddTypedef( "VIB_Type_3", "", TypeProxy.DINT );
    // Used by the KPH group for channel 13; it is the only type list that offers KeyPhasor.
    m_VIBType3.AddTypedefValue( "Unused", 0 );
    m_VIBType3.AddTypedefValue( "PosProx", 1 );
    m_VIBType3.AddTypedefValue( "KeyPhasor", 8 );

    m_VIBType4 = AddTypedef( "VIB_Type_4", "", TypeProxy.DINT );
    // Used by the Acc group for channels 1 to 3, so only those inputs can be set to VibLMAccel;
    // they are the same three inputs that the LMVib points are calculated from.
    m_VIBType4.AddTypedefValue( "Unused", 0 );
    m_VIBType4.AddTypedefValue( "PosProx", 1 );
    m_VIBType4.AddTypedefValue( "VibProx", 2 );
    m_VIBType4.AddTypedefValue( "VibProx-KPH", 3 );
    m_VIBType4.AddTypedefValue( "VibLMAccel", 5 );   
    m_VIBType4.AddTypedefValue( "VibSeismic", 6 );
    m_VIBType4.AddTypedefValue( "VibVelomitor", 7 );
  }

  /// <summary>
  /// Builds one module-wide group and seven channel group templates. Read the three numbers after
  /// each default as byte offset, bit and bit count. On that reading the module, Vib, Acc, KPH and
  /// LM group sizes each equal the end of their last field; for example the Vib group's last REAL
  /// sits at 32, and 32 + 4 = 36.
  /// </summary>
  public override void InitParameterGroups()
  {
    // Module group size 48 is the last REAL at 44 plus 4 bytes. Byte 0 holds SystemLimits in bit 1
    // and the 2-bit Redundancy field in bits 2 and 3, and REAL limits follow every 4 bytes from 4
    // to 44.
    m_ModuleParameterGroup = AddModuleParameterGroup( "PVIB Module Configuration Definition", 48 );
        
    // Category: None
    m_ModuleParameterGroup.AddParameter( "SystemLimits", "Enable or Disable All System Limit Checking", m_SysLimState, "Enable", true, 0, 1, 1, true, true );
    m_ModuleParameterGroup.AddParameter( "Redundancy", "Redundancy mode of the module", m_RedundancyMd, "TMR", true, 0, 2, 2, true, false, true );
    m_ModuleParameterGroup.AddParameter( "Vib_PP_Fltr", "1st Order Filter TC (sec)", m_VibFilter, "0.10", true, 4, 0, 32, true, false );
    // Healthy-input window per sensor kind. Each Max and Min pair draws on its own range typedef,
    // and all defaults here lie inside their ranges; for example -1.5 lies in -4.0 to 0.0, and
    // -18.5 lies in -24.0 to -16.0.
    m_ModuleParameterGroup.AddParameter( "MaxVolt_Prox", "Maximum Input Volts (pk-neg),healthy Input,Prox", m_MaxInProx, "-1.5", true, 8, 0, 32, true, false );
    m_ModuleParameterGroup.AddParameter( "MinVolt_Prox", "Minimum Input Volts (pk-neg),healthy Input,Prox", m_MinInProx, "-18.5", true, 12, 0, 32, true, false );
    // The Keyphasor limits reuse the Prox range typedefs; MinVolt_KP defaults to -22.0, near the
    // low end of -24.0 to -16.0.
    m_ModuleParameterGroup.AddParameter( "MaxVolt_KP", "Maximum Input Volts (pk-neg),healthy Input,Keyphasor", m_MaxInProx, "-1.5", true, 16, 0, 32, true, false );
    m_ModuleParameterGroup.AddParameter( "MinVolt_KP", "Minimum Input Volts (pk-neg),healthy Input,Keyphasor", m_MinInProx, "-22.0", true, 20, 0, 32, true, false );
    // The 1.25 notes for the seismic limits live only in the description text; the typedefs
    // themselves allow 0.0 to 2.5 and -2.5 to 0.0.
    m_ModuleParameterGroup.AddParameter( "MaxVolt_Seis", "Maximum Input Volts (pk-pos),healthy Input,Seismic:Values > 1.25 require use of GnBiasOvride", m_MaxInSeis, "1.0", true, 24, 0, 32, true, false );
    m_ModuleParameterGroup.AddParameter( "MinVolt_Seis", "Minimum Input Volts (pk-neg),healthy Input,Seismic:Values < -1.25 require use of GnBiasOvride", m_MinInSeis, "-1.0", true, 28, 0, 32, true, false );
    m_ModuleParameterGroup.AddParameter( "MaxVolt_Acc", "Maximum Input Volts (pk),healthy Input,Accel", m_MaxInAcc, "-8.5", true, 32, 0, 32, true, false );
    m_ModuleParameterGroup.AddParameter( "MinVolt_Acc", "Minimum Input Volts (pk-neg),healthy Input,Accel", m_MinInAcc, "-11.5", true, 36, 0, 32, true, false );
    m_ModuleParameterGroup.AddParameter( "MaxVolt_Vel", "Maximum Input Volts (pk),healthy Input,Velomitor", m_MaxInVel, "-8.375", true, 40, 0, 32, true, false );
    m_ModuleParameterGroup.AddParameter( "MinVolt_Vel", "Minimum Input Volts (pk-neg),healthy Input,Velomitor", m_MinInVel, "-15.625", true, 44, 0, 32, true, false );

    // Vibration group template, cloned once for each of VIB1 to VIB8 in InitTerminalBoards. Byte 0
    // holds the six limit flags in bits 0 to 5, and REALs follow from byte 4 to byte 32, giving 36
    // bytes.
    m_VibConfiguration = AddParameterGroup( "PVIB Module Vibration Configuration", 36 );
    m_VibConfiguration.Category = "Vib 1-8";
    
    // Group - "PVIB Module Vibration Configuration"
    m_VibConfiguration.AddParameter( "SysLim1Enabl", "Enable System Limit 1 Fault Check", m_EnableState, "Disable", true, 0, 0, 1, true, true );
    m_VibConfiguration.AddParameter( "SysLim1Latch", "Latch System Limit 1 Fault", m_LatchState, "Latch", true, 0, 1, 1, true, true );
    m_VibConfiguration.AddParameter( "SysLim1Type", "System Limit 1 Check Type ( >= or <= )", m_Comparison, ">=", true, 0, 2, 1, true, true );
    // All limit values share the Gap_Limit range of -1200 to 1200, so 50.0 and 0.0 here, and 90.0
    // and 10.0 in the gap-type groups, all fit inside it.
    m_VibConfiguration.AddParameter( "SysLimit1", "System Limit 1 - Vibration in mils (prox) or Inch/sec (seismic,acel)", m_GapLimit, "50.0", true, 4, 0, 32, true, true );
    m_VibConfiguration.AddParameter( "SysLim2Enabl", "Enable System Limit 2 Fault Check", m_EnableState, "Enable", true, 0, 3, 1, true, true );
    m_VibConfiguration.AddParameter( "SysLim2Latch", "Latch System Limit 2 Fault", m_LatchState, "Latch", true, 0, 4, 1, true, true );
    m_VibConfiguration.AddParameter( "SysLim2Type", "System Limit 2 Check Type ( >= or <= )", m_Comparison, "<=", true, 0, 5, 1, true, true );
    m_VibConfiguration.AddParameter( "SysLimit2", "System Limit 2 - Vibration in mils (prox) or Inch/sec (seismic,acel)", m_GapLimit, "0.0", true, 8, 0, 32, true, true );
    // TMR vote difference limit, also on the Gap_Limit range; it defaults to 2.0 in every group
    // that has it.
    m_VibConfiguration.AddParameter( "TMR_DiffLimt", "Diag Difference Limit, TMR Input Vote Difference, in Eng Units", m_GapLimit, "2.0", true, 12, 0, 32, true, false );
    // FilterType and the four filter fields at bytes 20 to 32 are described as applying to
    // Velomitor and Seismic inputs only; the sensor type descriptions in the gap-type groups point
    // users back here.
    m_VibConfiguration.AddParameter( "FilterType", "Filter used for Velomitor(tm) or Seismic only", m_FILType, "None", true, 16, 0, 32, true, false );
    // Cutoff and order pairs: the high-pass default of 6.0 Hz lies in 4 to 30, the low-pass
    // default of 500.0 Hz lies in 300 to 2300, and both orders default to 2-pole.
    m_Parameter = m_VibConfiguration.AddParameter( "Filtrhpcutoff", "High Pass Filter 3db Point (cutoff Hz)", m_FltrHpLimit, "6.0", true, 20, 0, 32, true, false );
    m_Parameter = m_VibConfiguration.AddParameter( "Fltrhpattn", "High Pass Filter order", m_Filterattn, "2-pole", true, 24, 0, 32, true, false );
    m_Parameter = m_VibConfiguration.AddParameter( "Filtrlpcutoff", "Low Pass Filter 3db Point (cutoff Hz)", m_FltrLpLimit, "500.0", true, 28, 0, 32, true, false );
    m_Parameter = m_VibConfiguration.AddParameter( "Fltrlpattn", "Low Pass Filter order", m_Filterattn, "2-pole", true, 32, 0, 32, true, false );

    // Gap group template for channels 4 to 8. Its REAL and DINT fields start at byte 4 with
    // VIB_Type and reach byte 36 with Gain, while byte 0 carries the limit flags and GnBiasOvride.
    m_GapConfiguration = AddParameterGroup( "PVIB Module Gap Configuration", 44 );
    m_GapConfiguration.Category = "Gap 4-8";
    
    // Group - "PVIB Module Gap Configuration"
    m_GapConfiguration.AddParameter( "VIB_Type", "Sensor Type: For Velomitor(tm) or Seismic types please select a FilterType under the Vibx configuration", m_VIBType, "Unused", true, 4, 0, 32, true, false );
    // The Scale range is 0.001 to 2.0, with a default of 0.2 in every group that has it.
    m_GapConfiguration.AddParameter( "Scale", "Volts/mil or Volts/ips", m_VIBScale, "0.2", true, 8, 0, 32, true, false );
    // Scale_Off sits at byte 24, after the limits at 12 to 20, rather than next to Scale at byte
    // 8. The Pos and Acc groups keep it at 24, but the KPH group moves it to 28.
    m_GapConfiguration.AddParameter( "Scale_Off", "Scale offset, for Prox Position and Key Phasor only, in mils", m_Offscale, "0.0", true, 24, 0, 32, true, false );
    m_GapConfiguration.AddParameter( "SysLim1Enabl", "Enable System Limit 1 Fault Check", m_EnableState, "Disable", true, 0, 0, 1, true, true );
    m_GapConfiguration.AddParameter( "SysLim1Latch", "Latch System Limit 1 Fault", m_LatchState, "Latch", true, 0, 1, 1, true, true );
    m_GapConfiguration.AddParameter( "SysLim1Type", "System Limit 1 Check Type ( >= or <= )", m_Comparison, ">=", true, 0, 2, 1, true, true );
    m_GapConfiguration.AddParameter( "SysLimit1", "System Limit 1 - Gap in negative Volts(for Vel) or positive Mils(Prox)", m_GapLimit, "90.0", true, 12, 0, 32, true, true );
    m_GapConfiguration.AddParameter( "SysLim2Enabl", "Enable System Limit 2 Fault Check", m_EnableState, "Enable", true, 0, 3, 1, true, true );
    m_GapConfiguration.AddParameter( "SysLim2Latch", "Latch System Limit 2 Fault", m_LatchState, "Latch", true, 0, 4, 1, true, true );
    m_GapConfiguration.AddParameter( "SysLim2Type", "System Limit 2 Check Type ( >= or <= )", m_Comparison, "<=", true, 0, 5, 1, true, true );
    m_GapConfiguration.AddParameter( "SysLimit2", "System Limit 2 - Gap in negative Volts(for Vel) or positive Mils(Prox)", m_GapLimit, "10.0", true, 16, 0, 32, true, true );
    m_GapConfiguration.AddParameter( "TMR_DiffLimt", "Diag Difference Limit, TMR Input Vote Difference, in Eng Units", m_GapLimit, "2.0", true, 20, 0, 32, true, false );
    // GnBiasOvride takes bit 6 of byte 0, next to the limit flags. Snsr_Offset and Gain are
    // described as taking effect only when it is Enable, but no code here links the three
    // parameters.
    m_GapConfiguration.AddParameter( "GnBiasOvride", "Ignore default gain/bias settings and use Gain and Snsr_Offset parameters", m_EnableState, "Disable", true, 0, 6, 1, true, false );
    // Snsr_Offset uses the Off_rng range of -13.5 to 13.5 volts, with a default of 10.0.
    m_Parameter = m_GapConfiguration.AddParameter( "Snsr_Offset", "Amount of bias(volts DC) to remove from input signal, used to maximize AD's AC signal range, used only if GnBiasOvride=Enable", m_Offrng, "10.0", true, 32, 0, 32, true, false );
    m_Parameter = m_GapConfiguration.AddParameter( "Gain", "Resolution of input signal (net gain unchanged), Select based on expected range, used only if GnBiasOvride=Enable", m_VibGn_gap, "1x", true, 36, 0, 32, true, false );
    
    // Position group for channels 9 to 12. It uses the same byte layout as the gap group, but
    // takes VIB_Type_2 and the 1x/4x gain list.
    m_PosConfiguration = AddParameterGroup( "PVIB Module Position Configuration", 44 );
    m_PosConfiguration.Category = "Gap 9-12";

    //Group - "PVIB Module Position Configuration"
    m_PosConfiguration.AddParameter( "VIB_Type2", "Sensor Type", m_VIBType2, "Unused", true, 4, 0, 32, true, false );
    m_PosConfiguration.AddParameter( "Scale", "Volts/mil", m_VIBScale, "0.2", true, 8, 0, 32, true, false );
    m_PosConfiguration.AddParameter( "Scale_Off", "Scale offset,for Prox Position only, in mils", m_Offscale, "0.0", true, 24, 0, 32, true, false );
    m_PosConfiguration.AddParameter( "SysLim1Enabl", "Enable System Limit 1 Fault Check", m_EnableState, "Disable", true, 0, 0, 1, true, true );
    m_PosConfiguration.AddParameter( "SysLim1Latch", "Latch System Limit 1 Fault", m_LatchState, "Latch", true, 0, 1, 1, true, true );
    m_PosConfiguration.AddParameter( "SysLim1Type", "System Limit 1 Check Type ( >= or <= )", m_Comparison, ">=", true, 0, 2, 1, true, true );
    m_PosConfiguration.AddParameter( "SysLimit1", "System Limit 1 - Gap in negative Volts(for Vel) or positive Mils(Prox)", m_GapLimit, "90.0", true, 12, 0, 32, true, true );
    m_PosConfiguration.AddParameter( "SysLim2Enabl", "Enable System Limit 2 Fault Check", m_EnableState, "Enable", true, 0, 3, 1, true, true );
    m_PosConfiguration.AddParameter( "SysLim2Latch", "Latch System Limit 2 Fault", m_LatchState, "Latch", true, 0, 4, 1, true, true );
    m_PosConfiguration.AddParameter( "SysLim2Type", "System Limit 2 Check Type ( >= or <= )", m_Comparison, "<=", true, 0, 5, 1, true, true );
    m_PosConfiguration.AddParameter( "SysLimit2", "System Limit 2 - Gap in negative Volts(for Vel) or positive Mils(Prox)", m_GapLimit, "10.0", true, 16, 0, 32, true, true );
    m_PosConfiguration.AddParameter( "TMR_DiffLimt", "Diag Difference Limit, TMR Input Vote Difference, in Eng Units", m_GapLimit, "2.0", true, 20, 0, 32, true, false );
    m_PosConfiguration.AddParameter( "GnBiasOvride", "Ignore default gain/bias settings and use Gain and Snsr_Offset parameters", m_EnableState, "Disable", true, 0, 6, 1, true, false );
    m_Parameter = m_PosConfiguration.AddParameter( "Snsr_Offset", "Amount of bias(volts DC) to remove from input signal, used to maximize AD's AC signal range, used only if GnBiasOvride=Enable", m_Offrng, "10.0", true, 32, 0, 32, true, false );
    m_Parameter = m_PosConfiguration.AddParameter( "Gain", "Resolution of input signal (net gain unchanged), Select based on expected range, used only if GnBiasOvride=Enable", m_VibGn_pos, "1x", true, 36, 0, 32, true, false );

    // Acc group for channels 1 to 3. It matches the gap group, plus LMlpcutoff at byte 40, which
    // ends the 44-byte group.
    m_AccConfiguration = AddParameterGroup( "PVIB Module Acc Configuration", 44 );
    m_AccConfiguration.Category = "Gap 1-3";

    //Group - "PVIB Module Acc Configuration"
    m_AccConfiguration.AddParameter( "VIB_Type4", "Sensor Type: For Velomitor(tm) or Seismic types please select a FilterType under the Vibx configuration", m_VIBType4, "Unused", true, 4, 0, 32, true, false );
    m_AccConfiguration.AddParameter( "Scale", "Volts/mil or Volts/ips", m_VIBScale, "0.2", true, 8, 0, 32, true, false );
    m_AccConfiguration.AddParameter( "Scale_Off", "Scale offset,for Prox Position only, in mils", m_Offscale, "0.0", true, 24, 0, 32, true, false );
    m_AccConfiguration.AddParameter( "SysLim1Enabl", "Enable System Limit 1 Fault Check", m_EnableState, "Disable", true, 0, 0, 1, true, true );
    m_AccConfiguration.AddParameter( "SysLim1Latch", "Latch System Limit 1 Fault", m_LatchState, "Latch", true, 0, 1, 1, true, true );
    m_AccConfiguration.AddParameter( "SysLim1Type", "System Limit 1 Check Type ( >= or <= )", m_Comparison, ">=", true, 0, 2, 1, true, true );
    m_AccConfiguration.AddParameter( "SysLimit1", "System Limit 1 - Gap in negative Volts(for Vel) or positive Mils(Prox)", m_GapLimit, "90.0", true, 12, 0, 32, true, true );
    m_AccConfiguration.AddParameter( "SysLim2Enabl", "Enable System Limit 2 Fault Check", m_EnableState, "Enable", true, 0, 3, 1, true, true );
    m_AccConfiguration.AddParameter( "SysLim2Latch", "Latch System Limit 2 Fault", m_LatchState, "Latch", true, 0, 4, 1, true, true );
    m_AccConfiguration.AddParameter( "SysLim2Type", "System Limit 2 Check Type ( >= or <= )", m_Comparison, "<=", true, 0, 5, 1, true, true );
    m_AccConfiguration.AddParameter( "SysLimit2", "System Limit 2 - Gap in negative Volts(for Vel) or positive Mils(Prox)", m_GapLimit, "10.0", true, 16, 0, 32, true, true );
    m_AccConfiguration.AddParameter( "TMR_DiffLimt", "Diag Difference Limit, TMR Input Vote Difference, in Eng Units", m_GapLimit, "2.0", true, 20, 0, 32, true, false );
    m_AccConfiguration.AddParameter( "GnBiasOvride", "Ignore default gain/bias settings and use Gain and Snsr_Offset parameters", m_EnableState, "Disable", true, 0, 6, 1, true, false );
    m_Parameter = m_AccConfiguration.AddParameter( "Snsr_Offset", "Amount of bias(volts DC) to remove from input signal, used to maximize AD's AC signal range, used only if GnBiasOvride=Enable", m_Offrng, "10.0", true, 32, 0, 32, true, false );
    m_Parameter = m_AccConfiguration.AddParameter( "Gain", "Resolution of input signal (net gain unchanged), Select based on expected range, used only if GnBiasOvride=Enable", m_VibGn_gap, "1x", true, 36, 0, 32, true, false );
    // The default 2_5 stores the value 3 (see LM_lpvalues). This per-channel setting exists only
    // in the group used by inputs 1 to 3.
    m_Parameter = m_AccConfiguration.AddParameter( "LMlpcutoff", "Low pass 3dB point (cutoff Hz) for LM tracking filters,e.g 1_5 = 1.5 Hz", m_LMlpvalues, "2_5", true, 40, 0, 32, true, false );

    // KPH group for channel 13. KPH_Thrshld takes byte 24, so Scale_Off moves to 28, and
    // Snsr_Offset and Gain shift to 36 and 40, ending the group at 44.
    m_KPHConfiguration = AddParameterGroup( "PVIB Module KPH Configuration", 44 );
    m_KPHConfiguration.Category = "KPH";

    //Group - "PVIB Module KPH Configuration"
    m_KPHConfiguration.AddParameter( "VIB_Type3", "Sensor Type", m_VIBType3, "Unused", true, 4, 0, 32, true, false );
    m_KPHConfiguration.AddParameter( "Scale", "Volts/mil", m_VIBScale, "0.2", true, 8, 0, 32, true, false );
    m_KPHConfiguration.AddParameter( "Scale_Off", "Scale offset,for Prox Position only, in mils", m_Offscale, "0.0", true, 28, 0, 32, true, false );
    // The threshold range is 1.0 to 5.0 volts, with a default of 2.0. KPH_Type then takes bit 7 of
    // byte 0, the one flag bit left after the limits and GnBiasOvride.
    m_KPHConfiguration.AddParameter( "KPH_Thrshld", "Voltage difference from gap voltage where keyphasor Triggers  ", m_KPHThrshld, "2.0", true, 24, 0, 32, true, false );
    m_KPHConfiguration.AddParameter( "KPH_Type", "Key phasor type on turbine shaft", m_KPHType, "Slot", true, 0, 7, 1, true, false );
    m_KPHConfiguration.AddParameter( "SysLim1Enabl", "Enable System Limit 1 Fault Check", m_EnableState, "Disable", true, 0, 0, 1, true, true );
    m_KPHConfiguration.AddParameter( "SysLim1Latch", "Latch System Limit 1 Fault", m_LatchState, "Latch", true, 0, 1, 1, true, true );
    m_KPHConfiguration.AddParameter( "SysLim1Type", "System Limit 1 Check Type ( >= or <= )", m_Comparison, ">=", true, 0, 2, 1, true, true );
    m_KPHConfiguration.AddParameter( "SysLimit1", "System Limit 1 - Gap in negative Volts(for Vel) or positive Mils(Prox)", m_GapLimit, "90.0", true, 12, 0, 32, true, true );
    m_KPHConfiguration.AddParameter( "SysLim2Enabl", "Enable System Limit 2 Fault Check", m_EnableState, "Enable", true, 0, 3, 1, true, true );
    m_KPHConfiguration.AddParameter( "SysLim2Latch", "Latch System Limit 2 Fault", m_LatchState, "Latch", true, 0, 4, 1, true, true );
    m_KPHConfiguration.AddParameter( "SysLim2Type", "System Limit 2 Check Type ( >= or <= )", m_Comparison, "<=", true, 0, 5, 1, true, true );
    m_KPHConfiguration.AddParameter( "SysLimit2", "System Limit 2 - Gap in negative Volts(for Vel) or positive Mils(Prox)", m_GapLimit, "10.0", true, 16, 0, 32, true, true );
    m_KPHConfiguration.AddParameter( "TMR_DiffLimt", "Diag Difference Limit, TMR Input Vote Difference, in Eng Units", m_GapLimit, "2.0", true, 20, 0, 32, true, false );
    m_KPHConfiguration.AddParameter( "GnBiasOvride", "Ignore default gain/bias settings and use Gain and Snsr_Offset parameters", m_EnableState, "Disable", true, 0, 6, 1, true, false );
    m_Parameter = m_KPHConfiguration.AddParameter( "Snsr_Offset", "Amount of bias(volts DC) to remove from input signal, used to maximize AD's AC signal range, used only if GnBiasOvride=Enable", m_Offrng, "10.0", true, 36, 0, 32, true, false );
    m_Parameter = m_KPHConfiguration.AddParameter( "Gain", "Resolution of input signal (net gain unchanged), Select based on expected range, used only if GnBiasOvride=Enable", m_VibGn_gap, "1x", true, 40, 0, 32, true, false );

    // LM group attached to the nine LMVib points. It holds only limit settings: flags in byte 0
    // and three REALs at 4, 8 and 12, ending the group at 16.
    m_LMConfiguration = AddParameterGroup( "PVIB Module LM Configuration", 16 );
    m_LMConfiguration.Category = "LM 1-3";
    
    //Group - "PVIB Module LM Configuration"
    m_LMConfiguration.AddParameter( "SysLim1Enabl", "Enable System Limit 1 Fault Check", m_EnableState, "Disable", true, 0, 0, 1, true, true );
    m_LMConfiguration.AddParameter( "SysLim1Latch", "Latch System Limit 1 Fault", m_LatchState, "Latch", true, 0, 1, 1, true, true );
    m_LMConfiguration.AddParameter( "SysLim1Type", "System Limit 1 Check Type ( >= or <= )", m_Comparison, ">=", true, 0, 2, 1, true, true );
    m_LMConfiguration.AddParameter( "SysLimit1", "System Limit 1 - Vibration in mils (prox) or Inch/sec (seismic,acel)", m_GapLimit, "50.0", true, 4, 0, 32, true, true );
    m_LMConfiguration.AddParameter( "SysLim2Enabl", "Enable System Limit 2 Fault Check", m_EnableState, "Enable", true, 0, 3, 1, true, true );
    m_LMConfiguration.AddParameter( "SysLim2Latch", "Latch System Limit 2 Fault", m_LatchState, "Latch", true, 0, 4, 1, true, true );
    m_LMConfiguration.AddParameter( "SysLim2Type", "System Limit 2 Check Type ( >= or <= )", m_Comparison, "<=", true, 0, 5, 1, true, true );
    m_LMConfiguration.AddParameter( "SysLimit2", "System Limit 2 - Vibration in mils (prox) or Inch/sec (seismic,acel)", m_GapLimit, "0.0", true, 8, 0, 32, true, true );
    m_LMConfiguration.AddParameter( "TMR_DiffLimt", "Diag Difference Limit, TMR Input Vote Difference, in Eng Units", m_GapLimit, "2.0", true, 12, 0, 32, true, false );

    // Size 0 and no parameters: each 1X and 2X point still receives a clone of this empty group,
    // which carries its category.
    m_Vib1xConfiguration = AddParameterGroup( "PVIB Module Vib1x Configuration", 0 );
    m_Vib1xConfiguration.Category = "Vib1x 1-8";

    m_Vib2xConfiguration = AddParameterGroup( "PVIB Module Vib2x Configuration", 0 );
    m_Vib2xConfiguration.Category = "Vib2x 1-8";
  }

  /// <summary>
  /// Declares status bits, limit flags and computed values that are not wired to screws. Limit
  /// flags occupy bytes 8 to 22, computed REALs fill upward from byte 108, and the three LM speed
  /// outputs sit at the top of the map.
  /// </summary>
  public override void InitInternalPoints()
  {
    // All diagnostic indications
       
    // L3DIAG Indicates that there are one or more IO pack diagnostics present.
    AddInternalPoint( "L3DIAG_PVIB", "I/O Diagnostic Indication", TypeProxy.BOOL.ToString(), "Input", 0, 1, -1, -1, true );

    // LINK_OK Indicates that communications across the LAN link are okay.
    AddInternalPoint( "LINK_OK_PVIB", "I/O Link Okay Indication", TypeProxy.BOOL.ToString(), "Input", 0, 4, -1, -1, true );

    // ATTN Indicates that one or more IO packs require attention.
    AddInternalPoint( "ATTN_PVIB", "I/O Attention Indication", TypeProxy.BOOL.ToString(), "Input", 0, 7, -1, -1, true );

    // PS18V Indicates that the 18V supply is operational
    AddInternalPoint( "PS18V_PVIB", "I/O 18V Power Supply Indication", TypeProxy.BOOL.ToString(), "Input", 1, 2, -1, -1, true );

    // PS28V Indicates indicates that the 28V supply is operational
    AddInternalPoint( "PS28V_PVIB", "I/O 28V Power Supply Indication", TypeProxy.BOOL.ToString(), "Input", 1, 5, -1, -1, true );

    // IOPackTmpr  Temperature in Degrees Celsius
    AddInternalPoint( "IOPackTmpr", "IO Pack Temperature", TypeProxy.REAL.ToString(), "AnalogInput", 280, 0, -1, -1, true );
     
    // Keyphasor speed at 144 carries the same 5, 4 pair as GAP13_KPH1, tying it to input 13; the
    // status points above use -1, -1 instead.
    AddInternalPoint( "RPM_KPH1", "Speed (RPM)of KP#1,calculated from input#13", TypeProxy.REAL.ToString(), "AnalogInput", 144, 0, 5, 4, false );
    
    // System Limit Fault outputs:
    AddInternalPoint( "SysLim1GAP1", "System Limit 1 - GAP1", TypeProxy.BOOL.ToString(), "Input", 8, 0, 4, 0, false, null, true );               // System Limit 1 Fault Output  for GAP input channel 1
    // GAP limit flags pack eight per byte: GAP1 to GAP8 in byte 8, bits 0 to 7, and GAP9 to GAP13
    // in byte 9, bits 0 to 4. So GAPn sits at byte 8 + (n−1)/8, bit (n−1)%8; GAP11, for example,
    // is byte 9, bit 2. The 4,n and 5,n pairs match those of the terminal points.
    AddInternalPoint( "SysLim1GAP2", "System Limit 1 - GAP2", TypeProxy.BOOL.ToString(), "Input", 8, 1, 4, 1, false, null, true );               // System Limit 1 Fault Output  for GAP input channel 2
    AddInternalPoint( "SysLim1GAP3", "System Limit 1 - GAP3", TypeProxy.BOOL.ToString(), "Input", 8, 2, 4, 2, false, null, true );
    AddInternalPoint( "SysLim1GAP4", "System Limit 1 - GAP4", TypeProxy.BOOL.ToString(), "Input", 8, 3, 4, 3, false, null, true );
    AddInternalPoint( "SysLim1GAP5", "System Limit 1 - GAP5", TypeProxy.BOOL.ToString(), "Input", 8, 4, 4, 4, false, null, true );
    AddInternalPoint( "SysLim1GAP6", "System Limit 1 - GAP6", TypeProxy.BOOL.ToString(), "Input", 8, 5, 4, 5, false, null, true );
    AddInternalPoint( "SysLim1GAP7", "System Limit 1 - GAP7", TypeProxy.BOOL.ToString(), "Input", 8, 6, 4, 6, false, null, true );
    AddInternalPoint( "SysLim1GAP8", "System Limit 1 - GAP8", TypeProxy.BOOL.ToString(), "Input", 8, 7, 4, 7, false, null, true );
    AddInternalPoint( "SysLim1GAP9", "System Limit 1 - GAP9", TypeProxy.BOOL.ToString(), "Input", 9, 0, 5, 0, false, null, true );
    AddInternalPoint( "SysLim1GAP10", "System Limit 1 - GAP10", TypeProxy.BOOL.ToString(), "Input", 9, 1, 5, 1, false, null, true );
    AddInternalPoint( "SysLim1GAP11", "System Limit 1 - GAP11", TypeProxy.BOOL.ToString(), "Input", 9, 2, 5, 2, false, null, true );
    AddInternalPoint( "SysLim1GAP12", "System Limit 1 - GAP12", TypeProxy.BOOL.ToString(), "Input", 9, 3, 5, 3, false, null, true );
    AddInternalPoint( "SysLim1GAP13", "System Limit 1 - GAP13", TypeProxy.BOOL.ToString(), "Input", 9, 4, 5, 4, false, null, true );

    // Limit-2 flags repeat the limit-1 layout four bytes higher, starting at byte 12.
    AddInternalPoint( "SysLim2GAP1", "System Limit 2 - GAP1", TypeProxy.BOOL.ToString(), "Input", 12, 0, 4, 0, false, null, true );              // System Limit 2 Fault Output  for GAP input channel 1
    AddInternalPoint( "SysLim2GAP2", "System Limit 2 - GAP2", TypeProxy.BOOL.ToString(), "Input", 12, 1, 4, 1, false, null, true );              // System Limit 2 Fault Output  for GAP input channel 2
    AddInternalPoint( "SysLim2GAP3", "System Limit 2 - GAP3", TypeProxy.BOOL.ToString(), "Input", 12, 2, 4, 2, false, null, true );
    AddInternalPoint( "SysLim2GAP4", "System Limit 2 - GAP4", TypeProxy.BOOL.ToString(), "Input", 12, 3, 4, 3, false, null, true );
    AddInternalPoint( "SysLim2GAP5", "System Limit 2 - GAP5", TypeProxy.BOOL.ToString(), "Input", 12, 4, 4, 4, false, null, true );
    AddInternalPoint( "SysLim2GAP6", "System Limit 2 - GAP6", TypeProxy.BOOL.ToString(), "Input", 12, 5, 4, 5, false, null, true );
    AddInternalPoint( "SysLim2GAP7", "System Limit 2 - GAP7", TypeProxy.BOOL.ToString(), "Input", 12, 6, 4, 6, false, null, true );
    AddInternalPoint( "SysLim2GAP8", "System Limit 2 - GAP8", TypeProxy.BOOL.ToString(), "Input", 12, 7, 4, 7, false, null, true );
    AddInternalPoint( "SysLim2GAP9", "System Limit 2 - GAP9", TypeProxy.BOOL.ToString(), "Input", 13, 0, 5, 0, false, null, true );
    AddInternalPoint( "SysLim2GAP10", "System Limit 2 - GAP10", TypeProxy.BOOL.ToString(), "Input", 13, 1, 5, 1, false, null, true );
    AddInternalPoint( "SysLim2GAP11", "System Limit 2 - GAP11", TypeProxy.BOOL.ToString(), "Input", 13, 2, 5, 2, false, null, true );
    AddInternalPoint( "SysLim2GAP12", "System Limit 2 - GAP12", TypeProxy.BOOL.ToString(), "Input", 13, 3, 5, 3, false, null, true );
    AddInternalPoint( "SysLim2GAP13", "System Limit 2 - GAP13", TypeProxy.BOOL.ToString(), "Input", 13, 4, 5, 4, false, null, true );

    // VIB limit flags start at byte 16, with VIB1 to VIB8 filling bits 0 to 7.
    AddInternalPoint( "SysLim1VIB1", "System Limit 1 - VIB1", TypeProxy.BOOL.ToString(), "Input", 16, 0, 4, 0, false, null, true );               // System Limit 1 Fault Output for VIB input channel 1
    AddInternalPoint( "SysLim1VIB2", "System Limit 1 - VIB2", TypeProxy.BOOL.ToString(), "Input", 16, 1, 4, 1, false, null, true );               // System Limit 1 Fault Output for VIB input channel 2
    AddInternalPoint( "SysLim1VIB3", "System Limit 1 - VIB3", TypeProxy.BOOL.ToString(), "Input", 16, 2, 4, 2, false, null, true );
    AddInternalPoint( "SysLim1VIB4", "System Limit 1 - VIB4", TypeProxy.BOOL.ToString(), "Input", 16, 3, 4, 3, false, null, true );
    AddInternalPoint( "SysLim1VIB5", "System Limit 1 - VIB5", TypeProxy.BOOL.ToString(), "Input", 16, 4, 4, 4, false, null, true );
    AddInternalPoint( "SysLim1VIB6", "System Limit 1 - VIB6", TypeProxy.BOOL.ToString(), "Input", 16, 5, 4, 5, false, null, true );
    AddInternalPoint( "SysLim1VIB7", "System Limit 1 - VIB7", TypeProxy.BOOL.ToString(), "Input", 16, 6, 4, 6, false, null, true );
    AddInternalPoint( "SysLim1VIB8", "System Limit 1 - VIB8", TypeProxy.BOOL.ToString(), "Input", 16, 7, 4, 7, false, null, true );
    // ACC1 to ACC9 continue at byte 17, bits 0 to 7, and byte 18, bit 0. Their second numbers run
    // 0,0,0,1,1,1,2,2,2, the same sequence as LMVib1A through LMVib3C below, nine entries each.
    AddInternalPoint( "SysLim1ACC1", "System Limit 1 - ACC1", TypeProxy.BOOL.ToString(), "Input", 17, 0, 4, 0, false, null, true );     // System Limit 1 Fault Output for ACC input
    AddInternalPoint( "SysLim1ACC2", "System Limit 1 - ACC2", TypeProxy.BOOL.ToString(), "Input", 17, 1, 4, 0, false, null, true );
    AddInternalPoint( "SysLim1ACC3", "System Limit 1 - ACC3", TypeProxy.BOOL.ToString(), "Input", 17, 2, 4, 0, false, null, true );
    AddInternalPoint( "SysLim1ACC4", "System Limit 1 - ACC4", TypeProxy.BOOL.ToString(), "Input", 17, 3, 4, 1, false, null, true );
    AddInternalPoint( "SysLim1ACC5", "System Limit 1 - ACC5", TypeProxy.BOOL.ToString(), "Input", 17, 4, 4, 1, false, null, true );
    AddInternalPoint( "SysLim1ACC6", "System Limit 1 - ACC6", TypeProxy.BOOL.ToString(), "Input", 17, 5, 4, 1, false, null, true );
    AddInternalPoint( "SysLim1ACC7", "System Limit 1 - ACC7", TypeProxy.BOOL.ToString(), "Input", 17, 6, 4, 2, false, null, true );
    AddInternalPoint( "SysLim1ACC8", "System Limit 1 - ACC8", TypeProxy.BOOL.ToString(), "Input", 17, 7, 4, 2, false, null, true );
    AddInternalPoint( "SysLim1ACC9", "System Limit 1 - ACC9", TypeProxy.BOOL.ToString(), "Input", 18, 0, 4, 2, false, null, true );

    // Limit-2 VIB and ACC flags mirror limit 1 four bytes higher, in bytes 20, 21 and 22.
    AddInternalPoint( "SysLim2VIB1", "System Limit 2 - VIB1", TypeProxy.BOOL.ToString(), "Input", 20, 0, 4, 0, false, null, true );               // System Limit 2 Fault Output for VIB input channel 1
    AddInternalPoint( "SysLim2VIB2", "System Limit 2 - VIB2", TypeProxy.BOOL.ToString(), "Input", 20, 1, 4, 1, false, null, true );               // System Limit 2 Fault Output for VIB input channel 2
    AddInternalPoint( "SysLim2VIB3", "System Limit 2 - VIB3", TypeProxy.BOOL.ToString(), "Input", 20, 2, 4, 2, false, null, true );
    AddInternalPoint( "SysLim2VIB4", "System Limit 2 - VIB4", TypeProxy.BOOL.ToString(), "Input", 20, 3, 4, 3, false, null, true );
    AddInternalPoint( "SysLim2VIB5", "System Limit 2 - VIB5", TypeProxy.BOOL.ToString(), "Input", 20, 4, 4, 4, false, null, true );
    AddInternalPoint( "SysLim2VIB6", "System Limit 2 - VIB6", TypeProxy.BOOL.ToString(), "Input", 20, 5, 4, 5, false, null, true );
    AddInternalPoint( "SysLim2VIB7", "System Limit 2 - VIB7", TypeProxy.BOOL.ToString(), "Input", 20, 6, 4, 6, false, null, true );
    AddInternalPoint( "SysLim2VIB8", "System Limit 2 - VIB8", TypeProxy.BOOL.ToString(), "Input", 20, 7, 4, 7, false, null, true );
    AddInternalPoint( "SysLim2ACC1", "System Limit 2 - ACC1", TypeProxy.BOOL.ToString(), "Input", 21, 0, 4, 0, false, null, true );     // System Limit 2 Fault Output for ACC input
    AddInternalPoint( "SysLim2ACC2", "System Limit 2 - ACC2", TypeProxy.BOOL.ToString(), "Input", 21, 1, 4, 0, false, null, true );
    AddInternalPoint( "SysLim2ACC3", "System Limit 2 - ACC3", TypeProxy.BOOL.ToString(), "Input", 21, 2, 4, 0, false, null, true );
    AddInternalPoint( "SysLim2ACC4", "System Limit 2 - ACC4", TypeProxy.BOOL.ToString(), "Input", 21, 3, 4, 1, false, null, true );
    AddInternalPoint( "SysLim2ACC5", "System Limit 2 - ACC5", TypeProxy.BOOL.ToString(), "Input", 21, 4, 4, 1, false, null, true );
    AddInternalPoint( "SysLim2ACC6", "System Limit 2 - ACC6", TypeProxy.BOOL.ToString(), "Input", 21, 5, 4, 1, false, null, true );
    AddInternalPoint( "SysLim2ACC7", "System Limit 2 - ACC7", TypeProxy.BOOL.ToString(), "Input", 21, 6, 4, 2, false, null, true );
    AddInternalPoint( "SysLim2ACC8", "System Limit 2 - ACC8", TypeProxy.BOOL.ToString(), "Input", 21, 7, 4, 2, false, null, true );
    AddInternalPoint( "SysLim2ACC9", "System Limit 2 - ACC9", TypeProxy.BOOL.ToString(), "Input", 22, 0, 4, 2, false, null, true );
    
    // LM (tracking filter) parameters:
    m_LMConfiguration = m_LMConfiguration.CloneMe();
    // Each LM point receives its own CloneMe result and the field is reassigned, so each following
    // clone is taken from the previous point's group rather than the template. The LMVib REALs run
    // every 4 bytes from 108 to 140.
    AddInternalPoint( "LMVib1A", "Magnitude of 1X harmonic relative to LM_RPM_A calculated from input#1", TypeProxy.REAL.ToString(), "AnalogInput", 108, 0, 4, 0, false, m_LMConfiguration );
    m_LMConfiguration = m_LMConfiguration.CloneMe();
    AddInternalPoint( "LMVib1B", "Magnitude of 1X harmonic relative to LM_RPM_B calculated from input#1", TypeProxy.REAL.ToString(), "AnalogInput", 112, 0, 4, 0, false, m_LMConfiguration );
    m_LMConfiguration = m_LMConfiguration.CloneMe();
    AddInternalPoint( "LMVib1C", "Magnitude of 1X harmonic relative to LM_RPM_C calculated from input#1", TypeProxy.REAL.ToString(), "AnalogInput", 116, 0, 4, 0, false, m_LMConfiguration );

    m_LMConfiguration = m_LMConfiguration.CloneMe();
    AddInternalPoint( "LMVib2A", "Magnitude of 1X harmonic relative to LM_RPM_A calculated from input#2", TypeProxy.REAL.ToString(), "AnalogInput", 120, 0, 4, 1, false, m_LMConfiguration );
    m_LMConfiguration = m_LMConfiguration.CloneMe();
    AddInternalPoint( "LMVib2B", "Magnitude of 1X harmonic relative to LM_RPM_B calculated from input#2", TypeProxy.REAL.ToString(), "AnalogInput", 124, 0, 4, 1, false, m_LMConfiguration );
    m_LMConfiguration = m_LMConfiguration.CloneMe();
    AddInternalPoint( "LMVib2C", "Magnitude of 1X harmonic relative to LM_RPM_C calculated from input#2", TypeProxy.REAL.ToString(), "AnalogInput", 128, 0, 4, 1, false, m_LMConfiguration );

    m_LMConfiguration = m_LMConfiguration.CloneMe();
    AddInternalPoint( "LMVib3A", "Magnitude of 1X harmonic relative to LM_RPM_A calculated from input#3", TypeProxy.REAL.ToString(), "AnalogInput", 132, 0, 4, 2, false, m_LMConfiguration );
    m_LMConfiguration = m_LMConfiguration.CloneMe();
    AddInternalPoint( "LMVib3B", "Magnitude of 1X harmonic relative to LM_RPM_B calculated from input#3", TypeProxy.REAL.ToString(), "AnalogInput", 136, 0, 4, 2, false, m_LMConfiguration );
    m_LMConfiguration = m_LMConfiguration.CloneMe();
    AddInternalPoint( "LMVib3C", "Magnitude of 1X harmonic relative to LM_RPM_C calculated from input#3", TypeProxy.REAL.ToString(), "AnalogInput", 140, 0, 4, 2, false, m_LMConfiguration );

    // 1X parameters:
    m_Vib1xConfiguration = m_Vib1xConfiguration.CloneMe();
    // 1X magnitudes sit at 152 to 180 and 1X angles at 184 to 212, 4 bytes each for inputs 1 to 8;
    // the last number, 0 to 7, follows the input.
    AddInternalPoint( "VIB_1X1", "Magnitude of 1X harmonic relative to key phasor speed calculated from input#1", TypeProxy.REAL.ToString(), "AnalogInput", 152, 0, 4, 0, false, m_Vib1xConfiguration );
    m_Vib1xConfiguration = m_Vib1xConfiguration.CloneMe();
    AddInternalPoint( "VIB_1X2", "Magnitude of 1X harmonic relative to key phasor speed calculated from input#2", TypeProxy.REAL.ToString(), "AnalogInput", 156, 0, 4, 1, false, m_Vib1xConfiguration );
    m_Vib1xConfiguration = m_Vib1xConfiguration.CloneMe();
    AddInternalPoint( "VIB_1X3", "Magnitude of 1X harmonic relative to key phasor speed calculated from input#3", TypeProxy.REAL.ToString(), "AnalogInput", 160, 0, 4, 2, false, m_Vib1xConfiguration );
    m_Vib1xConfiguration = m_Vib1xConfiguration.CloneMe();
    AddInternalPoint( "VIB_1X4", "Magnitude of 1X harmonic relative to key phasor speed calculated from input#4", TypeProxy.REAL.ToString(), "AnalogInput", 164, 0, 4, 3, false, m_Vib1xConfiguration );
    m_Vib1xConfiguration = m_Vib1xConfiguration.CloneMe();
    AddInternalPoint( "VIB_1X5", "Magnitude of 1X harmonic relative to key phasor speed calculated from input#5", TypeProxy.REAL.ToString(), "AnalogInput", 168, 0, 4, 4, false, m_Vib1xConfiguration );
    m_Vib1xConfiguration = m_Vib1xConfiguration.CloneMe();
    AddInternalPoint( "VIB_1X6", "Magnitude of 1X harmonic relative to key phasor speed calculated from input#6", TypeProxy.REAL.ToString(), "AnalogInput", 172, 0, 4, 5, false, m_Vib1xConfiguration );
    m_Vib1xConfiguration = m_Vib1xConfiguration.CloneMe();
    AddInternalPoint( "VIB_1X7", "Magnitude of 1X harmonic relative to key phasor speed calculated from input#7", TypeProxy.REAL.ToString(), "AnalogInput", 176, 0, 4, 6, false, m_Vib1xConfiguration );
    m_Vib1xConfiguration = m_Vib1xConfiguration.CloneMe();
    AddInternalPoint( "VIB_1X8", "Magnitude of 1X harmonic relative to key phasor speed calculated from input#8", TypeProxy.REAL.ToString(), "AnalogInput", 180, 0, 4, 7, false, m_Vib1xConfiguration );
    m_Vib1xConfiguration = m_Vib1xConfiguration.CloneMe();
    AddInternalPoint( "Vib1xPH1", "Angle of 1X harmonic relative to key phasor calculated from input#1", TypeProxy.REAL.ToString(), "AnalogInput", 184, 0, 4, 0, false, m_Vib1xConfiguration );
    m_Vib1xConfiguration = m_Vib1xConfiguration.CloneMe();
    AddInternalPoint( "Vib1xPH2", "Angle of 1X harmonic relative to key phasor calculated from input#2", TypeProxy.REAL.ToString(), "AnalogInput", 188, 0, 4, 1, false, m_Vib1xConfiguration );
    m_Vib1xConfiguration = m_Vib1xConfiguration.CloneMe();
    AddInternalPoint( "Vib1xPH3", "Angle of 1X harmonic relative to key phasor calculated from input#3", TypeProxy.REAL.ToString(), "AnalogInput", 192, 0, 4, 2, false, m_Vib1xConfiguration );
    m_Vib1xConfiguration = m_Vib1xConfiguration.CloneMe();
    AddInternalPoint( "Vib1xPH4", "Angle of 1X harmonic relative to key phasor calculated from input#4", TypeProxy.REAL.ToString(), "AnalogInput", 196, 0, 4, 3, false, m_Vib1xConfiguration );
    m_Vib1xConfiguration = m_Vib1xConfiguration.CloneMe();
    AddInternalPoint( "Vib1xPH5", "Angle of 1X harmonic relative to key phasor calculated from input#5", TypeProxy.REAL.ToString(), "AnalogInput", 200, 0, 4, 4, false, m_Vib1xConfiguration );
    m_Vib1xConfiguration = m_Vib1xConfiguration.CloneMe();
    AddInternalPoint( "Vib1xPH6", "Angle of 1X harmonic relative to key phasor calculated from input#6", TypeProxy.REAL.ToString(), "AnalogInput", 204, 0, 4, 5, false, m_Vib1xConfiguration );
    m_Vib1xConfiguration = m_Vib1xConfiguration.CloneMe();
    AddInternalPoint( "Vib1xPH7", "Angle of 1X harmonic relative to key phasor calculated from input#7", TypeProxy.REAL.ToString(), "AnalogInput", 208, 0, 4, 6, false, m_Vib1xConfiguration );
    m_Vib1xConfiguration = m_Vib1xConfiguration.CloneMe();
    AddInternalPoint( "Vib1xPH8", "Angle of 1X harmonic relative to key phasor calculated from input#8", TypeProxy.REAL.ToString(), "AnalogInput", 212, 0, 4, 7, false, m_Vib1xConfiguration );

    // 2X parameters:
    m_Vib2xConfiguration = m_Vib2xConfiguration.CloneMe();
    // 2X values continue the same pattern at 216 to 244 for magnitude and 248 to 276 for angle,
    // ending just below IOPackTmpr at 280.
    AddInternalPoint( "VIB_2X1", "Magnitude of 2x harmonic relative to key phasor speed calculated from input#1", TypeProxy.REAL.ToString(), "AnalogInput", 216, 0, 4, 0, false, m_Vib2xConfiguration );
    m_Vib2xConfiguration = m_Vib2xConfiguration.CloneMe();
    AddInternalPoint( "VIB_2X2", "Magnitude of 2x harmonic relative to key phasor speed calculated from input#2", TypeProxy.REAL.ToString(), "AnalogInput", 220, 0, 4, 1, false, m_Vib2xConfiguration );
    m_Vib2xConfiguration = m_Vib2xConfiguration.CloneMe();
    AddInternalPoint( "VIB_2X3", "Magnitude of 2x harmonic relative to key phasor speed calculated from input#3", TypeProxy.REAL.ToString(), "AnalogInput", 224, 0, 4, 2, false, m_Vib2xConfiguration );
    m_Vib2xConfiguration = m_Vib2xConfiguration.CloneMe();
    AddInternalPoint( "VIB_2X4", "Magnitude of 2x harmonic relative to key phasor speed calculated from input#4", TypeProxy.REAL.ToString(), "AnalogInput", 228, 0, 4, 3, false, m_Vib2xConfiguration );
    m_Vib2xConfiguration = m_Vib2xConfiguration.CloneMe();
    AddInternalPoint( "VIB_2X5", "Magnitude of 2x harmonic relative to key phasor speed calculated from input#5", TypeProxy.REAL.ToString(), "AnalogInput", 232, 0, 4, 4, false, m_Vib2xConfiguration );
    m_Vib2xConfiguration = m_Vib2xConfiguration.CloneMe();
    AddInternalPoint( "VIB_2X6", "Magnitude of 2x harmonic relative to key phasor speed calculated from input#6", TypeProxy.REAL.ToString(), "AnalogInput", 236, 0, 4, 5, false, m_Vib2xConfiguration );
    m_Vib2xConfiguration = m_Vib2xConfiguration.CloneMe();
    AddInternalPoint( "VIB_2X7", "Magnitude of 2x harmonic relative to key phasor speed calculated from input#7", TypeProxy.REAL.ToString(), "AnalogInput", 240, 0, 4, 6, false, m_Vib2xConfiguration );
    m_Vib2xConfiguration = m_Vib2xConfiguration.CloneMe();
    AddInternalPoint( "VIB_2X8", "Magnitude of 2x harmonic relative to key phasor speed calculated from input#8", TypeProxy.REAL.ToString(), "AnalogInput", 244, 0, 4, 7, false, m_Vib2xConfiguration );
    m_Vib2xConfiguration = m_Vib2xConfiguration.CloneMe();
    AddInternalPoint( "Vib2xPH1", "Angle of 2x harmonic relative to key phasor speed calculated from input#1", TypeProxy.REAL.ToString(), "AnalogInput", 248, 0, 4, 0, false, m_Vib2xConfiguration );
    m_Vib2xConfiguration = m_Vib2xConfiguration.CloneMe();
    AddInternalPoint( "Vib2xPH2", "Angle of 2x harmonic relative to key phasor speed calculated from input#2", TypeProxy.REAL.ToString(), "AnalogInput", 252, 0, 4, 1, false, m_Vib2xConfiguration );
    m_Vib2xConfiguration = m_Vib2xConfiguration.CloneMe();
    AddInternalPoint( "Vib2xPH3", "Angle of 2x harmonic relative to key phasor speed calculated from input#3", TypeProxy.REAL.ToString(), "AnalogInput", 256, 0, 4, 2, false, m_Vib2xConfiguration );
    m_Vib2xConfiguration = m_Vib2xConfiguration.CloneMe();
    AddInternalPoint( "Vib2xPH4", "Angle of 2x harmonic relative to key phasor speed calculated from input#4", TypeProxy.REAL.ToString(), "AnalogInput", 260, 0, 4, 3, false, m_Vib2xConfiguration );
    m_Vib2xConfiguration = m_Vib2xConfiguration.CloneMe();
    AddInternalPoint( "Vib2xPH5", "Angle of 2x harmonic relative to key phasor speed calculated from input#5", TypeProxy.REAL.ToString(), "AnalogInput", 264, 0, 4, 4, false, m_Vib2xConfiguration );
    m_Vib2xConfiguration = m_Vib2xConfiguration.CloneMe();
    AddInternalPoint( "Vib2xPH6", "Angle of 2x harmonic relative to key phasor speed calculated from input#6", TypeProxy.REAL.ToString(), "AnalogInput", 268, 0, 4, 5, false, m_Vib2xConfiguration );
    m_Vib2xConfiguration = m_Vib2xConfiguration.CloneMe();
    AddInternalPoint( "Vib2xPH7", "Angle of 2x harmonic relative to key phasor speed calculated from input#7", TypeProxy.REAL.ToString(), "AnalogInput", 272, 0, 4, 6, false, m_Vib2xConfiguration );
    m_Vib2xConfiguration = m_Vib2xConfiguration.CloneMe();
    AddInternalPoint( "Vib2xPH8", "Angle of 2x harmonic relative to key phasor speed calculated from input#8", TypeProxy.REAL.ToString(), "AnalogInput", 276, 0, 4, 7, false, m_Vib2xConfiguration );

    // LM tracking filter speeds
    AddInternalPoint( "LM_RPM_A", "Speed A(RPM), calculated externally to the PVIB", TypeProxy.REAL.ToString(), "AnalogOutput", 292, 0, -1, -1, false );
    // The three LM speeds are AnalogOutput points at 292, 296 and 300; the 4 bytes of LM_RPM_C end
    // at 304, which is IoMapSize.
    AddInternalPoint( "LM_RPM_B", "Speed B(RPM), calculated externally to the PVIB", TypeProxy.REAL.ToString(), "AnalogOutput", 296, 0, -1, -1, false );
    AddInternalPoint( "LM_RPM_C", "Speed C(RPM), calculated externally to the PVIB", TypeProxy.REAL.ToString(), "AnalogOutput", 300, 0, -1, -1, false );
  }

  /// <summary>
  /// Static list of common and module-specific diagnostic definitions, read through a new stub on
  /// each call; the two option flags are combined with bitwise OR.
  /// </summary>
  public static IDiagnosticDef[] GetDiagnosticDefs()
  {    
    LanModuleLibraryDiagsStub moduleCodeStub = new LanModuleLibraryDiagsStub();
    IDiagnosticDef[] defs = moduleCodeStub.GetDiagnostics_ToArray( GetDiagnosticsXMLOption.CommonNeeded | GetDiagnosticsXMLOption.SpecificNeeded );
    return defs;
  }

  /// <summary>
  /// Uses the same common and specific combination as GetDiagnosticDefs, so the instance messages
  /// and the static list draw on the same sets.
  /// </summary>
  public override void InitDiagnosticMessages()
  {
    InitDiagnosticMessages( GetDiagnosticsXMLOption.CommonNeeded | GetDiagnosticsXMLOption.SpecificNeeded );
  }

  /// <summary>
  /// Returns only the module-specific set, unlike GetDiagnosticDefs; a new stub and array are
  /// created on every read.
  /// </summary>
  public static IDiagnosticDef[] LocalDiagnostics
  {
    get
    {
      LanModuleLibraryDiagsStub moduleCodeStub = new LanModuleLibraryDiagsStub();
      IDiagnosticDef[] defs = moduleCodeStub.GetDiagnostics_ToArray( GetDiagnosticsXMLOption.SpecificNeeded );
      return defs;
    }
  }

  /// <summary>
  /// Builds the single terminal board and its screw-wired points. Inputs 1 to 8 each get an AC
  /// point (VIB) and a DC point (GAP), inputs 9 to 13 get only a DC point, and input 14 gets an
  /// extra circuit with screws but no map offset.
  /// </summary>
  public override void InitTerminalBoards()
  {
    int iPTLines = 0;
        
    iPTLines = 1;
    // The board lists both H1A and H2A forms and three connectors, and is passed a line count of
    // 1.
    string[] hardwareForms = { "H1A", "H2A" };
    string[] tBPtB1Terminals = { "JR1", "JS1", "JT1" };

    // Define the TerminalBoard for IS215PTBSG3ACB01 variant
    m_TerminalBoard = AddTerminalBoard( "TVBA", "", hardwareForms, tBPtB1Terminals, iPTLines, "Main", "TType", 0 );
        
    // Channel 1 Sensor type
    m_VibConfiguration = m_VibConfiguration.CloneMe();
    // GAP inputs
    m_Point = m_TerminalBoard.AddTerminalBoardPoint("VIB1", "Vibration displacement (pk-pk) or velocity (pk),AC component of input#1", TypeProxy.REAL.ToString(),
      "AnalogInput", 76, 0, 4, 0, false, m_VibConfiguration  );
    // Channels 1 to 3 take their GAP settings from the Acc group, so their sensor list includes
    // VibLMAccel; channels 4 to 8 switch to the Gap group.
    m_AccConfiguration = m_AccConfiguration.CloneMe();
    // GAP values sit at 24 + 4×(n−1), so GAP1 is at 24 and GAP13 at 72. VIB values follow at 76 +
    // 4×(n−1), putting VIB8 at 104.
    m_Point = m_TerminalBoard.AddTerminalBoardPoint( "GAP1_VIB1", "Average Air Gap (for Prox) or DC volts(for others),DC component of input#1", TypeProxy.REAL.ToString(), "AnalogInput",
      24, 0, 4, 0, false, m_AccConfiguration );
    // Screws and jumpers attach to m_Point, which now holds the GAP point rather than VIB1; adding
    // the VIB point after the GAP point would move them. Channel n uses screws 3n−2 to 3n, so
    // channel 13 uses 37 to 39.
    m_Point.AddScrewDef( "", 1, "N24V01" );
    m_Point.AddScrewDef( "", 2, "PR01H" );
    m_Point.AddScrewDef( "", 3, "PR01L" );
    // Channel 1 PTB Jumpers
    AddJumperDef( m_Point, "JP1A", new string[]{ "VibJmp_PosA", "P" } , m_VibJmpPosA, "P" );
    // The string pair names the jumper typedef and its value, and the last argument repeats that
    // value, so changing a default means editing both places.
    AddJumperDef( m_Point, "JP1B", new string[]{ "VibJmp_PosB", "PV" } , m_VibJmpPosB, "PV" );
    AddJumperDef( m_Point, "JP1C", new string[]{ "VibJmp_PosC", "PCOM" } , m_VibJmpPosC, "PCOM" );
    
    // Channel 2 Sensor type
    m_VibConfiguration = m_VibConfiguration.CloneMe();
    m_Point = m_TerminalBoard.AddTerminalBoardPoint("VIB2", "Vibration displacement (pk-pk) or velocity (pk),AC component of input#2", TypeProxy.REAL.ToString(),
      "AnalogInput", 80, 0, 4, 1, false, m_VibConfiguration  );
    m_AccConfiguration = m_AccConfiguration.CloneMe();
    m_Point = m_TerminalBoard.AddTerminalBoardPoint( "GAP2_VIB2", "Average Air Gap (for Prox) or DC volts(for others),DC component of input#2", TypeProxy.REAL.ToString(), "AnalogInput",
      28, 0, 4, 1, false, m_AccConfiguration );
    m_Point.AddScrewDef( "", 4, "N24V02" );
    m_Point.AddScrewDef( "", 5, "PR02H" );
    m_Point.AddScrewDef( "", 6, "PR02L" );
    // Channel 2 PTB Jumpers
    AddJumperDef( m_Point, "JP2A", new string[]{ "VibJmp_PosA", "P" } , m_VibJmpPosA, "P" );
    AddJumperDef( m_Point, "JP2B", new string[]{ "VibJmp_PosB", "PV" } , m_VibJmpPosB, "PV" );
    AddJumperDef( m_Point, "JP2C", new string[]{ "VibJmp_PosC", "PCOM" } , m_VibJmpPosC, "PCOM" );
   
    // Channel 3 Sensor type
    m_VibConfiguration = m_VibConfiguration.CloneMe();
    m_Point = m_TerminalBoard.AddTerminalBoardPoint("VIB3", "Vibration displacement (pk-pk) or velocity (pk),AC component of input#3", TypeProxy.REAL.ToString(),
      "AnalogInput", 84, 0, 4, 2, false, m_VibConfiguration  );
    m_AccConfiguration = m_AccConfiguration.CloneMe();
    m_Point = m_TerminalBoard.AddTerminalBoardPoint( "GAP3_VIB3", "Average Air Gap (for Prox) or DC volts(for others),DC component of input#3", TypeProxy.REAL.ToString(), "AnalogInput",
      32, 0, 4, 2, false, m_AccConfiguration );
    // Screws 7 to 9 are added in a different order here, but the numbers still follow the 3n−2 to
    // 3n pattern.
    m_Point.AddScrewDef( "", 8, "PR03H" );
    m_Point.AddScrewDef( "", 9, "PR03L" );
    m_Point.AddScrewDef( "", 7, "N24V03" );
    // Channel 3 PTB Jumpers
    AddJumperDef( m_Point, "JP3A", new string[]{ "VibJmp_PosA", "P" } , m_VibJmpPosA, "P" );
    AddJumperDef( m_Point, "JP3B", new string[]{ "VibJmp_PosB", "PV" } , m_VibJmpPosB, "PV" );
    AddJumperDef( m_Point, "JP3C", new string[]{ "VibJmp_PosC", "PCOM" } , m_VibJmpPosC, "PCOM" );
   
    // Channel 4 Sensor type
    m_VibConfiguration = m_VibConfiguration.CloneMe();
    m_Point = m_TerminalBoard.AddTerminalBoardPoint("VIB4", "Vibration displacement (pk-pk) or velocity (pk),AC component of input#4", TypeProxy.REAL.ToString(),
      "AnalogInput", 88, 0, 4, 3, false, m_VibConfiguration  );
    // From channel 4 onward the GAP point uses the Gap group, whose sensor list has no VibLMAccel.
    m_GapConfiguration = m_GapConfiguration.CloneMe();
    m_Point = m_TerminalBoard.AddTerminalBoardPoint( "GAP4_VIB4", "Average Air Gap (for Prox) or DC volts(for others),DC component of input#4", TypeProxy.REAL.ToString(), "AnalogInput",
      36, 0, 4, 3, false, m_GapConfiguration );
    m_Point.AddScrewDef( "", 10, "N24V04" );
    m_Point.AddScrewDef( "", 11, "PR04H" );
    m_Point.AddScrewDef( "", 12, "PR04L" );
    // Channel 4 PTB Jumpers
    AddJumperDef( m_Point, "JP4A", new string[]{ "VibJmp_PosA", "P" } , m_VibJmpPosA, "P" );
    AddJumperDef( m_Point, "JP4B", new string[]{ "VibJmp_PosB", "PV" } , m_VibJmpPosB, "PV" );
    AddJumperDef( m_Point, "JP4C", new string[]{ "VibJmp_PosC", "PCOM" } , m_VibJmpPosC, "PCOM" );
    
    // Channel 5 Sensor type
    m_VibConfiguration = m_VibConfiguration.CloneMe();
    m_Point = m_TerminalBoard.AddTerminalBoardPoint("VIB5", "Vibration displacement (pk-pk) or velocity (pk),AC component of input#5", TypeProxy.REAL.ToString(),
      "AnalogInput", 92, 0, 4, 4, false, m_VibConfiguration  );
    m_GapConfiguration = m_GapConfiguration.CloneMe();
    m_Point = m_TerminalBoard.AddTerminalBoardPoint( "GAP5_VIB5", "Average Air Gap (for Prox) or DC volts(for others),DC component of input#5", TypeProxy.REAL.ToString(), "AnalogInput",
      40, 0, 4, 4, false, m_GapConfiguration );
    m_Point.AddScrewDef( "", 13, "N24V05" );
    m_Point.AddScrewDef( "", 14, "PR05H" );
    m_Point.AddScrewDef( "", 15, "PR05L" );
    // Channel 5 PTB Jumpers
    AddJumperDef( m_Point, "JP5A", new string[]{ "VibJmp_PosA", "P" }, m_VibJmpPosA, "P" );
    AddJumperDef( m_Point, "JP5B", new string[]{ "VibJmp_PosB", "PV" }, m_VibJmpPosB, "PV" );
    AddJumperDef( m_Point, "JP5C", new string[]{ "VibJmp_PosC", "PCOM" }, m_VibJmpPosC, "PCOM" );
    
    // Channel 6 Sensor type
    m_VibConfiguration = m_VibConfiguration.CloneMe();
    m_Point = m_TerminalBoard.AddTerminalBoardPoint("VIB6", "Vibration displacement (pk-pk) or velocity (pk),AC component of input#6", TypeProxy.REAL.ToString(),
      "AnalogInput", 96, 0, 4, 5, false, m_VibConfiguration  );
    m_GapConfiguration = m_GapConfiguration.CloneMe();
    m_Point = m_TerminalBoard.AddTerminalBoardPoint( "GAP6_VIB6", "Average Air Gap (for Prox) or DC volts(for others),DC component of input#6", TypeProxy.REAL.ToString(), "AnalogInput",
      44, 0, 4, 5, false, m_GapConfiguration );
    m_Point.AddScrewDef( "", 16, "N24V06" );
    m_Point.AddScrewDef( "", 17, "PR06H" );
    m_Point.AddScrewDef( "", 18, "PR06L" );
    // Channel 6 PTB Jumpers
    AddJumperDef( m_Point, "JP6A", new string[]{ "VibJmp_PosA", "P" }, m_VibJmpPosA, "P" );
    AddJumperDef( m_Point, "JP6B", new string[]{ "VibJmp_PosB", "PV" }, m_VibJmpPosB, "PV" );
    AddJumperDef( m_Point, "JP6C", new string[]{ "VibJmp_PosC", "PCOM" }, m_VibJmpPosC, "PCOM" );
   
    // Channel 7 Sensor type
    m_VibConfiguration = m_VibConfiguration.CloneMe();
    m_Point = m_TerminalBoard.AddTerminalBoardPoint("VIB7", "Vibration displacement (pk-pk) or velocity (pk),AC component of input#7", TypeProxy.REAL.ToString(),
      "AnalogInput", 100, 0, 4, 6, false, m_VibConfiguration  );
    m_GapConfiguration = m_GapConfiguration.CloneMe();
    m_Point = m_TerminalBoard.AddTerminalBoardPoint( "GAP7_VIB7", "Average Air Gap (for Prox) or DC volts(for others),DC component of input#7", TypeProxy.REAL.ToString(), "AnalogInput",
      48, 0, 4, 6, false, m_GapConfiguration );
    m_Point.AddScrewDef( "", 19, "N24V07" );
    m_Point.AddScrewDef( "", 20, "PR07H" );
    m_Point.AddScrewDef( "", 21, "PR07L" );
    // Channel 7 PTB Jumpers
    AddJumperDef( m_Point, "JP7A", new string[]{ "VibJmp_PosA", "P" }, m_VibJmpPosA, "P" );
    AddJumperDef( m_Point, "JP7B", new string[]{ "VibJmp_PosB", "PV" }, m_VibJmpPosB, "PV" );
    AddJumperDef( m_Point, "JP7C", new string[]{ "VibJmp_PosC", "PCOM" }, m_VibJmpPosC, "PCOM" );
   
    // Channel 8 Sensor type
    m_VibConfiguration = m_VibConfiguration.CloneMe();
    m_Point = m_TerminalBoard.AddTerminalBoardPoint("VIB8", "Vibration displacement (pk-pk) or velocity (pk),AC component of input#8", TypeProxy.REAL.ToString(),
      "AnalogInput", 104, 0, 4, 7, false, m_VibConfiguration  );
    m_GapConfiguration = m_GapConfiguration.CloneMe();
    m_Point = m_TerminalBoard.AddTerminalBoardPoint( "GAP8_VIB8", "Average Air Gap (for Prox) or DC volts(for others),DC component of input#8", TypeProxy.REAL.ToString(), "AnalogInput",
      52, 0, 4, 7, false, m_GapConfiguration );
    m_Point.AddScrewDef( "", 22, "N24V08" );
    m_Point.AddScrewDef( "", 23, "PR08H" );
    m_Point.AddScrewDef( "", 24, "PR08L" );
    // Channel 8 PTB Jumpers
    AddJumperDef( m_Point, "JP8A", new string[]{ "VibJmp_PosA", "P" }, m_VibJmpPosA, "P" );
    AddJumperDef( m_Point, "JP8B", new string[]{ "VibJmp_PosB", "PV" }, m_VibJmpPosB, "PV" );
    AddJumperDef( m_Point, "JP8C", new string[]{ "VibJmp_PosC", "PCOM" }, m_VibJmpPosC, "PCOM" );
    
    // Channel 9 Sensor Type
    m_PosConfiguration = m_PosConfiguration.CloneMe();
    // Channels 9 to 12 have no AC point and no jumpers; their pair switches to 5,n, matching the
    // GAP9 to GAP12 limit flags in byte 9.
    m_Point = m_TerminalBoard.AddTerminalBoardPoint( "GAP9_POS1", "Average Air Gap,DC component of input#9", TypeProxy.REAL.ToString(), "AnalogInput",
      56, 0, 5, 0, false, m_PosConfiguration );
    m_Point.AddScrewDef( "", 25, "N24V09" );
    m_Point.AddScrewDef( "", 26, "PR09H" );
    m_Point.AddScrewDef( "", 27, "PR09L" );

    // Channel 10 Sensor Type
    m_PosConfiguration = m_PosConfiguration.CloneMe();
    m_Point = m_TerminalBoard.AddTerminalBoardPoint( "GAP10_POS2", "Average Air Gap,DC component of input#10", TypeProxy.REAL.ToString(), "AnalogInput",
      60, 0, 5, 1, false, m_PosConfiguration );
    m_Point.AddScrewDef( "", 28, "N24V10" );
    m_Point.AddScrewDef( "", 29, "PR10H" );
    m_Point.AddScrewDef( "", 30, "PR10L" );

    // Channel 11 Sensor Type
    m_PosConfiguration = m_PosConfiguration.CloneMe();
    m_Point = m_TerminalBoard.AddTerminalBoardPoint( "GAP11_POS3", "Average Air Gap,DC component of input#11", TypeProxy.REAL.ToString(), "AnalogInput",
      64, 0, 5, 2, false, m_PosConfiguration );
    m_Point.AddScrewDef( "", 31, "N24V11" );
    m_Point.AddScrewDef( "", 32, "PR11H" );
    m_Point.AddScrewDef( "", 33, "PR11L" );

    // Channel 12 Sensor Type
    m_PosConfiguration = m_PosConfiguration.CloneMe();
    m_Point = m_TerminalBoard.AddTerminalBoardPoint( "GAP12_POS4", "Average Air Gap,DC component of input#12", TypeProxy.REAL.ToString(), "AnalogInput",
      68, 0, 5, 3, false, m_PosConfiguration );
    m_Point.AddScrewDef( "", 34, "N24V12" );
    m_Point.AddScrewDef( "", 35, "PR12H" );
    m_Point.AddScrewDef( "", 36, "PR12L" );
    
    //Channel 13 Sensor Type
    m_KPHConfiguration = m_KPHConfiguration.CloneMe();
    // Channel 13 uses the KPH group; RPM_KPH1 in InitInternalPoints carries the same 5, 4 pair.
    m_Point = m_TerminalBoard.AddTerminalBoardPoint( "GAP13_KPH1", "Average Air Gap,DC component of input#13", TypeProxy.REAL.ToString(), "AnalogInput",
      72, 0, 5, 4, false, m_KPHConfiguration );
    m_Point.AddScrewDef( "", 37, "N24V13" );
    m_Point.AddScrewDef( "", 38, "PR13H" );
    m_Point.AddScrewDef( "", 39, "PR13L" );

    //Channel 14 Sensor Type
    //Channel 14 signal is connected to KP1, no extra parameters are require for this channel
    m_ExtraCircuitDef = m_TerminalBoard.AddExtraCircuitDef("GAP_KP_BN1", "Connectivity for a second Keyphasor to B/N, via JD1");
    // Channel 14's screws, 40 to 42, continue the 3n pattern. The extra circuit has no I/O map
    // offset, so it adds nothing to the 304-byte layout.
    m_ExtraCircuitDef.AddScrewDef("", 40, "N24V14");
    m_ExtraCircuitDef.AddScrewDef("", 41, "PR14H");
    m_ExtraCircuitDef.AddScrewDef("", 42, "PR14L");

  }
}
    
}
