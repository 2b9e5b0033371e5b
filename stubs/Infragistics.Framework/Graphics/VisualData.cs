// Stands for the grid vendor's visual-data export types (used when the grid exports its visual model as text).
using System;
using System.Globalization;

namespace Infragistics.Portable.VisualData
{
    public class RectData
    {
        public RectData() { }

        public RectData(double left, double top, double width, double height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        public static RectData Empty { get { return new RectData(double.NaN, double.NaN, double.NaN, double.NaN); } }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public bool IsEmpty { get { return double.IsNaN(Width); } }

        public string Serialize()
        {
            return "{ left: " + F(Left) + ", top: " + F(Top) + ", width: " + F(Width) + ", height: " + F(Height) + "}";
        }

        private static string F(double v) { return v.ToString(CultureInfo.InvariantCulture); }
    }

    /// <summary>The exported appearance of a brush: its type and colour.</summary>
    public class BrushAppearanceData
    {
        public BrushAppearanceData() { Type = "solid"; }

        public string Type { get; set; }
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        /// <summary>The export of a portable brush; null for no brush.</summary>
        public static BrushAppearanceData FromBrush(Infragistics.Portable.Graphics.Media.Brush brush)
        {
            if (brush == null)
                return null;
            BrushAppearanceData data = new BrushAppearanceData();
            data.A = brush.Color.A;
            data.R = brush.Color.R;
            data.G = brush.Color.G;
            data.B = brush.Color.B;
            return data;
        }

        public string Serialize()
        {
            return "{ type: \"" + Type + "\", color: { a: " + A + ", r: " + R + ", g: " + G + ", b: " + B + " }}";
        }
    }

    /// <summary>How pixel values are scaled when an export is converted to device-independent units.</summary>
    public class VisualDataPixelScalingOptions
    {
        public VisualDataPixelScalingOptions()
        {
            ScalingRatio = Infragistics.Portable.DeviceUtils.GetDIPScalingRatio();
        }

        public double ScalingRatio { get; set; }
    }
}
