// Stands for the grid vendor's portable geometry values (Rect, Point, Thickness) used by the grid engine, in device pixels.
using System;

namespace Infragistics.Portable
{
    public struct Point
    {
        public Point(double x, double y) : this() { X = x; Y = y; }

        public double X { get; set; }
        public double Y { get; set; }

        public override string ToString() { return X + "," + Y; }
    }

    /// <summary>An axis-aligned rectangle; <see cref="Empty"/> has negative infinite size and intersects nothing.</summary>
    public struct Rect
    {
        public Rect(double x, double y, double width, double height) : this()
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public static Rect Empty
        {
            get
            {
                Rect r = new Rect();
                r.X = double.PositiveInfinity;
                r.Y = double.PositiveInfinity;
                r.Width = double.NegativeInfinity;
                r.Height = double.NegativeInfinity;
                return r;
            }
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        public bool IsEmpty { get { return Width < 0; } }

        public double Left { get { return X; } }
        public double Top { get { return Y; } }
        public double Right { get { return IsEmpty ? double.NegativeInfinity : X + Width; } }
        public double Bottom { get { return IsEmpty ? double.NegativeInfinity : Y + Height; } }

        public bool IntersectsWith(Rect rect)
        {
            if (IsEmpty || rect.IsEmpty)
                return false;
            return rect.Left <= Right && rect.Right >= Left && rect.Top <= Bottom && rect.Bottom >= Top;
        }

        public bool Contains(double x, double y)
        {
            return !IsEmpty && x >= X && x <= X + Width && y >= Y && y <= Y + Height;
        }

        public static bool operator ==(Rect a, Rect b)
        {
            return a.X.Equals(b.X) && a.Y.Equals(b.Y) && a.Width.Equals(b.Width) && a.Height.Equals(b.Height);
        }

        public static bool operator !=(Rect a, Rect b) { return !(a == b); }

        public override bool Equals(object obj) { return obj is Rect && this == (Rect)obj; }

        public override int GetHashCode() { return X.GetHashCode() ^ Y.GetHashCode() ^ Width.GetHashCode() ^ Height.GetHashCode(); }

        public override string ToString() { return IsEmpty ? "Empty" : X + "," + Y + "," + Width + "," + Height; }
    }

    public struct Thickness
    {
        public Thickness(double uniform) : this(uniform, uniform, uniform, uniform) { }

        public Thickness(double left, double top, double right, double bottom) : this()
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }

        public static bool operator ==(Thickness a, Thickness b)
        {
            return a.Left.Equals(b.Left) && a.Top.Equals(b.Top) && a.Right.Equals(b.Right) && a.Bottom.Equals(b.Bottom);
        }

        public static bool operator !=(Thickness a, Thickness b) { return !(a == b); }

        public override bool Equals(object obj) { return obj is Thickness && this == (Thickness)obj; }

        public override int GetHashCode() { return Left.GetHashCode() ^ Top.GetHashCode() ^ Right.GetHashCode() ^ Bottom.GetHashCode(); }
    }
}
