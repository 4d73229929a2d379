/*
 * Captures the game window, finds the board by grayscale template matching, and turns matched cell
 * and wall positions into indices on a six-column grid that it passes to the board control through
 * ResetWall. The constructor loads preferences, builds the templates once and subscribes to the
 * control's pattern event to show pattern names and counts. Load fills both scale combo boxes from
 * the detected UI size and saved preferences before any scan reads them. FormClosing saves the HUD
 * choice and disposes the templates.
 */
using GameCapture;

namespace FoxBoard
{
	public partial class FrmFoxBoard : Form
	{
		private readonly Pref pref;
		/// <summary>
		/// Grayscale templates built once in the constructor, owned by the form and disposed in
		/// FormClosing.
		/// </summary>
		private readonly CaptureImage fox_cell, fox_wall, fox_box_1, fox_box_2, fox_box_4, fox_box_5, boardLeft;
		
		public FrmFoxBoard()
		{
			// Loaded before the status-strip toggle below, which reads and writes pref.IsTopMost.
			pref = Pref.Load();
            this.InitializeComponent();
			Icon = Common.MakeIconFromBitmap(Resource.fox);
			Common.AddStatusTopMost(this, statusStrip1, "常に最前面", pref.IsTopMost, v => { pref.IsTopMost = v; }, null, "チェックを付けることで他のウインドウよりも全面に表示されます");
			UctlFoxBoard.OnChangePattarn += (pats, count) => 
			{
				if (count == 0)
				{
					LblInfo.Text = "未知のパターン、または正確に解析できませんでした";
					TxtPatCount.Text = string.Empty;
					return;
				}
				// Each index becomes a letter from index / 4 and an arrow from index % 4, so it is
				// valid for 0 through 15; for example 6 gives "B↓".
				TxtPatNo.Text = string.Join("/", pats.Select(patIndex =>
				{
					return "ABCD".Substring(patIndex / 4, 1) + @"↑→↓←".Substring(patIndex % 4, 1);
				}));
				TxtPatCount.Text = $"{count}種類";
			};

			// initialize fox resource
			static CaptureImage GetRes(Bitmap bmp)
			{
				var simg = new CaptureImage((long)bmp.GetHbitmap());
				simg.ToGray();
				return simg;
			}
			fox_cell = GetRes(Resource.fox_cellFM);
			fox_wall = GetRes(Resource.fox_wallFM);
			fox_box_1 = GetRes(Resource.fox_box_1M);
			fox_box_2 = GetRes(Resource.fox_box_2M);
			fox_box_4 = GetRes(Resource.fox_box_4M);
			fox_box_5 = GetRes(Resource.fox_box_5M);
			boardLeft = GetRes(Resource.boardLeft);
		}

		private void ChkFirstTry_CheckedChanged(object sender, EventArgs e)
		{
			UctlFoxBoard.ChangeFirstTry(ChkFirstTry.Checked);
		}

		/// <summary>
		/// Turns a null result from GetMatch into an empty sequence so callers can take ToArray and
		/// Length without a null check.
		/// </summary>
		private static IEnumerable<Rect> GetMatches(CaptureImage screen, CaptureImage image, double threshold = 0.85f)
		{
			var rects = screen.GetMatch(image, threshold);
			if (rects == null)
				yield break;
			foreach (var rect in rects)
				yield return rect;
		}

		private void FrmFoxBoard_Load(object sender, EventArgs e)
		{
			var uiSize = Common.GetUiSize();
			this.CmbHighScale.SelectedIndex = uiSize.highScaleIndex;
			this.CmbHudScale.SelectedIndex = pref.HudSize;
			LblInfo.Text = string.Empty;
		}

		private void FrmFoxBoard_FormClosing(object sender, FormClosingEventArgs e)
		{
			pref.HudSize = this.CmbHudScale.SelectedIndex;
			pref.Save();
			fox_cell?.Dispose();
			fox_wall?.Dispose();
			fox_box_1?.Dispose();
			fox_box_2?.Dispose();
			fox_box_4?.Dispose();
			fox_box_5?.Dispose();
			boardLeft?.Dispose();
		}

		private void ShowMat(Bitmap bmp)
		{
			// The previous preview bitmap is disposed before replacement; the form owns every
			// bitmap passed in.
			PicAnalyze.Image?.Dispose();
			PicAnalyze.Image = bmp;
		}

		private async void CmdScanWall_Click(object sender, EventArgs e)
		{
			try
			{
				using var capture = new Capture((long)this.Handle);
				using var target = await Common.GetRealtimeImage(capture);
				if (target == null)
					return;

				// Divides by the factor from SelectHudScale so the capture matches the template
				// scale; a factor of 2 halves the image.
				target.Rescale(1f / Common.SelectHudScale(this.CmbHudScale.SelectedIndex, this.CmbHighScale.SelectedIndex, target.Size()));
				// The preview is taken before ToGray, so it is shown in colour.
				this.ShowMat(Image.FromHbitmap((IntPtr)target.GetHBitmap()));
				target.ToGray();

				using var board_mat = target.MatchTemplate(boardLeft);
				var minMax = board_mat.MinMaxLoc();
				// The best boardLeft match anchors a fixed crop 93 pixels right and 71 up, 352 by
				// 354 in size.
				using var trim = target.Trim(minMax.maxLoc.X + 93, minMax.maxLoc.Y - 71, 352, 354);
				if (trim == null)
				{
					LblInfo.Text = "認識できませんでした";
					return;
				}

				// マス情報とハコを取得
				var (cell_xMin, cell_cSpan, cell_yMin) = (0, 0, 0);
				int[]? cells = null, walls = null; bool isOk = false;
				// Thresholds loosen step by step until one pass gives an acceptable layout.
				foreach (var threshold in new[] { 0.85, 0.8, 0.7, 0.6, 0.5 })
				{
					var cell_rects = GetMatches(trim, fox_cell, threshold).ToArray();
					var wall_rects = GetMatches(trim, fox_wall, threshold).ToArray();
					if (wall_rects.Length == 0 || cell_rects.Length == 0)
					{
						LblInfo.Text = "認識できませんでした";
						continue;
					}
					cell_xMin = cell_rects.Min(r => r.X);
					cell_yMin = cell_rects.Min(r => r.Y);
					int cell_xMax = cell_rects.Max(r => r.X);
					// The board is six columns wide, so the leftmost and rightmost cells are five
					// spans apart; for example, xMin 10 and xMax 310 give a span of 60. Cells in one
					// column give no span to map by, so the next threshold is tried.
					cell_cSpan = (cell_xMax - cell_xMin) / 5;
					if (cell_cSpan == 0)
						continue;
					// Row-major index using the column span for rows too; with span 60, a rect 120
					// right and 60 below the minimum maps to 2 + 1 × 6 = 8.
					Func<Rect, int> mapper = rect =>
					{
						int xPos = (rect.X - cell_xMin) / cell_cSpan;
						int yPos = (rect.Y - cell_yMin) / cell_cSpan;
						return xPos + yPos * 6;
					};
					// Distinct merges several hits inside the same cell into one index.
					cells = cell_rects.Select(mapper).Distinct().ToArray();
					walls = wall_rects.Select(mapper).Distinct().ToArray();
					// Only exactly five walls, a span under 70 and at most 31 cells are accepted;
					// anything else moves on to the next threshold.
					if (walls.Length == 5 && cell_cSpan < 70 && cells.Length <= 31)
					{
						isOk = true;
						break;
					}
				}
				if (!isOk)
				{
					LblInfo.Text = "認識できませんでした";
					return;
				}

				// ボードを初期パターンとして復元する
				this.UctlFoxBoard.ResetWall(walls!); // ここではwallsは非null
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
				this.LblInfo.Text = "解析で不明なエラーが発生";
			}
		}

		private void CmdReset_Click(object sender, EventArgs e)
		{
			UctlFoxBoard.Reset(true);
		}

		private void ChkDrawBoxLine_CheckedChanged(object sender, EventArgs e)
		{
			UctlFoxBoard.BoxLine = ChkDrawBoxLine.Checked;
		}

		private void CmdDownloadPage_Click(object sender, EventArgs e)
		{
			// The URL is held in the menu item's Tag; all three link handlers read it the same
			// way.
			Common.OpenUrl((string)((ToolStripMenuItem)sender).Tag);
		}

		private void CmdAmazon_Click(object sender, EventArgs e)
		{
			Common.OpenUrl((string)((ToolStripMenuItem)sender).Tag);
		}

		private void CmdTwitter_Click(object sender, EventArgs e)
		{
			Common.OpenUrl((string)((ToolStripMenuItem)sender).Tag);

		}

		private void CmdLicense_Click(object sender, EventArgs e)
		{
			using var dlg = new FrmLicense();
			dlg.Icon = this.Icon;
			// Copies the top-most state so the dialog is not hidden behind a top-most main form.
			dlg.TopMost = this.TopMost;
			dlg.ShowDialog(this);
		}
	}
}
