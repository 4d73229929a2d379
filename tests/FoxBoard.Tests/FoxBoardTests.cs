/*
 * Tests the fox board form by driving its private controls. Open builds the form through Ui.Open
 * and reads the board and the two text boxes from their fields. Click imitates mouse presses on
 * cells, and ResetWall sets walls directly. Each test then checks the pattern name, the candidate
 * count, the per-cell values and the certainty flags. Wall choices narrow the candidates, so later
 * steps only hold for the walls a test has set. One test draws a fake screen for the wall scan,
 * and another checks that the HUD scale survives a restart through the settings file.
 */
using System.Reflection;

namespace FoxBoard.Tests
{
    public class FoxBoardTests
    {
        /// <summary>
        /// These five wall cells read as pattern A↑ and are shared by several tests, so their
        /// counts (16, then 8 after an entry) start from the same board.
        /// </summary>
        static readonly int[] WallsA = { 8, 10, 13, 26, 35 };

        /// <summary>A mouse click on a cell of the board, as the user makes it.</summary>
        static void Click(FoxBoardControl board, int cell, MouseButtons button = MouseButtons.Left, int times = 1)
        {
            // The board is 6 by 6 with square cells a sixth of the shorter client side. For
            // example, a 300x330 client gives size 50, so cell 28 (row 4, column 4) is pressed at
            // (225, 225), its centre.
            int size = Math.Min(board.ClientSize.Width, board.ClientSize.Height) / 6;
            // OnMouseDown is protected, so it is reached by reflection. Invoke dispatches to the
            // board's override, which handles the press as a real click would, with no window or
            // cursor needed.
            var onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)!;
            // Each repeat is a separate press. The tests rely on the number of presses, such as
            // six on each wall cell or two on cell 28, to reach the state they check.
            for (int i = 0; i < times; i++)
                onMouseDown.Invoke(board, new object[] { new MouseEventArgs(button, 1, cell % 6 * size + size / 2, cell / 6 * size + size / 2, 0) });
        }

        /// <summary>
        /// The caller owns the returned form and disposes it. The board and text boxes are private
        /// fields found by name.
        /// </summary>
        static (FrmFoxBoard form, FoxBoardControl board, TextBox pattern, TextBox count) Open()
        {
            var form = Ui.Open(() => new FrmFoxBoard());
            return (form, Ui.Get<FoxBoardControl>(form, "UctlFoxBoard"), Ui.Get<TextBox>(form, "TxtPatNo"), Ui.Get<TextBox>(form, "TxtPatCount"));
        }

        [Fact]
        public void ClickedWallsNameThePattern()
        {
            var (form, board, pattern, count) = Open();
            using var _ = form;
            // A left then a right press on cell 0 must leave the starting state, in which every
            // pattern is still possible.
            Click(board, 0);
            Click(board, 0, MouseButtons.Right);
            // This builds all 16 names in letter-major order, "A↑/A→/A↓/A←/B↑/…", joined by
            // slashes.
            Assert.Equal(string.Join("/", from letter in "ABCD" from arrow in "↑→↓←" select $"{letter}{arrow}"), pattern.Text);
            Assert.Equal("252種類", count.Text);
            foreach (var cell in WallsA)
                Click(board, cell, times: 6);
            Assert.Equal("A↑", pattern.Text);
            Assert.Equal("16種類", count.Text);
        }

        [Fact]
        public void SwordEntryNarrowsTheCandidatesAndFramesTheSure()
        {
            var (form, board, _, count) = Open();
            using var __ = form;
            // ResetWall sets the walls without clicks, so the test starts from the 16 A↑
            // candidates.
            board.ResetWall(WallsA);
            var before = board.Values();
            Assert.DoesNotContain(true, board.Certain());
            // Two presses on cell 28 make an entry that halves the candidates to 8. The entered
            // cell loses its value, and cell 22 becomes a sure 1.0, different from before.
            Click(board, 28, times: 2);
            Assert.Equal("8種類", count.Text);
            Assert.Null(board.Values()[28]);
            Assert.Equal(1.0, board.Values()[22]);
            Assert.NotEqual(before[22], board.Values()[22]);
            Assert.True(board.Certain()[22]);
        }

        [Fact]
        public void ResetKeepsOnlyTheWalls()
        {
            var (form, board, pattern, count) = Open();
            using var _ = form;
            board.ResetWall(WallsA);
            Click(board, 28, times: 2);
            // Reset keeps the walls but drops the entry. Cell 8 is a wall and has no value, while
            // cell 28 gets one again.
            Ui.Get<Button>(form, "CmdReset").PerformClick();
            Assert.Equal("A↑", pattern.Text);
            Assert.Equal("16種類", count.Text);
            Assert.Null(board.Values()[8]);
            Assert.NotNull(board.Values()[28]);
        }

        [Fact]
        public void TurnedPatternWallsGiveItsArrow()
        {
            var (form, board, pattern, count) = Open();
            using var _ = form;
            // Walls of a turned pattern name it with its arrow, and each turned pattern still
            // counts 16 candidates.
            board.ResetWall(new[] { 9, 12, 20, 23, 27 });
            Assert.Equal("B→", pattern.Text);
            board.ResetWall(new[] { 0, 9, 22, 25, 27 });
            Assert.Equal("A↓", pattern.Text);
            Assert.Equal("16種類", count.Text);
        }

        [Fact]
        public void ContradictingEntriesClearTheCount()
        {
            var (form, board, _, count) = Open();
            using var __ = form;
            board.ResetWall(WallsA);
            // Two presses on cell 3 contradict wall set A. The count is cleared, the status label
            // shows its message, and no cell keeps a value or a certain flag.
            Click(board, 3, times: 2);
            Assert.Equal(string.Empty, count.Text);
            Assert.Equal("未知のパターン、または正確に解析できませんでした", Ui.Get<ToolStripStatusLabel>(form, "LblInfo").Text);
            Assert.Contains(form.Controls.OfType<StatusStrip>().Single().Items.Cast<ToolStripItem>(), i => i.Name == "LblInfo");
            Assert.All(board.Values(), v => Assert.Null(v));
            Assert.DoesNotContain(true, board.Certain());
        }

        [Fact]
        public void FirstTryRaisesTheFoxSpots()
        {
            var (form, board, _, _) = Open();
            using var __ = form;
            board.ResetWall(WallsA);
            // With walls A↑, cell 3 scores 1/16. Setting ChkFirstTry alone recomputes it to 4/16.
            Assert.Equal(1.0 / 16, board.Values()[3]);
            Ui.Get<CheckBox>(form, "ChkFirstTry").Checked = true;
            Assert.Equal(4.0 / 16, board.Values()[3]);
        }

        [Fact]
        public void WallScanReadsTheBoardFromTheScreen()
        {
            var (form, board, pattern, count) = Open();
            using var _ = form;
            // The fake screen has the board's left part at (700, 400) and 36 cell images on a
            // 58-pixel grid from (794, 330). The cells of pattern B→ get the wall image.
            var parts = new List<(Bitmap, int, int)> { (Resource.boardLeft, 700, 400) };
            for (int cell = 0; cell < 36; cell++)
                parts.Add((new[] { 9, 12, 20, 23, 27 }.Contains(cell) ? Resource.fox_wallFM : Resource.fox_cellFM, 794 + cell % 6 * 58, 330 + cell / 6 * 58));
            using (var screen = Ui.ShowScreen(parts.ToArray()))
            {
                Ui.Get<Button>(form, "CmdScanWall").PerformClick();
                // The scan finishes asynchronously, so messages are pumped until it gives either a
                // pattern or a status message.
                Ui.Pump(() => pattern.Text.Length > 0 || Ui.Get<ToolStripStatusLabel>(form, "LblInfo").Text.Length > 0);
                Assert.Equal("", Ui.Get<ToolStripStatusLabel>(form, "LblInfo").Text);
            }
            Assert.Equal("B→", pattern.Text);
            Assert.Equal("16種類", count.Text);

            // A screen with no parts must fail with the status message, not throw.
            using (var empty = Ui.ShowScreen())
            {
                var info = Ui.Get<ToolStripStatusLabel>(form, "LblInfo");
                Ui.Get<Button>(form, "CmdScanWall").PerformClick();
                Ui.Pump(() => info.Text.Length > 0);
                Assert.Equal("認識できませんでした", info.Text);
            }

            // Cells found in one column only give no span to map them by: the reading fails, with no error.
            using (var column = Ui.ShowScreen(parts.Where((p, i) => i == 0 || (i - 1) % 6 == 0 || new[] { 9, 12, 20, 23, 27 }.Contains(i - 1)).ToArray()))
            {
                var info = Ui.Get<ToolStripStatusLabel>(form, "LblInfo");
                // The label still holds the previous scan's message, so it is cleared for the pump
                // to wait on this scan's message.
                info.Text = string.Empty;
                Ui.Get<Button>(form, "CmdScanWall").PerformClick();
                Ui.Pump(() => info.Text.Length > 0);
                Assert.Equal("認識できませんでした", info.Text);
            }
        }

        [Fact]
        public void HudSizeIsSavedOnClose()
        {
            // Deleting the settings file lets the form start from its default 100%. Index 3 reads
            // as 140%, closing saves it, and the next form loads it. The final delete keeps later
            // tests on defaults.
            File.Delete(Ui.PrefFile);
            using (var form = Ui.Open(() => new FrmFoxBoard()))
            {
                Assert.Equal("100%", Ui.Get<ComboBox>(form, "CmbHudScale").Text);
                Ui.Get<ComboBox>(form, "CmbHudScale").SelectedIndex = 3;
                form.Close();
            }
            using var again = Ui.Open(() => new FrmFoxBoard());
            Assert.Equal("140%", Ui.Get<ComboBox>(again, "CmbHudScale").Text);
            File.Delete(Ui.PrefFile);
        }
    }
}
