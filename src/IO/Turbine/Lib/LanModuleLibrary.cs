using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Reflection;
using System.Collections;
using System.Collections.Specialized;

using X = QuataTro.Config.ProductDef;

namespace QuataTro.Config.IO.Turbine.Lib
{
	public abstract class LanModuleLibrary : 
		X.ILanModuleLibrary_1_12,
		X.ILanModuleLibrary_1_11,
		X.ILanModuleLibrary_1_9,
		X.ILanModuleLibrary_1_8, 
		X.ILanModuleLibrary_1_5,
		X.ILanModuleLibrary_1_1,
		X.ILanModuleLibrary
	{
		//typedefs
		protected X.ITypedefBase m_DateRevised;
		protected X.ITypedefBase m_Comparison; 
		protected X.ITypedefBase m_EnableState;
		protected X.ITypedefBase m_SysLimState;
		protected X.ITypedefBase m_LatchState;
		protected X.ITypedefBase m_PerCent; 
		protected X.ITypedefBase m_PerCent_110;
		protected X.ITypedefBase m_PerCent_200;
		protected X.ITypedefBase m_RedundancyMd;
		protected X.ITypedefBase m_Signal;
		protected X.ITypedefBase m_Signal1;
		protected X.ITypedefBase m_MaxMin;
		protected X.ITypedefBase m_PlaceHolder;
		protected X.ITypedefBase m_Delay_Time;
		


		//parameter groups
		protected X.IParameterGroupBase m_ModuleParameterGroup;
		protected X.IParameterBase m_Parameter;
		
		//Terminal Boards
		protected X.ITerminalBoardBase m_TerminalBoard;

		//Points
		protected X.IPointBase m_Point;
		protected X.IPointBase[] m_PointAV;

		//Extra Circuits
		protected X.IExtraCircuitDefBase m_ExtraCircuitDef;

		//Port parameter groups
		protected X.IParameterGroupBase m_PressureXdr_Pnt_Cfg;
		protected X.IParameterGroupBase m_Pressure_Port1_Config;
		protected X.IParameterGroupBase m_Pressure_Port2_Config;
		protected X.IParameterGroupBase m_ElecDrivePortCfg;
		protected X.IParameterGroupBase m_ElectDriveRefCfg;
		protected X.IParameterGroupBase m_ElectDrivePosCfg;
		protected X.IParameterGroupBase m_ElectDriveVelCfg;
		protected X.IParameterGroupBase m_ElectDriveTorCfg;
		protected X.IPortBase port;

		//modbus typedefs
		protected X.ITypedefBase m_Baud_T;
		protected X.ITypedefBase m_BitNum_T;
		protected X.ITypedefBase m_BitNumber_T;
		protected X.ITypedefBase m_BitReg_Type;
		protected X.ITypedefBase m_BitsPerChr_T;
		protected X.ITypedefBase m_DataSwap_T;
		protected X.ITypedefBase m_Device_Delay;
		protected X.ITypedefBase m_FltReg_Type;
		protected X.ITypedefBase m_LngReg_Type;
		protected X.ITypedefBase m_ModbusAddr_T;
		protected X.ITypedefBase m_ModbusPage_T;
		protected X.ITypedefBase m_Parity_T;
		protected X.ITypedefBase m_PhyConn_T;
		protected X.ITypedefBase m_Port_Type;
		protected X.ITypedefBase m_PresureXdr_T;
		protected X.ITypedefBase m_Prior_T;
		protected X.ITypedefBase m_Protocol_T;
		protected X.ITypedefBase m_PtDevID_T;
		protected X.ITypedefBase m_RegSub_T;
		protected X.ITypedefBase m_StationLim_T;
		protected X.ITypedefBase m_StatnAddr_T;
		protected X.ITypedefBase m_StopBits_T;
		protected X.ITypedefBase m_TermType_T;
		protected X.ITypedefBase m_Time_Out;
		protected X.ITypedefBase m_UpdateRate_T;
		protected X.ITypedefBase m_JmpPos;
		protected X.ITypedefBase m_JmpTerm;


		//Primary Libray
		protected X.ILanModuleBase m_ILanModuleBase=null;

		/// <summary>
		/// When moduleBase does not implement ILanModuleBase, none of the Init methods run and the
		/// object is left unusable; any later call that reaches through m_ILanModuleBase throws.
		/// </summary>
		public LanModuleLibrary(object moduleBase)
		{
			m_ILanModuleBase = moduleBase as X.ILanModuleBase;
			if(m_ILanModuleBase == null)
			{
				return;
			}
		
			// Typedefs are registered first so that overridden parameter-group, point and
			// terminal-board setups can use the typedef fields. These virtual calls run before any
			// derived constructor body.
			InitTypedefs();
			InitParameterGroups();
			InitInternalPoints();
			InitTerminalBoards();
			InitDiagnosticMessages();

		}


		public virtual object Spare1(object obj)
		{
			return null;
		}

		public virtual object Spare2(object obj)
		{
			return null;
		}
		
		/// <summary>
		/// This function is called if Upgradability is used
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public virtual object UpgradeDLL(object obj)
		{
			return null;
		}
		
		/// <summary>
		/// This function returns the Menu Information for all modules.
		/// </summary>
		/// <returns></returns>
		public virtual StringCollection[] GetNavigationMenu() 
		{
			return null;
		}


		/// <summary>
		/// Function to specify features in the module
		/// </summary>
		public virtual string[] Features
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Specify dynamic signals for modules which have them
		/// </summary>
		public virtual string[] DynamicSignals
		{
			get
			{
				return null; 
			}
		}
		
		public virtual string[] PositionLimits
		{
			get
			{
				return null;
			}
		}
		/// <summary>
		/// To check user entered values before saving.
		/// </summary>
		/// <param name="paramName"> Name of the parameter</param>
		/// <param name="paramValue">Value of the parameter</param>
		/// <returns>True for Valid</returns>
		public virtual bool CheckParameter(string paramName, string paramValue)
		{
			return false;
		}

		/// <summary>
		/// Indicates whether the module supports upgrade from the specified old version.
		/// </summary>
		/// <param name="currentValues">A collection of information about the module parameters with a specified old version.
		/// This collection uses a unique key for each Point and its associated Disp_Info or Patch_Info object</param>
		/// <param name="currentVersion">The version of module to be upgraded</param>
		/// <param name="messages">Messages of each line item. Messages will contain fixed messages and 
		/// user defined messages.</param>
		/// <returns>Updated collection with the upgraded module parameters and an indication of upgradability
		/// The values that are supported are:
		/// NOPriorVersionError - Not supporting the older versions
		/// VersionEqualError - Supporting older versions
		/// MoreRecentVersionError - need to upgrade the component (Select older version in LCM)			
		/// </returns>
		public virtual System.Collections.IDictionary Update(System.Collections.IDictionary currentValues, string currentVersion, out System.Collections.Specialized.StringCollection messages) 
		{
			messages = null;
			return null;
		}

        /// <summary>
        /// Serial Port Baud Rate Property
        /// </summary>
        public virtual uint SerialPortBaudRate
        {
            get { return 115200; }
        }


		/// <summary>
		/// SOELinkLimit
		/// </summary>
		public virtual int SOELinkLimit
		{
			get
			{
				return 0; 
			}
		}

        /// <summary>
        /// Configure Network Command 
        /// </summary>
		/// <param name="hardwareForm">Hardware Form</param>
		/// <returns>Configure Network Command</returns>
		public virtual string ConfigureNetworkCommandComment(string hardwareForm)
		{
		    return("");
		}

		/// <summary>
		/// Format Controller Flash Command
		/// </summary>
		/// <param name="hardwareForm">Hardware Form</param>
        /// <returns>Format Controller Flash Comment</returns>
		public virtual string FormatControllerFlashComment(string hardwareForm)
		{
			return("");
		}
		///only LibBuildDlg.cs should call
		///user specific should call GetDiagnosticsXml() i.e. w/o optionCode
		public string GetDiagnosticsXML(int optionCode, string[] parameters)
		{
			// The integer is cast straight to the flags enum without a range check; bit 0x01
			// selects common blocks and 0x02 module-specific ones, so 3 selects both and 0 yields
			// only the empty root element.
			GetDiagnosticsXMLOption opt = (GetDiagnosticsXMLOption)optionCode;
			return GetDiagnostics_Xml( opt );
		}

		protected string GetDiagnostics_Xml( GetDiagnosticsXMLOption xmlOpt )
		{
			string retStr = null;

			bool bRetVal = false;

			//Get module name (from assembly resource file)
			string moduleName = string.Empty;
			try
			{
				// Module.ToString gives the module file name; only its first four characters are
				// kept, and the specific-diagnostics filter below compares each node's Name
				// attribute against exactly that prefix.
				moduleName = this.GetType().Module.ToString();
				if (moduleName.Length > 4)
				{
					moduleName = moduleName.Substring( 0, 4);
				}
			}
			catch(Exception excp)
			{
				System.Diagnostics.Trace.WriteLine( excp.Message );
			}

			//Create output XML document
			System.Diagnostics.Trace.WriteLine("GetDiagnostics_GetXml called moduleName=" + 
				moduleName + " optionCode=" + xmlOpt + ".");
			StringBuilder sb = new StringBuilder();
			XmlTextWriter outXml = new XmlTextWriter(new StringWriter(sb));
			outXml.Formatting = Formatting.Indented;
			outXml.Indentation = 1;
			outXml.IndentChar = '\t';

			// Matching is by suffix, case-insensitive, so every embedded resource whose name ends
			// in these file names is merged, in the order the assembly lists them.
			string[] diagResNameList = GetResources("Diagnostics.xml");
			string[] diagCmdResNameList = GetResources("DiagCommands.xml");
			ArrayList combinedList = new ArrayList(diagResNameList);
			combinedList.AddRange(diagCmdResNameList);


			// Resources that fail to load or lack the attribute yield an empty string, which never
			// beats the "0.00" seed, so the output always carries at least "0.00".
			string maxAlarmSpecVersion = "0.00";
			foreach(string name in combinedList)
			{
				string specVersion = GetXmlSpecVersion(name);
				// Versions are compared as plain ordinal strings, not numerically, so "10.00"
				// sorts below "9.00"; this only holds while every spec version keeps the same
				// digit layout as the "0.00" seed.
				if(String.CompareOrdinal(specVersion, maxAlarmSpecVersion) > 0)
				{
					maxAlarmSpecVersion = specVersion;
				}
			}

			outXml.WriteStartElement("DiagnosticAlarms");
			outXml.WriteAttributeString("DiagAlarmSpecVersion", maxAlarmSpecVersion);

			if (diagResNameList.Length==0)
			{
				System.Diagnostics.Trace.WriteLine( "Unable to locate embedded XML file \"Diagnostics.xml\" in module " + moduleName + "." );
			}
			else
			{
				// Command files are only emitted when at least one Diagnostics.xml resource
				// exists; with none, the output is just the empty root element even if
				// DiagCommands.xml files are present.
				foreach (string fileName in combinedList)
				{
					bRetVal = GetDiagnostics_FromInternalXmlFile(fileName, xmlOpt, outXml, true);
					if (bRetVal!=true)
					{
						System.Diagnostics.Trace.WriteLine("GetDiagnostics_FromInternalXmlFile returned error for file: " + fileName);
					}
				}
			}

			outXml.WriteEndElement();
			outXml.Close();
	
			retStr = sb.ToString();
			sb = null;

			return retStr;
		}

		private string GetXmlSpecVersion(string resourceName)
		{
			string specVersion = string.Empty;
			
			Stream resStream = null;
			try
			{
				resStream=  this.GetType().Assembly.GetManifestResourceStream(resourceName);
				if (resStream==null)
				{
					return string.Empty;
				}
					
				XmlDocument inXml = new XmlDocument();
				// Clearing the resolver stops the embedded XML from pulling in external DTDs or
				// entities during Load.
				inXml.XmlResolver = null;
				inXml.Load(resStream);

				resStream.Close();
				resStream=null;

				XmlNode rootNode = inXml.SelectSingleNode("DiagnosticAlarms");
				specVersion = GetAttrValue(rootNode, "DiagAlarmSpecVersion");
			}
			catch
			{
				specVersion = string.Empty;
			}
			finally
			{
				if (resStream!=null)
				{
					resStream.Close();
				}
				resStream = null;
			}
			return specVersion;
		}

		private string[] GetResources(string targetResName)
		{
			string[] retList=null;
			try
			{
				//Get list of embedded resource names in assembly
				string[] resList = this.GetType().Assembly.GetManifestResourceNames();

				//Find all the matching resources
				ArrayList diagResList = new ArrayList(0);
				targetResName = targetResName.ToLower();
				foreach (string name in resList)
				{
					if(name.ToLower().EndsWith(targetResName))
					{
						diagResList.Add(name);
					}
				}

				// An empty array is returned when nothing matches; null is returned only if
				// listing the resources threw, and callers that take Length would then throw.
				retList = new string[diagResList.Count];
				diagResList.CopyTo(retList, 0);

			}
			catch(Exception exp)
			{
				System.Diagnostics.Trace.WriteLine("Exception in GetResource(" + targetResName + ")Diagnostics XML : " + exp);
			}
			return retList;
		}

		private bool GetDiagnostics_FromInternalXmlFile(string resourceName, GetDiagnosticsXMLOption xmlOpt, XmlTextWriter xmlWriter, bool removeComments)
		{
			string moduleName = string.Empty;

			Stream resStream = null;
			try
			{
				//Get module name (from assembly resource file)
				moduleName = this.GetType().Module.ToString();
				if (moduleName.Length > 4)
				{
					moduleName = moduleName.Substring( 0, 4);
				}

				resStream=  this.GetType().Assembly.GetManifestResourceStream(resourceName);
				if (resStream==null)
				{
					System.Diagnostics.Trace.WriteLine( "GetManifestResourceStream(" + resourceName + ") failed in Diagnostics XML : " );
					return false;
				}
					
				XmlDocument inXml = new XmlDocument();
				inXml.XmlResolver = null;
				inXml.Load(resStream);

				// The stream is closed and cleared as soon as the document is loaded, so the catch
				// block can tell a load failure (stream still set) from a later processing failure
				// (stream null) when choosing its message.
				resStream.Close();
				resStream=null;

				// If the resource has no DiagnosticAlarms root, rootNode is null and the next use
				// throws; the catch below logs it and the method returns false, so that file
				// contributes nothing.
				XmlNode rootNode = inXml.SelectSingleNode("DiagnosticAlarms");

				// Comments are stripped before copying so they do not reach the merged document.
				// The "//comment()" query is rooted at the document, so it clears comments from
				// the whole loaded file, not only under rootNode.
				if (removeComments == true)
					RemoveXmlComments(rootNode);

				if ((xmlOpt & GetDiagnosticsXMLOption.CommonNeeded)!=0)
				{
					XmlNodeList curNodes = rootNode.SelectNodes("Diagnostics[@Common=\"true\"]");
					foreach(XmlNode xn in curNodes)
					{
						xn.WriteTo(xmlWriter);
					}
					
					XmlNodeList advNodes = rootNode.SelectNodes("AdvancedDiags[@Common=\"true\"]");
					foreach(XmlNode xn in advNodes)
					{
						xn.WriteTo(xmlWriter);
					}
				}
				if ((xmlOpt & GetDiagnosticsXMLOption.SpecificNeeded)!=0)
				{
					XmlNodeList curNodes = rootNode.SelectNodes("Diagnostics[@Common=\"false\"]");
					foreach(XmlNode xn in curNodes)
					{
						// Only module-specific blocks whose trimmed Name equals the four-character
						// module prefix are copied; a Name that is longer or differs in case is
						// skipped without notice.
						if (GetAttrValue(xn, "Name")== moduleName)
						{
							xn.WriteTo(xmlWriter);
						}
					}

					XmlNodeList advNodes = rootNode.SelectNodes("AdvancedDiags[@Common=\"false\"]");
					foreach(XmlNode xn in advNodes)
					{
						if (GetAttrValue(xn, "Name")== moduleName)
						{
							xn.WriteTo(xmlWriter);
						}
					}
				}
				
				return true;
			}
			catch ( Exception exp )
			{
				// A null stream here means either the resource lookup itself threw or the failure
				// came after loading; the message text does not separate those two cases.
				if (resStream==null)
				{
					System.Diagnostics.Trace.WriteLine("Exception in GetManifestResourceStream(" + resourceName + ")Diagnostics XML : " + exp);
				}
				else
				{
					System.Diagnostics.Trace.WriteLine("Exception reading " + resourceName + " Diagnostics XML : " + exp);
				}
			}
			finally
			{
				if (resStream!=null)
				{
					resStream.Close();
				}
				resStream=null;
			}
			return false;
		}

		[Flags]
		public enum GetDiagnosticsXMLOption
		{
			CommonNeeded	= 0x01,
			SpecificNeeded	= 0x02
		}

		public enum TypeProxy
		{
			UNDEFINED	= -1,
			BOOL		= 1,
			INT			= 2,
			DINT		= 3,
			REAL		= 4,
			LREAL		= 5,
			UINT		= 6,
			UDINT		= 7,
			SINT		= 8,
			LINT		= 9,
			USINT		= 10,
			ULINT		= 11,
			BYTE		= 12,
			WORD		= 13,
			DWORD		= 14,
			DT			= 15,
			TIME		= 16,
			STRING		= 17,
			IPADDR		= 18,
			ANY_NUM		= 31,
			ANY			= 32
		}


		/// <summary>
		/// Builds the diagnostic list by producing the merged XML text and parsing it again; it
		/// returns null on empty text, a parse error or a missing root, otherwise an array that can
		/// be empty.
		/// </summary>
		internal protected X.IDiagnosticDef[]GetDiagnostics_ToArray(GetDiagnosticsXMLOption options)
		{
			string xmlDoc = GetDiagnostics_Xml(options);
			if ((xmlDoc == null) || (xmlDoc.Length==0))
			{
				return null;
			}

			XmlDocument diagDoc = new XmlDocument();
			diagDoc.XmlResolver = null;
			try
			{
				diagDoc.LoadXml(xmlDoc);
			}
			catch(Exception exp)
			{
				System.Diagnostics.Trace.WriteLine("Exception parsing diagnostics XML : " + exp);
				System.Diagnostics.Trace.WriteLine("");
				System.Diagnostics.Trace.WriteLine(xmlDoc);
				System.Diagnostics.Trace.WriteLine("");
				return null;
			}

			XmlNode docEle = diagDoc.DocumentElement;
			if (docEle==null)
			{
				return null;
			}

			ArrayList recordList = new ArrayList();
			// All DA alarm nodes are added before any DiagCmd nodes, so in the returned array
			// alarms always come ahead of commands.
			XmlNodeList alarmNodes = docEle.SelectNodes("descendant::DA");
			if (alarmNodes != null)
			{
				GetDiagnostics_NodeListToArray(recordList, alarmNodes);
			}

			alarmNodes = docEle.SelectNodes("descendant::DiagCmd");
			if (alarmNodes != null)
			{
				GetDiagnostics_NodeListToArray(recordList, alarmNodes);
			}

			X.IDiagnosticDef [] retList = (X.IDiagnosticDef [])recordList.ToArray(typeof(X.IDiagnosticDef));
			return retList;
		}

		private void GetDiagnostics_NodeListToArray(ArrayList retList, XmlNodeList alarmNodes)
		{
			if ((alarmNodes==null) || (alarmNodes.Count==0))
			{
				return;
			}
			
			bool bProcCmds = true;
			if (System.Windows.Forms.Application.ProductName != null &&
				System.Windows.Forms.Application.ProductVersion != null)
			{
				string appName = System.Windows.Forms.Application.ProductName;
						
				// Only for a host whose product name starts with "toolbox", ignoring case, are
				// commands gated by version; every other host always processes commands.
				if (appName != null && String.Compare(appName, 0, "toolbox", 0, 7, true) == 0) 
				{
					//Excluding diagnostic commands being added to diagnostic alarms for Turbine. It should be done only for ToolBox.
					bProcCmds = (System.Windows.Forms.Application.ProductVersion.CompareTo("V02.02.00A") >= 0);
				}
			}

			// Capacity is grown once up front to fit every node, so adding many records does not
			// reallocate repeatedly.
			if ( retList.Capacity-retList.Count < alarmNodes.Count )
			{
				retList.Capacity = alarmNodes.Count+retList.Count;
			}

			foreach (XmlNode diagNode in alarmNodes)
			{
				// Nodes without a MsgID, or with one that XmlConvert cannot parse as Int32, are
				// skipped. int.MinValue doubles as the failure marker, so a MsgID of exactly
				// -2147483648 is skipped as well.
				string msgID = GetAttrValue(diagNode, "MsgID");
				if ((msgID==null) || (msgID.Length==0))
				{
					continue;
				}

				int msgIdValue = int.MinValue;
				try
				{
					msgIdValue = XmlConvert.ToInt32(msgID);
				}
				catch
				{
					msgIdValue = int.MinValue;
				}
				if (msgIdValue == int.MinValue)
				{
					continue;
				}

				string descStr = GetAttrValue(diagNode, "Description");
				// A negative MsgID marks a diagnostic command. Its description becomes the five
				// attributes joined by '*', with a missing attribute as an empty field, for
				// example "Cmd*Name*Desc**false".
				if (msgIdValue < 0)
				{
					if (!bProcCmds)
					{
						continue;
					}

					string[] cmdAttrNames = new String[] {"Command","Name", "Description","Hierarchy", "NeedsParams"};
					string[] cmdAttrVals = new String[cmdAttrNames.Length];
					for (int k=0; k<cmdAttrNames.Length; ++k)
					{
						cmdAttrVals[k] = GetAttrValue(diagNode, cmdAttrNames[k]);
						if (cmdAttrVals[k] == null)
						{
							cmdAttrVals[k] = string.Empty;
						}
					}
					string descFull=string.Join("*", cmdAttrVals);
					descStr = descFull;
				}

				DiagRecord dRec = new DiagRecord(msgIdValue, descStr);
				retList.Add(dRec);
			}
		}

		/// <summary>
		/// Returns null when the attribute is absent and the trimmed value otherwise, so callers
		/// can tell a missing attribute from an empty one.
		/// </summary>
		private string GetAttrValue(XmlNode node, string attrName)
		{
			XmlAttribute attrNode = node.Attributes[attrName];
			if ( attrNode==null )
			{
				return null;
			}

			string retStr = attrNode.Value;
			if (retStr != null)
			{
				retStr = retStr.Trim();
			}
			return retStr;
		}

		private void RemoveXmlComments(XmlNode node)
		{
			XmlNodeList commentList = node.SelectNodes("//comment()");
			foreach(XmlNode cNode in commentList)
			{
				cNode.ParentNode.RemoveChild(cNode);
			}
		}

		/// <summary> To specify upgradability </summary>
        /// <param name="recordType">Type or Record (i.e A or F or E or D) </param>
        /// <param name="maxMajorRev">Can be upgraded upto this major version </param>
        /// <param name="maxMinorRev">Can be upgraded upto this minor version </param>
        /// <returns>True if upgradable UI will not support Upgrade REV concept Type in (recordType in pcode), MajorRev = (maxRev in pcode), MinorRev = (RefCode in pcode) False if not upgradable or no support</returns>
		public virtual bool MaxPcodeRevs(string recordType, out ushort maxMajorRev, out ushort maxMinorRev)
		{
			maxMajorRev = 0;
			maxMinorRev = 0;
			return false;
		}

		/// <summary> To specify upgradability </summary>
		/// <param name="oldVersion">Old version need to be upgraded to the current version</param>
		/// <returns>Simple Upgrade Rules for Documents and Error Messages</returns>
		public virtual string[] RunUpgradeRules(string oldVersion)
		{
			return null;
		}

		public virtual void InitTypedefs()
		{
			//Data Types
			m_DateRevised = AddTypedef("DateRevised","",LanModuleLibrary.TypeProxy.DINT, 0, int.MaxValue ); 

			m_Comparison = AddTypedef("Comparison","",LanModuleLibrary.TypeProxy.BOOL);
			m_Comparison.AddTypedefValue("<=",0);
			m_Comparison.AddTypedefValue(">=",1);

			m_EnableState = AddTypedef("EnableState","",LanModuleLibrary.TypeProxy.BOOL); 
			m_EnableState.AddTypedefValue("Disable",0);
			m_EnableState.AddTypedefValue("Enable",1);

			m_SysLimState = AddTypedef("SysLimState","",LanModuleLibrary.TypeProxy.BOOL);
			// In this typedef the meanings are inverted: "Disable" is stored as 1 and "Enable" as
			// 0, the reverse of EnableState.
			m_SysLimState.AddTypedefValue("Disable",1);
			m_SysLimState.AddTypedefValue("Enable",0);
			
			m_LatchState = AddTypedef("LatchState","",LanModuleLibrary.TypeProxy.BOOL);
			m_LatchState.AddTypedefValue("NotLatch",0);
			m_LatchState.AddTypedefValue("Latch",1);
			
			m_PerCent = AddTypedef("PerCent","",LanModuleLibrary.TypeProxy.REAL, 0, 100 );
			
			m_PerCent_110 = AddTypedef("PerCent_110","",LanModuleLibrary.TypeProxy.REAL, 0, 110 );

			m_PerCent_200 = AddTypedef("PerCent_200","",LanModuleLibrary.TypeProxy.REAL, 0, 200 );

			m_RedundancyMd = AddTypedef("RedundancyMd","",LanModuleLibrary.TypeProxy.DINT);
			m_RedundancyMd.AddTypedefValue("Simplex", 1); 
			m_RedundancyMd.AddTypedefValue("DUAL", 2);
			m_RedundancyMd.AddTypedefValue("TMR", 3); 

			m_Signal = AddTypedef("Signal","",LanModuleLibrary.TypeProxy.BOOL);
			m_Signal.AddTypedefValue("Unused",0);
			m_Signal.AddTypedefValue("Used",1);
			
			// This registers a second typedef under the same name "Signal" with only the "Unused"
			// value; what the host does with a repeated name depends on AddTypedef.
			m_Signal1 = AddTypedef("Signal","",LanModuleLibrary.TypeProxy.BOOL);
			m_Signal1.AddTypedefValue("Unused",0);
			
			m_MaxMin = AddTypedef("MaxMin","",LanModuleLibrary.TypeProxy.BOOL);
			m_MaxMin.AddTypedefValue("Min",0);
			m_MaxMin.AddTypedefValue("Max",1);
			
			m_PlaceHolder = AddTypedef("PlaceHolder","",LanModuleLibrary.TypeProxy.INT, 0, 0 );

			m_Delay_Time = AddTypedef("Delay_Time","",LanModuleLibrary.TypeProxy.REAL, 0, 10);

			//modbus enums
			m_Baud_T = AddTypedef("Baud_T","",LanModuleLibrary.TypeProxy.DINT);
			// Each stored value is the baud rate divided by 100; for example, 9600 baud is stored
			// as 96, and "Baud375k" is stored as 3750.
			m_Baud_T.AddTypedefValue("Baud300",3);
			m_Baud_T.AddTypedefValue("Baud600",6);
			m_Baud_T.AddTypedefValue("Baud1200",12);
			m_Baud_T.AddTypedefValue("Baud2400",24);
			m_Baud_T.AddTypedefValue("Baud4800",48);
			m_Baud_T.AddTypedefValue("Baud9600",96);
			m_Baud_T.AddTypedefValue("Baud19200",192);
			m_Baud_T.AddTypedefValue("Baud38400",384);
			m_Baud_T.AddTypedefValue("Baud57600",576);
			m_Baud_T.AddTypedefValue("Baud115000",1150);
			m_Baud_T.AddTypedefValue("Baud375k",3750);

			m_BitNum_T = AddTypedef("BitNum_T","",LanModuleLibrary.TypeProxy.DINT, 0, 7 );

			m_BitNumber_T = AddTypedef("BitNumber_T","",LanModuleLibrary.TypeProxy.DINT, 0, 15 );

			m_BitReg_Type = AddTypedef("BitReg_Type","",LanModuleLibrary.TypeProxy.DINT);
			m_BitReg_Type.AddTypedefValue("Pack16",176);

			m_BitsPerChr_T = AddTypedef("BitsPerChr_T", "", LanModuleLibrary.TypeProxy.DINT);
			m_BitsPerChr_T.AddTypedefValue("7Bits", 7); 
			m_BitsPerChr_T.AddTypedefValue("8Bits", 8); 
			m_BitsPerChr_T.AddTypedefValue("9Bits", 9); 

			m_DataSwap_T = AddTypedef("DataSwap_T","",LanModuleLibrary.TypeProxy.BOOL);
			m_DataSwap_T.AddTypedefValue("LswFirst",0);
			m_DataSwap_T.AddTypedefValue("MswFirst",1);
			
			m_Device_Delay = AddTypedef("Device_Delay","",LanModuleLibrary.TypeProxy.DINT, 0, 60000);
			
			m_FltReg_Type = AddTypedef("FltReg_Type","",LanModuleLibrary.TypeProxy.DINT);
			m_FltReg_Type.AddTypedefValue("Sign16",32); 
			m_FltReg_Type.AddTypedefValue("Uns16",48); 
			m_FltReg_Type.AddTypedefValue("Sign32",64); 
			m_FltReg_Type.AddTypedefValue("Uns32",80); 
			m_FltReg_Type.AddTypedefValue("IEEEFloat",96); 

			m_LngReg_Type = AddTypedef("LngReg_Type","",LanModuleLibrary.TypeProxy.DINT);
			m_LngReg_Type.AddTypedefValue("Sign32",64);

			m_ModbusAddr_T = AddTypedef("ModbusAddr_T","",LanModuleLibrary.TypeProxy.DINT, 1, 9999 ); 
			
			m_ModbusPage_T = AddTypedef("ModbusPage_T","",LanModuleLibrary.TypeProxy.DINT);
			m_ModbusPage_T.AddTypedefValue("Input",2);
			m_ModbusPage_T.AddTypedefValue("Coil",3);
			m_ModbusPage_T.AddTypedefValue("InputReg",5);
			m_ModbusPage_T.AddTypedefValue("HoldingReg",6);

			m_Parity_T = AddTypedef("Parity_T","",LanModuleLibrary.TypeProxy.DINT);
			m_Parity_T.AddTypedefValue("None",0);
			m_Parity_T.AddTypedefValue("Odd",1);
			m_Parity_T.AddTypedefValue("Even",2);
			
			m_PhyConn_T = AddTypedef("PhyConn_T","",LanModuleLibrary.TypeProxy.DINT);
			m_PhyConn_T.AddTypedefValue("RS232",0);
			m_PhyConn_T.AddTypedefValue("RS422",1);
			m_PhyConn_T.AddTypedefValue("RS485",2);

			m_Port_Type = AddTypedef("Port_Type","",LanModuleLibrary.TypeProxy.DINT);
			m_Port_Type.AddTypedefValue("Unused",0); 
			m_Port_Type.AddTypedefValue("Modbus_Slave",1); 
			m_Port_Type.AddTypedefValue("Modbus_Mastr",2); 
			m_Port_Type.AddTypedefValue("PressureXdr",3); 
			m_Port_Type.AddTypedefValue("ElectDrive",4); 
			m_Port_Type.AddTypedefValue("Terminal",9); 				
			
			m_PresureXdr_T = AddTypedef("PresureXdr_T","",LanModuleLibrary.TypeProxy.DINT, 1, 2 );
			
			m_Prior_T = AddTypedef("Prior_T","",LanModuleLibrary.TypeProxy.DINT, 0, 7 );

			m_Protocol_T = AddTypedef("Protocol_T","",LanModuleLibrary.TypeProxy.DINT);
			m_Protocol_T.AddTypedefValue("ANSI",1);
			m_Protocol_T.AddTypedefValue("RTU",2);
			
			m_PtDevID_T = AddTypedef("Pt_DevID_T","",LanModuleLibrary.TypeProxy.DINT, 0, 11 );
			
			m_RegSub_T = AddTypedef("RegSub_T","",LanModuleLibrary.TypeProxy.DINT, 0, 7 );

			m_StationLim_T = AddTypedef("StationLim_T","",LanModuleLibrary.TypeProxy.DINT, 1, 8 );

			m_StatnAddr_T = AddTypedef("StatnAddr_T","",LanModuleLibrary.TypeProxy.DINT, 1, 255 ); 
			
			m_StopBits_T = AddTypedef("StopBits_T_T","",LanModuleLibrary.TypeProxy.DINT);
			m_StopBits_T.AddTypedefValue("1StopBit",1);
			m_StopBits_T.AddTypedefValue("2StopBit",2);
			
			m_TermType_T = AddTypedef("TermType_T","",LanModuleLibrary.TypeProxy.DINT);
			m_TermType_T.AddTypedefValue("None",0);
			m_TermType_T.AddTypedefValue("Terminated",1);
			m_TermType_T.AddTypedefValue("Passthru",2);
			
			m_Time_Out = AddTypedef("Time_Out","",LanModuleLibrary.TypeProxy.DINT, 10, 60000);

			m_UpdateRate_T = AddTypedef("UpdateRate_T","",LanModuleLibrary.TypeProxy.REAL);
			m_UpdateRate_T.AddTypedefValue("Never",0);
			// Because this typedef is REAL, fractional values such as 0.5 for "1/2Hz" can be
			// stored.
			m_UpdateRate_T.AddTypedefValue("1/2Hz",0.5);
			m_UpdateRate_T.AddTypedefValue("1Hz",1);
			m_UpdateRate_T.AddTypedefValue("2Hz",2);
			m_UpdateRate_T.AddTypedefValue("4Hz",4);

			m_JmpPos = AddTypedef("JmpPos","",LanModuleLibrary.TypeProxy.DINT);
			m_JmpPos.AddTypedefValue("CAP",0);
			m_JmpPos.AddTypedefValue("RES",1);
			
			m_JmpTerm = AddTypedef("JmpTerm","",LanModuleLibrary.TypeProxy.DINT);
			m_JmpTerm.AddTypedefValue("OUT",0);
			m_JmpTerm.AddTypedefValue("IN",1);
		}

		public virtual void InitParameterGroups()
		{
		}
		
		public virtual void InitInternalPoints()
		{
		}

		public virtual void InitTerminalBoards()
		{
		}

		public virtual void InitDiagnosticMessages()
		{
			InitDiagnosticMessages(GetDiagnosticsXMLOption.CommonNeeded);
		}
		
		protected virtual void InitDiagnosticMessages( GetDiagnosticsXMLOption options )
		{
			if (m_ILanModuleBase == null)
			{
			   return;
			}
			//load diagnostic alarm descriptions
			X.IDiagnosticDef[] diagList = GetDiagnostics_ToArray( options );

			// GetDiagnostics_ToArray returns null on an empty or unparsable document, and
			// iterating that null here throws inside the constructor.
			foreach (X.IDiagnosticDef dxml in diagList)
			{
				// The cast only succeeds because GetDiagnostics_NodeListToArray fills the list
				// with DiagRecord objects alone.
				DiagRecord dr = (DiagRecord) dxml;
				AddDiagnosticMessage(dr.MsgId, dr.Description);
			}
		}

		public string Note
		{
			set { m_ILanModuleBase.Note = value;}
		}

		public string Description
		{
			set { m_ILanModuleBase.Description = value;}
		}
		/// <summary>
		///  specify the InternetExplorer compatible help files that the module supports
		/// </summary>
		public string [] HelpFile
		{ 
			 set { m_ILanModuleBase.HelpFile = value;}
		}

		/// <summary>
		/// io compatiblity code
		/// </summary>
		public int IoCompatCode
		{
			set { m_ILanModuleBase.IoCompatCode = value;}
		}
		/// <summary>
		/// configruation compatiblity code
		/// </summary>
		public int ConfigCompatCode
		{
			set {m_ILanModuleBase.ConfigCompatCode = value;}
		}
		/// <summary>
		/// library name ie blockname (mark vi) This is required only if
		/// the library supports database generation for a mkvi system.blockname.
		/// library cannot have a library name same as any existing tmr block name
		/// or any tmr reserved keywords.
		/// </summary>
		public string LibraryName
		{
			set{m_ILanModuleBase.LibraryName = value;} 
		}

		/// <summary>
		/// library version
		/// </summary>
		public string LibraryVersion
		{
			set { m_ILanModuleBase.LibraryVersion = value;}
		}
		/// <summary>
		/// set the normal memory size of the io map.  max is 4096.
		/// </summary>
		public int IoMapSize
		{
			set { m_ILanModuleBase.IoMapSize = value;}
		}

		public int ConfigSpaceLimit
		{
			set  { m_ILanModuleBase.ConfigSpaceLimit = value; }
		}

		public int InputHeaderSize
		{
			set { m_ILanModuleBase.InputHeaderSize = value;  }
		}

		public int NumEvents
		{
			set { m_ILanModuleBase.NumEvents = value; }
		}


		/**
		 * Adds a supported hardware form to the module.  This
		 * should be performed in the constructor so the 
		 * software knows what forms are supported.
		 * 
		 * For non dynamic loadable modules, the actual binary 
		 * mapping of the hardware form to the binary 
		 * representation maps to an index of this array.  
		 * The appropriate mapping should be defined in 
		 * order of the index for correct operation.
		 * 
		 */
		public void AddHardwareForm( string hardwareForm, string firmwareFile )
		{
			m_ILanModuleBase.AddHardwareForm ( hardwareForm, firmwareFile);
		}
		
		/// <summary>
		/// this version supports the boot load executable additions.
		/// </summary>
		/// <param name="hardwareForm"></param>
		/// <param name="firmwareFile"></param>
		/// <param name="bootLoadFile"></param>
		/// <param name="baseLoadFile"></param>
		/// <param name="compactFlashFile"></param>
		/// <param name="processorType"></param>
		public void AddHardwareForm( string hardwareForm, string firmwareFile, string bootLoadFile, string baseLoadFile, string compactFlashFile, string processorType)
		{
            // Each overload below forwards only when the host implements the interface version it
            // needs; otherwise the call is silently dropped, or null, false or a fallback is
            // returned.
            if (m_ILanModuleBase is X.ILanModuleBase_1_9)
            {
                ((X.ILanModuleBase_1_9)m_ILanModuleBase).AddHardwareForm(hardwareForm, firmwareFile, bootLoadFile, baseLoadFile, compactFlashFile, processorType);
            }
		}

        public void AddHardwareForm(string hardwareForm, string firmwareFile, string bootLoadFile, string baseLoadFile, string compactFlashFile, string processorType, string moduleType)
        {
            if (m_ILanModuleBase is X.ILanModuleBase_1_12)
            {
                ((X.ILanModuleBase_1_12)m_ILanModuleBase).AddHardwareForm(hardwareForm, firmwareFile, bootLoadFile, baseLoadFile, compactFlashFile, processorType, moduleType);
            }
        }

		/// <summary>
		/// tick duration seconds + nanoseconds part.  This description uses the TMR
		/// standard time base description.  The total tick duration would be 
		/// TickSizeSec * 1 second + TickSizeNsec nanoseconds.
		/// </summary>
		public uint TickSizeSec
		{
			set 
            {
                if (m_ILanModuleBase is X.ILanModuleBase_1_12)
                {
                    ((X.ILanModuleBase_1_12)m_ILanModuleBase).TickSizeSec = value;
                }
            }
		}
		
		/// <summary>
		/// tick duration, nsec. see tickSizeSec.
		/// </summary>
		public uint TickSizeNsec
		{
			set { if ( m_ILanModuleBase is X.ILanModuleBase_1_12 ) { ((X.ILanModuleBase_1_12) m_ILanModuleBase).TickSizeNsec = value;}
			}
		}
		
		/// <summary>
		/// Adds a typedef, passing the data type by its enum name.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="description"></param>
		/// <param name="typeProxy"></param>
		/// <returns></returns>
		public X.ITypedefBase AddTypedef( string name, string description, LanModuleLibrary.TypeProxy typeProxy )
		{
			return m_ILanModuleBase.AddTypedef( name, description, typeProxy.ToString() );
		}

		/// <summary>
		/// Adds a ranged typedef, passing the data type by its enum name.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="description"></param>
		/// <param name="typeProxy"></param>
		/// <param name="lowerValue"></param>
		/// <param name="upperValue"></param>
		/// <returns></returns>
		public X.ITypedefBase AddTypedef( string name, string description, LanModuleLibrary.TypeProxy typeProxy, double lowerValue, double upperValue )
		{
			return m_ILanModuleBase.AddTypedef( name, description, typeProxy.ToString(), lowerValue, upperValue );
		}


		/// <summary>
		/// Adds a module setup parameter group that stores data in the module configuration space
		/// </summary>
		/// <param name="description">name of the parameter group</param>
		/// <param name="size">number of bytes used to store parameter data in configuration space</param>
		/// <returns>the parameter group</returns>
		public X.IParameterGroupBase AddModuleParameterGroup(string description, int size)
		{
			return m_ILanModuleBase.AddModuleParameterGroup(description, size);
		}

		/// <summary>
		/// add a setup parameter group that stores data in the module configuration space
		/// </summary>
		/// <param name="description">name of the parameter group</param>
		/// <param name="size">number of bytes used to store parameter data in configuration space</param>
		/// <returns>the parameter group</returns>
		public X.IParameterGroupBase AddParameterGroup(string description, int size)
		{
			return m_ILanModuleBase.AddParameterGroup(description, size);
		}
 

		/// <summary>
		/// Add an internal point to the module.  The point is added to this modules list of
		/// internal points and appropriate protocols are notified.  The internal points are
		/// displayed in the "Module Internal Points" section of the Module object in the 
		/// XML I/O Map.
		/// </summary>
		/// <param name="pointName">Name of the point.</param>
		/// <param name="pointDescription">Tag description of the point</param>
		/// <param name="pointDataTypeProxy">Data type of the point</param>
		/// <param name="ioTypeDir">Controller assigned I/O type and direction.</param>
		/// <param name="byteOffset"> if type is register, this must be twice the register number</param>
		/// <param name="bitOffset"> if type is bit, this must be = register * 16 + bit position (0-based bit index), 
		/// otherwise if type is not bit, bit shall be 0</param>
		/// <param name="healthByte"></param>
		/// <param name="healthBit"></param>
		/// <param name="antiVote">Indicates whether to add an antivote point relating
		/// to this point.</param> 
		/// <param name="parameterGroupBase">site configurable context properties</param>
		/// <param name="advanced">Indicates whether the point is an advanced point</param>
		/// <returns>the added point</returns>
		public X.IPointBase AddInternalPoint(string pointName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset,
			int healthByte, int healthBit, bool antiVote, X.IParameterGroupBase parameterGroupBase = null, bool advanced = false)
		{
			return m_ILanModuleBase.AddInternalPoint( pointName, pointDescription, pointDataTypeProxy.ToString(),
				ioTypeDir.ToString(), byteOffset, bitOffset, 
				healthByte, healthBit, antiVote, parameterGroupBase, advanced);
		}

		/// <summary>
		/// Add an internal point to the module, version 1_6.  
		/// The point is added to this modules list of internal points and appropriate protocols 
		/// are notified.  
		/// </summary>
		/// <param name="pointName">Name of the point.</param>
		/// <param name="pointDescription">Tag description of the point</param>
		/// <param name="pointDataTypeProxy">Data type of the point</param>
		/// <param name="ioTypeDir">Controller assigned I/O type and direction.</param>
		/// <param name="byteOffset"> if type is register, this must be twice the register number</param>
		/// <param name="bitOffset"> if type is bit, this must be = register * 16 + bit position (0-based bit index), 
		/// otherwise if type is not bit, bit shall be 0</param>
		/// <param name="healthByte"></param>
		/// <param name="healthBit"></param>
		/// <param name="antiVote">Indicates whether to add an antivote point relating
		/// to this point.</param> 
		/// <param name="parameterGroupBase">site configurable context properties</param>
		/// <param name="advanced">Indicates whether the point is an advanced point</param>
		/// <returns>the added point</returns>
		public X.IPointBase AddInternalPoint(string pointName, 
			string pointDescription, 
			string pointDataTypeProxy,
			string ioTypeDir, 
			int byteOffset, int bitOffset,
			int healthByte, int healthBit, 
			bool antiVote,
			X.IParameterGroupBase parameterGroupBase, 
			X.IVariableGroupBase variableGroupBase,
			bool advanced)
		{	
			if (m_ILanModuleBase is X.ILanModuleBase_1_6)
			{
				return ((X.ILanModuleBase_1_6)m_ILanModuleBase).AddInternalPoint( pointName, pointDescription, pointDataTypeProxy, 
					ioTypeDir, byteOffset, bitOffset, 
					healthByte, healthBit, antiVote, parameterGroupBase, variableGroupBase, advanced);
			}

			return null;
		}
		
		public X.IPointBase[] AddInternalPointAV(string pointName, string pointDescription, 
			string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset,
			int healthByte, int healthBit, bool antiVote,
			X.IParameterGroupBase parameterGroupBase, bool advanced)
		{
			if (m_ILanModuleBase is X.ILanModuleBase_1_4)
			{
				return ((X.ILanModuleBase_1_4)m_ILanModuleBase).AddInternalPointAV( pointName, pointDescription, pointDataTypeProxy.ToString(),
					ioTypeDir.ToString(), byteOffset, bitOffset, 
					healthByte, healthBit, antiVote, parameterGroupBase, advanced);
			}
			return null;
		}

		/// <summary>
		/// Add an internal point to the module. The point is added to this modules list of
		/// internal points and appropriate protocols are notified.
		/// </summary>
		/// <param name="pointName">Name of the point.</param>
		/// <param name="pointDescription">Tag description of the point</param>
		/// <param name="pointDataTypeProxy">Data type of the point</param>
		/// <param name="ioTypeDir">Controller assigned I/O type and direction.</param>
		/// <param name="byteOffset"> if type is register, this must be twice the register number</param>
		/// <param name="bitOffset"> if type is bit, this must be = register * 16 + bit position (0-based bit index), 
		/// otherwise if type is not bit, bit shall be 0</param>
		/// <param name="healthByte"></param>
		/// <param name="healthBit"></param>
		/// <param name="antiVote">Indicates whether to add an antivote point relating
		/// to this point.</param> 
		/// <param name="parameterGroupBase">site configurable context properties</param>
		/// <param name="variableGroupBase">dynamic modifable context properties</param>
		/// <param name="advanced">Indicates whether the point is an advanced point</param>
		/// <returns>the added point</returns>
		public X.IPointBase[] AddInternalPointAV(string pointName, 
			string pointDescription, 
			string pointDataTypeProxy,
			string ioTypeDir, 
            int byteOffset, int bitOffset,
			int healthByte, int healthBit, 
			bool antiVote,
			X.IParameterGroupBase parameterGroupBase, 
			X.IVariableGroupBase variableGroupBase,
			bool advanced)
		{
			if (m_ILanModuleBase is X.ILanModuleBase_1_6)
			{
				return ((X.ILanModuleBase_1_6)m_ILanModuleBase).AddInternalPointAV( pointName, pointDescription, pointDataTypeProxy, 
					ioTypeDir, byteOffset, bitOffset, 
					healthByte, healthBit, antiVote, parameterGroupBase, variableGroupBase, advanced);
			}

			return null;
		}
		
		public X.IPointBase AddInternalPoint(string pointName, string pointDescription, 
			string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset,
			int healthByte, int healthBit, bool antiVote,
			X.IParameterGroupBase parameterGroupBase, 
			X.IVariableGroupBase variableGroupBase,
			bool advanced, int eventNumber)
		{
			if (m_ILanModuleBase is X.ILanModuleBase_1_10)
			{
				return ((X.ILanModuleBase_1_10)m_ILanModuleBase).AddInternalPoint( pointName, pointDescription, pointDataTypeProxy.ToString(),
				ioTypeDir.ToString(), byteOffset, bitOffset, 
				healthByte, healthBit, antiVote, parameterGroupBase, variableGroupBase, advanced, eventNumber);
			}

			return null;
		}

		public X.IPointBase[] AddInternalPointAV(string pointName, string pointDescription, 
			string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset,
			int healthByte, int healthBit, bool antiVote,
			X.IParameterGroupBase parameterGroupBase, 
			X.IVariableGroupBase variableGroupBase,
			bool advanced, int eventNumber)
		{
			if (m_ILanModuleBase is X.ILanModuleBase_1_10)
			{
				return ((X.ILanModuleBase_1_10)m_ILanModuleBase).AddInternalPointAV( pointName, pointDescription, pointDataTypeProxy.ToString(),
					ioTypeDir.ToString(), byteOffset, bitOffset, 
					healthByte, healthBit, antiVote, parameterGroupBase, variableGroupBase, advanced, eventNumber);
			}

			return null;
		}

		/// <summary>
		/// Setup for multicast by passing in the strings for the function text label and the 
		/// ui text label that when combined make up a complete string for the function name on the
		/// I/O pack configuration form. convention is that the function text label not contain
		/// spaces at the beginning or end of it and that the ui text label contain a space at
		/// the beginning. also, an array of strings of available i/o packs that this module
		/// should be able to multicast for. This list of available i/o pack strings are from
		/// the hardware form strings used in the configuration of those i/o packs. If they
		/// are not sure of the titles of the i/o packs, they can temporarily configure their
		/// module instance for one of the available i/o packs of theirs and then bring up the
		/// I/O Point Connection dialog and see the card file appear in the Point Connection tree
		/// view portion of this dialog and subsequently expanding that card file in the tree view
		/// and the item matching up would be there. once they have the group of strings titles,
		/// then they can remove what they temporarily did on their module instance to get them
		/// and then save their module instance.
		/// </summary>
		/// <param name="functionTextLabel"></param>
		/// <param name="uiTextLabel"></param>
		/// <param name="availableIoPacks"></param>
		public void SetupMulticastInfo(string functionTextLabel, string uiTextLabel, string[] availableIoPacks)
		{
			if (m_ILanModuleBase is X.ILanModuleBase_1_10)
			{
				((X.ILanModuleBase_1_10)m_ILanModuleBase).SetupMulticastInfo(functionTextLabel, uiTextLabel, availableIoPacks);
			}
		}
		
		/// <summary>
		/// This is not exactly matching the functionality these overrides provide.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="jumperName"></param>
		/// <param name="oldJumperValues"></param>
		/// <param name="typedef"></param>
		/// <param name="defaultValue"></param>
		public void AddJumperDef(object obj, string jumperName, string[] oldJumperValues, X.ITypedefBase typedef, string defaultValue)
		{
			// Interfaces are tested newest first so that the richest overload wins. An object that
			// is neither a port nor a point is ignored silently.
			if (obj is X.IPortBase_1_1)
			{
				((X.IPortBase_1_1)obj).AddJumperDef(jumperName, typedef, defaultValue);
			}
			else if (obj is X.IPortBase)
			{
				((X.IPortBase)obj).AddJumperDef(jumperName, oldJumperValues);
			}
			else if (obj is X.IPointBase_1_1)
			{
				((X.IPointBase_1_1)obj).AddJumperDef(jumperName, typedef, defaultValue);
			}
			else if (obj is X.IPointBase)
			{
				((X.IPointBase)obj).AddJumperDef(jumperName, oldJumperValues);
			}
		}

		public void AddJumperDef(object obj, string jumperName, string[] oldJumperValues, X.ITypedefBase typedef, string defaultValue, string note)
		{
			if (obj is X.IPortBase_1_12)
			{
				((X.IPortBase_1_12)obj).AddJumperDef(jumperName, typedef, defaultValue, note);
			}
			else if (obj is X.IPortBase_1_1)
			{
				((X.IPortBase_1_1)obj).AddJumperDef(jumperName, typedef, defaultValue);
			}
			else if (obj is X.IPortBase)
			{
				((X.IPortBase)obj).AddJumperDef(jumperName, oldJumperValues);
			}
			else if (obj is X.IPointBase_1_12)
			{
				((X.IPointBase_1_12)obj).AddJumperDef(jumperName, typedef, defaultValue, note);
			}
			else if (obj is X.IPointBase_1_1)
			{
				((X.IPointBase_1_1)obj).AddJumperDef(jumperName, typedef, defaultValue);
			}
			else if (obj is X.IPointBase)
			{
				((X.IPointBase)obj).AddJumperDef(jumperName, oldJumperValues);
			}
		}

		public void AddSenseDef(object obj, string[] oldSenseValues, X.ITypedefBase typedef, string defaultValue)
		{
			if (obj is X.IPointBase_1_1)
			{
				((X.IPointBase_1_1)obj).AddSenseDef(typedef, defaultValue);
				}
			else if (obj is X.IPointBase)
			{
				((X.IPointBase)obj).AddSenseDef(oldSenseValues);
			}
		}

		public void AddSenseDef(object obj, string[] oldSenseValues, X.ITypedefBase typedef, string defaultValue, string note)
		{
			// In this overload points are tested before ports, the reverse of AddJumperDef; an
			// object that implements both takes the point branch.
			if (obj is X.IPointBase_1_12)
			{
				((X.IPointBase_1_12)obj).AddSenseDef(typedef, defaultValue, note);
			}
			else if (obj is X.IPointBase_1_1)
			{
				((X.IPointBase_1_1)obj).AddSenseDef(typedef, defaultValue);
			}
			else if (obj is X.IPointBase)
			{
				((X.IPointBase)obj).AddSenseDef(oldSenseValues);
			}
			else if (obj is X.IPortBase_1_12)
			{
				((X.IPortBase_1_12)obj).AddSenseDef(typedef, defaultValue, note);
			}
			else if (obj is X.IPortBase_1_1)
			{
				((X.IPortBase_1_1)obj).AddSenseDef(typedef, defaultValue);
			}
			else if (obj is X.IPortBase)
			{
				((X.IPortBase)obj).AddSenseDef(oldSenseValues);
			}
		}

		/// <summary>
		/// Adds a Internal Variable to the module. Note that the 
		/// min and max values for typedefs are NOT considered.
		/// This is used as a means of providing variable within
		/// the control process (eg. sharable memory.
		/// </summary>
		/// <param name="variableName">
		/// Name of the variable, which will reflect in the
		/// variable.xls sheet with the name:module_name.variable.Name
		/// if in an I/O map the variable name will reflect as such 
		/// as module_name.variable.Name
		/// </param>
		/// <param name="pointDescription">Tag description of the variable</param>
		/// <param name="pointDataTypeProxy">
		/// Data type of the variable.  This information is used
		/// by the Code Generator to place the variable in 
		/// the appropriate place in memory.  
		///
		/// Note that the min and max values for typedefs are 
		/// NOT considered.
		///
		///</param>
		/// <param name="ioTypeDir">Controller assigned I/O type and direction.</param>
		/// <param name="byteOffset">Offset in the modules variable
		/// space in bytes in which the variable lies</param>
		/// <param name="bitOffset">if used, specify the bitoffset,
		/// otherwise specify 0</param>
		public void AddInternalVariable(string variableName, string pointDescription, string pointDataTypeProxy,
			string ioTypeDir, int byteOffset, int bitOffset)
		{
			m_ILanModuleBase.AddInternalVariable( variableName, pointDescription, pointDataTypeProxy.ToString(),
				ioTypeDir.ToString(), byteOffset, bitOffset);
		}

		public void AddRegulator(int regulatorNumber, X.IParameterGroupBase parameters)
		{
			m_ILanModuleBase.AddRegulator(regulatorNumber, parameters);
		}

		public void AddMonitor(int monitorNumber, X.IParameterGroupBase parameters)
		{
			m_ILanModuleBase.AddMonitor(monitorNumber, parameters);
		}
		
		public X.ITerminalBoardBase AddTerminalBoard(string name, string description, 
			string[] hardwareForms, string[] connectors, int version, string groupType, string jackType, int auxPosition)
		{
			return m_ILanModuleBase.AddTerminalBoard(name, description, hardwareForms, connectors, version, groupType, jackType, auxPosition);
		}

		public X.IPortBase AddPort(int portNumber, Type type)
		{
			return m_ILanModuleBase.AddPort( portNumber, type);
		}

		public X.IPortBase AddPort(int portNumber, Type type, string portPrefix, string portType)
		{
			if (m_ILanModuleBase is X.ILanModuleBase_1_9)
			{
				return ((X.ILanModuleBase_1_9)m_ILanModuleBase).AddPort( portNumber, type, portPrefix, portType);
			}

			// Hosts older than 1_9 fall back to the two-argument overload, and the prefix and port
			// type are dropped.
			return AddPort(portNumber, type);
		}


        /// <returns>child device object</returns>
		public X.IChildDevicesBase AddChildDevice(int maxNumber)
		{
			if (m_ILanModuleBase is X.ILanModuleBase_1_6)
			{
				return ((X.ILanModuleBase_1_6)m_ILanModuleBase).AddChildDevice(maxNumber);
			}

			return null;
		}

        /// <returns>variable group object</returns>
		public X.IVariableGroupBase CreateVariableGroup(string groupTabName)
		{
			if (m_ILanModuleBase is X.ILanModuleBase_1_6)
			{
				return ((X.ILanModuleBase_1_6)m_ILanModuleBase).CreateVariableGroup(groupTabName);
			}

			return null;
		}

		public bool CreateFixedIoClass2Map(int mapByteOffset,	int mapByteLength, int exchPeriod, bool bInput)
		{
			if (m_ILanModuleBase is X.ILanModuleBase_1_6)
			{
				return ((X.ILanModuleBase_1_6)m_ILanModuleBase).CreateFixedIoClass2Map(mapByteOffset, mapByteLength, exchPeriod, bInput);
			}

			return false;
		}
		public void AddDiagnosticMessage(int diagnosticNumber, string description)
		{
			m_ILanModuleBase.AddDiagnosticMessage( diagnosticNumber, description );
		}

		public bool SetParameters( HybridDictionary parameters, string parameterName )
		{
			bool bRetVal = false;
			if ( m_ILanModuleBase is X.ILanModuleBase_1_12 )
			{
				bRetVal = ((X.ILanModuleBase_1_12) m_ILanModuleBase).SetParameters(parameters, parameterName);
			}

			return bRetVal;
		}

		public HybridDictionary GetParameters( string category, 
			                                   string parameterGroupDescription, 
			                                   string parameterName )
		{
			HybridDictionary value = null;
			object retVal = null;
			if ( m_ILanModuleBase is X.ILanModuleBase_1_12 )
			{
				retVal = ((X.ILanModuleBase_1_12) m_ILanModuleBase).GetParameters(category, parameterGroupDescription, parameterName);
			}

			// A non-dictionary result, or a host older than 1_12, gives null.
			value = retVal as HybridDictionary; 
			return value;
		}

		public bool RenamePoint
			( string location,
			  bool antiVoted,
			  string oldName,
			  string newName )
		{
			bool bRetVal = false;
			if ( m_ILanModuleBase is X.ILanModuleBase_1_12 )
			{
				bRetVal = ((X.ILanModuleBase_1_12) m_ILanModuleBase).RenamePoint(location, antiVoted, oldName, newName);
			}

			return bRetVal;
		}


        /// <summary>
        /// This method is used while renaming the parameter names in Set Configuration Utility in PVIB.
        /// </summary>
        /// <param name="category">variant/caramba/context</param>
        /// <param name="parameterGroupDescription">parameter group description</param>
        /// <param name="oldParamName">old Parameter Name</param>
        /// <param name="newParamName">new Parameter Description</param>
        /// <returns>true if successful; false otherwise</returns> 
		public bool RenameParameter
			( string category,
			  string parameterGroupDescription,
			  string oldParamName,
			  string newParamName )
		{
			bool bRetVal = false;
			if ( m_ILanModuleBase is X.ILanModuleBase_1_12 )
			{
				bRetVal = ((X.ILanModuleBase_1_12) m_ILanModuleBase).RenameParameter(category, parameterGroupDescription, oldParamName, newParamName);
			}

			return bRetVal;
		}

		/// <summary>
		/// Compares two version strings of the form major.minor.patch,
		/// ignoring a leading and a trailing letter.
		/// </summary>
		/// <param name="ver1"></param>
		/// <param name="ver2"></param>
		/// <returns>-1 if ver1 is less, 1 if ver1 is greater, 0 if equal</returns>
		public int CompareVersions(string ver1, string ver2)
		{
			// This throws on a null or empty string. Only one leading and one trailing letter are
			// stripped, so "V02.02.00A" compares as 2.2.0.
			if (Char.IsLetter(ver1[0]))
			{
				ver1 = ver1.Substring(1);
			}
			if (Char.IsLetter(ver2[0]))
			{
				ver2 = ver2.Substring(1);
			}
			if (Char.IsLetter(ver1[ver1.Length - 1]))
			{
				ver1 = ver1.Substring(0, ver1.Length - 1);
			}
			if (Char.IsLetter(ver2[ver2.Length - 1]))
			{
				ver2 = ver2.Substring(0, ver2.Length - 1);
			}

			// At least three numeric dot-separated parts are required. Fewer parts throw
			// IndexOutOfRangeException, and non-numeric parts make Convert.ToInt32 throw
			// FormatException. Parts beyond the third are ignored.
			string[] vu1 = ver1.Split(new char[] { '.' });
			string[] vu2 = ver2.Split(new char[] {'.'});
			// Compare major version
			if (Convert.ToInt32(vu1[0]) < Convert.ToInt32(vu2[0])) 
			{
				return (-1);
			}
			else if (Convert.ToInt32(vu1[0]) > Convert.ToInt32(vu2[0]))
			{
				return (1);
			} // fi major not equal

			// compare minor version
			if (Convert.ToInt32(vu1[1]) < Convert.ToInt32(vu2[1])) 
			{
				return (-1);
			}
			else if (Convert.ToInt32(vu1[1]) > Convert.ToInt32(vu2[1]))
			{
				return (1);
			} // fi minor not equal
			// compare patch version
			if (Convert.ToInt32(vu1[2]) < Convert.ToInt32(vu2[2])) 
			{
				return (-1);
			}
			else if (Convert.ToInt32(vu1[2]) > Convert.ToInt32(vu2[2]))
			{
				return (1);
			} // fi patch not equal

			return (0);
		}
	}
}
