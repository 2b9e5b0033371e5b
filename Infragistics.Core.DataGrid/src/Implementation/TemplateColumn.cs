
namespace Infragistics.Controls.Grid.Implementation
{
	/// <summary>
	/// Column whose cell content is supplied by the host through CellUpdating, rather than rendered
	/// as text.
	/// </summary>
	internal class TemplateColumn : Column
	{
        #region Overrides

        /// <summary>
        /// Actual override
        /// </summary>
        /// <param name="path">Path of the cell</param>
        /// <returns>A cell model</returns>
        protected override CellModel CreateModelOverride(CellPath path)
        {
			return new TemplateCellModel();
        }

		/// <summary>
		/// Overridable. Gets the style key.
		/// </summary>
		/// <param name="path">The path for the cell model.</param>
		/// <param name="grid">The grid that owns the cell model.</param>
		/// <param name="resolvedValue">The resolved value</param>
		/// <returns>The key.</returns>
		protected override string GetStyleKeyOverride(CellPath path, Grid grid, object resolvedValue)
		{
			// The key is scoped to this column's UniqueId, so styled cells are never shared
			// between template columns.
			return "template-" + this.UniqueId;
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
			TemplateCellModel textCellInfo = (TemplateCellModel)cellModel;
			// The raw value is passed on unconverted; it is up to the host handler to render it.
			textCellInfo.Value = resolvedValue;

		}

		#endregion // OnDataBindOverride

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

		#endregion // OnAttaching

		#endregion // Overrides

		#region Methods

		/// <summary>
		/// The event is raised only if subscribed; the args carry both the cell model and the
		/// platform content object.
		/// </summary>
		internal void PrepareCreateOrUpdateCall(TemplateCellModel model, object cell)
		{
			if (this.CellUpdating != null)
			{
				this.CellUpdating(this, new TemplateCellUpdatingEventArgs { CellInfo = model, Content = cell });
			}
		}

		#endregion // Methods

		#region Events

        /// <summary>
        /// Event that fires when a cell is being updated. If it is the first time cell is updated it fires cell creation 
        /// </summary>
        [Infragistics.Portable.Runtime.WidgetHighFrequencyEventAttribute]
        public event TemplateCellUpdatingEventHandler CellUpdating;

		#endregion
	}
}
