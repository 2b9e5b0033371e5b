/*
 * Template header cell export tagged "TemplateHeaderCell"; its serialized output has only the base
 * cell fields.
 */
using System.Text;

namespace Infragistics.Controls.Grid.ExportData
{
    public class TemplateHeaderCellModelExport : CellModelExport
    {
        public object Value { get; set; }
        protected override string Type
        {
            get { return "TemplateHeaderCell"; }
        }

        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);
        }

    }
}
