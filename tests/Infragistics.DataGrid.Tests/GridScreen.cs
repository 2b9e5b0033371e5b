using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using Infragistics.Controls.Grids;

// The grids and the main looper belong to one UI thread, so the test classes take turns.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Infragistics.DataGrid.Tests
{
    /// <summary>The shape of the app's database entries (plate, test date, file).</summary>
    public class Entry
    {
        public Entry(string matricula, DateTime fecha, string filePath)
        {
            Matricula = matricula;
            Fecha = fecha;
            FilePath = filePath;
        }

        public string Matricula { get; set; }

        public DateTime Fecha { get; set; }

        public string FilePath { get; set; }
    }

    /// <summary>
    /// Puts a DataGridView on a screen of a given size, reads the texts of the cells laid out in
    /// its view tree, and taps cells.
    /// </summary>
    internal static class GridScreen
    {
        public const int Width = 600;
        public const int Height = 400;

        /// <summary>The grid the way the app sets it up: no generated columns, plate and date columns.</summary>
        public static DataGridView AppGrid()
        {
            var grid = new DataGridView(new Context());
            grid.AutoGenerateColumns = false;
            grid.SelectionMode = GridSelectionMode.SingleRow;
            var text = new TextColumn();
            text.PropertyPath = "Matricula";
            text.HeaderText = "Plate";
            var date = new DateTimeColumn();
            date.PropertyPath = "Fecha";
            date.HeaderText = "Date";
            date.DateTimeFormat = DateTimeFormats.DateTimeShort;
            grid.Columns.Add(text);
            grid.Columns.Add(date);
            return grid;
        }

        public static List<Entry> Entries(int count)
        {
            var list = new List<Entry>();
            for (int i = 0; i < count; i++)
            {
                list.Add(new Entry("P" + i.ToString("000"), new DateTime(2024, 1, 1, 8, 30, 0).AddDays(i), "f" + i + ".xml"));
            }
            return list;
        }

        /// <summary>One measure and layout pass at the screen size.</summary>
        public static void Layout(DataGridView grid)
        {
            grid.Measure(View.MeasureSpec.MakeMeasureSpec(Width, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(Height, MeasureSpecMode.Exactly));
            grid.Layout(0, 0, Width, Height);
        }

        /// <summary>
        /// The rows on screen, top to bottom, once the frames queued on the main looper have run:
        /// the texts of the cells laid out inside the grid's viewport, left to right. The first
        /// row is the header.
        /// </summary>
        public static List<string[]> Rows(DataGridView grid)
        {
            Android.OS.Looper.MainLooper.RunUntilIdle();
            Layout(grid);
            return VisibleTextCells(grid)
                .GroupBy(c => c.Top)
                .OrderBy(g => g.Key)
                .Select(g => g.OrderBy(c => c.Left).Select(c => Text(c)).ToArray())
                .ToList();
        }

        /// <summary>Taps the cell on screen that shows the text.</summary>
        public static void Tap(DataGridView grid, string text)
        {
            Layout(grid);
            View cell = VisibleTextCells(grid).First(c => Text(c) == text);
            cell.OnTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 5, 5, 0));
            cell.OnTouchEvent(MotionEvent.Obtain(0, 50, MotionEventActions.Up, 5, 5, 0));
        }

        /// <summary>
        /// The background of the cell on screen that shows the text, once the animation frames
        /// queued on the main looper have run.
        /// </summary>
        public static Android.Graphics.Color? Background(DataGridView grid, string text)
        {
            Android.OS.Looper.MainLooper.RunUntilIdle();
            Layout(grid);
            return VisibleTextCells(grid).First(c => Text(c) == text).BackgroundColor;
        }

        /// <summary>The cells on screen that show the text, top to bottom.</summary>
        public static List<ViewGroup> CellsShowing(DataGridView grid, string text)
        {
            Layout(grid);
            return VisibleTextCells(grid).Where(c => Text(c) == text).OrderBy(c => c.Top).ToList();
        }

        /// <summary>The text view on screen that shows the text.</summary>
        public static TextView TextViewShowing(DataGridView grid, string text)
        {
            Layout(grid);
            return VisibleTextCells(grid).Select(c => TextViewOf(c)).First(t => t.Text == text);
        }

        private static IEnumerable<ViewGroup> VisibleTextCells(DataGridView grid)
        {
            int left = grid.ScrollX, top = grid.ScrollY;
            foreach (ViewGroup cell in Cells(grid))
            {
                bool onScreen = cell.Right > left && cell.Left < left + Width && cell.Bottom > top && cell.Top < top + Height;
                if (onScreen && cell.Visibility == ViewStates.Visible && TextViewOf(cell) != null)
                {
                    yield return cell;
                }
            }
        }

        /// <summary>The cell views: the children of the grid's content panel.</summary>
        private static IEnumerable<ViewGroup> Cells(DataGridView grid)
        {
            for (int i = 0; i < grid.ChildCount; i++)
            {
                var panel = grid.GetChildAt(i) as ViewGroup;
                if (panel == null) continue;
                for (int j = 0; j < panel.ChildCount; j++)
                {
                    var cell = panel.GetChildAt(j) as ViewGroup;
                    if (cell != null) yield return cell;
                }
            }
        }

        private static TextView TextViewOf(ViewGroup cell)
        {
            return TextViews(cell).FirstOrDefault();
        }

        /// <summary>The text views of a cell, also inside its layouts (a summary cell's name and value).</summary>
        private static IEnumerable<TextView> TextViews(ViewGroup group)
        {
            for (int i = 0; i < group.ChildCount; i++)
            {
                var child = group.GetChildAt(i);
                if (child is TextView) yield return (TextView)child;
                else if (child is ViewGroup) foreach (var text in TextViews((ViewGroup)child)) yield return text;
            }
        }

        /// <summary>A cell's texts joined by a space, e.g. "Sum 6700" for a summary cell.</summary>
        private static string Text(ViewGroup cell)
        {
            return string.Join(" ", TextViews(cell).Select(t => t.Text).Where(t => !string.IsNullOrEmpty(t)));
        }
    }
}
