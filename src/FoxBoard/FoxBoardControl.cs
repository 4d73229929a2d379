namespace FoxBoard
{
    /// <summary>
    /// The 6x6 board (幻想盤): the entries made by clicking, the placements of the 16 patterns
    /// that agree with them, and for each unknown cell the expected value of opening it.
    /// Cells are numbered x + y*6.
    /// </summary>
    public class FoxBoardControl : UserControl
    {
        /// <summary>
        /// The order is the left-click cycle: each click steps to the next value and Wall wraps to
        /// Unknown, so six clicks turn an unknown cell into a wall.
        /// </summary>
        enum Entry { Unknown, Space, Sword, Box1, Box2, Fox, Wall }

        /// <summary>
        /// Turn 0 (↑) of the base patterns A to D: the blocked cells, then a placement each: the
        /// sword's top left cell with T (2 wide, 3 tall) or W (3 wide, 2 tall), the 2x2's top
        /// left cell and the four fox spots.
        /// </summary>
        static readonly string[][] BasePatterns =
        {
            new[] { "8 10 13 26 35",
                "16T 0 3 4 12 30", "16T 14 3 4 12 30", "15T 0 9 17 33 34", "15T 18 9 17 33 34",
                "21T 0 5 15 16 20", "21T 18 5 15 16 20", "15W 18 3 4 12 30", "15W 27 3 4 12 30",
                "21W 0 5 15 16 20", "21W 24 5 15 16 20", "14W 0 2 11 29 32", "14W 24 2 11 29 32",
                "18T 27 2 11 29 32", "18T 16 2 11 29 32", "18T 22 9 17 33 34", "18T 14 9 17 33 34" },
            new[] { "3 13 16 21 32",
                "0W 4 15 18 26 33", "0W 28 15 18 26 33", "0W 24 10 14 20 22", "0W 27 10 14 20 22",
                "22T 24 15 18 26 33", "22T 1 15 18 26 33", "22T 19 1 6 8 17", "22T 4 1 6 8 17",
                "27W 4 1 6 8 17", "27W 24 1 6 8 17", "18T 0 10 14 20 22", "18T 28 10 14 20 22",
                "18T 8 2 5 12 35", "18T 22 2 5 12 35", "18W 0 2 5 12 35", "18W 27 2 5 12 35" },
            new[] { "4 7 15 25 33",
                "10T 12 0 21 27 31", "10T 28 0 21 27 31", "16T 12 8 24 34 35", "16T 20 8 24 34 35",
                "22T 2 6 10 17 26", "22T 13 6 10 17 26", "22T 20 1 5 14 30", "22T 12 1 5 14 30",
                "21W 2 6 10 17 26", "21W 12 6 10 17 26", "21W 13 8 24 34 35", "21W 10 8 24 34 35",
                "20W 2 1 5 14 30", "20W 10 1 5 14 30", "12W 2 0 21 27 31" },
            new[] { "7 16 18 27 32",
                "2W 14 11 24 31 34", "2W 19 11 24 31 34", "3W 22 0 15 21 35", "3W 24 0 15 21 35",
                "2T 4 1 13 17 26", "2T 24 1 13 17 26", "8T 28 2 3 23 33", "8T 24 2 3 23 33",
                "22T 2 1 13 17 26", "22T 4 1 13 17 26", "13T 2 0 15 21 35", "13T 22 0 15 21 35",
                "13W 2 11 24 31 34", "13W 22 11 24 31 34", "13W 4 2 3 23 33", "13W 28 2 3 23 33" },
        };

        /// <summary>Every placement of every pattern (index letter × 4 + turns), cells as bit masks.</summary>
        static readonly (int Pattern, long Wall, long Sword, long Box, long Fox)[] Placements = BuildPlacements().ToArray();

        static Bitmap? imgSword, imgBox1, imgBox2, imgFox, imgSpace, imgWall;

        readonly Entry[] entries = new Entry[36];
        (int Pattern, long Wall, long Sword, long Box, long Fox)[] candidates = Placements;
        double foxFactor = 0.25;
        bool boxLine;

        public event Action<IEnumerable<int>, int>? OnChangePattarn;

        public FoxBoardControl()
        {
            DoubleBuffered = true;
            // Cell size follows ClientSize, so a resize must repaint the whole board.
            ResizeRedraw = true;
        }

        public static void Setup(Bitmap sword, Bitmap box1, Bitmap box2, Bitmap fox, Bitmap space, Bitmap wall)
        {
            (imgSword, imgBox1, imgBox2, imgFox, imgSpace, imgWall) = (sword, box1, box2, fox, space, wall);
        }

        /// <summary>Frames in red the cells that every candidate covers with the sword or the 2x2.</summary>
        public bool BoxLine
        {
            get => boxLine;
            set
            {
                boxLine = value;
                Invalidate();
            }
        }

        /// <summary>On: a fox spot counts as much as the sword or the 2x2; off: a quarter.</summary>
        public void ChangeFirstTry(bool firstTry)
        {
            foxFactor = firstTry ? 1.0 : 0.25;
            Invalidate();
        }

        public void Reset(bool keepWalls)
        {
            for (int i = 0; i < entries.Length; i++)
                if (!keepWalls || entries[i] != Entry.Wall)
                    entries[i] = Entry.Unknown;
            Changed();
        }

        public void ResetWall(int[] walls)
        {
            Array.Clear(entries, 0, entries.Length);
            foreach (var w in walls)
                entries[w] = Entry.Wall;
            Changed();
        }

        static IEnumerable<(int, long, long, long, long)> BuildPlacements()
        {
            // One turn maps cell (x, y) to (5 - y, x), a quarter turn clockwise: cell 8 goes to
            // 16, and a second turn takes it to 27.
            static long Mask(IEnumerable<int> cells, int turns) => cells.Aggregate(0L, (m, c) =>
            {
                for (int t = 0; t < turns; t++)
                    c = 5 - c / 6 + c % 6 * 6;
                return m | 1L << c;
            });
            for (int pattern = 0; pattern < 16; pattern++)
            {
                var lines = BasePatterns[pattern / 4];
                var wall = Mask(lines[0].Split(' ').Select(int.Parse), pattern % 4);
                foreach (var line in lines.Skip(1))
                {
                    var n = line.Split(' ');
                    // 16T means top left 16, 2 wide and 3 tall, which gives cells 16, 17, 22, 23,
                    // 28 and 29.
                    int s = int.Parse(n[0].TrimEnd('T', 'W')), box = int.Parse(n[1]);
                    var (w, h) = n[0].EndsWith("T") ? (2, 3) : (3, 2);
                    // Parts are laid out unturned and then turned like the walls, so a T sword
                    // lies wide after an odd number of turns.
                    var sword = Enumerable.Range(0, w * h).Select(i => s + i % w + i / w * 6);
                    yield return (pattern, wall, Mask(sword, pattern % 4), Mask(new[] { box, box + 1, box + 6, box + 7 }, pattern % 4),
                        Mask(n.Skip(2).Select(int.Parse), pattern % 4));
                }
            }
        }

        bool Agrees((int Pattern, long Wall, long Sword, long Box, long Fox) p)
        {
            for (int i = 0; i < entries.Length; i++)
            {
                long bit = 1L << i;
                // The arm order matters: a Wall entry needs a wall, and then the guard rejects any
                // other entry on a wall cell. Box1 and Box2 both accept any 2x2 cell. Space, the
                // last arm, allows a fox spot but no sword or 2x2.
                var ok = entries[i] switch
                {
                    Entry.Unknown => true,
                    Entry.Wall => (p.Wall & bit) != 0,
                    _ when (p.Wall & bit) != 0 => false,
                    Entry.Sword => (p.Sword & bit) != 0,
                    Entry.Box1 or Entry.Box2 => (p.Box & bit) != 0,
                    Entry.Fox => (p.Fox & bit) != 0,
                    _ => ((p.Sword | p.Box) & bit) == 0,
                };
                if (!ok)
                    return false;
            }
            return true;
        }

        void Changed()
        {
            // This filters all placements afresh, not the current candidates, so clearing an entry
            // widens the set again.
            candidates = Placements.Where(Agrees).ToArray();
            Invalidate();
            // With no candidate this sends an empty list and a count of 0.
            OnChangePattarn?.Invoke(candidates.Select(c => c.Pattern).Distinct().OrderBy(p => p).ToArray(), candidates.Length);
        }

        /// <summary>The value of each unknown cell; null for entered cells and when no candidate is left.</summary>
        internal double?[] Values() => Enumerable.Range(0, entries.Length).Select(i =>
        {
            if (entries[i] != Entry.Unknown || candidates.Length == 0)
                return (double?)null;
            long bit = 1L << i;
            // With the A↑ walls, cell 3 is a fox spot in 4 of 16 candidates and never a sword or
            // 2x2 cell, so it scores 0.25 × 4 / 16 = 1/16.
            return (candidates.Count(c => ((c.Sword | c.Box) & bit) != 0) + foxFactor * candidates.Count(c => (c.Fox & bit) != 0)) / candidates.Length;
        }).ToArray();

        /// <summary>The cells that every candidate covers with the sword or the 2x2.</summary>
        internal bool[] Certain() => Enumerable.Range(0, entries.Length)
            .Select(i => candidates.Length > 0 && candidates.All(c => ((c.Sword | c.Box) & 1L << i) != 0)).ToArray();

        Rectangle CellRect(int i)
        {
            // Cells are square and sized from the shorter side, so clicks on the strip left over
            // on the longer side hit no cell.
            int size = Math.Min(ClientSize.Width, ClientSize.Height) / 6;
            return new Rectangle(i % 6 * size, i / 6 * size, size, size);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int i = Enumerable.Range(0, entries.Length).Where(c => CellRect(c).Contains(e.Location)).DefaultIfEmpty(-1).First();
            if (i < 0 || (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right))
                return;
            entries[i] = e.Button == MouseButtons.Left ? (Entry)(((int)entries[i] + 1) % 7) : Entry.Unknown;
            Changed();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var values = Values();
            var certain = Certain();
            // Max skips nulls. With no value it gives 0, and the v > 0 test then gilds nothing.
            // Equal best values are all gilded.
            var best = values.Max() ?? 0;
            using var font = new Font(FontFamily.GenericSansSerif, 10);
            using var frame = new Pen(Color.Red, 3);
            for (int i = 0; i < entries.Length; i++)
            {
                var rect = CellRect(i);
                var tile = entries[i] switch
                {
                    Entry.Space => imgSpace,
                    Entry.Sword => imgSword,
                    Entry.Box1 => imgBox1,
                    Entry.Box2 => imgBox2,
                    Entry.Fox => imgFox,
                    Entry.Wall => imgWall,
                    _ => null,
                };
                if (tile != null)
                    g.DrawImage(tile, rect);
                else if (values[i] is double v)
                {
                    if (v == best && v > 0)
                        g.FillRectangle(Brushes.Gold, rect);
                    g.DrawOutlineString($"{v * 100:0}%", font.FontFamily, new PointF(rect.X + 4, rect.Y + rect.Height / 3), rect.Height / 4f, 255, Color.White, Color.Black);
                }
                g.DrawRectangle(Pens.Gray, rect);
                // Inset by 2 so the red frame sits inside the gray border.
                if (boxLine && certain[i])
                    g.DrawRectangle(frame, Rectangle.Inflate(rect, -2, -2));
            }
        }
    }
}
