/*
 * Targets the one column spacer whose unique id equals SpacerId; for cells, rows and columns it
 * keeps the base rules, which match nothing.
 */
namespace Infragistics.Controls.Grid.Implementation
{
	internal class SpacerEffect : GridEffect
	{
		private long _spacerId;
		
		public long SpacerId
		{
			get
			{
				return this._spacerId;
			}
			set
			{
				this._spacerId = value;

			}
		}
		public override bool AppliesToSpacer(GridColumnSpacer spacer, VisualModel model)
		{ 
			return spacer.UniqueId == this.SpacerId;
		}
	}
}
