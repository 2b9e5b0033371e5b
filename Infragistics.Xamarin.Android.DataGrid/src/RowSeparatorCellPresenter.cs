namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// The line between rows: only its background and opacity are shown.
    /// </summary>
    internal class RowSeparatorCellPresenter : CellPresenterBase
    {
        public RowSeparatorCellPresenter(RowSeparatorCell cell) : base(cell)
        {
        }
    }
}
