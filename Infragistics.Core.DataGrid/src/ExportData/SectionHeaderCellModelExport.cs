/*
 * Section header export tagged "SectionHeaderCell" that appends group and summary details as
 * parallel arrays after the base fields. GroupNames and GroupValues are read index by index, as
 * are the four summary arrays, so each companion array must be at least as long as its names
 * array. Every array element is written as a quoted string and followed by ", ", so a non-empty
 * array ends with a separator before its closing bracket. FormattedText and
 * FullSummaryFormattedText are written as escaped single strings.
 */
using System.Text;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Controls.Grid.ExportData
{
    public class SectionHeaderCellModelExport : CellModelExport
    {
        public string[] GroupNames { get; set; }
        public object[] GroupValues { get; set; }
        public string[] GroupFormattedText { get; set; }
        public string FormattedText { get; set; }

        public string[] SummaryNames { get; set; }
        public object[] SummaryValues { get; set; }
        public SummaryOperand[] SummaryOperands { get; set; }
        public string[] SummaryFormattedText { get; set; }

        public string FullSummaryFormattedText { get; set; }

        protected override string Type
        {
            get { return "SectionHeaderCell"; }
        }

        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);

            // The array text is built up in local strings and appended to the builder only after
            // both loops finish.
            var groupNames = "groupNames : [ ";
            var groupValues = "groupValues : [ ";
            // GroupNames is not null-checked, so it must be set before Serialize; an empty array
            // gives "groupNames : [  ], ".
            for (int i = 0; i < this.GroupNames.Length; i++)
            {
                groupNames += "\"" + EscapeText(GroupNames[i]) + "\", ";
                // Values are converted with ToString and quoted, so numbers become strings; a null
                // value gives "" through the null-conditional call. Example: names ["Region"] and
                // values [5] give groupNames : [ "Region",  ] and groupValues : [ "5",  ].
                groupValues += "\"" + EscapeText(GroupValues[i]?.ToString()) + "\", ";
            }

            var summaryNames = "summaryNames : [ ";
            var summaryValues = "summaryValues : [ ";
            var summaryOperands = "summaryOperands : [ ";
            var summaryFormattedText = "summaryFormattedText : [ ";
            // When SummaryNames is null all four summary arrays are written empty instead of
            // throwing.
            if (SummaryNames != null)
            {
                for (int i = 0; i < this.SummaryNames.Length; i++)
                {
                    summaryNames += "\"" + EscapeText(SummaryNames[i]) + "\", ";
                    summaryValues += "\"" + EscapeText(SummaryValues[i]?.ToString()) + "\", ";
                    // Operands are written through their ToString text and are not escaped.
                    summaryOperands += "\"" + SummaryOperands[i] + "\", ";
                    summaryFormattedText += "\"" + EscapeText(SummaryFormattedText[i]) + "\", ";
                }
            }

            sb.Append(groupNames + " ], ");
            sb.Append(groupValues + " ], ");
            sb.Append("formattedText : \"" + EscapeText(this.FormattedText) + "\", ");

            sb.Append(summaryNames + " ], ");
            sb.Append(summaryValues + " ], ");
            sb.Append(summaryOperands + " ], ");
            sb.Append(summaryFormattedText + " ], ");
            sb.Append("fullSummaryFormattedText : \"" + EscapeText(this.FullSummaryFormattedText) + "\", ");
        }
    }
}
