/*
 * Builds a section header's text from the model after the shared base pass, writes it to the
 * cell's TextView, and then maps the content properties onto that view.
 */
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Shows a group's header text, followed by its summary text when there is one.
    /// </summary>
    internal class SectionHeaderCellPresenter : CellPresenterBase
    {
        private readonly SectionHeaderCell _cell;

        public SectionHeaderCellPresenter(SectionHeaderCell cell) : base(cell)
        {
            _cell = cell;
        }

        public override void ModelUpdated(CellModel model)
        {
            base.ModelUpdated(model);
            SectionHeaderCellModel header = (SectionHeaderCellModel)model;
            string text = header.ResolvedText ?? string.Empty;
            // For example, text "Group A" with summary "Count: 3" gives "Group A Count: 3"; a null
            // or empty summary adds no trailing space.
            if (!string.IsNullOrEmpty(header.ResolvedSummaryText))
            {
                text = text + " " + header.ResolvedSummaryText;
            }
            SetText(_cell.TextView, text);
            ContentCellModelHelper.PropertyMapper(model, _cell.TextView, _cell);
        }
    }
}
