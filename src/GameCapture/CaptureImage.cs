using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace GameCapture
{
    /// <summary>
    /// An image of three channels (blue, green, red), or of one after ToGray; a MatchTemplate
    /// result holds one channel of scores.
    /// </summary>
    public sealed class CaptureImage : ICaptureImage, IDisposable
    {
        /// <summary>
        /// Pixels are stored row by row with channels interleaved in blue, green, red order, as
        /// values from 0 to 255; the index is (y × width + x) × channels + c.
        /// </summary>
        private int width;
        private int height;
        private int channels;
        private float[] data;
        private GCHandle handle;

        /// <summary>Reads the bitmap's pixels; the caller keeps the handle.</summary>
        public CaptureImage(long hbitmap)
            : this(Image.FromHbitmap(new IntPtr(hbitmap)), true)
        {
        }

        internal CaptureImage(Bitmap bmp, bool dispose = false)
        {
            width = bmp.Width;
            height = bmp.Height;
            channels = 3;
            data = new float[width * height * channels];
            // Asking for 24bpp gives three bytes per pixel whatever the source format. Rows are
            // padded to Stride, so each row is copied on its own, without the padding.
            var bd = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            var row = new byte[width * 3];
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(bd.Scan0 + y * bd.Stride, row, 0, row.Length);
                for (int i = 0; i < row.Length; i++)
                    data[y * row.Length + i] = row[i];
            }
            bmp.UnlockBits(bd);
            if (dispose)
                bmp.Dispose();
        }

        private CaptureImage(int width, int height, int channels, float[] data)
        {
            this.width = width;
            this.height = height;
            this.channels = channels;
            this.data = data;
        }

        /// <summary>
        /// This reverses GetPtr. The pointer must come from GetPtr on an image not yet disposed,
        /// because Dispose frees the handle.
        /// </summary>
        public static CaptureImage FromAbi(IntPtr thisPtr) => (CaptureImage)GCHandle.FromIntPtr(thisPtr).Target;

        public long GetPtr()
        {
            if (!handle.IsAllocated)
                handle = GCHandle.Alloc(this);
            return GCHandle.ToIntPtr(handle).ToInt64();
        }

        public ImageSize Size() => new(width, height);

        /// <summary>Resizes in place with bilinear interpolation.</summary>
        public void Rescale(double scale)
        {
            // Each side is at least 1 pixel, so a 100x3 image at 0.2 becomes 20x1.
            int nw = Math.Max(1, (int)Math.Round(width * scale)), nh = Math.Max(1, (int)Math.Round(height * scale));
            if (nw == width && nh == height)
                return;
            var dst = new float[nw * nh * channels];
            for (int y = 0; y < nh; y++)
            {
                // Pixel centres are mapped and clamped to the edge. Going from height 4 to 2 gives
                // sy = 0.5 for row 0, an even mix of source rows 0 and 1.
                double sy = Math.Min(Math.Max((y + 0.5) * height / nh - 0.5, 0), height - 1);
                int y0 = (int)sy, y1 = Math.Min(y0 + 1, height - 1);
                double fy = sy - y0;
                for (int x = 0; x < nw; x++)
                {
                    double sx = Math.Min(Math.Max((x + 0.5) * width / nw - 0.5, 0), width - 1);
                    int x0 = (int)sx, x1 = Math.Min(x0 + 1, width - 1);
                    double fx = sx - x0;
                    for (int c = 0; c < channels; c++)
                    {
                        double top = At(x0, y0, c) * (1 - fx) + At(x1, y0, c) * fx;
                        double bottom = At(x0, y1, c) * (1 - fx) + At(x1, y1, c) * fx;
                        dst[(y * nw + x) * channels + c] = (float)(top * (1 - fy) + bottom * fy);
                    }
                }
            }
            (width, height, data) = (nw, nh, dst);
        }

        private float At(int x, int y, int c) => data[(y * width + x) * channels + c];

        public void ToGray()
        {
            data = Gray();
            channels = 1;
        }

        private float[] Gray()
        {
            if (channels == 1)
                return data;
            var gray = new float[width * height];
            for (int i = 0; i < gray.Length; i++)
                gray[i] = 0.114f * data[i * 3] + 0.587f * data[i * 3 + 1] + 0.299f * data[i * 3 + 2];
            return gray;
        }

        /// <summary>A new HBITMAP of the current pixels; a gray image is shown in gray.</summary>
        public ulong GetHBitmap()
        {
            // bmp is disposed on return, but GetHbitmap makes a separate GDI bitmap that the
            // caller has to delete.
            using var bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            var bd = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            var row = new byte[width * 3];
            for (int y = 0; y < height; y++)
            {
                for (int i = 0; i < row.Length; i++)
                    row[i] = (byte)Math.Min(Math.Max(data[(y * width + i / 3) * channels + (channels == 1 ? 0 : i % 3)], 0), 255);
                Marshal.Copy(row, 0, bd.Scan0 + y * bd.Stride, row.Length);
            }
            bmp.UnlockBits(bd);
            return (ulong)bmp.GetHbitmap().ToInt64();
        }

        /// <summary>
        /// Scores every place of the template in this image by the normalized correlation
        /// coefficient of their gray values (1 = exact, 0 where either side is flat): a
        /// one-channel image of (W-w+1)x(H-h+1) scores. The sums over the template run through a
        /// Fourier transform, the window sums through integral images.
        /// </summary>
        public CaptureImage MatchTemplate(CaptureImage templ)
        {
            // There are rw × rh places, so a 100x80 image and a 10x10 template give 91x71 scores.
            int w = templ.width, h = templ.height, rw = width - w + 1, rh = height - h + 1, n = w * h;
            if (rw < 1 || rh < 1)
                throw new ArgumentException("The template is larger than the image.");
            float[] img = Gray(), t = templ.Gray();
            double tMean = 0, tVar = 0;
            foreach (var v in t) tMean += v;
            tMean /= n;
            foreach (var v in t) tVar += (v - tMean) * (v - tMean);

            // The image goes into the real part and the zero-mean template into the imaginary
            // part of one transform; their spectra are then told apart by symmetry.
            int pw = Pow2(width), ph = Pow2(height);
            var re = new double[pw * ph];
            var im = new double[pw * ph];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    re[y * pw + x] = img[y * width + x];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    im[y * pw + x] = t[y * w + x] - tMean;
            Fft2(re, im, pw, ph, false);
            var cre = new double[pw * ph];
            var cim = new double[pw * ph];
            Parallel.For(0, ph, y =>
            {
                for (int x = 0; x < pw; x++)
                {
                    // m is the index of (-y, -x) modulo the size. With Z = A + iB, A = (Z[k] +
                    // conj Z[m]) / 2 and B = (Z[k] - conj Z[m]) / 2i. A × conj B gives
                    // correlation, not convolution.
                    int k = y * pw + x, m = (ph - y) % ph * pw + (pw - x) % pw;
                    double ar = (re[k] + re[m]) / 2, ai = (im[k] - im[m]) / 2;
                    double br = (im[k] + im[m]) / 2, bi = (re[m] - re[k]) / 2;
                    cre[k] = ar * br + ai * bi;
                    cim[k] = ai * br - ar * bi;
                }
            });
            Fft2(cre, cim, pw, ph, true);

            var sum = new double[(width + 1) * (height + 1)];
            var sum2 = new double[(width + 1) * (height + 1)];
            for (int y = 0; y < height; y++)
            {
                double rs = 0, rs2 = 0;
                for (int x = 0; x < width; x++)
                {
                    double v = img[y * width + x];
                    rs += v;
                    rs2 += v * v;
                    sum[(y + 1) * (width + 1) + x + 1] = sum[y * (width + 1) + x + 1] + rs;
                    sum2[(y + 1) * (width + 1) + x + 1] = sum2[y * (width + 1) + x + 1] + rs2;
                }
            }
            double Window(double[] s, int x, int y) =>
                s[(y + h) * (width + 1) + x + w] - s[y * (width + 1) + x + w] - s[(y + h) * (width + 1) + x] + s[y * (width + 1) + x];

            var result = new float[rw * rh];
            for (int y = 0; y < rh; y++)
            {
                for (int x = 0; x < rw; x++)
                {
                    // wVar is n times the window's variance, which matches tVar, a sum of squared
                    // deviations.
                    double s = Window(sum, x, y), wVar = Window(sum2, x, y) - s * s / n;
                    double num = cre[y * pw + x] / ((double)pw * ph);
                    // If either side has a per-pixel variance below 0.001 it counts as flat and
                    // scores 0. The clamp keeps rounding within -1 to 1.
                    result[y * rw + x] = wVar < n * 1e-3 || tVar < n * 1e-3 ? 0 : (float)Math.Min(Math.Max(num / Math.Sqrt(wVar * tVar), -1), 1);
                }
            }
            return new CaptureImage(rw, rh, 1, result);
        }

        private static int Pow2(int n)
        {
            int p = 1;
            while (p < n) p <<= 1;
            return p;
        }

        /// <summary>Two-dimensional transform in place: every row, then every column.</summary>
        private static void Fft2(double[] re, double[] im, int pw, int ph, bool inverse)
        {
            // Each row works on its own copy, and the column pass starts only after Parallel.For
            // has finished every row.
            Parallel.For(0, ph, y =>
            {
                var r = new double[pw];
                var i = new double[pw];
                Array.Copy(re, y * pw, r, 0, pw);
                Array.Copy(im, y * pw, i, 0, pw);
                Fft(r, i, inverse);
                Array.Copy(r, 0, re, y * pw, pw);
                Array.Copy(i, 0, im, y * pw, pw);
            });
            Parallel.For(0, pw, x =>
            {
                var r = new double[ph];
                var i = new double[ph];
                for (int y = 0; y < ph; y++) (r[y], i[y]) = (re[y * pw + x], im[y * pw + x]);
                Fft(r, i, inverse);
                for (int y = 0; y < ph; y++) (re[y * pw + x], im[y * pw + x]) = (r[y], i[y]);
            });
        }

        /// <summary>Iterative radix-2 transform of a power-of-two length, unscaled.</summary>
        private static void Fft(double[] re, double[] im, bool inverse)
        {
            int n = re.Length;
            for (int i = 1, j = 0; i < n; i++)
            {
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1) j ^= bit;
                j ^= bit;
                if (i < j)
                {
                    (re[i], re[j]) = (re[j], re[i]);
                    (im[i], im[j]) = (im[j], im[i]);
                }
            }
            for (int len = 2; len <= n; len <<= 1)
            {
                double ang = 2 * Math.PI / len * (inverse ? 1 : -1), wr = Math.Cos(ang), wi = Math.Sin(ang);
                for (int i = 0; i < n; i += len)
                {
                    double cr = 1, ci = 0;
                    for (int k = 0; k < len / 2; k++)
                    {
                        int a = i + k, b = a + len / 2;
                        double xr = re[b] * cr - im[b] * ci, xi = re[b] * ci + im[b] * cr;
                        re[b] = re[a] - xr;
                        im[b] = im[a] - xi;
                        re[a] += xr;
                        im[a] += xi;
                        (cr, ci) = (cr * wr - ci * wi, cr * wi + ci * wr);
                    }
                }
            }
        }

        /// <summary>The lowest and highest value and the first places where they stand.</summary>
        public MinMax MinMaxLoc()
        {
            int minI = 0, maxI = 0;
            // Strict comparisons keep the first place on ties. Loc divides by channels, so a
            // three-channel index maps to its pixel.
            for (int i = 1; i < data.Length; i++)
            {
                if (data[i] < data[minI]) minI = i;
                if (data[i] > data[maxI]) maxI = i;
            }
            Point Loc(int i) => new(i / channels % width, i / channels / width);
            return new MinMax(data[minI], data[maxI], Loc(minI), Loc(maxI));
        }

        /// <summary>A new image of the rectangle; null when it does not lie inside.</summary>
        public CaptureImage? Trim(int x, int y, int w, int h)
        {
            if (x < 0 || y < 0 || w < 1 || h < 1 || x + w > width || y + h > height)
                return null;
            var dst = new float[w * h * channels];
            for (int r = 0; r < h; r++)
                Array.Copy(data, ((y + r) * width + x) * channels, dst, r * w * channels, w * channels);
            return new CaptureImage(w, h, channels, dst);
        }

        /// <summary>
        /// One rectangle of the template's size for each place scoring at least threshold: the
        /// best is taken, the scores its rectangle overlaps are blanked, and so on.
        /// </summary>
        public Rect[] GetMatch(CaptureImage templ, double threshold)
        {
            using var scores = MatchTemplate(templ);
            int w = templ.width, h = templ.height;
            var rects = new List<Rect>();
            // Each pass sets at least the chosen place to float.MinValue, so no place is taken
            // twice.
            for (var mm = scores.MinMaxLoc(); mm.maxVal >= threshold; mm = scores.MinMaxLoc())
            {
                rects.Add(new Rect(mm.maxLoc.X, mm.maxLoc.Y, w, h));
                // This blanks every place whose rectangle overlaps the chosen one: for w = 10 at x
                // = 50, that is places 41 to 59.
                for (int y = Math.Max(0, mm.maxLoc.Y - h + 1); y < Math.Min(scores.height, mm.maxLoc.Y + h); y++)
                    for (int x = Math.Max(0, mm.maxLoc.X - w + 1); x < Math.Min(scores.width, mm.maxLoc.X + w); x++)
                        scores.data[y * scores.width + x] = float.MinValue;
            }
            return rects.ToArray();
        }

        public void Dispose()
        {
            if (handle.IsAllocated)
                handle.Free();
        }
    }
}
