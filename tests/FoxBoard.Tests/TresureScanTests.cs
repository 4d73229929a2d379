/*
 * Tests the treasure scan form and the static helpers in Common. It covers start-up defaults,
 * keeping the TopMost choice in the settings file, a scan over a faked screen and copying its
 * result, and menu items that start explorer or open the license dialog. It also covers reading
 * the game's config for UI sizes and choosing a HUD scale for a screen size. Tests that touch the
 * settings file delete it first, and the persistence tests delete it again afterwards, so no saved
 * choice leaks into another test.
 */
using GameCapture;

namespace FoxBoard.Tests
{
    public class TresureScanTests
    {
        [Fact]
        public void StartShowsScanTextG15AndSizes()
        {
            File.Delete(Ui.PrefFile);
            using var form = Ui.Open(() => new FrmTresureScan());
            Assert.Equal(Resource.SCANTEXT, Ui.Get<TextBox>(form, "TxtScanResult").Text);
            Assert.Equal("古ぼけた地図G15", Ui.Get<ComboBox>(form, "CmbCategory").Text);
            Assert.Equal("100%", Ui.Get<ComboBox>(form, "CmbHudScale").Text);
            Assert.Equal("100%", Ui.Get<ComboBox>(form, "CmbHighScale").Text);
            Assert.True(form.TopMost);
        }

        [Fact]
        public void TopMostChoiceIsKeptForTheNextStart()
        {
            File.Delete(Ui.PrefFile);
            using (var form = Ui.Open(() => new FrmTresureScan()))
            {
                // The TopMost check box is the only control hosted on the status strip. Unchecking
                // it takes effect on the form at once.
                var box = (CheckBox)Ui.Get<StatusStrip>(form, "statusStrip1").Items.OfType<ToolStripControlHost>().Single().Control;
                box.Checked = false;
                Assert.False(form.TopMost);
                form.Close();
            }
            using var again = Ui.Open(() => new FrmTresureScan());
            var again_box = (CheckBox)Ui.Get<StatusStrip>(again, "statusStrip1").Items.OfType<ToolStripControlHost>().Single().Control;
            Assert.False(again_box.Checked);
            Assert.False(again.TopMost);
            File.Delete(Ui.PrefFile);
        }

        [Fact]
        public void ScanFindsTheMapAndCopiesTheResult()
        {
            using var form = Ui.Open(() => new FrmTresureScan());
            // The marker image sits 77 by 64 pixels inside the map image; the scan needs it to
            // locate the map.
            using var screen = Ui.ShowScreen((Resource.g15_3, 700, 500), (Resource.trCheck, 777, 564));
            var text = Ui.Get<TextBox>(form, "TxtScanResult");
            Ui.Get<Button>(form, "CmdScan").PerformClick();
            // While the scan runs the result is empty: there is nothing to copy yet.
            Ui.Get<Button>(form, "CmdCopy").PerformClick();
            Ui.Pump(() => text.Text.Length > 0);
            // The result is a percentage, the map name, a circled number and the coordinates
            // (16.8, 31).
            Assert.Matches($"^\\d+% {Resource.MAP_Elpis} ③ \\(16.8, 31\\)$", text.Text);
            Assert.NotNull(Ui.Get<PictureBox>(form, "PicAnalyze").Image);
            Assert.True(Ui.Get<PictureBox>(form, "PicMap").Visible);

            Ui.Get<Button>(form, "CmdCopy").PerformClick();
            // Once the scan has finished, Copy puts the shown text on the clipboard unchanged.
            Assert.Equal(text.Text, Clipboard.GetText());
        }

        [Fact]
        public void ScanWithoutMarkerSaysNoMap()
        {
            using var form = Ui.Open(() => new FrmTresureScan());
            // Without the marker the scan reports NOT_CAPTUREIMAGE and hides the map picture.
            using var screen = Ui.ShowScreen((Resource.g15_3, 700, 500));
            var text = Ui.Get<TextBox>(form, "TxtScanResult");
            Ui.Get<Button>(form, "CmdScan").PerformClick();
            Ui.Pump(() => text.Text.Length > 0);
            Assert.Equal(Resource.NOT_CAPTUREIMAGE, text.Text);
            Assert.False(Ui.Get<PictureBox>(form, "PicMap").Visible);
        }

        [Fact]
        public void AboutItemsHandTheirUrlToExplorer()
        {
            // A shell script named EXPLORER.EXE goes in a fresh temp folder placed first on PATH.
            // The script appends its arguments to a log, so each menu item's launch shows up as
            // one line.
            var dir = Path.Combine(Path.GetTempPath(), "explorer-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            var log = Path.Combine(dir, "log");
            File.WriteAllText(Path.Combine(dir, "EXPLORER.EXE"), $"#!/bin/sh\necho \"$*\" >> '{log}'\n");
            System.Diagnostics.Process.Start("chmod", $"+x {dir}/EXPLORER.EXE").WaitForExit();
            var path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                using var form = Ui.Open(() => new FrmTresureScan());
                Ui.Get<ToolStripMenuItem>(form, "CmdDownloadPage").PerformClick();
                Ui.Get<ToolStripMenuItem>(form, "CmdTwitter").PerformClick();
                // Starting the process returns before the script writes, so the pump waits up to
                // 10 seconds for both lines.
                Ui.Pump(() => File.Exists(log) && File.ReadAllLines(log).Length == 2, 10000);
                Assert.Equal(new[] { "https://downloads.example/treasure-scan", "https://X.com/example_user" }, File.ReadAllLines(log));
            }
            finally
            {
                // PATH is restored and the folder removed even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LicenseItemOpensTheLicenseDialog()
        {
            using var form = Ui.Open(() => new FrmTresureScan());
            Form? shown = null;
            // The timer ticks while the click runs. It records any open FrmLicense and closes it,
            // so the test does not wait on the dialog.
            using var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                shown = Application.OpenForms.OfType<FrmLicense>().FirstOrDefault();
                shown?.Close();
            };
            timer.Start();
            Ui.Get<ToolStripMenuItem>(form, "CmdLicense").PerformClick();
            Assert.IsType<FrmLicense>(shown);
        }

        [Fact]
        public void GetUiSizeReadsTheGameConfig()
        {
            var games = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "My Games");
            var dir = Path.Combine(games, "FINAL FANTASY XIV - A Realm Reborn");
            var cfg = Path.Combine(dir, "FFXIV.cfg");
            // The test refuses to overwrite a real game config.
            Assert.False(File.Exists(cfg), "a real game config is in the way");
            // Only folders that did not exist are recorded, reversed so the inner folder is
            // deleted before the outer.
            var made = new[] { games, dir }.Where(d => !Directory.Exists(d)).Reverse().ToArray();
            Directory.CreateDirectory(dir);
            try
            {
                // The config is tab-separated name/value lines. UiAssetType 1 and UiHighScale 2
                // come back as (1, 2).
                File.WriteAllText(cfg, "<FINAL FANTASY XIV Config File>\r\nUiAssetType\t1\r\nUiHighScale\t2\r\nScreenMode\t0\r\n");
                Assert.Equal((1, 2), Common.GetUiSize());
            }
            finally
            {
                File.Delete(cfg);
                foreach (var d in made)
                    Directory.Delete(d);
            }
            // With the file gone, GetUiSize gives (0, 0).
            Assert.Equal((0, 0), Common.GetUiSize());
        }

        [Fact]
        public void SelectHudScaleFallsBackToWhatTheScreenAllows()
        {
            // The same settings give different scales by screen size. Settings 6 and 3 give 3.0 at
            // 3840x2160, 2.0 at 3440x2160 and 1.5 at 1920x1080.
            Assert.Equal(2.0f, Common.SelectHudScale(0, 0, new ImageSize(1280, 1024)));
            Assert.Equal(1.0f, Common.SelectHudScale(6, 0, new ImageSize(1280, 1024)));
            Assert.Equal(3.0f, Common.SelectHudScale(6, 3, new ImageSize(3840, 2160)));
            Assert.Equal(2.0f, Common.SelectHudScale(6, 3, new ImageSize(3440, 2160)));
            Assert.Equal(1.5f, Common.SelectHudScale(6, 3, new ImageSize(1920, 1080)));
            Assert.Equal(1.0f, Common.SelectHudScale(6, 2, new ImageSize(1600, 900)));
        }
    }
}
