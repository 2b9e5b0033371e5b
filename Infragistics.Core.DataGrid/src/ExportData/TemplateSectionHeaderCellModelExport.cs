/*
 * Section header export that writes every section header field but reports its type as
 * "TemplatSectionHeaderCell".
 */
using System.Text;

namespace Infragistics.Controls.Grid.ExportData
{
    public class TemplateSectionHeaderCellModelExport : SectionHeaderCellModelExport
    {
        protected override string Type
        {
            get { return "TemplatSectionHeaderCell"; }
        }

        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);
        }
    }
}
