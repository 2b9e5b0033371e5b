namespace Infragistics.Controls.Grid.Implementation
{
	/// <summary>
	/// Special row that always resides at the top of the grid.  Contains summary within it.
	/// </summary>
	[Infragistics.Portable.Runtime.HideAttribute]
	[Infragistics.Portable.Runtime.WidgetCreatableNonLeafAttribute]
	internal class SummaryRowRoot : SummaryRow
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
			// Distinct style key so root summary cells are not styled as section summary cells.
			return "summaryRowRoot";
		}

		#endregion // GetStyleKeyOverride

		#region GetDefaultBackgroundColor

		/// <summary>
		/// Method that can be implemented by subclasses to return the default background brush for a particular subclass.
		/// </summary>
		protected override Portable.Graphics.Media.Brush GetDefaultBackgroundColor()
		{
			return Implementation.GridStyleRepository.DefaultRootSummaryCellBackground;
		}

		#endregion // GetDefaultBackgroundColor

		#region UpdateBackgroundColor

		/// <summary>
		/// Actual override
		/// </summary>
		protected override void UpdateBackgroundColor()
		{
			// The order is explicit Background, then the grid's SummaryRootBackground, then the
			// root default; the grid check allows for no grid being attached.
			if (this.Background == null)
			{
				if (this.Grid != null && this.Grid.SummaryRootBackground != null)
				{
					this.ActualBackground = this.Grid.SummaryRootBackground;
				}
				else
				{
					this.ActualBackground = this.GetDefaultBackgroundColor();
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
				// Reads the Root variant of the grid brush; the Section subclass reads the Section
				// variant, which keeps both row kinds independently themeable.
				if (this.Grid != null && this.Grid.SummaryRootSelectedBackground != null)
				{
					this.ActualSelectedBackground = this.Grid.SummaryRootSelectedBackground;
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
			if (SummaryNameTextColor == null)
			{
				// Falls through to the grid's root name color only when no row-level color was
				// set.
				if (this.Grid != null && this.Grid.SummaryRootNameTextColor != null)
				{
					this.ActualSummaryNameTextColor = this.Grid.SummaryRootNameTextColor;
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
			// The same three-step order as the backgrounds: row value, then the grid's root value,
			// then the default.
			if (this.TextColor == null)
			{
				if (this.Grid != null && this.Grid.SummaryRootTextColor != null)
				{
					this.ActualTextColor = this.Grid.SummaryRootTextColor;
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
