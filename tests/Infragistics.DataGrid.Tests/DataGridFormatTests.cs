/*
 * Checks how NumericColumn formats short, double and decimal values when "(" and ")" are the
 * negative affixes. Also checks that ExportSerializedVisualModel writes numbers and escaped text
 * that stay readable when the current culture uses a decimal comma. Grid builds the same
 * four-column grid for both tests, and GridScreen.Rows lays it out before cells or the model are
 * read.
 */
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Content;
using Infragistics.Controls.Grids;
using Infragistics.Portable;
using Xunit;

namespace Infragistics.DataGrid.Tests
{
    public class Reading
    {
        public string Name { get; set; }
        public short Count { get; set; }
        public double Delta { get; set; }
        public decimal Amount { get; set; }
    }

    /// <summary>How numeric cells are formatted and how the grid's visual model is exported.</summary>
    public class DataGridFormatTests
    {
        private static DataGridView Grid(params Reading[] readings)
        {
            var grid = new DataGridView(new Context());
            // With generation off, the grid has only the columns added here, in the order Name,
            // Count, Delta, Amount that the row arrays follow.
            grid.AutoGenerateColumns = false;
            var name = new TextColumn();
            name.PropertyPath = "Name";
            grid.Columns.Add(name);
            foreach (var path in new[] { "Count", "Delta", "Amount" })
            {
                var number = new NumericColumn();
                number.PropertyPath = path;
                number.NegativePrefix = "(";
                number.NegativeSuffix = ")";
                grid.Columns.Add(number);
            }
            grid.ItemsSource = readings.ToList();
            return grid;
        }

        [Fact]
        public void NumericCellsShowShortValuesAndTheNegativeAffixesInPlaceOfTheMinusSign()
        {
            var grid = Grid(new Reading { Name = "R1", Count = 7, Delta = -2.5, Amount = -3.25m });

            var rows = GridScreen.Rows(grid);
            // rows[0] is the header, so rows[1] is the one reading; -2.5 shows as "(2.5)" with no
            // minus sign.
            Assert.Equal(new[] { "R1", "7", "(2.5)", "(3.25)" }, rows[1]);
        }

        [Fact]
        public void SerializedVisualModelKeepsNumbersAndQuotedTextReadableUnderADecimalCommaCulture()
        {
            // The thread's culture and the static DIPScalingRatio both outlast this test, so they
            // are saved here and restored in finally.
            var previous = CultureInfo.CurrentCulture;
            double ratio = DeviceUtils.DIPScalingRatio;
            // A clone of the invariant culture with only the decimal separator changed.
            var comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            comma.NumberFormat.NumberDecimalSeparator = ",";
            try
            {
                CultureInfo.CurrentCulture = comma;
                // A display of 1.5 device pixels per unit gives fractional positions and sizes.
                DeviceUtils.DIPScalingRatio = 1.5;
                var grid = Grid(new Reading { Name = "say \"hi\"", Count = 1, Delta = 1.5, Amount = 1 });
                grid.Columns[0].HeaderText = "Name \\ \"alias\"";
                // Lays the grid out so the visual model has cells to export.
                GridScreen.Rows(grid);

                string json = grid.ExportSerializedVisualModel();

                Assert.Contains("numericValue : 1.5,", json);
                Assert.Contains("renderValue : \"Name \\\\ \\\"alias\\\"\"", json);
                Assert.Contains("textValue : \"say \\\"hi\\\"\"", json);
                // Fails if any value after a colon is written with a decimal comma, as "1,5" would
                // be.
                Assert.DoesNotMatch(new Regex(@":\s*-?\d+,\d"), json);
            }
            finally
            {
                CultureInfo.CurrentCulture = previous;
                DeviceUtils.DIPScalingRatio = ratio;
            }
        }
    }
}
