namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Column ids the grid's currency (activation) logic uses besides real column ids.
    /// </summary>
    internal static class GridCurrency
    {
        /// <summary>
        /// Stands for "the whole row" when a spanning row (section header, summary) is activated;
        /// it is the spanning element's column index, so effects keyed on it reach that cell.
        /// </summary>
        public const int COLUMN_ID_SUSPEND_CURRENCY = CellPath.SPANNING_ELEMENT_COLUMN_INDEX;
    }
}
