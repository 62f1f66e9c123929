/*
 * Relays property-change and preview notifications through static events, so any publisher can
 * reach every subscriber without either holding a reference to the other.
 */
using System;
using System.ComponentModel;

namespace be.cyladex.nbtbase
{
    public static class DoipEventBroadCast
    {
        private static object _syncRoot = new object();
        public static event PropertyChangedEventHandler PropertyChanged;
        public static void FirePropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            // Both fire methods share one lock, so handlers run for one notification at a time, on
            // the firing thread. Monitor is reentrant, so a handler that fires again from the same
            // thread does not block.
            lock (_syncRoot)
            {
                if (PropertyChanged == null)
                {
                    return;
                }
                PropertyChanged(sender, eventArgs);
            }
        }

        public static event EventHandler<PreviewPropertyChangedEventArgs> PreviewPropertyChanged;
        public static void FirePreviewPropertyChanged(object sender, PreviewPropertyChangedEventArgs eventArgs)
        {
            lock (_syncRoot)
            {
                if (PreviewPropertyChanged == null)
                {
                    return;
                }
                PreviewPropertyChanged(sender, eventArgs);
            }
        }

    }
}
