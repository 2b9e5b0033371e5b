/*
 * Defines the footer cell shown at the end of a section: a plain text cell styled under a single
 * key. On every attach, its ActualBackground is forced to the repository's section footer brush
 * before the base attach runs.
 */
using Infragistics.Controls.DataSource.Implementation;
using Infragistics.Core;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    [Hide]
    internal class SectionFooter : DefinitionBase
    {
        #region Public Members

        protected override CellModel CreateModelOverride(CellPath path)
        {
            return new TextCellModel();
        }

        protected override string GetStyleKeyOverride(CellPath path, Grid grid, object resolvedValue)
        {
            return "sectionFooter";
        }

        internal override void OnDataBindOverride(CellModel cellModel, Grid grid,
                                                  object resolvedValue, object rowObject)
        {
            base.OnDataBindOverride(cellModel, grid, resolvedValue, rowObject);
        }

        internal override void OnAttaching(CellModel cellModel, Grid grid, 
                                           object resolvedValue, object rowObject)
        {
            // This is set before the base attach, so the base runs with the footer brush already
            // in place. Any background resolved earlier for this definition is replaced each time
            // a cell attaches.
            this.ActualBackground = GridStyleRepository.DefaultSectionFooterBackground;
            base.OnAttaching(cellModel, grid, resolvedValue, rowObject);
        }

        #endregion // Public Members
    }
}
