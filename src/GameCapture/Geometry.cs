namespace GameCapture
{
    /// <summary>
    /// Inside namespace GameCapture this type hides System.Drawing.Point, so Point in CaptureImage
    /// means this one.
    /// </summary>
    public struct Point : global::System.IEquatable<Point>
    {
        public int X;
        public int Y;
        public Point(int _X, int _Y) : this()
        {
            X = _X;
            Y = _Y;
        }
        public static bool operator ==(global::GameCapture.Point x, global::GameCapture.Point y) => (x.X == y.X && x.Y == y.Y);
        public static bool operator !=(global::GameCapture.Point x, global::GameCapture.Point y) => !(x == y);
        public bool Equals(global::GameCapture.Point other) => this == other;
        public override bool Equals(object obj) => obj is Point other && this.Equals(other);
        public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode();
    }

    /// <summary>
    /// GetMatch fills one per match: the top left of the place and the template's size.
    /// </summary>
    public struct Rect : global::System.IEquatable<Rect>
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;
        public Rect(int _X, int _Y, int _Width, int _Height) : this()
        {
            X = _X;
            Y = _Y;
            Width = _Width;
            Height = _Height;
        }
        public static bool operator ==(global::GameCapture.Rect x, global::GameCapture.Rect y) => (x.X == y.X && x.Y == y.Y && x.Width == y.Width && x.Height == y.Height);
        public static bool operator !=(global::GameCapture.Rect x, global::GameCapture.Rect y) => !(x == y);
        public bool Equals(global::GameCapture.Rect other) => this == other;
        public override bool Equals(object obj) => obj is Rect other && this.Equals(other);
        public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode() ^ Width.GetHashCode() ^ Height.GetHashCode();
    }
}
