// Stands for the grid vendor's public graphics values (Infragistics.Core Rect/Point, Infragistics.Core.Graphics Color/Brush/Thickness, Infragistics.Controls.BrushCollection) and the converter between them and the portable engine values.
using System;
using System.Collections.ObjectModel;

namespace Infragistics.Core
{
    public struct Point
    {
        public Point(double x, double y) : this() { X = x; Y = y; }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public struct Rect
    {
        public Rect(double x, double y, double width, double height) : this()
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Left { get { return X; } }
        public double Top { get { return Y; } }
        public double Right { get { return X + Width; } }
        public double Bottom { get { return Y + Height; } }
        public bool IsEmpty { get { return Width < 0; } }

        public override string ToString() { return X + "," + Y + "," + Width + "," + Height; }
    }

    /// <summary>Converts the grid's public graphics values to the engine's portable ones and back.</summary>
    public static class APIConverter
    {
        public static Infragistics.Core.Graphics.Brush Convert(Infragistics.Portable.Graphics.Media.Brush brush)
        {
            if (brush == null)
                return null;
            Infragistics.Portable.Graphics.Media.Color c = brush.Color;
            return new Infragistics.Core.Graphics.SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(c.A, c.R, c.G, c.B));
        }

        public static Infragistics.Portable.Graphics.Media.Brush Convert(Infragistics.Core.Graphics.Brush brush)
        {
            if (brush == null)
                return null;
            Infragistics.Core.Graphics.Color c = brush.ResolvedColor;
            Infragistics.Portable.Graphics.Media.Brush result = new Infragistics.Portable.Graphics.Media.Brush();
            result.Color = Infragistics.Portable.Graphics.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
            return result;
        }

        public static Infragistics.Core.Rect Convert(Infragistics.Portable.Rect rect)
        {
            if (rect.IsEmpty)
                return new Infragistics.Core.Rect(double.PositiveInfinity, double.PositiveInfinity, double.NegativeInfinity, double.NegativeInfinity);
            return new Infragistics.Core.Rect(rect.X, rect.Y, rect.Width, rect.Height);
        }

        public static Infragistics.Portable.Rect Convert(Infragistics.Core.Rect rect)
        {
            if (rect.IsEmpty)
                return Infragistics.Portable.Rect.Empty;
            return new Infragistics.Portable.Rect(rect.X, rect.Y, rect.Width, rect.Height);
        }

        public static Infragistics.Core.Point Convert(Infragistics.Portable.Point point)
        {
            return new Infragistics.Core.Point(point.X, point.Y);
        }

        public static Infragistics.Portable.Point Convert(Infragistics.Core.Point point)
        {
            return new Infragistics.Portable.Point(point.X, point.Y);
        }

        public static Infragistics.Core.Graphics.Thickness Convert(Infragistics.Portable.Thickness thickness)
        {
            return new Infragistics.Core.Graphics.Thickness(thickness.Left, thickness.Top, thickness.Right, thickness.Bottom);
        }

        public static Infragistics.Portable.Thickness Convert(Infragistics.Core.Graphics.Thickness thickness)
        {
            return new Infragistics.Portable.Thickness(thickness.Left, thickness.Top, thickness.Right, thickness.Bottom);
        }
    }
}

namespace Infragistics.Core.Graphics
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            Color c = new Color();
            c.A = a;
            c.R = r;
            c.G = g;
            c.B = b;
            return c;
        }

        public override string ToString() { return "#" + A.ToString("X2") + R.ToString("X2") + G.ToString("X2") + B.ToString("X2"); }
    }

    /// <summary>A brush of the public API.</summary>
    public abstract class Brush
    {
        /// <summary>The single colour this brush stands for when it is reduced to one.</summary>
        internal abstract Color ResolvedColor { get; }
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush() { }

        public SolidColorBrush(Color color) { Color = color; }

        public Color Color { get; set; }

        internal override Color ResolvedColor { get { return Color; } }

        public override string ToString() { return Color.ToString(); }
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
    }

    public enum ImageStretchOptions
    {
        Uniform,
        Fill,
        None,
    }
}

namespace Infragistics.Controls
{
    /// <summary>An ordered list of public brushes (e.g. a gauge's range brushes).</summary>
    public class BrushCollection : ObservableCollection<Infragistics.Core.Graphics.Brush>
    {
    }
}
