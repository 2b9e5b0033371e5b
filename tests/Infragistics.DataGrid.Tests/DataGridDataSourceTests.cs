/*
 * Tests a data grid bound to a list of Car items: filtering, grouping, summaries and pinned rows.
 * Each test builds a grid over the Cars sample with Grid, changes one of its settings, then reads
 * what the grid shows through GridScreen. Plates turns those rows into the first cell of each row,
 * so group headers and summary rows appear as strings next to the plates. The last test checks
 * MockAdapter directly, with no grid.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Android.Content;
using Infragistics.Controls.Grids;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Core.Controls.Grid;
using Infragistics.Core.Graphics;
using Xunit;

namespace Infragistics.DataGrid.Tests
{
    /// <summary>
    /// Item type for the tests; its three properties become the columns Plate, Brand and Weight, in
    /// that order, as the summary row in the tests shows.
    /// </summary>
    public class Car
    {
        public string Plate { get; set; }
        public string Brand { get; set; }
        public double Weight { get; set; }
    }

    /// <summary>Filtering, grouping, summaries and pinned rows of a grid bound to a list.</summary>
    public class DataGridDataSourceTests
    {
        /// <summary>
        /// Each call builds a new collection, so a test can add or replace items without affecting
        /// other tests; being observable lets the grid see those changes.
        /// </summary>
        private static ObservableCollection<Car> Cars()
        {
            return new ObservableCollection<Car>
            {
                new Car { Plate = "A1", Brand = "Ford", Weight = 1200 },
                new Car { Plate = "B2", Brand = "Seat", Weight = 1100 },
                new Car { Plate = "C3", Brand = "Ford", Weight = 1500 },
                new Car { Plate = "D4", Brand = "Audi", Weight = 1600 },
                new Car { Plate = "E5", Brand = "Seat", Weight = 1300 },
            };
        }

        private static DataGridView Grid(IEnumerable<Car> cars)
        {
            var grid = new DataGridView(new Context());
            // With AutoGenerateColumns on, the grid makes a column for each property of Car, so
            // Columns[1] is Brand.
            grid.AutoGenerateColumns = true;
            grid.ItemsSource = cars;
            return grid;
        }

        private static string[] Plates(DataGridView grid)
        {
            // Skips the first row the screen reports and keeps cell 0 of every other row, which is
            // the plate, a group header or a summary label.
            return GridScreen.Rows(grid).Skip(1).Select(r => r[0]).ToArray();
        }

        [Fact]
        public void FiltersKeepTheRowsEveryExpressionHoldsForAlsoForItemsAddedLater()
        {
            var cars = Cars();
            var grid = Grid(cars);

            // Only C3 (1500) and D4 (1600) weigh more than 1300; E5 at exactly 1300 fails the
            // strict comparison.
            grid.FilterExpressions.Add(FilterFactory.Instance.Property("Weight").IsGreaterThan(1300.0));
            Assert.Equal(new[] { "C3", "D4" }, Plates(grid));

            // A column's filter condition applies together with the grid's expressions.
            grid.Columns[1].Filter = new ColumnComparisonFilterCondition { Operator = ColumnComparisonConditionOperatorType.Equals, Value = "Ford" };
            // Both the expression and the column condition must hold, so of C3 and D4 only the
            // Ford C3 remains.
            Assert.Equal(new[] { "C3" }, Plates(grid));

            cars.Add(new Car { Plate = "F6", Brand = "Ford", Weight = 2000 });
            cars.Add(new Car { Plate = "G7", Brand = "Ford", Weight = 1000 });
            // F6 (Ford, 2000) passes both filters and G7 (Ford, 1000) fails the weight test, which
            // shows that items added later are filtered too.
            Assert.Equal(new[] { "C3", "F6" }, Plates(grid));

            grid.FilterExpressions.Clear();
            grid.Columns[1].Filter = null;
            // Without any filter, all five sample cars and the two added ones show.
            Assert.Equal(7, Plates(grid).Length);
        }

        [Fact]
        public void AColumnFilterGroupChangedFromAndToOrFiltersAgain()
        {
            var grid = Grid(Cars());
            // The rows are read once and the result is discarded before the model's cells are
            // looked up.
            GridScreen.Rows(grid);
            var model = grid.Implementation.Model;
            var brandCell = model.GetCellsForColumn(model.Columns[1]).First();

            brandCell.ActionManager.ColumnFilterChanged(FordAndSeat(false));
            // No car's brand equals both Ford and Seat, so an AND group keeps nothing.
            Assert.Empty(Plates(grid));
            brandCell.ActionManager.ColumnFilterChanged(FordAndSeat(true));
            // With OR, every car but the Audi D4 passes.
            Assert.Equal(new[] { "A1", "B2", "C3", "E5" }, Plates(grid));
        }

        /// <summary>
        /// Builds a group of two Equals conditions on the brand column, joined by OR when usesOr is
        /// true and by AND otherwise.
        /// </summary>
        private static ColumnFilterConditionGroup FordAndSeat(bool usesOr)
        {
            var group = new ColumnFilterConditionGroup { UsesOrOperator = usesOr };
            foreach (var brand in new[] { "Ford", "Seat" })
                group.Add(new ColumnComparisonFilterCondition { Operator = ColumnComparisonConditionOperatorType.Equals, Value = brand });
            return group;
        }

        [Fact]
        public void GroupsStartWithAHeaderOfTheirValueAndATapOnItCollapsesAndExpandsThem()
        {
            var grid = Grid(Cars());

            grid.GroupDescriptions.Add(new ColumnGroupDescription("Brand"));
            // Groups are listed in order of their brand value, and each starts with a header row
            // labelled with the column and value.
            Assert.Equal(new[] { "Brand: Audi", "D4", "Brand: Ford", "A1", "C3", "Brand: Seat", "B2" }, Plates(grid));

            // Tapping the header collapses the group, so A1 and C3 no longer show while the header
            // stays.
            GridScreen.Tap(grid, "Brand: Ford");
            Assert.Equal(new[] { "Brand: Audi", "D4", "Brand: Ford", "Brand: Seat", "B2", "E5" }, Plates(grid));

            GridScreen.Tap(grid, "Brand: Ford");
            Assert.Equal(new[] { "Brand: Audi", "D4", "Brand: Ford", "A1", "C3", "Brand: Seat", "B2" }, Plates(grid));
        }

        [Fact]
        public void PinnedCopiesAndTheHeaderOfTheGroupScrolledIntoStickAtTheTop()
        {
            // Sixty cars, P00 to P59, where i / 20 sets the brand: B0 for 0 to 19, B1 for 20 to 39
            // and B2 for 40 to 59, which gives three groups of twenty.
            var cars = Enumerable.Range(0, 60).Select(i => new Car { Plate = "P" + i.ToString("00"), Brand = "B" + i / 20, Weight = i }).ToList();
            var grid = Grid(cars);
            grid.GroupDescriptions.Add(new ColumnGroupDescription("Brand"));
            // Pinning P50 gives it a copy at the top, so it shows at every scroll position even
            // when its own row is off screen.
            grid.PinnedItems.Add(cars[50]);

            // The rows scrolled past stay drawn under the sticky ones, so only which rows show counts.
            grid.ScrollTo(0, 600);
            Assert.Contains("P50", Plates(grid));
            Assert.Contains("Brand: B0", Plates(grid));

            // Row 22, the header of B1, lies above the viewport now, and P50's own row below it.
            grid.ScrollTo(0, 1200);
            var plates = Plates(grid);
            Assert.Contains("P50", plates);
            Assert.Contains("Brand: B1", plates);
            // Once the B0 group is scrolled past, its header is no longer the sticky one and P19,
            // its last row, is gone.
            Assert.DoesNotContain("Brand: B0", plates);
            Assert.DoesNotContain("P19", plates);
        }

        [Fact]
        public void RootSummariesShowInTheLastRowAndFollowChangedItems()
        {
            var cars = Cars();
            var grid = Grid(cars);

            grid.SummaryDescriptions.Add(new ColumnSummaryDescription("Weight", SummaryOperand.Sum));
            grid.SummaryDescriptions.Add(new ColumnSummaryDescription("Plate", SummaryOperand.Count));

            // The summaries follow the column order Plate, Brand, Weight, so Brand gets an empty
            // cell; 1200+1100+1500+1600+1300 gives 6700.
            Assert.Equal(new[] { "Count 5", "", "Sum 6700" }, GridScreen.Rows(grid).Last());
            // The results come back in the order the descriptions were added: the weight sum
            // first, then the plate count.
            Assert.Equal(new object[] { 6700.0, 5 }, grid.GetRootSummaryResults().Select(r => r.Value));

            // Replacing A1's 1200 with 1500 adds 300 to the sum, which gives 7000, and the count
            // stays 5.
            cars[0] = new Car { Plate = "A1", Brand = "Ford", Weight = 1500 };
            Assert.Equal(new[] { "Count 5", "", "Sum 7000" }, GridScreen.Rows(grid).Last());
        }

        [Fact]
        public void GroupSummariesShowInTheHeaderOrInRowsOfTheGroupAsTheDisplayModeSays()
        {
            var grid = Grid(Cars());
            grid.GroupDescriptions.Add(new ColumnGroupDescription("Brand"));
            grid.SummaryDescriptions.Add(new ColumnSummaryDescription("Weight", SummaryOperand.Max));
            grid.SummaryDescriptions.Add(new ColumnSummaryDescription("Plate", SummaryOperand.Count));
            // Groups scope computes the summaries per group instead of over all rows.
            grid.SummaryScope = DataSourceSummaryScope.Groups;

            Assert.Contains("Brand: Ford Weight Max = 1500, Plate Count = 2", Plates(grid));
            // Section 1 is the Ford group, the second of the sorted groups Audi, Ford and Seat;
            // its max weight is C3's 1500 over two cars.
            var ford = grid.GetSectionSummaryResults(1).Single();
            Assert.Equal(new object[] { 1500.0, 2 }, ford.Select(r => r.Value));

            // RowBottom moves the group summaries out of the header and into a row after each
            // group's items.
            grid.GroupSummaryDisplayMode = GroupSummaryDisplayMode.RowBottom;
            Assert.Equal(new[] { "Brand: Audi", "D4", "Count 1", "Brand: Ford", "A1", "C3", "Count 2" }, Plates(grid));
            Assert.Equal(new[] { "Count 2", "", "Max 1500" }, GridScreen.Rows(grid).Last());
        }

        [Fact]
        public void APinnedItemGetsACopyAtTheTopWhileItsOwnRowStaysFaded()
        {
            var cars = Cars();
            var grid = Grid(cars);
            grid.PinnedRowBackground = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
            var pinned = new Android.Graphics.Color(255, 0, 0);

            grid.PinnedItems.Add(cars[3]);
            Assert.Equal(new[] { "D4", "A1", "B2", "C3", "D4", "E5" }, Plates(grid));
            var d4 = GridScreen.CellsShowing(grid, "D4");
            // The copy at the top draws at full alpha, and the car's own row stays in place at
            // 0.3.
            Assert.Equal(new[] { 1f, 0.3f }, d4.Select(c => c.Alpha));
            // Both the copy and the faded original take the pinned background, red here.
            Assert.All(d4, c => Assert.Equal(pinned, c.BackgroundColor));

            grid.PinnedItems.Remove(cars[3]);
            Assert.Equal(new[] { "A1", "B2", "C3", "D4", "E5" }, Plates(grid));
            d4 = GridScreen.CellsShowing(grid, "D4");
            Assert.Equal(1f, Assert.Single(d4).Alpha);
            Assert.NotEqual(pinned, d4[0].BackgroundColor);
        }

        [Fact]
        public void AnUnpinnedRowOfTheMockAdapterGoesBackIntoItsGroup()
        {
            var adapter = new Infragistics.Controls.Grid.Implementation.MockAdapter();
            adapter.GroupDescriptions.Add(new SortDescription("Mock2", ListSortDirection.Ascending));
            // Wraps a string as a single-value primary key, the form PinRow and UnpinRow take.
            Func<string, Infragistics.Controls.Grid.PrimaryKeyValue> key = k => new Infragistics.Controls.Grid.PrimaryKeyValue(new object[] { k });

            adapter.PinRow(key("4"));
            adapter.UnpinRow(key("4"));
            Assert.Equal(new[] { "3", "4", "5" }, MockGroup(adapter, 2));

            adapter.PinRow(key("4"));
            adapter.PinRow(key("9"));
            adapter.ClearPinnedRows();
            Assert.Equal(new[] { "3", "4", "5" }, MockGroup(adapter, 2));
            // Keys are strings and sorted ordinally, so "10" and "11" come before "8".
            Assert.Equal(new[] { "10", "11", "8", "9" }, MockGroup(adapter, 3));
        }

        /// <summary>
        /// Returns the keys of the data rows that follow the group header whose Mock2 value equals
        /// value, stopping at the next row that has no data item, which is the next header. Sorting
        /// the keys makes the result independent of the order the adapter gives.
        /// </summary>
        private static string[] MockGroup(Infragistics.Controls.Grid.Implementation.MockAdapter adapter, int value)
        {
            var rows = Enumerable.Range(0, adapter.GetRowCount()).Select(i => (Infragistics.Controls.Grid.Implementation.MockRowItem)adapter.ResolveRow(i)).ToList();
            // If no header matches, FindIndex returns -1 and the Skip below starts from the first
            // row.
            int header = rows.FindIndex(r => r.dataItem == null && Equals(r.Values["Mock2"], value));
            return rows.Skip(header + 1).TakeWhile(r => r.dataItem != null).Select(r => r.dataItem.Key).OrderBy(k => k).ToArray();
        }
    }
}
