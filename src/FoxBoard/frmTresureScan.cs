/*
 * Finds which treasure map is open in the game window and shows where its dig spot lies on an
 * overview map. A scan captures the screen and turns it grayscale, then finds the fixed check-mark
 * template `trCheck` to locate the opened map. It crops a fixed region around that match and
 * compares the crop against every map template in the chosen category, keeping the highest score.
 * Map templates are built on first use and cached in the static `maps` table, so they persist
 * across scans and form instances. Preferences are loaded in the constructor, edited by the
 * controls and saved when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GameCapture;
using Point = System.Drawing.Point;

namespace FoxBoard
{
    public partial class FrmTresureScan : Form
    {
        /// <summary>
        /// Loaded in the constructor before `InitializeComponent`, changed through `Pref` while the
        /// form is open, and written back in `FrmTresureScan_FormClosing`.
        /// </summary>
        readonly Pref ppref;
        /// <summary>
        /// Grayscale check-mark template whose best match on the screen gives the anchor for
        /// cropping the map region.
        /// </summary>
        readonly CaptureImage trCheck;
        IContainer? components;
        ComboBox CmbCategory = null!;
        Button CmdScan = null!;
        ToolTip toolTip1 = null!;
        TextBox TxtScanResult = null!;
        StatusStrip statusStrip1 = null!;
        MenuStrip menuStrip1 = null!;
        ToolStripMenuItem ヘルプToolStripMenuItem = null!;
        ToolStripMenuItem CmdDownloadPage = null!;
        ToolStripMenuItem CmdAmazon = null!;
        ToolStripMenuItem CmdTwitter = null!;
        ToolStripSeparator toolStripMenuItem1 = null!;
        ToolStripMenuItem CmdLicense = null!;
        Label label1 = null!;
        ComboBox CmbHighScale = null!;
        Label label3 = null!;
        ComboBox CmbHudScale = null!;
        Label label2 = null!;
        PictureBox PicAnalyze = null!;
        PictureBox PicMap = null!;
        Button CmdCopy = null!;

        /// <summary>
        /// The treasure-scan section of `ppref`, the object that `FrmTresureScan_FormClosing`
        /// saves.
        /// </summary>
        PrefTresure Pref => ppref.PrefTresure;

        /// <summary>地図の外観情報(滑らない・磨かれていない地図)</summary>
        static readonly MapOverview[] mapovers = new MapOverview[]
        {
            new MapOverview(){ MapName=Resource.MAP_Labyrinthos, Image = Resource.mapLabyrinthos, Offset = new PointF(30.916996f, 37.095f), Scale=new PointF(12.45f, 12.45f) },
            new MapOverview(){ MapName=Resource.MAP_Thavnair, Image = Resource.mapThavnair, Offset = new PointF(30.916996f, 37.095f), Scale=new PointF(12.45f, 12.45f) },
            new MapOverview(){ MapName=Resource.MAP_Garlemald, Image = Resource.mapGarlemald, Offset = new PointF(30.916996f, 37.095f), Scale=new PointF(12.45f, 12.45f) },
            new MapOverview(){ MapName=Resource.MAP_MareLamentorum, Image = Resource.mapMareLamentorum, Offset = new PointF(30.916996f, 37.095f), Scale=new PointF(12.45f, 12.45f) },
            new MapOverview(){ MapName=Resource.MAP_Elpis, Image = Resource.mapElpis, Offset = new PointF(30.916996f, 37.095f), Scale=new PointF(12.45f, 12.45f) },
        };
        /// <summary>宝の地図情報</summary>
        static readonly TresureMap[][] maps = new TresureMap[][]
        {
            // 古ぼけた地図
            new TresureMap[]
            {
                new TresureMap(){ Resource=Resource.g14_1,OverviewIndex=0,AreaName="①", Scale = 0.5, Point= new PointF( 6.8f, 20.9f )},
                new TresureMap(){ Resource=Resource.g14_2,OverviewIndex=0,AreaName="②", Scale = 0.5, Point= new PointF( 8.4f, 30.4f )},
                new TresureMap(){ Resource=Resource.g14_3,OverviewIndex=0,AreaName="③", Scale = 0.5, Point= new PointF( 18.6f, 18.1f )},
                new TresureMap(){ Resource=Resource.g14_4,OverviewIndex=0,AreaName="④", Scale = 0.5, Point= new PointF( 21.8f, 37.5f )},
                new TresureMap(){ Resource=Resource.g14_5,OverviewIndex=0,AreaName="⑤", Scale = 0.5, Point= new PointF( 24.2f, 10.9f )},
                new TresureMap(){ Resource=Resource.g14_6,OverviewIndex=0,AreaName="⑥", Scale = 0.5, Point= new PointF( 24.9f, 21.8f )},
                new TresureMap(){ Resource=Resource.g14_7,OverviewIndex=0,AreaName="⑦", Scale = 0.5, Point= new PointF( 24.7f, 29.6f )},
                new TresureMap(){ Resource=Resource.g14_8,OverviewIndex=0,AreaName="⑧", Scale = 0.5, Point= new PointF( 31.8f, 14.4f )},
                new TresureMap(){ Resource=Resource.g14_1_1,OverviewIndex=1 ,AreaName="①", Scale = 0.5, Point= new PointF( 11.8f, 25.7f )},
                new TresureMap(){ Resource=Resource.g14_1_2,OverviewIndex=1 ,AreaName="②", Scale = 0.5, Point= new PointF( 16.6f, 11.9f ) },
                new TresureMap(){ Resource=Resource.g14_1_3,OverviewIndex=1 ,AreaName="③", Scale = 0.5, Point= new PointF( 16.1f, 17.8f ) },
                new TresureMap(){ Resource=Resource.g14_1_4,OverviewIndex=1 ,AreaName="④", Scale = 0.5, Point= new PointF( 25.3f, 12.4f ) },
                new TresureMap(){ Resource=Resource.g14_1_5,OverviewIndex=1 ,AreaName="⑤", Scale = 0.5, Point= new PointF( 28.1f, 26.4f ) },
                new TresureMap(){ Resource=Resource.g14_1_6,OverviewIndex=1 ,AreaName="⑥", Scale = 0.5, Point= new PointF( 29.3f, 35.4f ) },
                new TresureMap(){ Resource=Resource.g14_1_7,OverviewIndex=1 ,AreaName="⑦", Scale = 0.5, Point= new PointF( 34.2f, 9.9f ) },
                new TresureMap(){ Resource=Resource.g14_1_8,OverviewIndex=1 ,AreaName="⑧", Scale = 0.5, Point= new PointF( 34.4f, 17.3f ) },
                new TresureMap(){ Resource=Resource.g14_2_1,OverviewIndex=2 ,AreaName="①", Scale = 0.5, Point= new PointF( 12.2f, 17.1f ) },
                new TresureMap(){ Resource=Resource.g14_2_2,OverviewIndex=2 ,AreaName="②", Scale = 0.5, Point= new PointF( 17.1f, 19.4f ) },
                new TresureMap(){ Resource=Resource.g14_2_3,OverviewIndex=2 ,AreaName="③", Scale = 0.5, Point= new PointF( 15.9f, 34.4f ) },
                new TresureMap(){ Resource=Resource.g14_2_4,OverviewIndex=2 ,AreaName="④", Scale = 0.5, Point= new PointF( 18.7f, 25.7f ) },
                new TresureMap(){ Resource=Resource.g14_2_5,OverviewIndex=2 ,AreaName="⑤", Scale = 0.5, Point= new PointF( 22.8f, 36.3f ) },
                new TresureMap(){ Resource=Resource.g14_2_6,OverviewIndex=2 ,AreaName="⑥", Scale = 0.5, Point= new PointF( 25.6f, 33.3f ) },
                new TresureMap(){ Resource=Resource.g14_2_7,OverviewIndex=2 ,AreaName="⑦", Scale = 0.5, Point= new PointF( 30.5f, 24.9f ) },
                new TresureMap(){ Resource=Resource.g14_2_8,OverviewIndex=2 ,AreaName="⑧", Scale = 0.5, Point= new PointF( 34.8f, 29.9f ) },
            },
            new TresureMap[]
            {
                new TresureMap(){ Resource=Resource.g15_1,OverviewIndex=4 ,AreaName="①", Scale = 0.93, Point= new PointF( 11.8f, 33.1f ) },
                new TresureMap(){ Resource=Resource.g15_2,OverviewIndex=4 ,AreaName="②", Scale = 0.93, Point= new PointF( 13, 8.7f ) },
                new TresureMap(){ Resource=Resource.g15_3,OverviewIndex=4 ,AreaName="③", Scale = 1   , Point= new PointF( 16.8f, 31 ) },
                new TresureMap(){ Resource=Resource.g15_4,OverviewIndex=4 ,AreaName="④", Scale = 0.93, Point= new PointF( 22.5f, 24.6f ) },
                new TresureMap(){ Resource=Resource.g15_5,OverviewIndex=4 ,AreaName="⑤", Scale = 1   , Point= new PointF( 26.9f, 24.3f ) },
                new TresureMap(){ Resource=Resource.g15_6,OverviewIndex=4 ,AreaName="⑥", Scale = 0.93, Point= new PointF( 29.0f, 17.5f ) },
                new TresureMap(){ Resource=Resource.g15_7,OverviewIndex=4 ,AreaName="⑦", Scale = 0.93, Point= new PointF( 29.9f, 9.5f ) },
                new TresureMap(){ Resource=Resource.g15_8,OverviewIndex=4 ,AreaName="⑧", Scale = 0.93, Point= new PointF( 37.1f, 18.5f ) },
            }
        };

        /// <summary>
        /// `DrawOverview` places an area marker on `Image` by combining a `TresureMap.Point` with
        /// `Scale` and then removing `Offset` and half the marker's size.
        /// </summary>
        class MapOverview
        {
            public Bitmap? Image;
            public PointF Offset;
            public PointF Scale;
            public string MapName = null!;
        }
        partial class TresureMap : IDisposable
        {
            /// <summary>
            /// Source bitmap for the template; it is also shown to the user, so `ShowMat` only ever
            /// receives copies of it.
            /// </summary>
            public Bitmap? Resource;
            /// <summary>
            /// Grayscale copy of `Resource` rescaled by `Scale`, built lazily by the scan and
            /// reused on later scans until `Dispose` clears it.
            /// </summary>
            public CaptureImage? Image;
            /// <summary>
            /// Factor applied to the template before matching: 0.5 for the first category, and 0.93
            /// or 1 for the second.
            /// </summary>
            public double Scale = 1.0d;
            public PointF Point;
            public string AreaName = string.Empty;
            /// <summary>
            /// Index into `mapovers`; it must stay within that five-entry array, because `Overview`
            /// indexes it without checking.
            /// </summary>
            public int OverviewIndex;

            /// <summary>
            /// Releases only the cached grayscale template and resets it to null, so the next scan
            /// rebuilds it from `Resource`.
            /// </summary>
            public void Dispose()
            {
                if (Image != null)
                {
                    Image.Dispose();
                    Image = null;
                }
            }

            public MapOverview Overview => mapovers[OverviewIndex];
            public override string ToString()
            {
                // For example, a match on the second category's eighth entry gives the Elpis map
                // name, then "⑧ (37.1, 18.5)".
                return $"{Overview.MapName} {AreaName} ({Point.X}, {Point.Y})";
            }
        }

        public FrmTresureScan()
        {
            // Preferences must exist before `Load` reads `Pref.HudSize` and before the top-most
            // toggle is wired to them.
            ppref = FoxBoard.Pref.Load();

            InitializeComponent();
            // `Resource.trCheck` is read once for the icon and again for the template.
            this.Icon = Common.MakeIconFromBitmap(Resource.trCheck);
            this.trCheck = GetRes(Resource.trCheck);
            this.TxtScanResult.Text = Resource.SCANTEXT;
        }
        /// <summary>
        /// Converts a bitmap into a grayscale `CaptureImage`, so templates are compared in the same
        /// color space as the screen capture, which is also grayed before matching.
        /// </summary>
        static CaptureImage GetRes(Bitmap bmp)
        {
            var img = new CaptureImage((long)bmp.GetHbitmap());
            img.ToGray();
            return img;
        }

        /// <summary>
        /// Returns a new bitmap that the caller owns, or null when the overview has no image; the
        /// shared overview image itself is never drawn on.
        /// </summary>
        private static Image? DrawOverview(TresureMap tr)
        {
            if (tr.Overview.Image == null) return null;
            var img = new Bitmap(tr.Overview.Image);
            using var g = Graphics.FromImage(img);
            g.DrawImageUnscaled(tr.Overview.Image, 0, 0);
            var v = Common.Mul(tr.Point, tr.Overview.Scale);
            using var mark = Resource.trCheck;
            // Centers the marker on the computed point by removing half its width and height.
            var vv = Common.Sub(Common.Sub(v, tr.Overview.Offset), mark.Width / 2, mark.Height / 2);
            g.DrawImage(mark, vv);
            return img;
        }

        private void FrmTresureScan_Load(object sender, EventArgs e)
        {
            // Index 1 selects the second category; the combo is disabled in `InitializeComponent`,
            // so this choice is fixed.
            this.CmbCategory.SelectedIndex = 1;
            // The callback stores the toggle state in preferences, so it is saved on closing.
            Common.AddStatusTopMost(this, this.statusStrip1, "常に最前面", this.Pref.IsTopMost, (v) =>
            {
                this.Pref.IsTopMost = v;
            }, null, "チェックを付けることで他のウインドウよりも全面に表示されます");

            var uiSize = Common.GetUiSize();
            // highScaleIndex is used as an index and must be within the four scale items.
            this.CmbHighScale.SelectedIndex = uiSize.highScaleIndex;
            // `HudSize` is used as an index into the ten HUD scale entries, so it must lie between
            // 0 and 9, or `SelectedIndex` throws.
            this.CmbHudScale.SelectedIndex = Pref.HudSize;
        }

        /// <summary>
        /// Takes ownership of `bmp` and disposes the image shown before it, so it must never
        /// receive a bitmap that is shared elsewhere.
        /// </summary>
        private void ShowMat(Bitmap? bmp)
        {
            PicAnalyze.Image?.Dispose();
            PicAnalyze.Image = bmp;
        }

        /// <summary>
        /// Clears the result text, which hides it, and both pictures before capturing. Any failure
        /// along the way ends in a message rather than an exception.
        /// </summary>
        private async void CmdScan_Click(object sender, EventArgs e)
        {
            TxtScanResult.Text = string.Empty;
            PicMap.Visible = false;
            ShowMat(null);

            try
            {
                using var capture = new Capture((long)this.Handle);
                var src0 = await Common.GetRealtimeImage(capture);
                // Releases the capture as soon as the frame is obtained, before the slower
                // matching begins.
                capture.Dispose();
                if (src0 == null)
                {
                    TxtScanResult.Text = Resource.NOT_CAPTUREIMAGE;
                    return;
                }

                // Normalizes the screenshot to the template's scale. If `Common.SelectHudScale`
                // returned 1.25, the image would be rescaled by 0.8; it is left untouched only
                // when the factor is exactly 1.
                var scale = 1.0F / Common.SelectHudScale(CmbHudScale.SelectedIndex, CmbHighScale.SelectedIndex, src0.Size());
                if (scale != 1.0F) src0.Rescale(scale);
                src0.ToGray();
                using var m = src0.MatchTemplate(trCheck);
                var mm = m.MinMaxLoc();
                // A best check-mark score below 0.7 is treated as no map on screen.
                if (mm.maxVal < 0.7f)
                {
                    // 一致しないのでおそらくマップが展開されていない
                    TxtScanResult.Text = Resource.NOT_CAPTUREIMAGE;
                    // `src0` is not under `using`, so each exit path after it is created disposes
                    // it by hand.
                    src0.Dispose();
                    return;
                }

                var w = 103;
                var h = 88;
                // The crop starts 90 pixels left of and 74 pixels above the match and spans 206 by
                // 170 pixels. For example, a match at (500, 400) passes (410, 326, 206, 170).
                using var src = src0.Trim(
                        mm.maxLoc.X - w + 13 /* txtcheckの特有オフセット*/,
                        mm.maxLoc.Y - h + 14 /* txtcheckの特有オフセット */,
                        206,
                        170);
                src0.Dispose();
                if (src == null)
                {
                    // Returns without a message, so the result text stays empty and hidden.
                    return;
                }

                {
                    TresureMap? rc = null;
                    // Starts at 0, so a template is only picked if its best score is above 0. A
                    // later template with an equal score does not replace an earlier one.
                    double sc = 0;
                    // `CmbCategory` has two items and `maps` has two arrays, so the selected index
                    // lines up with a category array.
                    foreach (var c in maps[CmbCategory.SelectedIndex])
                    {
                        if (c.Image == null)
                        {
                            // Built once and kept in the static table, so only the first scan of a
                            // category pays for loading and rescaling.
                            c.Image = GetRes(c.Resource!);
                            c.Image.Rescale(c.Scale);
                        }
                        using var r = src.MatchTemplate(c.Image);

                        mm = r.MinMaxLoc();
                        if (sc < mm.maxVal)
                        {
                            rc = c;
                            sc = mm.maxVal;
                        }
                    }

                    // Reached only when no template scored above 0; the crop is shown instead, so
                    // the user can see what was compared.
                    if (rc == null)
                    {
                        // 失敗したので切り出したもの
                        ShowMat(Image.FromHbitmap((IntPtr)src.GetHBitmap()));
                        TxtScanResult.Text = Resource.ANALYSIS_FAILED;
                    }
                    else
                    {
                        // A copy is passed because the next `ShowMat` call disposes whatever it is
                        // given, which would destroy the cached `Resource`.
                        ShowMat(new Bitmap(rc.Resource!));
                        // The score is truncated, so 0.879 shows as "87%", followed by
                        // `TresureMap.ToString`.
                        TxtScanResult.Text = $"{(int)(sc * 100)}% {rc}";

                        // Disposes the previous overview, because `DrawOverview` creates a new
                        // bitmap each time.
                        PicMap.Image?.Dispose();
                        PicMap.Image = DrawOverview(rc);
                        PicMap.Visible = true;
                    }
                }
            }
            catch (Exception e2)
            {
                // Any failure during capture, matching or drawing is written to the console and
                // reported as a parsing error.
                Console.WriteLine(e2.ToString());
                TxtScanResult.Text = Resource.ERR_PARSING;
            }

            // Forces a collection after each scan to reclaim the large image objects created
            // during matching.
            GC.Collect();
        }

        private void FrmTresureScan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Persists the preferences, including the top-most state set through the status strip
            // toggle.
            ppref.Save();
        }

        private void CmdTwitter_Click(object sender, EventArgs e)
        {
            // The menu item's `Tag` holds the URL to open; the next two handlers work the same
            // way.
            Common.OpenUrl((string)((ToolStripMenuItem)sender).Tag);
        }

        private void CmdAmazon_Click(object sender, EventArgs e)
        {
            Common.OpenUrl((string)((ToolStripMenuItem)sender).Tag);
        }

        private void CmdDownloadPage_Click(object sender, EventArgs e)
        {
            Common.OpenUrl((string)((ToolStripMenuItem)sender).Tag);
        }

        private void CmdLicense_Click(object sender, EventArgs e)
        {
            {
                // The dialog copies this form's icon and top-most state, so a top-most main window
                // does not hide it.
                using var f = new FrmLicense();
                f.Icon = Icon;
                f.TopMost = TopMost;
                _ = f.ShowDialog(this);
            }
        }
        private void TxtScanResult_TextChanged(object? sender, EventArgs e)
        {
            // An empty result hides the text box, which lets `PicMap` underneath show through
            // while nothing has been reported.
            TxtScanResult.Visible = TxtScanResult.Text.Length > 0;
        }

        private void CmdCopy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText refuses an empty string, which the result is while a scan runs.
            if (TxtScanResult.Text.Length > 0)
                Clipboard.SetText(TxtScanResult.Text);
        }

        /// <summary>
        /// Disposes only the designer's component container; cached map templates are static and
        /// outlive the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of `CmbHudScale` items defines the meaning of `Pref.HudSize` (0 is 200%, 9 is
        /// 60%), and `CmbHighScale` follows the index from `Common.GetUiSize`.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            CmbCategory = new ComboBox();
            CmdScan = new Button();
            toolTip1 = new ToolTip(components);
            CmbHighScale = new ComboBox();
            CmbHudScale = new ComboBox();
            CmdCopy = new Button();
            TxtScanResult = new TextBox();
            statusStrip1 = new StatusStrip();
            menuStrip1 = new MenuStrip();
            ヘルプToolStripMenuItem = new ToolStripMenuItem();
            CmdDownloadPage = new ToolStripMenuItem();
            CmdAmazon = new ToolStripMenuItem();
            CmdTwitter = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            CmdLicense = new ToolStripMenuItem();
            label1 = new Label();
            label3 = new Label();
            label2 = new Label();
            PicAnalyze = new PictureBox();
            PicMap = new PictureBox();
            menuStrip1.SuspendLayout();
            ((ISupportInitialize)PicAnalyze).BeginInit();
            ((ISupportInitialize)PicMap).BeginInit();
            SuspendLayout();
            // 
            // CmbCategory
            // 
            CmbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbCategory.Enabled = false;
            CmbCategory.FormattingEnabled = true;
            CmbCategory.Items.AddRange(new object[] { "古ぼけた地図G14(WIP)", "古ぼけた地図G15" });
            CmbCategory.Location = new Point(79, 27);
            CmbCategory.Name = "CmbCategory";
            CmbCategory.Size = new Size(140, 23);
            CmbCategory.TabIndex = 2;
            toolTip1.SetToolTip(CmbCategory, "調査する地図");
            // 
            // CmdScan
            // 
            CmdScan.Location = new Point(12, 124);
            CmdScan.Name = "CmdScan";
            CmdScan.Size = new Size(207, 33);
            CmdScan.TabIndex = 7;
            CmdScan.Text = "画面スキャン";
            toolTip1.SetToolTip(CmdScan, "「ディグ」してマップが表示されている状態で押します\r\nマップは他のUIに重ならないようにしてください");
            CmdScan.UseVisualStyleBackColor = true;
            CmdScan.Click += CmdScan_Click;
            // 
            // CmbHighScale
            // 
            CmbHighScale.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbHighScale.FormattingEnabled = true;
            CmbHighScale.Items.AddRange(new object[] { "100%", "150%", "200%", "300%" });
            CmbHighScale.Location = new Point(162, 63);
            CmbHighScale.Margin = new Padding(4);
            CmbHighScale.Name = "CmbHighScale";
            CmbHighScale.Size = new Size(57, 23);
            CmbHighScale.TabIndex = 4;
            toolTip1.SetToolTip(CmbHighScale, "「システムコンフィグ」-「ディスプレイ設定」\r\n「高解像度時のＵＩサイズ設定」の値です。自動で取得されます");
            // 
            // CmbHudScale
            // 
            CmbHudScale.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbHudScale.FormattingEnabled = true;
            CmbHudScale.Items.AddRange(new object[] { "200%", "180%", "160%", "140%", "120%", "110%", "100%", "90%", "80%", "60%" });
            CmbHudScale.Location = new Point(162, 94);
            CmbHudScale.Margin = new Padding(4);
            CmbHudScale.Name = "CmbHudScale";
            CmbHudScale.Size = new Size(57, 23);
            CmbHudScale.TabIndex = 6;
            toolTip1.SetToolTip(CmbHudScale, "幻想盤そのもののHUDサイズ指定");
            // 
            // CmdCopy
            // 
            CmdCopy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CmdCopy.BackgroundImage = Resource.copy;
            CmdCopy.BackgroundImageLayout = ImageLayout.Center;
            CmdCopy.Location = new Point(466, 27);
            CmdCopy.Name = "CmdCopy";
            CmdCopy.Size = new Size(23, 21);
            CmdCopy.TabIndex = 14;
            toolTip1.SetToolTip(CmdCopy, "クリップボードにコピー");
            CmdCopy.UseVisualStyleBackColor = true;
            CmdCopy.Click += CmdCopy_Click;
            // 
            // TxtScanResult
            // 
            TxtScanResult.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TxtScanResult.BackColor = SystemColors.ActiveCaption;
            TxtScanResult.BorderStyle = BorderStyle.None;
            TxtScanResult.Font = new Font("Yu Gothic UI Semibold", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 128);
            TxtScanResult.ForeColor = SystemColors.ActiveCaptionText;
            TxtScanResult.Location = new Point(226, 27);
            TxtScanResult.Name = "TxtScanResult";
            TxtScanResult.ReadOnly = true;
            TxtScanResult.Size = new Size(245, 20);
            TxtScanResult.TabIndex = 8;
            TxtScanResult.TextAlign = HorizontalAlignment.Center;
            TxtScanResult.TextChanged += TxtScanResult_TextChanged;
            // 
            // statusStrip1
            // 
            statusStrip1.Location = new Point(0, 309);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(501, 22);
            statusStrip1.TabIndex = 9;
            statusStrip1.Text = "statusStrip1";
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { ヘルプToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(501, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // ヘルプToolStripMenuItem
            // 
            ヘルプToolStripMenuItem.Alignment = ToolStripItemAlignment.Right;
            ヘルプToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { CmdDownloadPage, CmdAmazon, CmdTwitter, toolStripMenuItem1, CmdLicense });
            ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            ヘルプToolStripMenuItem.Size = new Size(52, 20);
            ヘルプToolStripMenuItem.Text = "&About";
            // 
            // CmdDownloadPage
            // 
            CmdDownloadPage.Name = "CmdDownloadPage";
            CmdDownloadPage.Size = new Size(225, 22);
            CmdDownloadPage.Tag = "https://downloads.example/treasure-scan";
            CmdDownloadPage.Text = "ツールダウンロードページを開く";
            CmdDownloadPage.ToolTipText = "ツールの最新版を配布しているWebページを開きます";
            CmdDownloadPage.Click += CmdDownloadPage_Click;
            // 
            // CmdAmazon
            // 
            CmdAmazon.Name = "CmdAmazon";
            CmdAmazon.Size = new Size(225, 22);
            CmdAmazon.Tag = "https://www.amazon.co.jp/?&tag=AFFILIATE_TAG&ref-refURL=http%3A%2F%2Fauthor.example%2F";
            CmdAmazon.Text = "Amazonで買い物をする(カンパ)";
            CmdAmazon.ToolTipText = "ここより買い物をしていただくと作者は喜びます";
            CmdAmazon.Visible = false;
            CmdAmazon.Click += CmdAmazon_Click;
            // 
            // CmdTwitter
            // 
            CmdTwitter.Name = "CmdTwitter";
            CmdTwitter.Size = new Size(225, 22);
            CmdTwitter.Tag = "https://X.com/example_user";
            CmdTwitter.Text = "@example_user";
            CmdTwitter.ToolTipText = "何かありましたらこちらに連絡をください";
            CmdTwitter.Click += CmdTwitter_Click;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(222, 6);
            // 
            // CmdLicense
            // 
            CmdLicense.Name = "CmdLicense";
            CmdLicense.Size = new Size(225, 22);
            CmdLicense.Text = "License";
            CmdLicense.ToolTipText = "ツールに組み込まれているライセンス情報";
            CmdLicense.Click += CmdLicense_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(58, 66);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(96, 15);
            label1.TabIndex = 3;
            label1.Text = "システムＵＩサイズ";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(48, 97);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(106, 15);
            label3.TabIndex = 5;
            label3.Text = "幻想盤のHUDサイズ";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(41, 30);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(31, 15);
            label2.TabIndex = 1;
            label2.Text = "地図";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PicAnalyze
            // 
            PicAnalyze.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            PicAnalyze.Location = new Point(12, 164);
            PicAnalyze.Margin = new Padding(4);
            PicAnalyze.MaximumSize = new Size(206, 206);
            PicAnalyze.Name = "PicAnalyze";
            PicAnalyze.Size = new Size(206, 141);
            PicAnalyze.SizeMode = PictureBoxSizeMode.Zoom;
            PicAnalyze.TabIndex = 12;
            PicAnalyze.TabStop = false;
            // 
            // PicMap
            // 
            PicMap.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            PicMap.Location = new Point(226, 47);
            PicMap.Margin = new Padding(4);
            PicMap.Name = "PicMap";
            PicMap.Size = new Size(262, 258);
            PicMap.SizeMode = PictureBoxSizeMode.Zoom;
            PicMap.TabIndex = 13;
            PicMap.TabStop = false;
            // 
            // FrmTresureScan
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(501, 331);
            Controls.Add(CmdCopy);
            Controls.Add(PicMap);
            Controls.Add(PicAnalyze);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(CmbHighScale);
            Controls.Add(label3);
            Controls.Add(CmbHudScale);
            Controls.Add(statusStrip1);
            Controls.Add(menuStrip1);
            Controls.Add(TxtScanResult);
            Controls.Add(CmdScan);
            Controls.Add(CmbCategory);
            MainMenuStrip = menuStrip1;
            MaximizeBox = false;
            MinimumSize = new Size(517, 370);
            Name = "FrmTresureScan";
            Text = "地図スキャン #1";
            FormClosing += FrmTresureScan_FormClosing;
            Load += FrmTresureScan_Load;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((ISupportInitialize)PicAnalyze).EndInit();
            ((ISupportInitialize)PicMap).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
