/*
 * Identifies a single grid cell by adding a column index to the section and row held by RowPath.
 * Negative column values are reserved markers for positions that are not data columns, such as row
 * separators, spanning elements and pinned-area separators. The hash code is cached and rebuilt
 * whenever the column or FixedPosition is assigned, so GetHashCode does no work. Equality extends
 * the base comparison with the column and the two summary flags. The Is… properties classify a
 * path by testing the column, and often the row, against these markers.
 */
using System;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class CellPath : RowPath
    {
        /// <summary>
        /// Reserved negative column indexes; every real column index is zero or greater, so none of
        /// them can collide with a data column.
        /// </summary>
        public const int ROW_SEPARATOR_COLUMN_INDEX = -300;
        public const int SPANNING_ELEMENT_COLUMN_INDEX = -400;
        public const int SPANNING_ELEMENT_PINNED_LEFT_COLUMN_INDEX = -401;
        public const int SPANNING_ELEMENT_PINNED_RIGHT_COLUMN_INDEX = -402;
        public const int PINNED_LEFT_COLUMN_INDEX = -500;
        public const int PINNED_RIGHT_COLUMN_INDEX = -501;
        public const int TEMP_YANKED_COLUMN_INDEX = -800;

        /// <summary>
        /// _cellHashCode holds the value GetHashCode returns; it starts at -1 and every constructor
        /// overwrites it.
        /// </summary>
        private int _column, _cellHashCode = -1;
        private bool _isSectionSummaryCell, _isRootSummaryCell;

        /// <summary>
        /// Gets the index of the column the cell lies in.
        /// </summary>
        public int Column
        {
            get
            {
                return _column;
            }
            // The hash is cached, so changing Column must rebuild it, or a path already stored in
            // a hashed collection would carry a stale hash.
            set
            {
                _column = value;
                CalculateHashCode();
            }
        }

        protected override void CalculateHashCode()
        {
            base.CalculateHashCode();
            // The column is scaled and added to the base hash; for example, column 3 with a base
            // hash of 42 gives 300000042.
            _cellHashCode = Column * 100000000 + base.GetHashCode();
        }

        /// <summary>
        /// The chained constructor has already computed a hash, but FixedPosition is assigned only
        /// afterwards, so the hash is rebuilt once it is set.
        /// </summary>
        public CellPath(FixedCellPositions position, int column, int section, int row)
            : this(column,section,row)
        {
            this.FixedPosition = position;
            this.CalculateHashCode();
        }

        public CellPath(int column, int section, int row)
            : base(section, row)
        {
            _column = column;
            CalculateHashCode();
        }

        public override int GetHashCode()
        {
            return _cellHashCode;
        }

        /// <summary>
        /// After the base comparison succeeds, the paths must also match in column and in both
        /// summary flags; the sticky-row and pinned flags play no part.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!base.Equals(obj))
                return false;

            CellPath cp = (CellPath)obj;
            if (obj == null)
                return false;
            if (_column != cp._column)
                return false;
            if (IsSectionSummaryCell != cp.IsSectionSummaryCell)
                return false;
            if (IsRootSummaryCell != cp.IsRootSummaryCell)
                return false;

            return true;
        }

        public override string ToString()
        {
            // For example, column 2 gives "2." followed by the base path's text.
            return _column + "." + base.ToString();
        }

        public override object Clone()
        {
            // Builds through the FixedPosition constructor so the copy's hash is recomputed, then
            // copies the flags that the constructor does not take.
            return new CellPath(FixedPosition, _column, Section, Row)
            {
                IsSectionSummaryCell = IsSectionSummaryCell,
                IsRootSummaryCell = IsRootSummaryCell,
                IsPinnedBottom = IsPinnedBottom,
                BottomPinnedPosition = BottomPinnedPosition,
                Pinned = Pinned,
                IsPushedUnderStickyRows = IsPushedUnderStickyRows,
                IsCompletelyHiddenUnderStickyRows = IsCompletelyHiddenUnderStickyRows,
                IsRootSummarySeparator=IsRootSummarySeparator

            };
        }

        public bool IsRootSummarySeparator
        {
            get;
            internal set;
        }

        public bool IsRowSeparator
        {
            get
            {
                return _column == ROW_SEPARATOR_COLUMN_INDEX;
            }
        }

        /// <summary>
        /// True only for a non-negative row whose column is a real column, the temporary yanked
        /// marker or the unpinned spanning marker; the pinned spanning markers -401 and -402 are
        /// not content cells.
        /// </summary>
        public bool IsContentCell
        {
            get
            {
                return (
                    (this._column >= 0 || _column == TEMP_YANKED_COLUMN_INDEX || _column == SPANNING_ELEMENT_COLUMN_INDEX) &&
                    (this.Row >= 0));
            }
        }

        /// <summary>
        /// Matches the unpinned spanning marker and both pinned variants, so -401 counts as
        /// spanning even though it is not a content cell.
        /// </summary>
        public bool IsSpanningCell
        {
            get
            {
                return (
                    _column == SPANNING_ELEMENT_COLUMN_INDEX || _column == SPANNING_ELEMENT_PINNED_LEFT_COLUMN_INDEX || _column == SPANNING_ELEMENT_PINNED_RIGHT_COLUMN_INDEX
                    );
            }
        }
        public bool IsHeaderContentCell
        {
            get
            {
                // Excludes header cells whose column is the row-separator marker.
                return (IsHeaderCell && !IsRowSeparator);
            }
        }

        /// <summary>
        /// Reuses the spanning column marker, and relies on the resize row index to tell the resize
        /// separator apart from a spanning content cell.
        /// </summary>
        public bool IsResizeSeparatorCell
        {
            get
            {
                return Row == RowPath.RESIZE_SEPARATOR_INDEX &&
                    _column == SPANNING_ELEMENT_COLUMN_INDEX;
            }
        }

        /// <summary>
        /// Matches both the plain and the summary pinned-separator rows.
        /// </summary>
        public bool IsPinnedLeftSeparatorCell
        {
            get { return (Row == RowPath.PINNED_SEPARATOR_INDEX || Row == RowPath.PINNED_SEPARATOR_SUMMARY_INDEX) && 
                this.Column == PINNED_LEFT_COLUMN_INDEX; }
        }

        public bool IsPinnedRightSeparatorCell
        {
            get
            {
                return (Row == RowPath.PINNED_SEPARATOR_INDEX || Row == RowPath.PINNED_SEPARATOR_SUMMARY_INDEX) && 
                    this.Column == PINNED_RIGHT_COLUMN_INDEX;
            }
        }

        public bool IsPinnedLeftHeaderSeparatorCell
        {
            get 
            { 
                return Row == RowPath.HEADER_ROW_INDEX && 
                    this.Column == PINNED_LEFT_COLUMN_INDEX; 
            }
        }


        public bool IsPinnedRightHeaderSeparatorCell
        {
            get
            {
                return Row == RowPath.HEADER_ROW_INDEX &&
                    this.Column == PINNED_RIGHT_COLUMN_INDEX;
            }
        }

        public bool IsSectionSummaryCell
        {
            get
            {
                return this._isSectionSummaryCell;
            }
            internal set
            {
                this._isSectionSummaryCell = value;
            }
        }

        public bool IsRootSummaryCell
        {
            get
            {
                return this._isRootSummaryCell;
            }
            internal set
            {
                this._isRootSummaryCell = value;
            }
        }

        /// <summary>
        /// True when either summary flag is set.
        /// </summary>
        public bool IsSummaryCell
        {
            get
            {
                return this.IsSectionSummaryCell || this.IsRootSummaryCell;
            }
        }

        /// <summary>
        /// The sticky-row flags are copied by Clone but are ignored by Equals and the hash.
        /// </summary>
        public bool IsPushedUnderStickyRows
        {
            get;
            set;
        }


        public bool IsCompletelyHiddenUnderStickyRows { get; set; }
    }
}
