using System;
using System.Drawing;
using System.Windows.Forms;
using VideoImageProvider;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Shows the frames of a camera stream while the dialog is open. The caller owns, starts and
    /// disposes the provider; closing the dialog only stops listening to it.
    /// </summary>
    public partial class CameraPreview : Form
    {
        private IDisposable _subscription;
        private IBitmapProvider _bitmapProvider;

        public IBitmapProvider BitmapProvider
        {
            get { return _bitmapProvider; }
            set
            {
                _subscription?.Dispose();
                _bitmapProvider = value;
                _subscription = value?.VideoStream.Subscribe(new FrameObserver(this));
            }
        }

        public CameraPreview()
        {
            InitializeComponent();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _subscription?.Dispose();
            _subscription = null;
            base.OnFormClosed(e);
        }

        private void ShowFrame(Bitmap frame)
        {
            // Frames arrive on the UI dispatcher; the previous frame is released once replaced.
            Image previous = pbVideo.Image;
            pbVideo.Image = frame;
            previous?.Dispose();
        }

        private void ShowError(Exception error)
        {
            lblStatus.Text = error.Message;
        }

        private sealed class FrameObserver : IObserver<Bitmap>
        {
            private readonly CameraPreview _form;

            public FrameObserver(CameraPreview form)
            {
                _form = form;
            }

            public void OnNext(Bitmap value)
            {
                _form.ShowFrame(value);
            }

            public void OnError(Exception error)
            {
                _form.ShowError(error);
            }

            public void OnCompleted()
            {
            }
        }
    }
}
