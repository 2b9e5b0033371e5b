/*
 * Holds one grid column's indexes, widths and placement offsets. Its left position combines a
 * pixel offset with a fractional offset measured in column widths plus the model's column spacing.
 * GetResolvedLeftOffset and GetShiftAmount both turn that pair into pixels.
 */
using System;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class ColumnInfo
    {
        public ColumnInfo()
        {
            LeftOffset = 0;
            LeftPercentOffset = 0;
            TopOffset = 0;
            MinWidth = 0;
        }
        public int Index { get; set; }
        public int RenderedIndex { get; set; }
        internal ColumnWidth Width { get; set; }
        internal double MinWidth { get; set; }
        public int ActualWidth { get; set; }
        public int ComputedOffset { get; set; }
        public string Key { get; set; }
        public long UniqueID { get; set; }
        public FixedCellPositions Position { get; set; }
        public double LeftOffset { get; set; }
        public double TopOffset { get; set; }
        public double LeftPercentOffset { get; set; }
        /// <summary>
        /// Unless the column is moving, the fraction is normalised first. Example: LeftOffset 10,
        /// LeftPercentOffset 1.25, ActualWidth 100, ColumnSpacing 4 gives 10 + 0.25 * 104 = 36.
        /// Negative fractions pass through unchanged.
        /// </summary>
        public double GetResolvedLeftOffset(VisualModel model)
        {
            double adjustedPercentOffset = LeftPercentOffset;     

            // A column in the Moving state keeps its raw fraction, so its drag position is not
            // snapped.
            if (this.State != ColumnStates.Moving)
            {
                if (adjustedPercentOffset > 0 && adjustedPercentOffset < 1)
                {
                    // Current column is being animated to out of view, same as +- 1 case
                    adjustedPercentOffset = 0;
                }

                if (adjustedPercentOffset >= 1)
                {
                    // Next column is being animated to into view and we have taking 
                    // a full column width into account with the percent 
                    // so we take one away
                    adjustedPercentOffset -= 1;
                }
            }
            return LeftOffset + adjustedPercentOffset * (ActualWidth + model.ColumnSpacing);
        }
        /// <summary>
        /// Returns the absolute pixel displacement, capped at one full column step (ActualWidth
        /// plus spacing).
        /// </summary>
        public double GetShiftAmount(VisualModel model)
        {
            double amount = Math.Abs(LeftOffset + LeftPercentOffset * (ActualWidth + model.ColumnSpacing));
            if (amount < -1 * (ActualWidth + model.ColumnSpacing))
            {
                amount = -1 * (ActualWidth + model.ColumnSpacing);
            }

            // With width 100 and spacing 4, a displacement of 150 is reduced to 104.
            if (amount > ActualWidth + model.ColumnSpacing)
            {
                amount = (ActualWidth + model.ColumnSpacing);
            }


            return amount;
        }
        public ColumnStates State { get; set; }
        public PinnedPositions FixedPosition { get; set; }
    }
}
