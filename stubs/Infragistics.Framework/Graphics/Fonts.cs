// Stands for the grid vendor's portable font description, font helpers and device-unit conversion.
using System;

namespace Infragistics.Portable
{
    /// <summary>A font as family, size (device pixels; NaN when unset), style, weight and stretch.</summary>
    public class FontInfo
    {
        public FontInfo()
        {
            FontSize = double.NaN;
        }

        public string FontFamily { get; set; }
        public double FontSize { get; set; }
        public string FontStyle { get; set; }
        public string FontWeight { get; set; }
        public string FontStretch { get; set; }

        public FontInfo Clone()
        {
            return (FontInfo)MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            FontInfo other = obj as FontInfo;
            return other != null && other.FontFamily == FontFamily && other.FontSize.Equals(FontSize) &&
                other.FontStyle == FontStyle && other.FontWeight == FontWeight && other.FontStretch == FontStretch;
        }

        public override int GetHashCode()
        {
            return (FontFamily ?? "").GetHashCode() ^ FontSize.GetHashCode();
        }
    }

    public static class FontUtil
    {
        public const string DefaultFontFamily = "Verdana";
        public const double DefaultFontSize = 13;

        /// <summary>A new font of the default family at the default size, in font pixels.</summary>
        public static FontInfo GetDefaultFont()
        {
            FontInfo font = new FontInfo();
            font.FontFamily = DefaultFontFamily;
            font.FontSize = DeviceUtils.ToFontPixelUnits(DefaultFontSize);
            return font;
        }

        /// <summary>
        /// Writes into <paramref name="target"/> the font a fraction <paramref name="p"/> of the way
        /// from <paramref name="from"/> to <paramref name="to"/>: the size is interpolated, the other
        /// parts come from the start until halfway and from the end after.
        /// </summary>
        public static void InterpolateFont(FontInfo target, double p, FontInfo from, FontInfo to)
        {
            if (target == null)
                return;
            FontInfo a = from ?? to;
            FontInfo b = to ?? from;
            if (a == null)
                return;
            double fromSize = double.IsNaN(a.FontSize) ? b.FontSize : a.FontSize;
            double toSize = double.IsNaN(b.FontSize) ? a.FontSize : b.FontSize;
            target.FontSize = fromSize + (toSize - fromSize) * p;
            FontInfo discrete = p < 0.5 ? a : b;
            target.FontFamily = discrete.FontFamily;
            target.FontStyle = discrete.FontStyle;
            target.FontWeight = discrete.FontWeight;
            target.FontStretch = discrete.FontStretch;
        }
    }

    /// <summary>
    /// Converts device-independent units to device pixels and back. The host sets the ratios from
    /// its display (density and font scale); both are 1 until it does.
    /// </summary>
    public static class DeviceUtils
    {
        private static double _dipScalingRatio = 1.0;
        private static double _fontScalingRatio = 1.0;

        /// <summary>Device pixels per device-independent unit.</summary>
        public static double DIPScalingRatio
        {
            get { return _dipScalingRatio; }
            set { if (value > 0) _dipScalingRatio = value; }
        }

        /// <summary>Device pixels per font unit (density times the user's font scale).</summary>
        public static double FontScalingRatio
        {
            get { return _fontScalingRatio; }
            set { if (value > 0) _fontScalingRatio = value; }
        }

        public static double GetDIPScalingRatio() { return _dipScalingRatio; }

        public static double ToPixelUnits(double units) { return units * _dipScalingRatio; }

        public static double FromPixelUnits(double pixels) { return pixels / _dipScalingRatio; }

        public static double ToFontPixelUnits(double units) { return units * _fontScalingRatio; }

        public static double FromFontPixelUnits(double pixels) { return pixels / _fontScalingRatio; }
    }
}
