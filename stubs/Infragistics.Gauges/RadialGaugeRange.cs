// Stand-in for the vendor's radial gauge range and its collection (plain values).
using System.Collections.ObjectModel;
using Infragistics.Core.Graphics;

namespace Infragistics.Controls.Gauges
{
    public class RadialGaugeRange
    {
        public Brush Brush { get; set; }
        public Brush Outline { get; set; }
        public double StartValue { get; set; }
        public double EndValue { get; set; }
    }

    public class RadialGaugeRangeCollection : ObservableCollection<RadialGaugeRange>
    {
    }

    public enum RadialGaugePivotShape
    {
        None,
        Circle,
        CircleWithHole,
        CircleOverlay,
        CircleOverlayWithHole,
        CircleUnderlay,
        CircleUnderlayWithHole,
    }
}
