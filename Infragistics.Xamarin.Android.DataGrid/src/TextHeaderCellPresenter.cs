/*
 * Writes a header model's text to the cell's TextView after the shared base pass. Null is shown as
 * empty, and the text is set only when it changes. The content properties are then mapped onto the
 * same view.
 */
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Shows a column header's text.
    /// </summary>
    internal class TextHeaderCellPresenter : CellPresenterBase
    {
        private readonly TextHeaderCell _cell;

        public TextHeaderCellPresenter(TextHeaderCell cell) : base(cell)
        {
            _cell = cell;
        }

        public override void ModelUpdated(CellModel model)
        {
            base.ModelUpdated(model);
            SetText(_cell.TextView, ((TextHeaderCellModel)model).TextValue);
            ContentCellModelHelper.PropertyMapper(model, _cell.TextView, _cell);
        }
    }
}
