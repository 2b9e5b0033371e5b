// Stands for the grid vendor's portable brush and colour types (Infragistics.Portable.Graphics.Media) used by the grid engine.
using System;

namespace Infragistics.Portable.Graphics.Media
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

        public static bool operator ==(Color x, Color y) { return x.A == y.A && x.R == y.R && x.G == y.G && x.B == y.B; }

        public static bool operator !=(Color x, Color y) { return !(x == y); }

        public override bool Equals(object obj) { return obj is Color && this == (Color)obj; }

        public override int GetHashCode() { return (A << 24) | (R << 16) | (G << 8) | B; }

        public override string ToString() { return "#" + A.ToString("X2") + R.ToString("X2") + G.ToString("X2") + B.ToString("X2"); }
    }

    /// <summary>A solid-colour brush; two brushes are equal when their colours are.</summary>
    public class Brush
    {
        public Brush() { }

        public Color Color { get; set; }

        /// <summary>The colour as text: "#RRGGBB", "#AARRGGBB" or a colour name such as "White".</summary>
        public string Fill
        {
            get { return Color.ToString(); }
            set { Color = ParseColor(value); }
        }

        internal static Color ParseColor(string text)
        {
            if (string.IsNullOrEmpty(text))
                return Color.FromArgb(0, 0, 0, 0);
            string s = text.Trim();
            if (s.StartsWith("#"))
            {
                string hex = s.Substring(1);
                if (hex.Length == 3 || hex.Length == 4)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    foreach (char ch in hex)
                        sb.Append(ch).Append(ch);
                    hex = sb.ToString();
                }
                uint v = uint.Parse(hex, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
                if (hex.Length == 6)
                    v |= 0xFF000000;
                return Color.FromArgb((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            }
            System.Drawing.Color named = System.Drawing.Color.FromName(s);
            if (!named.IsKnownColor)
                throw new FormatException("Unknown colour: " + text);
            return Color.FromArgb(named.A, named.R, named.G, named.B);
        }

        public override bool Equals(object obj)
        {
            Brush other = obj as Brush;
            return other != null && other.GetType() == GetType() && other.Color == Color;
        }

        public override int GetHashCode() { return Color.GetHashCode(); }

        public override string ToString() { return Color.ToString(); }
    }

    public static class BrushUtil
    {
        /// <summary>
        /// The brush a fraction <paramref name="p"/> of the way from <paramref name="from"/> to
        /// <paramref name="to"/> (0 gives from, 1 gives to). A missing end counts as the other end's
        /// colour made transparent.
        /// </summary>
        public static Brush GetInterpolation(Brush from, double p, Brush to)
        {
            if (from == null && to == null)
                return null;
            Color c1 = from != null ? from.Color : Color.FromArgb(0, to.Color.R, to.Color.G, to.Color.B);
            Color c2 = to != null ? to.Color : Color.FromArgb(0, from.Color.R, from.Color.G, from.Color.B);
            Brush result = new Brush();
            result.Color = Color.FromArgb(Lerp(c1.A, c2.A, p), Lerp(c1.R, c2.R, p), Lerp(c1.G, c2.G, p), Lerp(c1.B, c2.B, p));
            return result;
        }

        private static byte Lerp(byte a, byte b, double p)
        {
            double v = a + (b - a) * p;
            return (byte)Math.Max(0, Math.Min(255, Math.Round(v)));
        }
    }
}
