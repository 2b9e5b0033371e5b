/*
 * Row separator export tagged "RowSeparator"; its output has only the base cell fields, since the
 * override adds nothing.
 */
using System.Text;

namespace Infragistics.Controls.Grid.ExportData
{
    public class RowSeparatorModelExport : CellModelExport
    {
        protected override string Type
        {
            get
            {
                return "RowSeparator";
            }
        }

        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);
        }
    }
}
