/*
 * Text cell export tagged "TextCell" that appends textValue and formatString after the base
 * fields; the text value is escaped while the format string is written as given.
 */
using System.Text;

namespace Infragistics.Controls.Grid.ExportData
{
    public class TextCellModelExport : CellModelExport
    {
        public string TextValue { get; set; }

        public string FormatString { get; set; }

        protected override string Type
        {
            get
            {
                return "TextCell";
            }
        }

        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);
            sb.Append("textValue : \"" + EscapeText(this.TextValue) + "\", ");
            sb.Append("formatString : \"" + this.FormatString + "\", ");
        }
    }
}
