/*
 * Targets one row by path equality. It shifts that path when a row is inserted at or above it, or
 * removed above it, in the same section.
 */
using Infragistics.Core;
using System;

namespace Infragistics.Controls.Grid.Implementation
{
	internal class RowEffect : GridEffect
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

		public override bool AppliesToRow(RowPath path, VisualModel model)
		{
			if (path.Equals(this.Path))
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
	}
}
