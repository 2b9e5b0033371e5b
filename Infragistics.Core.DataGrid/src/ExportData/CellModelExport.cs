/*
 * Holds the layout, state, alignment, text and font data of one rendered grid cell and writes it
 * out as an object literal in a JSON-like form with unquoted keys. Serialize writes the common
 * fields in a fixed order, then calls SerializeOverride so a subclass can append its own fields,
 * and only then trims the last separator and closes the brace. Subclasses also change the value of
 * the leading type key through the Type property. ScaleFromDevicePixels overwrites position, size
 * and font size in place through DeviceUtils, so each call converts whatever values are stored at
 * that moment.
 */
using System.Globalization;
using System.Linq;
using System.Text;
using Infragistics.Portable.VisualData;
using Infragistics.Portable;

namespace Infragistics.Controls.Grid.ExportData
{
    public class CellModelExport
    {
        /// <summary>
        /// Both the raw and the snapped coordinates are serialized and both are converted by
        /// ScaleFromDevicePixels.
        /// </summary>
        public double X { get; set; }
        public double Y { get; set; }
        public double SnappedX { get; set; }
        public double SnappedY { get; set; }
        public double Height { get; set; }
        public double Width { get; set; }
        public double SelectedStatus { get; set; }
        public double ActivationStatus { get; set; }
        public double Opacity { get; set; }
        public BrushAppearanceData BackgroundBrushData { get; set; }
        public CellContentHorizontalAlignment HorizontalAlignment { get; set; }
        public CellContentVerticalAlignment VerticalAlignment { get; set; }
        /// <summary>
        /// Escaped on output; a null value is written as an empty quoted string, since EscapeText
        /// returns null and concatenating null adds nothing.
        /// </summary>
        public string RenderValue { get; set; }
        public BrushAppearanceData TextColor { get; set; }
        public string FontStyle { get; set; }
        public string FontVariant { get; set; }
        public string FontWeight { get; set; }
        /// <summary>
        /// A NaN font size leaves the fontSize key out of the output entirely.
        /// </summary>
        public double FontSize { get; set; }
        public string FontFamily { get; set; }
        public string FontStretch { get; set; }
        public double VirtualizationPercentage { get; set; }
        public ColumnSortDirection SortDirection { get; set; }
        public int Indent { get; set; }
        /// <summary>
        /// Written as the lowercase literal true or false rather than the "True"/"False" that
        /// bool.ToString gives.
        /// </summary>
        public bool IsCollapsable { get; set; }

        /// <summary>
        /// Every field is appended with a trailing ", " so that fields can be added or skipped
        /// freely; the last separator is trimmed before the closing brace. Text values are wrapped
        /// in quotes, with the render value escaped, and numbers are written with invariant culture
        /// formatting.
        /// </summary>
        public string Serialize()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{ ");
            // The type tag comes first and is written as given, without escaping.
            sb.Append("type : \"" + this.Type + "\", ");
            sb.Append("x : " + X.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("y : " + Y.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("snappedX : " + SnappedX.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("snappedY : " + SnappedY.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("height : " + Height.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("width : " + Width.ToString(CultureInfo.InvariantCulture) + ", ");
            // Not escaped, and a null mode is written as "" because string concatenation treats
            // null as empty.
            sb.Append("lineBreakMode: \"" + LineBreakMode + "\", ");
            sb.Append("selectedStatus : " + SelectedStatus.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("activationStatus : " + ActivationStatus.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("virtualizationPercentage : " + VirtualizationPercentage.ToString(CultureInfo.InvariantCulture) + ", ");
            // Unlike TextColor this brush is not null-checked, so BackgroundBrushData must be set
            // before Serialize is called.
            sb.Append("backgroundBrushData : " + BackgroundBrushData.Serialize() + ", ");
            sb.Append("opacity : " + Opacity.ToString(CultureInfo.InvariantCulture) + ", ");
            // Both alignments, and later the sort direction, are written as their underlying
            // integer values, not their names.
            sb.Append("horizontalAlignment : " + (int)HorizontalAlignment + ", ");
            sb.Append("verticalAlignment : " + (int)VerticalAlignment + ", ");
            sb.Append("renderValue : \"" + EscapeText(RenderValue) + "\", ");
            // A null text color drops the key instead of writing a placeholder.
            if (TextColor != null)
            {
                sb.Append("textColor : " + TextColor.Serialize() + ", ");
            }
            // Each font string is skipped when null or empty and otherwise written inside quotes
            // without escaping.
            if (!string.IsNullOrEmpty(FontStyle))
            {
                sb.Append("fontStyle : \"" + FontStyle + "\", ");
            }
            if (!string.IsNullOrEmpty(FontVariant))
            {
                sb.Append("fontVariant : \"" + FontVariant + "\", ");
            }
            if (!string.IsNullOrEmpty(FontWeight))
            {
                sb.Append("fontWeight : \"" + FontWeight + "\", ");
            }
            if (!string.IsNullOrEmpty(FontFamily))
            {
                sb.Append("fontFamily : \"" + FontFamily + "\", ");
            }
            if (!string.IsNullOrEmpty(FontStretch))
            {
                sb.Append("fontStretch : \"" + FontStretch + "\", ");
            }
            if (!double.IsNaN(FontSize))
            {
                sb.Append("fontSize : " + FontSize.ToString(CultureInfo.InvariantCulture) + ", ");
            }
            sb.Append("sortDirection : " + (int)SortDirection + ", ");
            sb.Append("indent : " + Indent + ", ");
            sb.Append("isCollapsable : " + IsCollapsable.ToString().ToLower() + ", ");
            // Overrides append after every base field, each entry ending in ", " like the base
            // ones, so the trimming below covers them too.
            SerializeOverride(sb);
            string jsonString = sb.ToString();
            // Example: a body ending in "isCollapsable : false, " becomes "isCollapsable : false",
            // then "} " is appended, giving a result that ends with a brace and a space.
            if (jsonString.EndsWith(", "))
            {
                jsonString = jsonString.Substring(0, jsonString.Length - 2);
            }
            jsonString += "} ";
            return jsonString;
        }

        /// <summary>
        /// Default tag for a plain cell; each subclass returns its own string, which becomes the
        /// value of the type key.
        /// </summary>
        protected virtual string Type
        {
            get { return "Cell"; }
        }
        public string LineBreakMode { get; set; }

        /// <summary>
        /// Empty in the base class; overrides call the base first and then append "key : value, "
        /// entries.
        /// </summary>
        protected virtual void SerializeOverride(StringBuilder sb)
        {
        }

        /// <summary>
        /// Backslashes are doubled before quotes are escaped; in the other order the backslash
        /// added for a quote would be doubled again. Example: a"b\c becomes a\"b\\c. Null is passed
        /// through as null.
        /// </summary>
        internal static string EscapeText(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        internal void ScaleFromDevicePixels(VisualDataPixelScalingOptions visualDataPixelScalingOptions)
        {
            // Each value is replaced by its converted form, so a second call converts the already
            // converted numbers again.
            this.Height = DeviceUtils.FromPixelUnits(this.Height);
            this.Width = DeviceUtils.FromPixelUnits(this.Width);

            this.X = DeviceUtils.FromPixelUnits(this.X) ;
            this.Y = DeviceUtils.FromPixelUnits(this.Y);
            this.SnappedX = DeviceUtils.FromPixelUnits(this.SnappedX);
            this.SnappedY = DeviceUtils.FromPixelUnits(this.SnappedY);

            // Font size uses the separate font conversion rather than the one used for positions
            // and sizes.
            this.FontSize = DeviceUtils.FromFontPixelUnits(this.FontSize);
        }
    }
}
