/*
 * Runs the shared base pass, then asks the grid for the column that holds the model's path. When
 * that column is a TemplateColumn, it is given the model and the cell's view to prepare its create
 * or update call.
 */
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Hands a template cell's container to its column, whose CellUpdating handlers fill it.
    /// </summary>
    internal class TemplateCellPresenter : CellPresenterBase
    {
        private readonly TemplateCell _cell;
        private readonly Infragistics.Controls.Grid.Implementation.Grid _grid;

        public TemplateCellPresenter(TemplateCell cell, Infragistics.Controls.Grid.Implementation.Grid grid) : base(cell)
        {
            _cell = cell;
            _grid = grid;
        }

        public override void ModelUpdated(CellModel model)
        {
            base.ModelUpdated(model);
            var column = _grid.GetContainingColumn(model.Path) as Infragistics.Controls.Grid.Implementation.TemplateColumn;
            // A missing column, or a column of any other type, leaves the view's content
            // unchanged.
            if (column != null)
            {
                column.PrepareCreateOrUpdateCall((TemplateCellModel)model, _cell.View);
            }
        }
    }
}
