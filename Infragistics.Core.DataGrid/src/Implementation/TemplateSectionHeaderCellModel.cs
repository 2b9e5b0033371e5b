/*
 * Declares a section-header cell type with no members of its own: groups, summaries, resolved
 * text, export and the GroupHeader-only row check all come from SectionHeaderCellModel, and only
 * the type and its widget name TemplateSectionHeaderCellInfo differ.
 */
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Graphics;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Core;
using System.Reflection;
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Core.Controls;

namespace Infragistics.Controls.Grid.Implementation
{
    [WpfWidget(Exclude=false, Name="TemplateSectionHeaderCellInfo")]
	[TSWidget(Exclude=false, Module="dataGrid", QualifierName="Grid", Name="TemplateSectionHeaderCellInfo")]
	[XamWidget(Exclude=false, ExcludeFromIndex=false, SkipLocalization=false, Name="TemplateSectionHeaderCellInfo")]
    internal class TemplateSectionHeaderCellModel : SectionHeaderCellModel
    {
        #region Constructor
        public TemplateSectionHeaderCellModel()
            : base()
        {
        }

        #endregion //Constructor
    }
}
