/*
 * Animates every cell of one column, matching cells by column id, by temporary index and fixed
 * position, or by the row-separator and spanning sentinels. For staggering, GetRelativeIndex
 * orders cells down the column from StartItem, adding one slot for the grid header and one for
 * each section header or footer crossed. Bottom-pinned summary cells are placed relative to
 * LastItem. GetTrueStart moves the start onto the header row when a header is shown, so inverted
 * delays end on the header.
 */
using System;

namespace Infragistics.Controls.Grid.Implementation
{
	internal class ColumnCellsEffect : GridEffect
	{
		private long _columnId;
		private int _tempColumnIndex;
		private FixedCellPositions _tempColumnFixedPosition;

		public long ColumnId
		{
			get
			{
				return this._columnId;
			}
			set
			{
				this._columnId = value;

			}
		}

		public int TempColumnIndex
		{
			get
			{
				return this._tempColumnIndex;
			}
			internal set
			{
				this._tempColumnIndex = value;

			}
		}

		public FixedCellPositions TempColumnFixedPosition
		{
			get
			{
				return this._tempColumnFixedPosition;
			}
			internal set
			{
				this._tempColumnFixedPosition = value;

			}
		}
		public override bool AppliesToCell(CellPath path, VisualModel model)
		{
			// Row separators carry their own sentinel id, so they match regardless of their
			// column.
			if (this.ColumnId == CellPath.ROW_SEPARATOR_COLUMN_INDEX && path.IsRowSeparator)
				return true;

			if (this.ColumnId == CellPath.SPANNING_ELEMENT_COLUMN_INDEX && path.Column == CellPath.SPANNING_ELEMENT_COLUMN_INDEX)
				return true;

			if (this._tempColumnIndex >= 0)
			{
				if (this._tempColumnIndex == path.Column && this._tempColumnFixedPosition == path.FixedPosition)
					return true;
			}
			else
			{
				var column = model.GetColumnById(this.ColumnId);
				if (column == null)
					return false;
				if (path.Column == column.Index && column.Position == path.FixedPosition)
					return true;
			}

			return false;
		}

		protected override CellPath GetTrueStart(VisualModel model)
		{
			if (model.FullHeaderHeight > 0)
			{
				var oldStart = this.StartItem;
				return new CellPath(oldStart.FixedPosition, oldStart.Column, RowPath.HEADER_SECTION_INDEX, RowPath.HEADER_ROW_INDEX);
			}
			return this.StartItem;
		}

		public override int GetRelativeIndex(VisualModel model, CellPath item)
		{
			CellPath startPath = this.StartItem;
			CellPath endPath = this.LastItem;
			CellPath itemToFind = item;
			if (itemToFind == null)
				return 0;
			if (itemToFind.IsHeaderCell)
				return 0;

			int relativeIndex = 0;
			// A visible grid header takes slot 0, so body rows start at 1.
			if(model.FullHeaderHeight > 0)
			{
				relativeIndex++;
			}

			if (startPath == null)
				return 0;

			if (itemToFind.IsSummaryCell && itemToFind.IsPinnedBottom)
			{
				if (endPath == null)
					return 0;
				// Bottom-pinned summaries count back from the last item. Example: start row 0,
				// last row 9, a visible header and BottomPinnedPosition 0 give 9 - 0 + 1 - 0 = 10.
				return endPath.Row - startPath.Row + relativeIndex - itemToFind.BottomPinnedPosition;
			}

			if(itemToFind.Section == startPath.Section)
			{
				return itemToFind.Row - startPath.Row + relativeIndex;
			}

			//	handle possible reversed order
			int iterationIndex = startPath.Section;
			
			if (itemToFind.Section > startPath.Section)
			{
				
				// Forward walk: the start section adds its rows after startPath.Row and its
				// footer, sections in between add all rows plus header and footer, and the target
				// section adds its header and rows up to item.Row. Example: start row 2 of a 5-row
				// section with a footer, target row 1 of the next section with a header, no grid
				// header: 2 + 1 + 1 + 2 = 6.
				for (; iterationIndex <= itemToFind.Section; iterationIndex++)
				{
					if (iterationIndex == startPath.Section)
					{
						relativeIndex += model.Sections[iterationIndex].RowCount - 1 - startPath.Row;
						if (model.Sections[iterationIndex].FooterHeight > 0)
							relativeIndex++;
					}
					else if (iterationIndex == itemToFind.Section)
					{
						if (model.Sections[iterationIndex].HeaderHeight > 0)
							relativeIndex++;

						relativeIndex += itemToFind.Row + 1;
					}
					else
					{
						if (model.Sections[iterationIndex].HeaderHeight > 0)
							relativeIndex++;

						relativeIndex += model.Sections[iterationIndex].RowCount;
						if (model.Sections[iterationIndex].FooterHeight > 0)
							relativeIndex++;
					}
				}
			}
			else if (itemToFind.Section < startPath.Section)
			{
				// Backward walk subtracts the rows, headers and footers of the sections between
				// the item and StartItem.
				for (; iterationIndex >= itemToFind.Section; iterationIndex--)
				{
					if (iterationIndex == startPath.Section)
					{
						relativeIndex -= startPath.Row;
						if (model.Sections[iterationIndex].FooterHeight > 0)
							relativeIndex++;
					}
					else if (iterationIndex == itemToFind.Section)
					{
						if (model.Sections[iterationIndex].FooterHeight > 0)
							relativeIndex--;

						relativeIndex -= model.Sections[iterationIndex].RowCount - itemToFind.Row;
					}
					else
					{
						if (model.Sections[iterationIndex].HeaderHeight > 0)
							relativeIndex--;

						relativeIndex -= model.Sections[iterationIndex].RowCount;

						if (model.Sections[iterationIndex].FooterHeight > 0)
							relativeIndex--;
					}
				}
			}

			return relativeIndex;
		}
	}
}
