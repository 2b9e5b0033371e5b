/*
 * Runs the shared base pass, then hands the model and the cell's view to the grid's section header
 * when it is a TemplateSectionHeader. That header comes from the grid itself, not from a column
 * looked up by the model's path.
 */
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Hands a template section header cell's container to the grid's section header, whose
    /// CellUpdating handlers fill it.
    /// </summary>
    internal class TemplateSectionHeaderCellPresenter : CellPresenterBase
    {
        private readonly TemplateSectionHeaderCell _cell;
        private readonly Infragistics.Controls.Grid.Implementation.Grid _grid;

        public TemplateSectionHeaderCellPresenter(TemplateSectionHeaderCell cell, Infragistics.Controls.Grid.Implementation.Grid grid) : base(cell)
        {
            _cell = cell;
            _grid = grid;
        }

        public override void ModelUpdated(CellModel model)
        {
            base.ModelUpdated(model);
            var sectionHeader = _grid.SectionHeader as Infragistics.Controls.Grid.Implementation.TemplateSectionHeader;
            // A section header of another kind, or none at all, means only the base update is
            // applied.
            if (sectionHeader != null)
            {
                sectionHeader.PrepareCreateOrUpdateCall((TemplateSectionHeaderCellModel)model, _cell.View);
            }
        }
    }
}
