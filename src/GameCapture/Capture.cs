using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GameCapture
{
    /// <summary>
    /// Captures a whole screen's content, as the scans expect; the caller's window handle is not
    /// needed for that.
    /// </summary>
    public sealed class Capture : ICapture, IDisposable
    {
        private Rectangle? bounds;

        public Capture(long hwnd)
        {
        }

        /// <summary>Scale applied to each grabbed image; 1 keeps it as it is.</summary>
        public float Scale { get; set; } = 1.0f;

        public void Start(int screenIndex)
        {
            bounds = Screen.AllScreens[screenIndex].Bounds;
        }

        /// <summary>The Windows Graphics Capture path: here it starts the same screen capture.</summary>
        public global::Windows.Foundation.IAsyncOperation<bool> StartMeteorAsync()
        {
            Start(0);
            return Task.FromResult(true).AsAsyncOperation();
        }

        public CaptureImage? GetImage()
        {
            if (bounds is not Rectangle b)
                return null;
            using var bmp = new Bitmap(b.Width, b.Height);
            using (var g = Graphics.FromImage(bmp))
            {
                g.CopyFromScreen(b.Location, System.Drawing.Point.Empty, b.Size);
            }
            var img = new CaptureImage(bmp);
            if (Scale != 1.0f)
                img.Rescale(Scale);
            return img;
        }

        public void StopCapture()
        {
            bounds = null;
        }

        public bool IsCapturing() => bounds != null;

        public void Dispose()
        {
            StopCapture();
        }
    }
}
