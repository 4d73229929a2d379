/*
 * Shared helpers for the forms: outlined text drawing, a status-strip "always on top" checkbox,
 * reading UI scale settings from a game config file, grabbing one capture frame, turning those
 * settings and the capture size into a HUD scale factor, PointF arithmetic, and opening https
 * links. GetUiSize supplies the two indexes that SelectHudScale takes together with the size of
 * the image returned by GetRealtimeImage.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading.Tasks;
using System.Windows.Forms;
using Windows.Graphics.Capture;
using GameCapture;

namespace FoxBoard
{
    internal static class Common
    {
        /// <summary>
        /// https://stackoverflow.com/questions/1022492/outline-text-in-gdi/1022706
        /// </summary>
        public static void DrawOutlineString(this System.Drawing.Graphics g, string text, FontFamily ff, PointF pos, float emSize, int alpha, Color fore, Color edge)
        {
            // Font style 0 is regular; the glyph outlines become one path that is stroked, filled
            // and stroked again.
            using var path = new GraphicsPath();
            path.AddString(text, ff, 0, emSize, pos, StringFormat.GenericDefault);
            // Order matters, since each later draw paints over the earlier ones: the wide fore
            // stroke goes first, then the half-transparent white fill, then the thin edge stroke
            // on the glyph border.
            using (var pen = new Pen(Color.FromArgb(alpha, fore), 4)) // with twice the line width, since half will be outside.
            {
                g.DrawPath(pen, path);
            }

            using (var brush = new SolidBrush(Color.FromArgb(128, Color.White)))
                g.FillPath(brush, path);

            using (var pen = new Pen(Color.FromArgb(alpha, edge), 2))
                g.DrawPath(pen, path);
        }

        public static CheckBox AddStatusTopMost(Form frm, StatusStrip strip, string Caption = "常に最前面", bool isDefault = false, Action<bool>? isTopMost = null, ToolTip? toolTip = null, string tooltipHint = "チェックを付けることで他のウインドウよりも全面に表示されます")
        {
            CheckBox chkTopMost = new CheckBox
            {
                Text = Caption,
                Checked = isDefault
            };

            chkTopMost.CheckedChanged += (sender, ee) =>
            {
                frm.TopMost = chkTopMost.Checked;
                isTopMost?.Invoke(chkTopMost.Checked);
            };

            // On an empty strip a springing blank label is added first so it takes the free space;
            // otherwise the checkbox goes just before the strip's current last item.
            if (strip.Items.Count == 0)
            {
                strip.Items.Add(new ToolStripStatusLabel()
                {
                    Text = string.Empty,
                    Spring = true
                });

                strip.Items.Add(new ToolStripControlHost(chkTopMost));
            }
            else
            {
                strip.Items.Insert(strip.Items.Count - 1, new ToolStripControlHost(chkTopMost));
            }
            toolTip?.SetToolTip(chkTopMost, tooltipHint);
            frm.TopMost = isDefault;
            return chkTopMost;
        }

        public static Icon MakeIconFromBitmap(System.Drawing.Bitmap src)
        {
            return System.Drawing.Icon.FromHandle(src.GetHicon());
        }

        /// <summary>
        /// UI設定を取得する
        /// </summary>
        public static (int scaleIndex, int highScaleIndex) GetUiSize()
        {
            int scaleIndex = 0;
            int highScaleIndex = 0;
            // The config file is looked up under the user's Documents folder; if it is absent both
            // indexes are 0.
            var configPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "My Games\\FINAL FANTASY XIV - A Realm Reborn\\FFXIV.cfg");

            if (!System.IO.File.Exists(configPath))
            {
                return (0, 0);
            }
            var config = System.IO.File.ReadAllText(configPath);
            // Each value is read as the 3 characters starting 12 past the key, that is, past its
            // 11-character name and one separator; a failed TryParse leaves the index at 0.
            var n = config.IndexOf("UiAssetType");
            if (n > 0)
            {
                int.TryParse(config.Substring(n + 12, 3), out scaleIndex);
            }
            n = config.IndexOf("UiHighScale");
            if (n > 0)
            {
                int.TryParse(config.Substring(n + 12, 3), out highScaleIndex);
            }
            return (scaleIndex, highScaleIndex);
        }

        public static async Task<CaptureImage> GetRealtimeImage(Capture capture)
        {
            // The async start is used when Windows graphics capture is supported, otherwise the
            // fallback start at scale 1.0; the 100 ms wait comes before the single GetImage call.
            if (GraphicsCaptureSession.IsSupported())
            {
                await capture.StartMeteorAsync();
            }
            else
            {
                //倍率が変えられる
                capture.Scale = 1.0f;
                capture.Start(0);
            }
            await Task.Delay(100);
            return capture.GetImage();

        }

        /// <summary>
        /// UIの画面表示サイズ補正
        /// </summary>
        /// <param name="scaleIndex">ゲーム設定のScale選択肢</param>
        /// <param name="highScaleIndex">ゲーム設定のHighScale選択肢</param>
        /// <param name="scrSize">キャプチャー画像サイズ</param>
        /// <returns></returns>
        public static float SelectHudScale(int scaleIndex, int highScaleIndex, ImageSize scrSize)
        {
            //ウインドウ液晶とか、ゲーム設定とかいろいろ混ぜてます
            float scaleUI = scaleIndex switch
            {
                0 => 2.0f,
                1 => 1.8f,
                2 => 1.6f,
                3 => 1.4f,
                4 => 1.2f,
                5 => 1.1f,
                7 => 0.9f,
                8 => 0.8f,
                9 => 0.6f,
                _ => 1.0f,
            };

            //画面サイズによって高解像度非対応設定にセット
            if (highScaleIndex == 3 && (scrSize.Width < 3456 || scrSize.Height < 1944))
            {
                // The checks run from high to low, so one call can drop several steps: index 3 at
                // 1920x1080 drops to 2, then to 1, and stays there because 1920 and 1080 meet 1728
                // and 972, giving the factor 1.5.
                highScaleIndex = 2;
            }
            if (highScaleIndex == 2 && (scrSize.Width < 2304 || scrSize.Height < 1296))
            {
                highScaleIndex = 1;
            }
            if (highScaleIndex == 1 && (scrSize.Width < 1728 || scrSize.Height < 972))
            {
                highScaleIndex = 0;
            }

            float scaleHigh = highScaleIndex switch
            {
                1 => 1.5f,
                2 => 2.0f,
                3 => 3.0f,
                _ => 1.0f,
            };
            // For example, scaleIndex 2 with index 3 at 2560x1440 drops to 2, so the result is 1.6
            // times 2.0, which is 3.2; index 6 or any unlisted value gives a UI factor of 1.0.
            return scaleUI * scaleHigh;
        }

        public static PointF Mul(this PointF t, PointF p)
        {
            // PointF is a struct, so t is a copy; the caller's value changes only if the returned
            // point is assigned back.
            t.X *= p.X;
            t.Y *= p.Y;
            return t;
        }
        public static PointF Add(this PointF t, PointF p)
        {
            t.X += p.X;
            t.Y += p.Y;
            return t;
        }
        public static PointF Sub(this PointF t, PointF p)
        {
            t.X -= p.X;
            t.Y -= p.Y;
            return t;
        }
        public static PointF Sub(this PointF t, float x, float y)
        {
            t.X -= x;
            t.Y -= y;
            return t;
        }

        public static void OpenUrl(string url)
        {
            // Only URLs that start with https are handed to the shell; anything else is ignored
            // without error.
            if (url.StartsWith("https://"))
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo()
                {
                    FileName = "EXPLORER.EXE",
                    Arguments = url,
                    UseShellExecute = true
                });
            }
        }
    }
}
