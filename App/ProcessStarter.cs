using System;
using System.Diagnostics;

namespace Ixrorio.App
{
    /// <summary>Opens web pages and files with the program the system has for them.</summary>
    public static class ProcessStarter
    {
        /// <summary>
        /// Mono's Process.Start takes a web address for the name of a file and finds none: on Unix the
        /// address is handed to the system's opener, xdg-open.
        /// </summary>
        public static void OpenURL(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false });
            else
                Process.Start(url);
        }
    }
}
