/*
 * Attribute that tags a class, once and not for its subclasses, with a module type string readable
 * through IModuleTypeAttribute.
 */
using System;
using QuataTro.Config.ProductDef;

namespace QuataTro.Config.IO.Turbine.Lib
{
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public class ModuleTypeAttribute : Attribute, IModuleTypeAttribute
	{
		string m_moduleType;
		public ModuleTypeAttribute( string moduleType )
		{
			m_moduleType = moduleType ;
		}
		public string ModuleType
		{
			get { return m_moduleType; }
		}
	}
}
