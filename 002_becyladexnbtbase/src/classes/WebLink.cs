using System;
using System.Diagnostics;

namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// Opens a web address in the user's browser, or a file in the program the system has for it.
    /// Mono's Process.Start of an address or a document never reaches its own xdg-open fallback on
    /// Unix and throws Win32Exception, so there it goes to xdg-open itself, quoted as one argument
    /// (a file's path may hold spaces); xdg-open takes the desktop's browser or opener, or $BROWSER.
    /// </summary>
    public static class WebLink
    {
        public static void Open(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + url + "\"");
            else
                Process.Start(url);
        }
    }
}
