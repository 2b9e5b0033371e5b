/*
 * Identifies a grid row by section and row number plus fixed and pinned positions. Negative
 * constants are reserved for headers, separators, and section header and footer rows. The hash
 * code is cached and recomputed by each of the four setters. Equals compares fixed position,
 * section and row only.
 */
using System;
using System.Linq;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class RowPath
    {
        public const int PINNED_SEPARATOR_SUMMARY_INDEX = -104;
        public const int PINNED_SEPARATOR_INDEX = -103;
        public const int RESIZE_SEPARATOR_INDEX = -102;
        public const int HEADER_SEPARATOR_INDEX = -101;
        /// <summary>
        /// HEADER_SECTION_INDEX and HEADER_ROW_INDEX share the value -100. IsHeaderCell also
        /// requires the section to be -100, so a row of -100 on its own is not a header.
        /// </summary>
        public const int HEADER_SECTION_INDEX = -100;
        public const int HEADER_ROW_INDEX = -100;
        public const int SECTION_HEADER_ROW_INDEX = -200;
        public const int SECTION_FOOTER_ROW_INDEX = -201;

        private int _section;
        private int _row;
        private FixedCellPositions _fixedPosition;
        private PinnedPositions _pinned;

        public int Section
        {
            get
            {
                return _section;
            }
            set
            {                
                _section = value;
                // Changing the section, row, fixed position or pinned position recomputes the
                // cached hash. Doing so while the path is a key in a hashed collection leaves it
                // filed under the old hash.
                CalculateHashCode();
            }
        }

        public int Row
        {
            get
            {
                return _row;
            }
            set
            {
                _row = value;
                CalculateHashCode();
            }
        }

        public FixedCellPositions FixedPosition
        {
            get
            {
                return _fixedPosition;
            }
            set
            {
                _fixedPosition = value;
                CalculateHashCode();
            }
        }

        public PinnedPositions Pinned
        {
            get
            {
                return _pinned;
            }
            set
            {
                _pinned = value;
                CalculateHashCode();
            }
        }

        /// <summary>
        /// Holds -1 only until the constructor computes the real value.
        /// </summary>
        private int _hashCode = -1;
        private bool _isPinnedBottom = false;
        private int _bottomPinnedPosition = -1;

        public RowPath(int section, int row)
            
        {
            // These assignments go through the setters, each recomputing the hash from fields that
            // are still zero. The final CalculateHashCode, after the direct field writes, produces
            // the value that is kept.
            this.FixedPosition = FixedCellPositions.None;
            this.Pinned = PinnedPositions.None;
            _section = section;
            _row = row;
            this.CalculateHashCode();
        }

        protected virtual void CalculateHashCode()
        {
            // Section 2 and row 5 give 2000005; the header path (-100, -100) gives -100000100.
            // Pinned and fixed position do not affect the hash, and a section whose magnitude
            // exceeds 2147 pushes the product past the int range.
            _hashCode = (_section * 1000000) + _row;
        }

        public override int GetHashCode()
        {
            return _hashCode;
        }


        public override bool Equals(object obj)
        {
            // The cast throws for an argument that is not a RowPath, and a null argument fails on
            // the first field read. Pinned, IsPinnedBottom and BottomPinnedPosition are not
            // compared, so paths that differ only in those are equal.
            RowPath other = (RowPath)obj;

            if( this._fixedPosition != other._fixedPosition )
            {
                return false;
            }
            if( this._section != other._section )
            {
                return false;
            }
            if( this._row != other._row )
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            // Produces F, then the fixed position, then section and row separated by dots. For
            // section 2 and row 5 the text ends in .2.5.
            return String.Concat("F", _fixedPosition, ".", _section, ".", _row);
        }


        public bool IsHeaderCell
        {
            get {
                return (_row == HEADER_ROW_INDEX || _row == HEADER_SEPARATOR_INDEX) && _section == HEADER_SECTION_INDEX;
            }
        }


        public bool IsHeaderSeparatorCell
        {
            get
            {
                // Checks only the row, so a separator row reports true in any section.
                return _row == HEADER_SEPARATOR_INDEX;
            }
        }

        public bool IsSectionBoundingCell
        {
            get
            {
                // True for section header rows (-200) and section footer rows (-201) in any
                // section.
                return _row == SECTION_HEADER_ROW_INDEX || _row == SECTION_FOOTER_ROW_INDEX;
            }
        }

        public bool IsPinnedBottom  
        {
            get
            {
                return _isPinnedBottom;
            }
            set
            {
                _isPinnedBottom = value;
            }
        }


        /// <summary>
        /// The actual row position of the Pinned bottom row
        /// </summary>
        public int BottomPinnedPosition
        {
            get
            {
                return _bottomPinnedPosition;
            }
            set
            {
                _bottomPinnedPosition = value;
            }
        }


        public virtual object Clone()
        {
            // Copies section, row, fixed position and the bottom-pinned values. Pinned is not
            // copied and stays None in the clone.
            RowPath result = new RowPath(this.Section, this.Row)
            {
                FixedPosition = this.FixedPosition,
                IsPinnedBottom = this.IsPinnedBottom,
                BottomPinnedPosition = this.BottomPinnedPosition
            };
            return result;
        }
    }
}
