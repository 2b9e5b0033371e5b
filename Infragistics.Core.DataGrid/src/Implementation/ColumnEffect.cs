/*
 * Targets one column by its unique id; for any other column it defers to the base rule, which
 * matches nothing.
 */
namespace Infragistics.Controls.Grid.Implementation
{
	internal class ColumnEffect : GridEffect
	{
		private long _columnId;
		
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
		public override bool AppliesToColumn(ColumnInfo column, VisualModel model)
		{ 
			if (this.ColumnId == column.UniqueID)
				return true;
			return base.AppliesToColumn(column, model);
		}
	}
}
