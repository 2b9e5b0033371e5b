/*
 * Checks that setting DataSourceDesiredProperties on a grid that already shows rows keeps them.
 * Also checks that a responsive state with only a minimum width is entered once the grid is wide
 * enough, and that it applies its phases in turn, the second only after its 1500 ms delay.
 */
using Android.Util;
using Android.Views;
using Infragistics.Controls.Grids;
using Xunit;

namespace Infragistics.DataGrid.Tests
{
    public class DataGridInteractionTests
    {
        [Fact]
        public void DesiredPropertiesSetOnABoundGridKeepItsRows()
        {
            var grid = GridScreen.AppGrid();
            grid.ItemsSource = GridScreen.Entries(2);
            GridScreen.Rows(grid);

            // This is set after a first layout, so the grid is already bound; the header must
            // still read Plate, Date, and rows[2][0] must be the second entry's plate.
            grid.DataSourceDesiredProperties = new[] { "Matricula", "Fecha" };

            var rows = GridScreen.Rows(grid);
            Assert.Equal(new[] { "Plate", "Date" }, rows[0]);
            Assert.Equal("P001", rows[2][0]);
        }

        [Fact]
        public void AStateWithOnlyAMinimumWidthIsEnteredAndRunsEachPhaseAfterItsOwnDelay()
        {
            var grid = GridScreen.AppGrid();
            grid.ItemsSource = GridScreen.Entries(2);

            var state = new ResponsiveState();
            state.SetMinimumWidth(ComplexUnitType.Px, 500);
            var first = new ResponsivePhase();
            first.AddColumnPropertySetter(new ColumnPropertySetter("Matricula", "HeaderText", "Reg"));
            var second = new ResponsivePhase();
            second.DelayMilliseconds = 1500;
            second.AddColumnPropertySetter(new ColumnPropertySetter("Fecha", "HeaderText", "When"));
            state.AddResponsivePhase(first);
            state.AddResponsivePhase(second);
            grid.ResponsiveStates.Add(state);

            // First laid out narrower than the state, then widened to the screen.
            grid.Measure(View.MeasureSpec.MakeMeasureSpec(300, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(GridScreen.Height, MeasureSpecMode.Exactly));
            // 300 px is below the state's 500 px minimum; the GridScreen.Layout that follows
            // widens the grid to 600 px, which meets it.
            grid.Layout(0, 0, 300, GridScreen.Height);
            GridScreen.Layout(grid);

            // The 1000 passed here is below the second phase's 1500 ms delay, and the asserts
            // expect only the first header change.
            Android.OS.Looper.MainLooper.RunUntilIdle(1000);
            Assert.Single(GridScreen.CellsShowing(grid, "Reg"));
            Assert.Empty(GridScreen.CellsShowing(grid, "When"));

            // Rows drains the looper again, after which both phases have applied.
            Assert.Equal(new[] { "Reg", "When" }, GridScreen.Rows(grid)[0]);
        }
    }
}
