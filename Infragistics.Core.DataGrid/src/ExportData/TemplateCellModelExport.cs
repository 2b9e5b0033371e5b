/*
 * Template cell export tagged "TemplateCell"; its serialized output holds only the base cell
 * fields under that tag.
 */
using System.Text;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Controls.Grid.ExportData
{
    public class TemplateCellModelExport : CellModelExport
    {
        public object Value { get; set; }

        protected override string Type
        {
            get { return "TemplateCell"; }
        }

        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);
        }
    }
}
