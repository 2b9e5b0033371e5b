/*
 * Summary cell export tagged "SummaryCell" that appends the summary text and value as escaped
 * quoted strings after the base fields; a null value writes empty quotes.
 */
using System.Text;

namespace Infragistics.Controls.Grid.ExportData
{
    public class SummaryCellModelExport : CellModelExport
    {
        public string SummaryText { get; set; }
        public string SummaryValue { get; set; }

        protected override string Type
        {
            get
            {
                return "SummaryCell";
            }
        }
        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);
            sb.Append("summaryText : \"" + EscapeText(this.SummaryText) + "\", ");
            sb.Append("summaryValue : \"" + EscapeText(this.SummaryValue) + "\", ");
        }
    }
}
