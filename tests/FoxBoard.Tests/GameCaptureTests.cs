/*
 * Checks the GameCapture image helpers on built images. Paste draws a resource on a dim gray
 * canvas at given places, and Gray wraps the bitmap as a CaptureImage turned to gray. The tests
 * then check template-match scores, the rectangles GetMatch returns for each copy, and the bounds
 * rule of Trim.
 */
using GameCapture;

namespace FoxBoard.Tests
{
    public class GameCaptureTests
    {
        static CaptureImage Gray(Bitmap bmp)
        {
            // The GDI bitmap handle is passed as a long.
            var img = new CaptureImage((long)bmp.GetHbitmap());
            img.ToGray();
            return img;
        }

        static Bitmap Paste(int w, int h, Bitmap part, params (int x, int y)[] places)
        {
            var bmp = new Bitmap(w, h);
            using var g = Graphics.FromImage(bmp);
            g.Clear(Color.DimGray);
            foreach (var (x, y) in places)
                g.DrawImage(part, new Rectangle(x, y, part.Width, part.Height));
            return bmp;
        }

        [Fact]
        public void MatchTemplateScoresThePastedPlaceNearOne()
        {
            using var screen = Gray(Paste(300, 200, Resource.fox_cellFM, (123, 45)));
            using var templ = Gray(Resource.fox_cellFM);
            using var scores = screen.MatchTemplate(templ);
            // The score map has one entry per template position: 300−50+1 = 251 by 200−50+1 = 151
            // for the 50-pixel template.
            Assert.Equal(new ImageSize(251, 151), scores.Size());
            var mm = scores.MinMaxLoc();
            Assert.Equal(new GameCapture.Point(123, 45), mm.maxLoc);
            // The exact pasted place scores near 1, and the plain background elsewhere keeps the
            // lowest score at or below 0.5.
            Assert.InRange(mm.maxVal, 0.999, 1.0);
            Assert.InRange(mm.minVal, -1.0, 0.5);
        }

        [Fact]
        public void GetMatchGivesOneRectPerCopy()
        {
            using var screen = Gray(Paste(300, 200, Resource.fox_wallFM, (10, 10), (70, 12), (200, 120)));
            using var templ = Gray(Resource.fox_wallFM);
            // The sort by X fixes an order, because GetMatch's order is not asserted. Each pasted
            // copy must give exactly one template-sized rectangle.
            var rects = screen.GetMatch(templ, 0.9).OrderBy(r => r.X).ToArray();
            Assert.Equal(new[] { new Rect(10, 10, 50, 50), new Rect(70, 12, 50, 50), new Rect(200, 120, 50, 50) }, rects);
        }

        [Fact]
        public void TrimOutsideTheImageGivesNull()
        {
            using var img = Gray(Resource.g15_1);
            // A rectangle reaching past an edge, or starting at a negative coordinate, gives null.
            // From x 100, a width of 80 fits but 81 does not.
            Assert.Null(img.Trim(100, 100, 81, 10));
            Assert.Null(img.Trim(-1, 0, 10, 10));
            using var inside = img.Trim(100, 100, 80, 50);
            Assert.Equal(new ImageSize(80, 50), inside!.Size());
        }
    }
}
