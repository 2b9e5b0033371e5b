using Infragistics.Controls.Grid;

namespace Infragistics.Controls.Grid.Implementation
{
	/// <summary>
	/// A template based header cell definition
	/// </summary>
	[Infragistics.Portable.Runtime.HideAttribute]
	internal class TemplateSectionHeader : SectionHeader
	{
		/// <summary>
		/// Virtual method to get the style key
		/// </summary>        
		/// <returns>Key</returns>
		protected override string GetStyleKeyOverride(CellPath path, Grid grid, object resolvedValue)
		{
			// One shared key for all template section headers, unlike column templates, which are
			// keyed per column.
			return "templateSectionHeader";
		}

		#region CreateModelOverride

		/// <summary>
		/// Actual override
		/// </summary>
		/// <param name="path">Path of the cell</param>
		/// <returns>A cell model</returns>
		protected override CellModel CreateModelOverride(CellPath path)
		{
			return new TemplateSectionHeaderCellModel();
		}

		#endregion // CreateModelOverride
		#region Methods

		/// <summary>
		/// Without a subscriber the header content is left as created, with no update.
		/// </summary>
		internal void PrepareCreateOrUpdateCall(TemplateSectionHeaderCellModel model, object cell)
		{
			if (this.CellUpdating != null)
			{
				this.CellUpdating(this, new TemplateSectionHeaderCellUpdatingEventArgs { CellInfo = model, Content = cell });
			}
		}

		#endregion // Methods

        /// <summary>
        /// Event that fires when a cell is being updated. If it is the first time cell is updated it fires cell creation 
        /// </summary>
        [Infragistics.Portable.Runtime.WidgetHighFrequencyEventAttribute]
        public event TemplateSectionHeaderCellUpdatingEventHandler CellUpdating;
	}
}
