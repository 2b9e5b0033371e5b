/*
 * Checks that two selected cells of one row stay selected when a header tap sorts the grid and
 * rebuilds its rows.
 */
using System.Linq;
using Infragistics.Controls.Grids;
using Xunit;

namespace Infragistics.DataGrid.Tests
{
    public class DataGridSelectionTests
    {
        [Fact]
        public void SortingKeepsTwoSelectedCellsOfOneRow()
        {
            var grid = GridScreen.AppGrid();
            grid.SelectionMode = GridSelectionMode.MultipleCell;
            grid.ItemsSource = GridScreen.Entries(3);
            // The date text of the second entry, so both taps select cells of the P001 row.
            string date = GridScreen.Rows(grid)[2][1];

            GridScreen.Tap(grid, "P001");
            GridScreen.Tap(grid, date);
            Assert.Equal(2, grid.SelectedCells.Count);

            // The sort rebuilds the rows, which moves every selected cell out and back in.
            GridScreen.Tap(grid, "Plate");
            // Two taps on the Plate header give descending order, as the next assertion expects.
            GridScreen.Tap(grid, "Plate");

            Assert.Equal(new[] { "P002", "P001", "P000" }, GridScreen.Rows(grid).Skip(1).Select(r => r[0]));
            Assert.Equal(2, grid.SelectedCells.Count);
        }
    }
}
