using System;
using System.Diagnostics;

namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// Opens a web address in the user's browser. Mono's Process.Start of an address never reaches
    /// its own xdg-open fallback on Unix and throws Win32Exception, so there the address goes to
    /// xdg-open itself (which takes the desktop's browser, or $BROWSER).
    /// </summary>
    public static class WebLink
    {
        public static void Open(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", url);
            else
                Process.Start(url);
        }
    }
}
