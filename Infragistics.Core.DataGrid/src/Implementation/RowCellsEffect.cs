/*
 * Animates the cells of a single row, matched by section, row and fixed position. It staggers them
 * left to right by rendered column index relative to StartItem's column. Row insertions and
 * removals keep the stored row path aligned.
 */
using Infragistics.Core;

namespace Infragistics.Controls.Grid.Implementation
{
	internal class RowCellsEffect : GridEffect
	{
		private RowPath _path;
		public RowPath Path
		{
			get
			{
				return this._path;
			}
			set
			{
				this._path = value;

			}
		}

		public override bool AppliesToCell(CellPath path, VisualModel model)
		{
			if (this.Path.Section == path.Section && this.Path.Row == path.Row && this.Path.FixedPosition == path.FixedPosition)
				return true;
			return false;
		}

		public override void OnRowInsertedAt(RowPath path)
		{
			this.Path = this.ModifyRowForInsertion(this.Path, path);
		}

		public override void OnRowRemovedAt(RowPath path)
		{
			this.Path = this.ModifyRowForRemoval(this.Path, path);
		}

		public override int GetRelativeIndex(VisualModel model, CellPath item)
		{
			if (this.StartItem == null || item.IsSpanningCell)
				return 0;

			// Row separators take the last item's index, so they animate with the final cell.
			if(item.IsRowSeparator)
				return this.GetRelativeIndex(model, this.LastItem);

			int leftmostIndex = model.Columns[this.StartItem.Column].RenderedIndex;
			int thisIndex = model.Columns[item.Column].RenderedIndex;
			// Unpinned columns subtract the left column offset, and right-pinned columns subtract
			// both offsets, before the distance from the start column is measured.
			if (item.Pinned == PinnedPositions.None)
			{
				thisIndex = model.Columns[item.Column].RenderedIndex - model.LeftColumnOffset;
			}
			else if (item.Pinned == PinnedPositions.Right)
			{
				thisIndex = model.Columns[item.Column].RenderedIndex - (model.LeftColumnOffset + model.RightColumnOffset);
			}

			return thisIndex - leftmostIndex;
		}

	}
}
