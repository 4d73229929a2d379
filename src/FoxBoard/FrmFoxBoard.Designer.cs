namespace FoxBoard
{
	partial class FrmFoxBoard
	{
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private FoxBoardControl UctlFoxBoard;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Button CmdScanWall;
		private System.Windows.Forms.CheckBox ChkFirstTry;
		private System.Windows.Forms.ToolStripStatusLabel LblInfo;
		private System.Windows.Forms.TextBox TxtPatNo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox CmbHudScale;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox PicAnalyze;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.TextBox TxtPatCount;
		private System.Windows.Forms.CheckBox ChkDrawBoxLine;
		private System.Windows.Forms.Button CmdReset;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox CmbHighScale;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem CmdDownloadPage;
		private System.Windows.Forms.ToolStripMenuItem CmdAmazon;
		private System.Windows.Forms.ToolStripMenuItem CmdTwitter;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem CmdLicense;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.CmdScanWall = new System.Windows.Forms.Button();
			this.ChkFirstTry = new System.Windows.Forms.CheckBox();
			this.LblInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.TxtPatNo = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.CmbHudScale = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.PicAnalyze = new System.Windows.Forms.PictureBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ChkDrawBoxLine = new System.Windows.Forms.CheckBox();
			this.CmdReset = new System.Windows.Forms.Button();
			this.CmbHighScale = new System.Windows.Forms.ComboBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.UctlFoxBoard = new FoxBoardControl();
			this.TxtPatCount = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CmdDownloadPage = new System.Windows.Forms.ToolStripMenuItem();
			this.CmdAmazon = new System.Windows.Forms.ToolStripMenuItem();
			this.CmdTwitter = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.CmdLicense = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)this.PicAnalyze).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LblInfo});
			this.statusStrip1.Location = new System.Drawing.Point(0, 411);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
			this.statusStrip1.Size = new System.Drawing.Size(585, 22);
			this.statusStrip1.TabIndex = 13;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// CmdScanWall
			// 
			this.CmdScanWall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CmdScanWall.Location = new System.Drawing.Point(411, 90);
			this.CmdScanWall.Margin = new System.Windows.Forms.Padding(4);
			this.CmdScanWall.Name = "CmdScanWall";
			this.CmdScanWall.Size = new System.Drawing.Size(106, 29);
			this.CmdScanWall.TabIndex = 6;
			this.CmdScanWall.Text = "画面スキャン(壁)";
			this.CmdScanWall.UseVisualStyleBackColor = true;
			this.CmdScanWall.Click += CmdScanWall_Click;
			// 
			// ChkFirstTry
			// 
			this.ChkFirstTry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ChkFirstTry.AutoSize = true;
			this.ChkFirstTry.Location = new System.Drawing.Point(411, 154);
			this.ChkFirstTry.Margin = new System.Windows.Forms.Padding(4);
			this.ChkFirstTry.Name = "ChkFirstTry";
			this.ChkFirstTry.Size = new System.Drawing.Size(118, 19);
			this.ChkFirstTry.TabIndex = 8;
			this.ChkFirstTry.Text = "ソーチョーマスを優先";
			this.toolTip1.SetToolTip(this.ChkFirstTry, "チェックを付けるとソーチョー候補マスの評価値が高くなります");
			this.ChkFirstTry.UseVisualStyleBackColor = true;
			this.ChkFirstTry.CheckedChanged += ChkFirstTry_CheckedChanged;
			// 
			// LblInfo
			// 
			this.LblInfo.Name = "LblInfo";
			this.LblInfo.Size = new System.Drawing.Size(14, 17);
			this.LblInfo.Text = "#";
			// 
			// TxtPatNo
			// 
			this.TxtPatNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TxtPatNo.Location = new System.Drawing.Point(411, 206);
			this.TxtPatNo.Margin = new System.Windows.Forms.Padding(4);
			this.TxtPatNo.Name = "TxtPatNo";
			this.TxtPatNo.ReadOnly = true;
			this.TxtPatNo.Size = new System.Drawing.Size(96, 23);
			this.TxtPatNo.TabIndex = 10;
			this.TxtPatNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(411, 187);
			this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(67, 15);
			this.label2.TabIndex = 9;
			this.label2.Text = "盤面パターン";
			// 
			// CmbHudScale
			// 
			this.CmbHudScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CmbHudScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CmbHudScale.FormattingEnabled = true;
			this.CmbHudScale.Items.AddRange(new object[] {
            "200%",
            "180%",
            "160%",
            "140%",
            "120%",
            "110%",
            "100%",
            "90%",
            "80%",
            "60%"});
			this.CmbHudScale.Location = new System.Drawing.Point(515, 59);
			this.CmbHudScale.Margin = new System.Windows.Forms.Padding(4);
			this.CmbHudScale.Name = "CmbHudScale";
			this.CmbHudScale.Size = new System.Drawing.Size(57, 23);
			this.CmbHudScale.TabIndex = 5;
			this.toolTip1.SetToolTip(this.CmbHudScale, "幻想盤そのもののHUDサイズ指定");
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(401, 62);
			this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(106, 15);
			this.label3.TabIndex = 4;
			this.label3.Text = "幻想盤のHUDサイズ";
			// 
			// PicAnalyze
			// 
			this.PicAnalyze.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.PicAnalyze.Location = new System.Drawing.Point(411, 270);
			this.PicAnalyze.Margin = new System.Windows.Forms.Padding(4);
			this.PicAnalyze.Name = "PicAnalyze";
			this.PicAnalyze.Size = new System.Drawing.Size(162, 140);
			this.PicAnalyze.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PicAnalyze.TabIndex = 11;
			this.PicAnalyze.TabStop = false;
			// 
			// ChkDrawBoxLine
			// 
			this.ChkDrawBoxLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ChkDrawBoxLine.AutoSize = true;
			this.ChkDrawBoxLine.Checked = true;
			this.ChkDrawBoxLine.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ChkDrawBoxLine.Location = new System.Drawing.Point(411, 127);
			this.ChkDrawBoxLine.Margin = new System.Windows.Forms.Padding(4);
			this.ChkDrawBoxLine.Name = "ChkDrawBoxLine";
			this.ChkDrawBoxLine.Size = new System.Drawing.Size(117, 19);
			this.ChkDrawBoxLine.TabIndex = 7;
			this.ChkDrawBoxLine.Text = "確定の枠線を描画";
			this.toolTip1.SetToolTip(this.ChkDrawBoxLine, "チェックを付けると確定しているマスに赤線が付きます");
			this.ChkDrawBoxLine.UseVisualStyleBackColor = true;
			this.ChkDrawBoxLine.CheckedChanged += ChkDrawBoxLine_CheckedChanged;
			// 
			// CmdReset
			// 
			this.CmdReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CmdReset.Location = new System.Drawing.Point(411, 237);
			this.CmdReset.Margin = new System.Windows.Forms.Padding(4);
			this.CmdReset.Name = "CmdReset";
			this.CmdReset.Size = new System.Drawing.Size(106, 29);
			this.CmdReset.TabIndex = 12;
			this.CmdReset.Text = "確定リセット";
			this.toolTip1.SetToolTip(this.CmdReset, "プレイ画面からボードを読み取ろうとします");
			this.CmdReset.UseVisualStyleBackColor = true;
			this.CmdReset.Click +=CmdReset_Click;
			// 
			// CmbHighScale
			// 
			this.CmbHighScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CmbHighScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CmbHighScale.FormattingEnabled = true;
			this.CmbHighScale.Items.AddRange(new object[] {
            "100%",
            "150%",
            "200%",
            "300%"});
			this.CmbHighScale.Location = new System.Drawing.Point(515, 28);
			this.CmbHighScale.Margin = new System.Windows.Forms.Padding(4);
			this.CmbHighScale.Name = "CmbHighScale";
			this.CmbHighScale.Size = new System.Drawing.Size(57, 23);
			this.CmbHighScale.TabIndex = 3;
			this.toolTip1.SetToolTip(this.CmbHighScale, "「システムコンフィグ」-「ディスプレイ設定」\r\n「高解像度時のＵＩサイズ設定」の値です。自動で取得されます");
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
			// 
			// UctlFoxBoard
			// 
			this.UctlFoxBoard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.UctlFoxBoard.BackColor = System.Drawing.Color.Transparent;
			this.UctlFoxBoard.BoxLine = true;
			this.UctlFoxBoard.Location = new System.Drawing.Point(1, 29);
			this.UctlFoxBoard.Margin = new System.Windows.Forms.Padding(5);
			this.UctlFoxBoard.Name = "UctlFoxBoard";
			this.UctlFoxBoard.Size = new System.Drawing.Size(391, 377);
			this.UctlFoxBoard.TabIndex = 1;
			// 
			// TxtPatCount
			// 
			this.TxtPatCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TxtPatCount.Location = new System.Drawing.Point(515, 206);
			this.TxtPatCount.Margin = new System.Windows.Forms.Padding(4);
			this.TxtPatCount.Name = "TxtPatCount";
			this.TxtPatCount.ReadOnly = true;
			this.TxtPatCount.Size = new System.Drawing.Size(57, 23);
			this.TxtPatCount.TabIndex = 11;
			this.TxtPatCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(411, 31);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 15);
			this.label1.TabIndex = 2;
			this.label1.Text = "システムＵＩサイズ";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ヘルプToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(585, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// ヘルプToolStripMenuItem
			// 
			this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CmdDownloadPage,
            this.CmdAmazon,
            this.CmdTwitter,
            this.toolStripMenuItem1,
            this.CmdLicense});
			this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
			this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
			this.ヘルプToolStripMenuItem.Text = "&About";
			// 
			// CmdDownloadPage
			// 
			this.CmdDownloadPage.Name = "CmdDownloadPage";
			this.CmdDownloadPage.Size = new System.Drawing.Size(225, 22);
			this.CmdDownloadPage.Tag = "https://downloads.example/tool";
			this.CmdDownloadPage.Text = "ツールダウンロードページを開く";
			this.CmdDownloadPage.ToolTipText = "ツールの最新版を配布しているWebページを開きます";
			this.CmdDownloadPage.Click += CmdDownloadPage_Click;
			// 
			// CmdAmazon
			// 
			this.CmdAmazon.Name = "CmdAmazon";
			this.CmdAmazon.Size = new System.Drawing.Size(225, 22);
			this.CmdAmazon.Tag = "https://www.amazon.co.jp/?&tag=YOUR_ASSOCIATE_TAG&camp=483&creative=2135&linkCode=qs1&adid=" +
    "YOUR_AD_ID&&ref-refURL=http%3A%2F%2Fauthor.example%2F";
			this.CmdAmazon.Text = "Amazonで買い物をする(カンパ)";
			this.CmdAmazon.ToolTipText = "ここより買い物をしていただくと作者は喜びます";
			this.CmdAmazon.Visible = false;
			this.CmdAmazon.Click +=CmdAmazon_Click;
			// 
			// CmdTwitter
			// 
			this.CmdTwitter.Name = "CmdTwitter";
			this.CmdTwitter.Size = new System.Drawing.Size(225, 22);
			this.CmdTwitter.Tag = "https://X.com/example_account";
			this.CmdTwitter.Text = "@example_account";
			this.CmdTwitter.ToolTipText = "何かありましたらこちらに連絡をください";
			this.CmdTwitter.Click += CmdTwitter_Click;
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(222, 6);
			// 
			// CmdLicense
			// 
			this.CmdLicense.Name = "CmdLicense";
			this.CmdLicense.Size = new System.Drawing.Size(225, 22);
			this.CmdLicense.Text = "License";
			this.CmdLicense.Click += CmdLicense_Click;
			// 
			// FrmFoxBoard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(585, 433);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.CmbHighScale);
			this.Controls.Add(this.CmdReset);
			this.Controls.Add(this.ChkDrawBoxLine);
			this.Controls.Add(this.TxtPatCount);
			this.Controls.Add(this.PicAnalyze);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.CmbHudScale);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.TxtPatNo);
			this.Controls.Add(this.ChkFirstTry);
			this.Controls.Add(this.CmdScanWall);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.UctlFoxBoard);
			this.MainMenuStrip = this.menuStrip1;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(601, 472);
			this.Name = "FrmFoxBoard";
			this.Text = "ソーチョー幻想盤期待値チェック #7";
			this.FormClosing += FrmFoxBoard_FormClosing;
			this.Load += FrmFoxBoard_Load;
			((System.ComponentModel.ISupportInitialize)this.PicAnalyze).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
