using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Util;
using Infragistics.Portable;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Converts between the grid engine's values and Android's: device units to pixels and back,
    /// fonts to typefaces and styles, and brushes to colours.
    /// </summary>
    internal static class AndroidAPIConverter
    {
        /// <summary>
        /// Typefaces are created once per family and style and then shared by every cell.
        /// </summary>
        private static readonly Dictionary<string, Typeface> _typefaces = new Dictionary<string, Typeface>();

        private static DisplayMetrics Metrics
        {
            get { return Android.Content.Res.Resources.System.DisplayMetrics; }
        }

        /// <summary>
        /// Converts a value in the given unit to pixels; at density 2.0, 10 dip gives 20 px.
        /// </summary>
        public static double ToPixelUnits(ComplexUnitType unit, double value)
        {
            return TypedValue.ApplyDimension(unit, (float)value, Metrics);
        }

        /// <summary>
        /// Integer values are rounded to the nearest pixel.
        /// </summary>
        public static int ToPixelUnits(ComplexUnitType unit, int value)
        {
            return (int)Math.Round(ToPixelUnits(unit, (double)value));
        }

        /// <summary>
        /// Converts pixels back to the given unit; the inverse of ToPixelUnits.
        /// </summary>
        public static double FromPixelUnits(ComplexUnitType unit, double value)
        {
            return value / TypedValue.ApplyDimension(unit, 1, Metrics);
        }

        public static int FromPixelUnits(ComplexUnitType unit, int value)
        {
            return (int)Math.Round(FromPixelUnits(unit, (double)value));
        }

        public static Infragistics.Core.Graphics.Thickness ToPixelUnits(ComplexUnitType unit, Infragistics.Core.Graphics.Thickness value)
        {
            return new Infragistics.Core.Graphics.Thickness(ToPixelUnits(unit, value.Left), ToPixelUnits(unit, value.Top), ToPixelUnits(unit, value.Right), ToPixelUnits(unit, value.Bottom));
        }

        public static Infragistics.Core.Graphics.Thickness FromPixelUnits(ComplexUnitType unit, Infragistics.Core.Graphics.Thickness value)
        {
            return new Infragistics.Core.Graphics.Thickness(FromPixelUnits(unit, value.Left), FromPixelUnits(unit, value.Top), FromPixelUnits(unit, value.Right), FromPixelUnits(unit, value.Bottom));
        }

        /// <summary>
        /// A null brush gives a transparent colour.
        /// </summary>
        public static Android.Graphics.Color GetDroidColor(Infragistics.Portable.Graphics.Media.Brush brush)
        {
            if (brush == null)
            {
                return Android.Graphics.Color.Transparent;
            }

            var c = brush.Color;
            return Android.Graphics.Color.Argb(c.A, c.R, c.G, c.B);
        }

        public static string GetFontFamily(FontInfo fontInfo, string defaultFamily)
        {
            if (fontInfo == null || string.IsNullOrEmpty(fontInfo.FontFamily))
            {
                return defaultFamily;
            }

            return fontInfo.FontFamily;
        }

        /// <summary>
        /// The size is in pixels; a missing or unset size gives the default.
        /// </summary>
        public static double GetFontSize(FontInfo fontInfo, double defaultSize)
        {
            if (fontInfo == null || double.IsNaN(fontInfo.FontSize) || fontInfo.FontSize <= 0)
            {
                return defaultSize;
            }

            return fontInfo.FontSize;
        }

        /// <summary>
        /// Reads the style from the font's style ("italic", "oblique") and weight ("bold" and
        /// heavier); a font with neither gives the default, or Normal when none is given.
        /// </summary>
        public static TypefaceStyle GetFontStyle(FontInfo fontInfo, TypefaceStyle? defaultStyle = null)
        {
            if (fontInfo == null || (string.IsNullOrEmpty(fontInfo.FontStyle) && string.IsNullOrEmpty(fontInfo.FontWeight)))
            {
                return defaultStyle ?? TypefaceStyle.Normal;
            }

            bool italic = IsOneOf(fontInfo.FontStyle, "italic", "oblique");
            bool bold = IsOneOf(fontInfo.FontWeight, "bold", "bolder", "semibold", "extrabold", "black", "600", "700", "800", "900");
            if (bold && italic)
            {
                return TypefaceStyle.BoldItalic;
            }
            if (bold)
            {
                return TypefaceStyle.Bold;
            }

            return italic ? TypefaceStyle.Italic : TypefaceStyle.Normal;
        }

        public static FontInfo SetFontFamily(FontInfo fontInfo, string family, double defaultSize, TypefaceStyle defaultStyle)
        {
            FontInfo result = Copy(fontInfo, null, defaultSize, defaultStyle);
            result.FontFamily = family;
            RefreshTypeface(result);
            return result;
        }

        public static FontInfo SetFontSize(FontInfo fontInfo, double size, string defaultFamily, TypefaceStyle defaultStyle)
        {
            FontInfo result = Copy(fontInfo, defaultFamily, size, defaultStyle);
            result.FontSize = size;
            RefreshTypeface(result);
            return result;
        }

        public static FontInfo SetFontStyle(FontInfo fontInfo, TypefaceStyle style, string defaultFamily, double defaultSize)
        {
            FontInfo result = Copy(fontInfo, defaultFamily, defaultSize, style);
            ApplyStyle(result, style);
            RefreshTypeface(result);
            return result;
        }

        /// <summary>
        /// Returns the typeface for the font's family and style, or null when the font names no
        /// family, in which case the view keeps its default typeface.
        /// </summary>
        public static Typeface GetTypeface(FontInfo fontInfo)
        {
            if (fontInfo == null || string.IsNullOrEmpty(fontInfo.FontFamily))
            {
                return null;
            }

            Typeface typeface;
            if (!_typefaces.TryGetValue(TypefaceKey(fontInfo), out typeface))
            {
                typeface = RefreshTypeface(fontInfo);
            }
            return typeface;
        }

        /// <summary>
        /// Creates (or recreates) the typeface for the font's family and style.
        /// </summary>
        public static Typeface RefreshTypeface(FontInfo fontInfo)
        {
            if (fontInfo == null || string.IsNullOrEmpty(fontInfo.FontFamily))
            {
                return null;
            }

            Typeface typeface = Typeface.Create(fontInfo.FontFamily, GetFontStyle(fontInfo));
            _typefaces[TypefaceKey(fontInfo)] = typeface;
            return typeface;
        }

        private static string TypefaceKey(FontInfo fontInfo)
        {
            return fontInfo.FontFamily + "|" + GetFontStyle(fontInfo);
        }

        /// <summary>
        /// Fonts are never changed in place: the grid sees a new font object and so notices the
        /// change. Parts the old font lacks are filled from the defaults.
        /// </summary>
        private static FontInfo Copy(FontInfo fontInfo, string defaultFamily, double defaultSize, TypefaceStyle defaultStyle)
        {
            FontInfo result = new FontInfo();
            result.FontFamily = GetFontFamily(fontInfo, defaultFamily);
            result.FontSize = GetFontSize(fontInfo, defaultSize);
            ApplyStyle(result, GetFontStyle(fontInfo, defaultStyle));
            return result;
        }

        private static void ApplyStyle(FontInfo fontInfo, TypefaceStyle style)
        {
            fontInfo.FontStyle = (style == TypefaceStyle.Italic || style == TypefaceStyle.BoldItalic) ? "italic" : "normal";
            fontInfo.FontWeight = (style == TypefaceStyle.Bold || style == TypefaceStyle.BoldItalic) ? "bold" : "normal";
        }

        private static bool IsOneOf(string value, params string[] names)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            foreach (string name in names)
            {
                if (string.Equals(value.Trim(), name, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
