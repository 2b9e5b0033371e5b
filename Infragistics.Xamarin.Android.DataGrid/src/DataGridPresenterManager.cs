/*
 * Creates and caches the presenter for a grid cell model, pairing each known model type with a
 * presenter that wraps a new Android cell view built from the given context. The presenter is
 * stored on the model itself, so the first call for a model creates it and later calls reuse it.
 */
using Android.Content;
using Infragistics.Controls.Grid.Implementation;
namespace Infragistics.Controls.Grids
{
    // Manages the creation of presenters for the various Cells of the Grid
    internal class DataGridPresenterManager
    {
        /// <summary>
        /// Passed only to the template-based presenters; the other presenters are built from the
        /// view alone.
        /// </summary>
        Infragistics.Controls.Grid.Implementation.Grid _grid;
        public DataGridPresenterManager(Infragistics.Controls.Grid.Implementation.Grid grid)
        {
            _grid = grid;
        }

        public Infragistics.Controls.Grid.Implementation.ICellPresenter GetCellPresenter(Context context, CellModel model)
        {
            // Once set, the cached presenter is returned as is, even if a different context is
            // passed.
            if (model.Presenter != null) return model.Presenter;

            // These tests are not chained with else, so every one runs; a model matching more than
            // one listed type keeps the presenter from the last match.
            if (model is TextCellModel)
            {
                model.Presenter = new TextCellPresenter(new TextCell(context));
            }

            if (model is NumericCellModel)
            {
                model.Presenter = new NumericCellPresenter(new NumericCell(context));
            }

            if (model is DateTimeCellModel)
            {
                model.Presenter = new DateTimeCellPresenter(new DateTimeCell(context));
            }

            if (model is TextHeaderCellModel)
            {
                model.Presenter = new TextHeaderCellPresenter(new TextHeaderCell(context));
            }

            if (model is RowSeparatorModel)
            {
                model.Presenter = new RowSeparatorCellPresenter(new RowSeparatorCell(context));
            }

            if (model is ImageCellModel)
            {
                model.Presenter = new ImageCellPresenter(new ImageCell(context));
            }

            if (model is TemplateCellModel)
            {
                // Template presenters receive the grid alongside their view.
                model.Presenter = new TemplateCellPresenter(new TemplateCell(context), _grid);
            }

            if (model is TemplateHeaderCellModel)
            {
                model.Presenter = new TemplateHeaderCellPresenter(new TemplateHeaderCell(context), _grid);
            }

            if (model is SectionHeaderCellModel)
            {
                model.Presenter = new SectionHeaderCellPresenter(new SectionHeaderCell(context));
            }

            if (model is TemplateSectionHeaderCellModel)
            {
                model.Presenter = new TemplateSectionHeaderCellPresenter(new TemplateSectionHeaderCell(context), _grid);
            }

            if (model is VerticalSeparatorCellModel)
            {
                model.Presenter = new VerticalSeparatorCellPresenter(new VerticalSeparatorCell(context));
            }


            if (model is SummaryCellModel)
            {
                model.Presenter = new SummaryCellPresenter(new SummaryCell(context));
            }
            // If no listed type matched, this returns null and leaves Presenter unset, so a later
            // call runs the checks again.
            return model.Presenter;
        }

    }

}
