// Stand-in for the vendor's Android radial gauge view (plain: keeps the values set on it, draws nothing).
using Android.Content;
using Android.Graphics;
using Infragistics.Controls;
using Infragistics.Core.Graphics;

namespace Infragistics.Controls.Gauges
{
    public class RadialGaugeView : Android.Views.View
    {
        public RadialGaugeView(Context context) : base(context) { }

        /// <summary>
        /// These properties only store their values here, while the vendor's view repaints the
        /// gauge when they change.
        /// </summary>
        public double Value { get; set; }
        public double MinimumValue { get; set; }
        public double MaximumValue { get; set; } = 100;
        public double Interval { get; set; }

        public Brush BackingBrush { get; set; }
        public Brush BackingOutline { get; set; }
        public Brush FontBrush { get; set; }
        public double FontSize { get; set; }
        public TypefaceStyle FontStyle { get; set; }
        public double LabelExtent { get; set; }

        public Brush NeedleBrush { get; set; }
        public double NeedleEndExtent { get; set; }
        public double NeedleEndWidthRatio { get; set; }
        public RadialGaugePivotShape NeedlePivotShape { get; set; }

        public double ScaleStartAngle { get; set; }
        public double ScaleEndAngle { get; set; }
        public double ScaleStartExtent { get; set; }
        public double ScaleEndExtent { get; set; }
        public double ScaleOversweep { get; set; }

        public Brush TickBrush { get; set; }
        public double TickEndExtent { get; set; }
        public double TickStrokeThickness { get; set; }

        public BrushCollection RangeBrushes { get; set; } = new BrushCollection();
        public BrushCollection RangeOutlines { get; set; } = new BrushCollection();
        public RadialGaugeRangeCollection Ranges { get; set; } = new RadialGaugeRangeCollection();

        public double RadiusMultiplier { get; set; } = 1;

        public override string ToString() { return Value.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    }
}
