using System.Diagnostics;

namespace Ixrorio.App
{
    /// <summary>Opens web pages and files with the program the system has for them.</summary>
    public static class ProcessStarter
    {
        public static void OpenURL(string url)
        {
            Process.Start(url);
        }
    }
}
