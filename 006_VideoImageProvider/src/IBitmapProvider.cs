/*
 * Video source: call Start, then frames arrive on VideoStream until Dispose.
 */
using System;
using System.Drawing;

namespace VideoImageProvider
{
    public interface IBitmapProvider : IDisposable
    {
        void Start();
        IObservable<Bitmap> VideoStream { get; }
    }
}
