using Infragistics.Portable;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// The bounds of one visibility pass: the (expanded) viewport edges, the same horizontal edges
    /// with the grid's insets taken off, the first and last visible rows and columns, and how many
    /// scrolling columns lie wholly left or right of the viewport.
    /// </summary>
    internal class CalculationParameters
    {
        public double Top { get; set; }
        public double Bottom { get; set; }
        public double Left { get; set; }
        public double Right { get; set; }

        public Thickness Inset { get; set; }

        public double AdjustedLeft { get; set; }
        public double AdjustedRight { get; set; }
        public double AdjustedMaxWidth { get; set; }

        public RowPath TopRow { get; set; }
        public RowPath BottomRow { get; set; }

        public int LeftColumn { get; set; }
        public int RightColumn { get; set; }

        public int LeftColumnOffset { get; set; }
        public int RightColumnOffset { get; set; }
    }
}
