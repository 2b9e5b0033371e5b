/*
 * Writes a text model's value into the cell after the shared base pass, applying the model's
 * FormatString when it has one, and then maps the content properties onto the TextView.
 */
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
            TextCellModel textModel = (TextCellModel)model;
            // For example, FormatString "Name: {0}" with value "Red" gives "Name: Red". With no
            // FormatString, a null value shows as empty text through SetText.
            SetText(_cell.TextView, textModel.FormatString != null ? string.Format(textModel.FormatString, textModel.TextValue) : textModel.TextValue);
            ContentCellModelHelper.PropertyMapper(model, _cell.TextView, _cell);
        }
    }
}
