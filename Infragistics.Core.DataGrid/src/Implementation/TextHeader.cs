
namespace Infragistics.Controls.Grid.Implementation
{
	internal class TextHeader : Header
	{
		#region Constructor

		public TextHeader()
		{
            // Defaults to left and center alignment when no alignment is set explicitly.
            this.ActualHorizontalAlignment = CellContentHorizontalAlignment.Left;
            this.ActualVerticalAlignment = CellContentVerticalAlignment.Center;			
		}
		#endregion //Constructor

		#region Overrides
		
		#region CreateModelOverride

		/// <summary>
		/// Actual override
		/// </summary>
		/// <param name="path">Path of the cell</param>
		/// <returns>A cell model</returns>
		protected override CellModel CreateModelOverride(CellPath path)
		{
			return new TextHeaderCellModel();
		}

		#endregion // CreateModelOverride

		#region GetStyleKeyOverride

		/// <summary>
		/// Style is set according to column type
		/// </summary>        
		/// <returns>Key</returns>
		protected override string GetStyleKeyOverride(CellPath path, Grid grid, object resolvedValue)
		{
			return "textHeader";
		}

		#endregion // GetStyleKeyOverride

		#region OnAttaching

		/// <summary>
		/// Attaching
		/// </summary>
		/// <param name="cellModel">The target cell model</param>
		/// <param name="grid">Reference to the Grid.</param>
		/// <param name="resolvedValue">The value of the underlying data point</param>
		/// <param name="rowObject">The row object.</param>
		internal override void OnAttaching(CellModel cellModel, Grid grid, object resolvedValue, object rowObject)
		{
			base.OnAttaching(cellModel, grid, resolvedValue, rowObject);
		}
        #endregion //OnAttaching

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
			TextHeaderCellModel header = (TextHeaderCellModel)cellModel;
			// Assumes the path always falls within a column; a null result here would throw.
			Column col = grid.GetContainingColumn(cellModel.Path);
			header.TextValue = col.ActualHeaderText;
			// The render value mirrors the header text, so both must be set together when the
			// header text changes.
			header.RenderValue = header.TextValue;
			header.SortDirection = col.SortDirection;
			header.IsFilterUIVisible = col.IsFilteringEnabled && grid.IsFilterUIEnabled;
			// The sort indicator style is taken from this definition, not from the column.
			header.SortIndicatorStyle = ActualSortIndicatorStyle;
		}

		#endregion // OnDataBindOverride

		#endregion // Overrides
	}
}
