/*
 * Marks one cell as the target of an animation effect. A cell matches when it is in the same row
 * and either sits at a temporary column index and fixed position, or at the column that ColumnId
 * resolves to in the visual model. Row insertions and removals shift the stored path so the effect
 * stays on the same row.
 */
using System;

namespace Infragistics.Controls.Grid.Implementation
{
	internal class CellEffect : GridEffect
	{
		private long _columnId;
		/// <summary>
		/// When zero or more, AppliesToCell matches on this index together with
		/// TempColumnFixedPosition instead of looking ColumnId up in the model; a negative value
		/// selects the id lookup.
		/// </summary>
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
		private CellPath _path;

		public CellPath Path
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
		private bool _requiresColumnId;

		public bool RequiresColumnId
		{
			get
			{
				return this._requiresColumnId;
			}
			set
			{
				this._requiresColumnId = value;

			}
		}

		public override bool AppliesToCell(CellPath path, VisualModel model)
		{
			if (this.Path.Row == path.Row)
			{
				// The spanning-element sentinel matches the row's spanning cell without any column
				// lookup.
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
					// A column id the model no longer knows yields no match rather than an error.
					if (column == null)
						return false;
					if (path.Column == column.Index && column.Position == path.FixedPosition)
						return true;
				}
			}
			return false;
		}

		public override void OnRowInsertedAt(RowPath path)
		{
			this.Path = (CellPath)this.ModifyRowForInsertion(this.Path, path);
		}

		public override void OnRowRemovedAt(RowPath path)
		{
			this.Path = (CellPath)this.ModifyRowForRemoval(this.Path, path);
		}
	}
}
