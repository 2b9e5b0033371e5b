/*
 * Runs the shared base pass, then finds the column that holds the model's path. If that column's
 * header is a TemplateHeader, the header is given the model and the cell's view to prepare its
 * create or update call.
 */
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Hands a template header cell's container to its column's header, whose CellUpdating
    /// handlers fill it.
    /// </summary>
    internal class TemplateHeaderCellPresenter : CellPresenterBase
    {
        private readonly TemplateHeaderCell _cell;
        private readonly Infragistics.Controls.Grid.Implementation.Grid _grid;

        public TemplateHeaderCellPresenter(TemplateHeaderCell cell, Infragistics.Controls.Grid.Implementation.Grid grid) : base(cell)
        {
            _cell = cell;
            _grid = grid;
        }

        public override void ModelUpdated(CellModel model)
        {
            base.ModelUpdated(model);
            var column = _grid.GetContainingColumn(model.Path);
            // A missing column and a header of another kind both give null here, so no call is
            // made and the view keeps its current content.
            var header = column == null ? null : column.Header as Infragistics.Controls.Grid.Implementation.TemplateHeader;
            if (header != null)
            {
                header.PrepareCreateOrUpdateCall((TemplateHeaderCellModel)model, _cell.View);
            }
        }
    }
}
