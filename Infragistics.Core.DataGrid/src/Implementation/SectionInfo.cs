/*
 * Computes the vertical layout of one grid section: a header, a run of rows, and a footer. The two
 * negative sentinel indexes select the header and footer. Rows use either one shared RowHeight or
 * per-row RowHeights and RowOffsets lists. Each row also takes RowSpacing and RowSeparatorHeight
 * below it. FindRowAtLocation maps a y coordinate back to a RowPath using the same totals.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Controls.Grid.Implementation
{
    [Infragistics.Portable.Runtime.TSWidgetIncludeDepends("Infragistics.Controls.Grid.Implementation.Grid")]
    internal class SectionInfo
    {
        /// <summary>
        /// Sentinel row indexes that lie outside any real row range. They make the height, offset
        /// and hit-test methods return the header or footer.
        /// </summary>
        private const int HeaderRowIndex = -200;
        private const int FooterRowIndex = -201;

        public int Index { get; set; }
        public int RowCount { get; set; }
        public int TotalRowHeight { get; set; }
        public int RowSeparatorHeight { get; set; }
        public int HeaderHeight { get; set; }
        public int FooterHeight { get; set; }
        public int RowHeight { get; set; }
        public int RowSpacing { get; set; }
        public int Offset { get; set; }
        public List<int> RowHeights { get; set; }
        public List<int> RowOffsets { get; set; }
        /// <summary>
        /// Example: TotalRowHeight 300, header 30, footer 20, separator 1, spacing 2, 10 rows gives
        /// 300 + 30 + 20 + 3 * 10 = 380.
        /// </summary>
        public int ResolveTotalHeight()
        {
            return TotalRowHeight + HeaderHeight + FooterHeight + ( RowSeparatorHeight + RowSpacing ) * RowCount;
        }        
        public int GetHeightForRow(int row)
        {
            if (row == HeaderRowIndex) return HeaderHeight;
            if (row == FooterRowIndex) return FooterHeight;
            if (this.RowHeights == null)
            {
                return this.RowHeight;
            }
            return this.RowHeights[row];
        }
        /// <summary>
        /// The footer starts where the total height minus its own height ends, so it always sits at
        /// the bottom.
        /// </summary>
        public int GetOffsetForRow(int row)
        {
            if (this.RowOffsets == null)
            {
                if (row == HeaderRowIndex) return 0;
                if (row == FooterRowIndex) return ResolveTotalHeight() - FooterHeight;
                // With RowHeight 30, spacing 2 and separator 1, each step is 33, so row 3 with a
                // 30-pixel header starts at 3 * 33 + 30 = 129.
                return row * ResolveFullRowHeight() + HeaderHeight;
            }

            if (row == HeaderRowIndex) return 0;
            if (row == FooterRowIndex) return ResolveTotalHeight() - this.FooterHeight;
            return this.RowOffsets[row];
        }
        public int ResolveFullRowHeight()
        {
            return RowHeight + RowSpacing + RowSeparatorHeight;
        }
        public int ResolveFullHeightForRow(int rowIndex)
        {
            if (this.RowOffsets == null)
            {
                return RowHeight + RowSpacing + RowSeparatorHeight;
            }
            
            return this.RowHeights[rowIndex] + this.RowSeparatorHeight + this.RowSpacing;
        }
        /// <summary>
        /// The y value is absolute and is made relative to the section by subtracting Offset.
        /// </summary>
        public RowPath FindRowAtLocation(double y)
        {
            y -= this.Offset;            
            if (y < this.HeaderHeight) return new RowPath(Index, HeaderRowIndex);
            if (y > ResolveTotalHeight() - this.FooterHeight) return new RowPath(Index, FooterRowIndex);
            y -= this.HeaderHeight;
            if (this.RowHeights == null || this.RowOffsets == null)
            {
                var fullRows = this.ResolveFullRowHeight();
                // Example: Offset 100, y 250, header 30 gives 250 - 100 - 30 = 120, and 120 / 33
                // gives row 3. Any result past the last row is clamped to RowCount - 1.
                var rowIndex = (int)(y / fullRows);
                if (rowIndex >= RowCount)
                {
                    rowIndex = RowCount - 1;
                }
                return new RowPath(Index, rowIndex);
            }
            
            // The stored offsets include the header, so the header height is removed before
            // comparing them with y.
            for (int i = 0; i < RowCount; i++)
            {
                var os = this.RowOffsets[i] - this.HeaderHeight;
                var h = this.ResolveFullHeightForRow(i);
                if (y >= os && y <= os + h)
                {
                    return new RowPath(Index, i);
                }
            }
            // Returned when y falls in no row's span.
            return null;
        }
    }
}
