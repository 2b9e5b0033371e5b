/*
 * Writes a summary model's label and value into the cell's two text views after the shared base
 * pass. Null is treated as empty, and each view is set only when its text differs, so an unchanged
 * cell is not laid out again.
 */
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Shows a summary's name and value side by side.
    /// </summary>
    internal class SummaryCellPresenter : CellPresenterBase
    {
        private readonly SummaryCell _cell;

        public SummaryCellPresenter(SummaryCell cell) : base(cell)
        {
            _cell = cell;
        }

        public override void ModelUpdated(CellModel model)
        {
            base.ModelUpdated(model);
            SummaryCellModel summary = (SummaryCellModel)model;
            if (_cell.SummaryName.Text != (summary.ResolvedSummaryText ?? string.Empty))
            {
                _cell.SetNameText(summary.ResolvedSummaryText ?? string.Empty);
            }
            if (_cell.SummaryValue.Text != (summary.ResolvedSummaryValue ?? string.Empty))
            {
                _cell.SetValueText(summary.ResolvedSummaryValue ?? string.Empty);
            }
            // The name uses the model's text colour when it has no colour of its own; only the
            // value view gets the remaining content properties.
            _cell.SummaryName.SetTextColor(AndroidAPIConverter.GetDroidColor(summary.SummaryNameTextColor ?? model.TextColor));
            ContentCellModelHelper.PropertyMapper(model, _cell.SummaryValue, _cell);
        }
    }
}
