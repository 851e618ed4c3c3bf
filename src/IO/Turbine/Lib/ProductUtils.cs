/*
 * Reports whether the running application's version is at least a given V99.99.99C version. Any
 * product other than TOOLBOXST passes the check. The class is abstract with a protected
 * constructor, so it is used only through its static method.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuataTro.Config.IO.Turbine.Lib
{
	public abstract class ProductUtils
	{
        public static bool IsToolBoxSTVersionGTEto( string sCmpVersion )
        {
            if( sCmpVersion == null )
            {
                throw new System.ArgumentNullException( "IsToolBoxSTVersionGTEto(string sCmpVersion) called with null parameter" );
            }

            string sversion = sCmpVersion.ToUpper();
            if( !System.Text.RegularExpressions.Regex.IsMatch( sversion, @"^V\d{2}\.\d{2}\.\d{2}[A-Z]$" ) )
            {
                throw new System.FormatException( "Invalid version format string " + sCmpVersion + ", it must be of the form V99.99.99C" );
            }

            string sProdName = System.Windows.Forms.Application.ProductName.ToUpper();
            // The application version is read with the same fixed offsets, so it must also follow
            // the V99.99.99C layout.
            string sAppVersion = System.Windows.Forms.Application.ProductVersion.ToUpper();

            if( sProdName != "TOOLBOXST" )
            {
                return true;
            }


            // The digit pairs at offsets 1, 4 and 7 are packed as major*10000 + minor*100 + patch.
            // For example, V02.05.13 gives 20513.
            int iAppVersion = System.Convert.ToInt32( sAppVersion.Substring( 1, 2 ) ) * 10000;
            iAppVersion += System.Convert.ToInt32( sAppVersion.Substring( 4, 2 ) ) * 100;
            iAppVersion += System.Convert.ToInt32( sAppVersion.Substring( 7, 2 ) );

            int iCmpVersion = System.Convert.ToInt32( sversion.Substring( 1, 2 ) ) * 10000;
            iCmpVersion += System.Convert.ToInt32( sversion.Substring( 4, 2 ) ) * 100;
            iCmpVersion += System.Convert.ToInt32( sversion.Substring( 7, 2 ) );
            
            if( iAppVersion > iCmpVersion )
            {
                return true;
            }
            // When the numbers are equal, the trailing letter at index 9 decides. For example,
            // V02.05.13B passes against V02.05.13A.
            if( iAppVersion == iCmpVersion && sAppVersion[9] >= sversion[9] ) 
            {
                return true;
            }

            return false;
        }

        protected ProductUtils()
        {
        }

    }
}
