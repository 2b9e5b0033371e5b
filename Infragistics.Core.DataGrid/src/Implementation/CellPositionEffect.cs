/*
 * Targets a single cell by exact path equality, ignoring column ids and temporary indexes, and
 * shifts that path when rows are inserted or removed.
 */
using System;

namespace Infragistics.Controls.Grid.Implementation
{
	internal class CellPositionEffect : CellEffect
	{
		public override bool AppliesToCell(CellPath path, VisualModel model)
		{
			return this.Path.Equals(path);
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
