using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Shows a numeric cell model's value, formatted by the column's FormatString when it has one,
    /// otherwise by the model's digit and affix settings.
    /// </summary>
    internal class NumericCellPresenter : CellPresenterBase
    {
        private readonly NumericCell _cell;

        public NumericCellPresenter(NumericCell cell) : base(cell)
        {
            _cell = cell;
        }

        public override void ModelUpdated(CellModel model)
        {
            base.ModelUpdated(model);
            NumericCellModel numericModel = (NumericCellModel)model;
            string text = numericModel.FormatStringOverride != null
                ? string.Format(numericModel.FormatStringOverride, numericModel.HasDecimalValue ? (object)numericModel.DecimalNumericValue : numericModel.NumericValue)
                : numericModel.HasDecimalValue
                ? NumericCellFormatter.FormatDecimalValue(numericModel)
                : NumericCellFormatter.FormatValue(numericModel);
            SetText(_cell.TextView, text);
            ContentCellModelHelper.PropertyMapper(model, _cell.TextView, _cell);
        }
    }
}
