/*
 * Numeric cell export tagged "NumericCell" that appends the raw number and its decimal-place
 * bounds after the base fields, keeping the same trailing separator convention.
 */
using System.Globalization;
using System.Text;

namespace Infragistics.Controls.Grid.ExportData
{
    public class NumericCellModelExport : CellModelExport
    {
        public double NumericValue { get; set; }
        public int MaxDecimalPlaces { get; set; }
        public int MinDecimalPlaces { get; set; }

        protected override string Type
        {
            get { return "NumericCell"; }
        }

        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);
            // The number goes out unquoted and uses invariant culture formatting.
            sb.Append("numericValue : " + this.NumericValue.ToString(CultureInfo.InvariantCulture) + ", ");
            // Both bounds are written as bare integers, maximum before minimum, exactly as they
            // are set.
            sb.Append("maxDecimalPlaces : " + this.MaxDecimalPlaces + ", ");
            sb.Append("minDecimalPlaces : " + this.MinDecimalPlaces + ", ");
        }
    }
}
