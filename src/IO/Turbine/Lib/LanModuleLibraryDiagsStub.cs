/*
 * Subclass of LanModuleLibrary that passes null to the base constructor and adds no members.
 */
using QuataTro.Config.ProductDef;

namespace QuataTro.Config.IO.Turbine.Lib
{
    public class LanModuleLibraryDiagsStub : LanModuleLibrary
    {
        public LanModuleLibraryDiagsStub() : base( null )
        {
        }
		
    }
}
