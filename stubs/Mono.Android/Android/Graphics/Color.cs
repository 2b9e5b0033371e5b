// Stand-in for Android.Graphics.Color (Android host API): an ARGB colour value.
using System;
using System.Globalization;

namespace Android.Graphics
{
    public partial struct Color : IEquatable<Color>
    {
        readonly int argb;

        public Color(int argb) { this.argb = argb; }

        public Color(byte r, byte g, byte b) : this(r, g, b, 255) { }

        public Color(byte r, byte g, byte b, byte a) { argb = (a << 24) | (r << 16) | (g << 8) | b; }

        public byte A => (byte)(argb >> 24);

        public byte R => (byte)(argb >> 16);

        public byte G => (byte)(argb >> 8);

        public byte B => (byte)argb;

        public int ToArgb() => argb;

        public static Color Black => new Color(unchecked((int)0xFF000000));

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));

        public static Color Transparent => new Color(0);

        public static Color Argb(int alpha, int red, int green, int blue) => new Color((byte)red, (byte)green, (byte)blue, (byte)alpha);

        /// <summary>Parses "#RRGGBB", "#AARRGGBB" or a colour name, as Android's Color.parseColor does.</summary>
        public static Color ParseColor(string colorString)
        {
            if (colorString != null && colorString.Length > 0 && colorString[0] == '#'
                && (colorString.Length == 7 || colorString.Length == 9)
                && uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint v))
                return new Color(unchecked((int)(colorString.Length == 7 ? v | 0xFF000000 : v)));
            // Only these names, with grey as a second spelling of gray, are known here; Android's
            // parseColor also accepts others, such as cyan, magenta, lightgray and darkgray.
            switch (colorString?.ToLowerInvariant())
            {
                case "black": return Black;
                case "white": return White;
                case "red": return new Color(unchecked((int)0xFFFF0000));
                case "green": return new Color(unchecked((int)0xFF00FF00));
                case "blue": return new Color(unchecked((int)0xFF0000FF));
                case "yellow": return new Color(unchecked((int)0xFFFFFF00));
                case "gray": case "grey": return new Color(unchecked((int)0xFF888888));
                case "transparent": return Transparent;
            }
            // This stub throws System.ArgumentException, also for null input, where Android throws
            // java.lang.IllegalArgumentException, which the binding surfaces as
            // Java.Lang.IllegalArgumentException.
            throw new ArgumentException("Unknown color");
        }

        public static implicit operator int(Color c) => c.argb;

        public bool Equals(Color other) => argb == other.argb;

        public override bool Equals(object obj) => obj is Color c && Equals(c);

        public override int GetHashCode() => argb;

        public static bool operator ==(Color a, Color b) => a.argb == b.argb;

        public static bool operator !=(Color a, Color b) => a.argb != b.argb;

        public override string ToString() => "#" + ((uint)argb).ToString("X8");
    }
}
