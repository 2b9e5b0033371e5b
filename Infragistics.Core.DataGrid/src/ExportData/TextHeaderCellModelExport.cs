/*
 * Header cell export writing the same textValue and formatString fields as a text cell, tagged
 * "TextHeaderCell" instead.
 */
using System.Text;

namespace Infragistics.Controls.Grid.ExportData
{
    public class TextHeaderCellModelExport : TextCellModelExport
    {
        protected override string Type
        {
            get
            {
                return "TextHeaderCell";
            }
        }

        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);
        }
    }
}
