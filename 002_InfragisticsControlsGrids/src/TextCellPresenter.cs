using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Shows a text cell model's value in a TextCell.
    /// </summary>
    internal class TextCellPresenter : CellPresenterBase
    {
        private readonly TextCell _cell;

        public TextCellPresenter(TextCell cell) : base(cell)
        {
            _cell = cell;
        }

        public override void ModelUpdated(CellModel model)
        {
            base.ModelUpdated(model);
            SetText(_cell.TextView, ((TextCellModel)model).TextValue);
            ContentCellModelHelper.PropertyMapper(model, _cell.TextView, _cell);
        }
    }
}
