namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// The line between columns: only its background and opacity are shown.
    /// </summary>
    internal class VerticalSeparatorCellPresenter : CellPresenterBase
    {
        public VerticalSeparatorCellPresenter(VerticalSeparatorCell cell) : base(cell)
        {
        }
    }
}
