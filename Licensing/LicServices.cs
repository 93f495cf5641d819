/*
 * Looks up fixed license service addresses by endpoint type and grants the Everyone group full
 * control of an existing file.
 */
using System;
using System.Windows.Forms;

using Ixrorio.Licensing;

namespace Ixrorio.Licensing
{
    public static class LicServices
    {
        /// <summary>
        /// Live and TestRemote map to the same address. Any other unlisted value is passed to
        /// Contract.Demand with false, and null is returned if that call comes back.
        /// </summary>
        public static string GetUrl( UrlType type )
        {
            string url;

            switch ( type )
            {
            case UrlType.Live:
                url = "http://license.example/v1.9/gmc-service.asmx";
                break;

            case UrlType.TestRemote:
                url = "http://license.example/v1.9/gmc-service.asmx";
                break;

            case UrlType.TestLocal:
                url = "http://localhost:80/vcc/v1.9/gmc-service.asmx";
                break;

            case UrlType.TestRemote_Ecommerce:
                url = "http://test.example/vcc/v1.9/ENoteService.asmx";
                break;

            default:
                Contract.Demand( false, "Illegal support URL Type: " + type);
                url = null;
                break;
            }

            return url;
        }

        public static void SetFullControlPermissionsEveryone ( string path )
        {
            // The file must already exist, because its access list is read before anything is
            // changed.
            Contract.RequireTrue( System.IO.File.Exists( path ) );
            try
            {
                // The current access list is read, extended with an allow rule and written back,
                // so existing rules remain. Any exception is swallowed, so the file may be left
                // unchanged without notice.
                System.Security.AccessControl.FileSecurity sec = System.IO.File.GetAccessControl( path );
                sec.AddAccessRule( new System.Security.AccessControl.FileSystemAccessRule("Everyone", System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Allow) ); 
                System.IO.File.SetAccessControl(path, sec );
            }
            catch ( System.Exception )
            {
                // Admin rights are needed, and if not - we'll just take exception!
            }
        }
    }
}
