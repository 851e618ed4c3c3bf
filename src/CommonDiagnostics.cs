/*
 * Exposes the shared diagnostic definitions by asking the LAN module library stub for those
 * selected by its CommonNeeded option.
 */
using QuataTro.Config.ProductDef;

namespace QuataTro.Config {
    /// <summary>
    /// Provides the common diagnostic definitions.
    /// </summary>
    public abstract class CommonDiagnostics {
        #region Diagnostics
        /// <summary>
        /// Diagnostics
        /// </summary>
        public static QuataTro.Config.ProductDef.IDiagnosticDef[] Diagnostics {
            get {
                // Each read of Diagnostics builds a fresh stub and repeats the query, because
                // nothing is cached here.
                QuataTro.Config.IO.Turbine.Lib.LanModuleLibraryDiagsStub lan = new QuataTro.Config.IO.Turbine.Lib.LanModuleLibraryDiagsStub();

                QuataTro.Config.ProductDef.IDiagnosticDef[] ret = lan.GetDiagnostics_ToArray(QuataTro.Config.IO.Turbine.Lib.LanModuleLibrary.GetDiagnosticsXMLOption.CommonNeeded);

                return ret;
            }
        }
        #endregion
    }
}
