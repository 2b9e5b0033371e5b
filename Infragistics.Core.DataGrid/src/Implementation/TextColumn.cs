
namespace Infragistics.Controls.Grid.Implementation
{
	/// <summary>
	/// Plain text column; only string values are displayed, and any other type binds as null text.
	/// </summary>
	internal class TextColumn : Column
	{
        #region Properties

        #region FormatString

        /// <summary>
        /// Name for:
        /// (a) the public property representing the text format string
        /// (b) the backing data for this property
        /// </summary>
        internal const string FormatStringPropertyName = "FormatString";

        /// <summary>
        /// Gets or sets the text format string
        /// </summary>
		[Infragistics.Portable.Runtime.TSSuppressWidgetMemberAttribute]
		[Infragistics.Portable.Runtime.JSSuppressWidgetMemberAttribute]
        public string FormatString
        {
            get
            {
                return _formatString;
            }
            set
            {
                string oldNameValue = this._formatString;
                this._formatString = value;

                // String comparison here is by value, so assigning an equal string raises no
                // change.
                if (this._formatString != oldNameValue)
                {
                    this.OnPropertyChanged(FormatStringPropertyName, CellPropertyAnimationType.StringValue, oldNameValue, this._formatString);
                }
            }
        }

        /// <summary>The backing data for the FormatString property</summary>
        private string _formatString;

        #endregion FormatString

        #endregion

        #region Overrides

        /// <summary>
        /// Actual override
        /// </summary>
        /// <param name="path">Path of the cell</param>
        /// <returns>A cell model</returns>
        protected override CellModel CreateModelOverride(CellPath path)
        {
            return new TextCellModel();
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
			TextCellModel textCellInfo = (TextCellModel)cellModel;
			// Null and non-string values both end up as null TextValue; a number, for example 42,
			// is not converted to text here.
			if (resolvedValue != null)
			{
				textCellInfo.TextValue = this.ExtractString(resolvedValue);
			}
			else
			{
				textCellInfo.TextValue = null;
			}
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

			//Set FormatString
			TextCellModel model = (TextCellModel)cellModel;
			// Copied when the model attaches, so the model carries the column's FormatString; the
			// value is not reapplied on each data bind.
			model.FormatString = this.FormatString;
        }

        #endregion //OnAttaching


        /// <summary>
        /// Extracts the string if it is such; otherwise returns null.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The string value, or null.</returns>
        private string ExtractString(object value)
        {
			// No formatting or conversion: only an actual string is returned.
			if (value is string)
            {
                return (string)value;
			}
            
			return null;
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
			return "text";
		}

		#endregion // Overrides
	}
}
