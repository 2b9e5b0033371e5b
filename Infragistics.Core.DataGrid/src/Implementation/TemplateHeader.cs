
namespace Infragistics.Controls.Grid.Implementation
{
	/// <summary>
	/// Header whose visual content is produced by the host through the CellUpdating event.
	/// </summary>
	internal class TemplateHeader : Header
	{
		#region Constructor

		public TemplateHeader()
			: base()
		{
		}

		#endregion Constructor

		#region Overrides

		/// <summary>
		/// Actual override
		/// </summary>
		/// <param name="path">Path of the cell</param>
		/// <returns>A cell model</returns>
		protected override CellModel CreateModelOverride(CellPath path)
		{
			return new TemplateHeaderCellModel();
		}

		/// <summary>
		/// Virtual method to get the style key
		/// </summary>        
		/// <returns>Key</returns>
		protected override string GetStyleKeyOverride(CellPath path, Grid grid, object resolvedValue)
		{
			// The key includes the column index so that cells from different template columns do
			// not share a style.
			return "template-header-" + path.Column.ToString();
		}

		#region OnDataBindOverride

		/// <summary>
		/// Called when [data bind override].
		/// </summary>
		/// <param name="cellModel">The cell model.</param>
		/// <param name="grid">The grid.</param>
		/// <param name="resolvedValue">The resolved value.</param>
		/// <param name="rowObject">The row object.</param>
		internal override void OnDataBindOverride(CellModel cellModel, Grid grid, object resolvedValue, object rowObject)
		{
			base.OnDataBindOverride(cellModel, grid, resolvedValue, rowObject);
			// The cast assumes the model came from CreateModelOverride; any other model type
			// throws here.
			TemplateHeaderCellModel header = (TemplateHeaderCellModel)cellModel;
			Column col = grid.GetContainingColumn(cellModel.Path);
			header.Value = col.ActualHeaderText;
			header.SortDirection = col.SortDirection;
			// The filter UI appears only when both the column and the grid enable filtering.
			header.IsFilterUIVisible = col.IsFilteringEnabled && grid.IsFilterUIEnabled;
		}

		#endregion // OnDataBindOverride

		#endregion // Overrides

		#region Methods

		/// <summary>
		/// Does nothing when no handler is attached, so the host gets no chance to build the
		/// content.
		/// </summary>
		internal void PrepareCreateOrUpdateCall(TemplateHeaderCellModel model, object cell)
		{
			if (this.CellUpdating != null)
			{
				this.CellUpdating(this, new TemplateHeaderCellUpdatingEventArgs { CellInfo = model, Content = cell });
			}
		}

		#endregion // Methods

		#region Events

        /// <summary>
        /// Event that fires when a cell is being updated. If it is the first time cell is updated it fires cell creation 
        /// </summary>
        [Infragistics.Portable.Runtime.WidgetHighFrequencyEventAttribute]
        public event TemplateHeaderCellUpdatingEventHandler CellUpdating;

		#endregion
	}
}
