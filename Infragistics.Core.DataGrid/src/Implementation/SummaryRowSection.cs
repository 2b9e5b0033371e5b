namespace Infragistics.Controls.Grid.Implementation
{
	/// <summary>
	/// A row that contains <see cref="Implementation.Column" /> summary values.  
	/// May be placed within a group level.
	/// </summary>
	[Infragistics.Portable.Runtime.HideAttribute]
	[Infragistics.Portable.Runtime.WidgetCreatableNonLeafAttribute]
	internal class SummaryRowSection : SummaryRow
	{
		#region Overrides
		#region GetStyleKeyOverride

		/// <summary>
		/// Overridable. Gets the style key.
		/// </summary>
		/// <param name="path">The path for the cell model.</param>
		/// <param name="grid">The grid that owns the cell model.</param>
		/// <param name="resolvedValue">The resolved value</param>
		/// <returns>The key.</returns>
		protected override string GetStyleKeyOverride(CellPath path, Grid grid, object resolvedValue)
		{
			// Distinct style key so group-level summary cells are styled apart from root ones.
			return "summaryRowSection";
		}

		#endregion // GetStyleKeyOverride

		#region GetDefaultBackgroundColor
		/// <summary>
		/// Method that can be implemented by subclasses to return the default background brush for a particular subclass.
		/// </summary>
		protected override Portable.Graphics.Media.Brush GetDefaultBackgroundColor()
		{
			return Implementation.GridStyleRepository.DefaultSectionSummaryCellBackground;
		}

		#endregion // GetDefaultBackgroundColor

		#region UpdateBackgroundColor

		/// <summary>
		/// Actual override
		/// </summary>
		protected override void UpdateBackgroundColor()
		{
			if (this.Background == null)
			{
				// The order is explicit Background, then the grid's SummarySectionBackground, then
				// the section default.
				if (this.Grid != null && this.Grid.SummarySectionBackground != null)
				{
					this.ActualBackground = this.Grid.SummarySectionBackground;
				}
				else
				{
					this.ActualBackground = GetDefaultBackgroundColor();
				}
			}
			else
			{
				this.ActualBackground = this.Background;
			}
		}

		#endregion // UpdateBackgroundColor

		#region UpdateSelectedBackgroundColor

		/// <summary>
		/// Actual override
		/// </summary>
		protected override void UpdateSelectedBackgroundColor()
		{
			if (this.SelectedBackground == null)
			{
				// Uses the Section grid brush; Grid_PropertyChanged calls this for both Root and
				// Section changes, and this override reads only the Section one.
				if (this.Grid != null && this.Grid.SummarySectionSelectedBackground != null)
				{
					this.ActualSelectedBackground = this.Grid.SummarySectionSelectedBackground;
				}
				else
				{
					this.ActualSelectedBackground = this.GetDefaultSelectedBackgroundColor();
				}
			}
			else
			{
				this.ActualSelectedBackground = this.SelectedBackground;
			}
		}

		#endregion // UpdateSelectedBackgroundColor

		#region UpdateSummaryNameTextColor

		/// <summary>
		/// Actual override
		/// </summary>
		protected override void UpdateSummaryNameTextColor()
		{
			if (this.SummaryNameTextColor == null)
			{
				// Falls back to the grid's section name color only when the row does not set its
				// own.
				if (this.Grid != null && this.Grid.SummarySectionNameTextColor != null)
				{
					this.ActualSummaryNameTextColor = this.Grid.SummarySectionNameTextColor;
				}
				else
				{
					this.ActualSummaryNameTextColor = this.GetDefaultSummaryNameTextColor();
				}
			}
			else
			{
				this.ActualSummaryNameTextColor = this.SummaryNameTextColor;
			}
		}

		#endregion // UpdateSummaryNameTextColor

		#region UpdateTextColor

		/// <summary>
		/// Actual override
		/// </summary>
		protected override void UpdateTextColor()
		{
			// The order is row TextColor, then the grid's SummarySectionTextColor, then the
			// default text color.
			if (this.TextColor == null)
			{
				if (this.Grid != null && this.Grid.SummarySectionTextColor != null)
				{
					this.ActualTextColor = this.Grid.SummarySectionTextColor;
				}
				else
				{
					this.ActualTextColor = this.GetDefaultTextColor();
				}
			}
			else
			{
				this.ActualTextColor = this.TextColor;
			}
		}

		#endregion // UpdateTextColor

		#endregion // Overrides

	}
}
