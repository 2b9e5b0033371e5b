namespace Infragistics.Controls.Grid.Implementation
{
	/// <summary>
	/// A grid row that is meant to represent column summary results.
	/// </summary>
	[Infragistics.Portable.Runtime.HideAttribute]
	[Infragistics.Portable.Runtime.WidgetCreatableNonLeafAttribute]
	internal abstract class SummaryRow : DefinitionBase
	{
		#region Properties

		#region SelectedBackground

		/// <summary>
		/// Key passed to OnPropertyChanged and matched in PropertyUpdatedOverride; renaming it
		/// without updating both stops SelectedBackground from feeding ActualSelectedBackground.
		/// </summary>
		internal const string SelectedBackgroundPropertyName = "SelectedBackground";

		/// <summary>
		/// Gets or sets the brush to use to paint the background of the summary cell for rows that are currently selected.
		/// </summary>
		public Portable.Graphics.Media.Brush SelectedBackground
		{
			get
			{
				return this._selectedBackground;
			}
			set
			{
				// The old value is kept so the change notice fires only when the reference
				// actually changes; setting the same brush again raises nothing.
				Portable.Graphics.Media.Brush old = this._selectedBackground;
				this._selectedBackground = value;

				if (this._selectedBackground != old)
				{
					// Uses IgnoredValue because this is only the requested brush; the resolved
					// ActualSelectedBackground is the one that animates as a brush.
					this.OnPropertyChanged(SelectedBackgroundPropertyName, CellPropertyAnimationType.IgnoredValue, old, this._selectedBackground);
				}
			}
		}

		private Portable.Graphics.Media.Brush _selectedBackground;

		#endregion // SelectedBackground

		#region ActualSelectedBackground

		internal const string ActualSelectedBackgroundPropertyName = "ActualSelectedBackground";

		/// <summary>
		/// Gets the actual brush being used to paint the background of the summary cell for rows that are currently selected.
		/// </summary>
		/// <remarks>
		/// A value derived from SelectedBackground and the Grid properties depending on the actual type of summary row.
		/// </remarks>
		public Portable.Graphics.Media.Brush ActualSelectedBackground
		{
			get
			{
				return this._actualSelectedBackground;
			}
			// Only the Update methods set this, from SelectedBackground, the grid-level brush or
			// the subclass default, so callers cannot override the resolution order.
			internal set
			{
				Portable.Graphics.Media.Brush old = this._actualSelectedBackground;
				this._actualSelectedBackground = value;

				if (this._actualSelectedBackground != old)
				{
					this.OnPropertyChanged(ActualSelectedBackgroundPropertyName, CellPropertyAnimationType.BrushValue, old, this._actualSelectedBackground);
				}
			}
		}

		private Portable.Graphics.Media.Brush _actualSelectedBackground;

		#endregion // ActualSelectedBackground

		#region SummaryNameTextColor

		/// <summary>
		/// Name for:
		/// (a) the public property representing the summary-name text color
		/// (b) the backing data for this property
		/// </summary>
		public const string SummaryNameTextColorPropertyName = "SummaryNameTextColor";

		/// <summary>
		/// Gets or sets the text color of the summary name.
		/// </summary>
		public Portable.Graphics.Media.Brush SummaryNameTextColor
		{
			get
			{
				return _summaryNameTextColor;
			}
			set
			{
				Portable.Graphics.Media.Brush oldNameValue = _summaryNameTextColor;
				_summaryNameTextColor = value;

				// A change raises PropertyUpdatedOverride, which re-resolves
				// ActualSummaryNameTextColor; setting null falls back to the grid or default
				// brush.
				if (_summaryNameTextColor != oldNameValue)
				{
					OnPropertyChanged(SummaryNameTextColorPropertyName, CellPropertyAnimationType.BrushValue, oldNameValue, _summaryNameTextColor);
				}
			}
		}

		/// <summary>The backing data for the SummaryNameTextColor property</summary>
		private Portable.Graphics.Media.Brush _summaryNameTextColor;

		#endregion SummaryNameTextColor

		#region ActualSummaryNameTextColor

		/// <summary>
		/// Name for:
		/// (a) the public property representing the actual summary-name text color
		/// (b) the backing data for this property
		/// </summary>
		public const string ActualSummaryNameTextColorPropertyName = "ActualSummaryNameTextColor";

		/// <summary>
		/// Gets the actual brush being used to paint the text of the summary name.
		/// </summary>
		/// <remarks>
		/// A value derived from SummaryNameTextColor and the Grid properties depending on the actual type of summary row.
		/// </remarks>
		public Portable.Graphics.Media.Brush ActualSummaryNameTextColor
		{
			get
			{
				return _actualSummaryNameTextColor;
			}
			internal set
			{
				Portable.Graphics.Media.Brush oldNameValue = _actualSummaryNameTextColor;
				_actualSummaryNameTextColor = value;

				if (_actualSummaryNameTextColor != oldNameValue)
				{
					OnPropertyChanged(ActualSummaryNameTextColorPropertyName, CellPropertyAnimationType.BrushValue, oldNameValue, _actualSummaryNameTextColor);
				}
			}
		}

		/// <summary>The backing data for the ActualSummaryNameTextColor property</summary>
		private Portable.Graphics.Media.Brush _actualSummaryNameTextColor;

		#endregion ActualSummaryNameTextColor

		internal const string PaddingLeftPropertyName = "PaddingLeft";

		/// <summary>
		/// The default of 10 is converted from device-independent units to pixels, matching
		/// WidgetDefaultNumberAttribute(10) and TreatAsDPAttribute.
		/// </summary>
		private int _paddingLeft = (int)Portable.DeviceUtils.ToPixelUnits(10.0d);

		/// <summary>Gets or sets the amount of space that exists in the left region of the cell defined outside of the borders.</summary>
		[Infragistics.Portable.Runtime.TreatAsDPAttribute]
		[Infragistics.Portable.Runtime.WidgetDefaultNumberAttribute(10)]
		public int PaddingLeft
		{
			get
			{
				return this._paddingLeft;
			}
			set
			{
				int old = this._paddingLeft;
				this._paddingLeft = value;
				if (this._paddingLeft != old)
				{
					this.OnPropertyChanged(PaddingLeftPropertyName, CellPropertyAnimationType.IntValue, old, this._paddingLeft);
				}
			}
		}



		internal const string PaddingTopPropertyName = "PaddingTop";

		/// <summary>
		/// Same conversion as PaddingLeft, with a default of 5 units for the vertical padding.
		/// </summary>
		private int _paddingTop = (int)Portable.DeviceUtils.ToPixelUnits(5.0d);

		/// <summary>Gets or sets the amount of space that exists in the top region of the cell defined outside of the borders.</summary>
		[Infragistics.Portable.Runtime.TreatAsDPAttribute]
		[Infragistics.Portable.Runtime.WidgetDefaultNumberAttribute(5)]
		public int PaddingTop
		{
			get
			{
				return this._paddingTop;
			}
			set
			{
				int old = this._paddingTop;
				this._paddingTop = value;
				if (this._paddingTop != old)
				{
					this.OnPropertyChanged(PaddingTopPropertyName, CellPropertyAnimationType.IntValue, old, this._paddingTop);
				}
			}
		}



		internal const string PaddingRightPropertyName = "PaddingRight";

		private int _paddingRiht = (int)Portable.DeviceUtils.ToPixelUnits(10.0d);

		/// <summary>Gets or sets the amount of space that exists in the right region of the cell defined outside of the borders.</summary>
		[Infragistics.Portable.Runtime.TreatAsDPAttribute]
		[Infragistics.Portable.Runtime.WidgetDefaultNumberAttribute(10)]
		public int PaddingRight
		{
			get
			{
				return this._paddingRiht;
			}
			set
			{
				int old = this._paddingRiht;
				this._paddingRiht = value;
				if (this._paddingRiht != old)
				{
					this.OnPropertyChanged(PaddingRightPropertyName, CellPropertyAnimationType.IntValue, old, this._paddingRiht);
				}
			}
		}



		internal const string PaddingBottomPropertyName = "PaddingBottom";

		private int _paddingBottom = (int)Portable.DeviceUtils.ToPixelUnits(5.0d);

		/// <summary>Gets or sets the amount of space that exists in the bottom region of the cell defined outside of the borders.</summary>
		[Infragistics.Portable.Runtime.TreatAsDPAttribute]
		[Infragistics.Portable.Runtime.WidgetDefaultNumberAttribute(5)]
		public int PaddingBottom
		{
			get
			{
				return this._paddingBottom;
			}
			set
			{
				int old = this._paddingBottom;
				this._paddingBottom = value;
				if (this._paddingBottom != old)
				{
					this.OnPropertyChanged(PaddingBottomPropertyName, CellPropertyAnimationType.IntValue, old, this._paddingBottom);
				}
			}
		}

		#endregion // Properties

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SummaryRow"/> class.
		/// </summary>
		public SummaryRow()
		{
			// The actual brush is seeded here because no grid is attached yet; OnGridChanged
			// resolves it again once the grid is known.
			ActualSelectedBackground = GetDefaultSelectedBackgroundColor();
		}
		#endregion //Constructors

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
			return "summary";
		}

		#endregion // GetStyleKeyOverride

		#region CreateModelOverride

		/// <summary>
		/// Actual override
		/// </summary>
		/// <param name="path">Path of the cell</param>
		/// <returns>A cell model</returns>
		protected override CellModel CreateModelOverride(CellPath path)
		{
			// OnDataBindOverride and OnAttaching expect this model type; a different model would
			// leave the summary text unset or fail in the casts in OnAttaching.
			return new SummaryCellModel();
		}

		#endregion // CreateModelOverride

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

			// Assumes the row object is a special data-source row; if a column is found while this
			// is null, the GetSummaryResults call fails.
			var summaryRow = rowObject as Controls.DataSource.Implementation.DataSourceSpecialRow;
			// Both strings start empty so a column without results or calculator shows blank text
			// instead of stale values from a recycled model.
			string summaryName = string.Empty;
			string summaryValue = string.Empty;
			var col = grid.GetContainingColumn(cellModel.Path);
			if (col != null)
			{
				var summaryResults = summaryRow.GetSummaryResults(col.PropertyPath);
				// Only the first result is shown; its SummaryIndex must be a valid index into the
				// grid's summary descriptions.
				if (summaryResults.Length > 0 && grid.SummaryDescriptions.All.Count > 0)
				{
					var sumDesc = grid.SummaryDescriptions.All[summaryResults[0].SummaryIndex];
					if (sumDesc.Calculator != null)
					{
						var summaryFinalValue = this.FormatSummaryResult(sumDesc, summaryResults[0]);
						// An explicit CalculatorDisplayName takes precedence over the calculator's
						// own display name.
						summaryName = sumDesc.CalculatorDisplayName != null ? sumDesc.CalculatorDisplayName : sumDesc.Calculator.DisplayName;
						summaryValue = summaryFinalValue.FormattedValue;
					}
				}
			}

			var sCellModel = cellModel as SummaryCellModel;
			if (sCellModel != null)
			{
				sCellModel.ResolvedSummaryText = summaryName;
				sCellModel.ResolvedSummaryValue = summaryValue;
				sCellModel.Indent = grid.Adapter.GetRowIndent(cellModel.Path.Row);
				// Status is stored as 1.0 or 0.0 rather than a bool, which allows the visual state
				// to be animated between values.
				if (grid.SelectionManager.IsSelected(sCellModel))
				{
					sCellModel.SelectedStatus = 1.0;
				}
				else
				{
					sCellModel.SelectedStatus = 0.0;
				}

				if (grid.ActivationManager.IsActivated(sCellModel))
				{
					sCellModel.ActivationStatus = 1.0;
				}
				else
				{
					sCellModel.ActivationStatus = 0.0;
				}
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
			// Copies the resolved Actual values, not the requested ones, so grid-level and default
			// brushes reach the cell model.
			base.OnAttaching(cellModel, grid, resolvedValue, rowObject);
			(cellModel as SummaryCellModel).SelectedBackground = this.ActualSelectedBackground;
			(cellModel as SummaryCellModel).Background = this.ActualBackground;
			(cellModel as SummaryCellModel).SummaryNameTextColor = this.ActualSummaryNameTextColor;

			(cellModel as SummaryCellModel).PaddingLeft = this.PaddingLeft;
			(cellModel as SummaryCellModel).PaddingTop = this.PaddingTop;
			(cellModel as SummaryCellModel).PaddingRight = this.PaddingRight;
			(cellModel as SummaryCellModel).PaddingBottom = this.PaddingBottom;
		}

		#endregion // OnAttaching

		#region OnGridChanged

		/// <summary>
		/// Called when the <see cref="DefinitionBase.Grid"/> property is changed.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		protected override void OnGridChanged(Grid oldValue, Grid newValue)
		{
			// Unhooks from the old grid so a detached definition no longer reacts to its changes.
			if (oldValue != null)
			{
				oldValue.PropertyChanged -= Grid_PropertyChanged;
			}

			if (newValue != null)
			{
				newValue.PropertyChanged += Grid_PropertyChanged;
			}


			// All actual values are re-resolved because each can depend on grid properties that
			// have just changed or gone away.
			this.UpdateSelectedBackgroundColor();
			this.UpdateSummaryNameTextColor();
			this.UpdateBackgroundColor();
			this.UpdateTextColor();
			this.UpdateTextStyle();
		}

		#endregion // OnGridChanged

		#region GetDefaultSummaryNameTextColor

		/// <summary>
		/// Virtual method that can be overridden by sub-classes to provide a default color based on the type of the summary row.
		/// </summary>
		/// <returns>A the default color for this summary row.</returns>
		protected virtual Portable.Graphics.Media.Brush GetDefaultSummaryNameTextColor()
		{
			return Implementation.GridStyleRepository.DefaultSummaryNameTextColor;
		}

		#endregion // GetDefaultSummaryNameTextColor

		#region PropertyUpdatedOverride

		/// <summary>
		/// Actual override
		/// </summary>
		/// <param name="propertyName">the name of the property</param>
		/// <param name="propertyAnimationType">the type of animation to perform</param>
		/// <param name="oldValue">the old calue of the property</param>
		/// <param name="newValue">the new value of the property</param>
		protected override void PropertyUpdatedOverride(string propertyName, CellPropertyAnimationType propertyAnimationType, object oldValue, object newValue)
		{
			base.PropertyUpdatedOverride(propertyName, propertyAnimationType, oldValue, newValue);
			// Only these two properties are resolved here; Background, text color and font are
			// handled by the base class or by grid notices.
			if (propertyName == SelectedBackgroundPropertyName)
			{
				this.UpdateSelectedBackgroundColor();
			}
			else if (propertyName == SummaryNameTextColorPropertyName)
			{
				this.UpdateSummaryNameTextColor();
			}
		}

		#endregion // PropertyUpdatedOverride

		#endregion // Overrides

		#region Private Methods

		/// <summary>
		/// React to Grid's Property Changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
		private void Grid_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// These names must match the grid's property change names exactly; an unlisted name is
			// ignored and leaves the actual values stale.
			switch (e.PropertyName)
			{
				case "SummarySectionSelectedBackground":
				case "SummaryRootSelectedBackground":
					this.UpdateSelectedBackgroundColor();
					break;
				case "SummarySectionBackground":
				case "SummaryRootBackground":
					this.UpdateBackgroundColor();
					break;
				case "SummarySectionTextColor":
				case "SummaryRootTextColor":
					this.UpdateTextColor();
					break;
				case "SummarySectionNameTextColor":
				case "SummaryRootNameTextColor":
					this.UpdateSummaryNameTextColor();
					break;
				case "SummaryTextStyle":
					this.UpdateTextStyle();
					break;
			}
		}

		/// <summary>
		/// Updates the actual selected background brush; can be overridden by subclasses
		/// to apply the defaults of a particular subclass.
		/// </summary>
		protected virtual void UpdateSelectedBackgroundColor()
		{
			// An explicit brush wins; otherwise the default is used. Root and section rows
			// override this to check the grid value between the two.
			if (this.SelectedBackground == null)
			{
				this.ActualSelectedBackground = this.GetDefaultSelectedBackgroundColor();
			}
			else
			{
				this.ActualSelectedBackground = this.SelectedBackground;
			}
		}

		/// <summary>
		/// Updates the actual summary name text brush; can be overridden by subclasses to apply the defaults of a particular subclass.
		/// </summary>
		protected virtual void UpdateSummaryNameTextColor()
		{
			if (SummaryNameTextColor == null)
			{
				this.ActualSummaryNameTextColor = this.GetDefaultSummaryNameTextColor();
			}
			else
			{
				this.ActualSummaryNameTextColor = this.SummaryNameTextColor;
			}
		}

		/// <summary>
		/// Updates the text style appearance for this cell definition if it was not explicitly set
		/// </summary>
		protected override void UpdateTextStyle()
		{
			// The order is explicit FontInfo, then the grid's SummaryTextStyle, then the default
			// font; Grid may be null before attachment.
			if (this.FontInfo == null)
			{
				if (this.Grid != null && this.Grid.SummaryTextStyle != null)
				{
					this.ActualFontInfo = this.Grid.SummaryTextStyle;
				}
				else
				{
					this.ActualFontInfo = this.GetDefaultFontInfo();
				}
			}
			else
			{
				this.ActualFontInfo = this.FontInfo;
			}
		}

		#endregion // Private Methods
	}
}
