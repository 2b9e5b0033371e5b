using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Shows a date cell model's value in the column's date format.
    /// </summary>
    internal class DateTimeCellPresenter : CellPresenterBase
    {
        private readonly DateTimeCell _cell;

        public DateTimeCellPresenter(DateTimeCell cell) : base(cell)
        {
            _cell = cell;
        }

        public override void ModelUpdated(CellModel model)
        {
            base.ModelUpdated(model);
            DateTimeCellModel dateModel = (DateTimeCellModel)model;
            // A model not yet bound has no formatter; it shows nothing until it is.
            string text = dateModel.Formatter == null && dateModel.FormatStringOverride == null
                ? string.Empty
                : dateModel.Format(dateModel.DateTimeValue);
            SetText(_cell.TextView, text);
            ContentCellModelHelper.PropertyMapper(model, _cell.TextView, _cell);
        }
    }
}
