/*
 * Declares one PreviewPropertyChanged event with PreviewPropertyChangedEventArgs, the same event
 * that IDoipTableManager declares.
 */
using System;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.interfaces
{
    public interface INotifyPreviewPropertyChanged
    {
        event EventHandler<PreviewPropertyChangedEventArgs> PreviewPropertyChanged;
    }
}
