/*
 * Holds the settings of one grid column and turns each change into notifications for its cells.
 * Most settable properties store the new value and, only when it differs, report the name,
 * animation type, old value and new value through OnPropertyChanged. PropertyUpdatedOverride
 * reacts to some of these names and then forwards every name it receives to
 * ColumnCellsPropertyUpdating. Header changes, the header's own updates and named header values go
 * out through ColumnHeaderCellsPropertyUpdating instead. Style values resolve in three steps (the
 * column's own value, then the owning grid's cell-level value, then a built-in default) and are
 * resolved again when the grid is replaced or raises a matching PropertyChanged.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Graphics.Media;
using System.ComponentModel;
using Infragistics.Portable.Graphics;
using Infragistics.Controls.Grid;
using Infragistics.Portable;

namespace Infragistics.Controls.Grid.Implementation
{
	/// <summary>
	/// Defines an abstract the base class for column definitions.
	/// </summary>
	internal abstract class Column : DefinitionBase
	{
        /// <summary>
        /// Counter shared by all Column instances. Each constructor takes its current value as
        /// UniqueId and then increments it, so the first column built gets 0, the next gets 1, and
        /// so on.
        /// </summary>
        private static long _currentUniqueId;


        /// <summary>
        /// Default paddings are given in device-independent units and converted with
        /// DeviceUtils.ToPixelUnits, then truncated by the int cast. The WidgetDefaultNumber
        /// attributes on the padding properties carry the unconverted values 10 and 5.
        /// </summary>
        private int 
            _paddingLeft = (int)DeviceUtils.ToPixelUnits(10),
            _paddingTop = (int)DeviceUtils.ToPixelUnits(5),
            _paddingRiht = (int)DeviceUtils.ToPixelUnits(10),
            _paddingBottom = (int)DeviceUtils.ToPixelUnits(5);

        internal const string StatePropertyName = "State";
        private ColumnStates _state;

        internal const string PaddingLeftPropertyName = "PaddingLeft";
        internal const string PaddingTopPropertyName = "PaddingTop";
        internal const string PaddingRightPropertyName = "PaddingRight";
        internal const string PaddingBottomPropertyName = "PaddingBottom";
        internal const string NamePropertyName = "Name";
        private string _name = string.Empty;

        /// <summary>
        /// Snapshots of position, index, rendered index and pinning that callers write through the
        /// Old* properties. Unlike the public properties, they raise no change notification.
        /// </summary>
        int _oldLeftPosition;
        int _oldIndex;
        int _oldRenderedIndex;
        PinnedPositions _oldPinned;



		/// <summary>
		/// Initializes a new instance of the <see cref="Column"/> class.
		/// </summary>
		public Column()
		{
            // The Header case in PropertyUpdatedOverride checks this flag. Holding it true around
            // the default header assignment keeps ReplayUserProperties from running for that
            // built-in header; it is cleared right after, so later header assignments replay.
            _dontReplayHeaderProperties = true;
            
			this.Header = new TextHeader();

            _dontReplayHeaderProperties = false;

            // These alignments are resolved once here. A header whose alignment is Auto later
            // takes its actual alignment from them through ResolveHeaderAutoHorizontalAlignment
            // and ResolveHeaderAutoVerticalAlignment.
            ActualHorizontalAlignment = DetermineHorizontalAlignment();
            ActualVerticalAlignment = DetermineVerticalAlignment();

			// GetDefaultSelectedBackground is virtual and is called from this constructor, so an
			// override runs before any derived constructor body and must not depend on fields that
			// body sets. UpdateSelectedBackgroundColor replaces this value once a grid is
			// assigned.
			ActualSelectedBackground = GetDefaultSelectedBackground();

            this.UniqueId = _currentUniqueId++;
        }
        /// <summary>
        /// Last fallback for the selected background, used when neither the column nor the grid
        /// supplies one. Derived columns can override it.
        /// </summary>
        protected virtual Brush GetDefaultSelectedBackground()
        {
			return GridStyleRepository.DefaultSelectedBackground;
		}


        internal long UniqueId { get; set; }


        /// <summary>
        /// Reports StatePropertyName with IgnoredValue animation, and only when the new state
        /// differs from the stored one.
        /// </summary>
        internal ColumnStates State
        {
            get { return _state; }
            set
            {
                ColumnStates oldValue = _state;
                _state = value;

                if (_state != oldValue)
                {
                    OnPropertyChanged(StatePropertyName, 
                        CellPropertyAnimationType.IgnoredValue, 
                        oldValue, _state);
                }
            }
        }




        /// <summary>
        /// Every padding setter follows the same pattern: store the value, compare it with the
        /// previous one, and report it with IntValue animation only on a real change. OnAttaching
        /// copies all four values onto each cell model.
        /// </summary>
        [TreatAsDP()]
        [WidgetDefaultNumber(10)]
        public int PaddingLeft
        {
            get { return _paddingLeft; }
            set
            {
                int oldValue = _paddingLeft;
                _paddingLeft = value;

                if (_paddingLeft != oldValue)
                {
                    OnPropertyChanged(PaddingLeftPropertyName,
                        CellPropertyAnimationType.IntValue, 
                        oldValue, _paddingLeft);
                }
            }
        }
        [TreatAsDP()]
        [WidgetDefaultNumber(5)]
        public int PaddingTop
        {
            get { return _paddingTop; }
            set
            {
                int oldValue = _paddingTop;
                _paddingTop = value;

                if (_paddingTop != oldValue)
                {
                    OnPropertyChanged(PaddingTopPropertyName,
                        CellPropertyAnimationType.IntValue, 
                        oldValue, _paddingTop);
                }
            }
        }
        [TreatAsDP()]
        [WidgetDefaultNumber(10)]
        public int PaddingRight
        {
            get { return _paddingRiht; }
            set
            {
                int oldValue = _paddingRiht;
                _paddingRiht = value;

                if (_paddingRiht != oldValue)
                {
                    OnPropertyChanged(PaddingRightPropertyName,
                        CellPropertyAnimationType.IntValue, 
                        oldValue, _paddingRiht);
                }
            }
        }
        [TreatAsDP()]
        [WidgetDefaultNumber(5)]
        public int PaddingBottom
        {
            get { return _paddingBottom; }
            set
            {
                int oldValue = _paddingBottom;
                _paddingBottom = value;

                if (_paddingBottom != oldValue)
                {
                    OnPropertyChanged(PaddingBottomPropertyName,
                        CellPropertyAnimationType.IntValue, 
                        oldValue, _paddingBottom);
                }
            }
        }

		/// <summary>
		/// Strings compare by value here, so assigning an equal string raises nothing. GetUniqueKey
		/// prefers Name whenever it is non-empty.
		/// </summary>
		public string Name
		{
			get { return _name; }
			set
			{
				string oldValue = _name;
				_name = value;

                if (_name != oldValue)
                {
                    OnPropertyChanged(NamePropertyName, 
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue, _name);
                }
			}
		}

        internal int OldLeftPosition
        {
            get { return _oldLeftPosition; }
            set { _oldLeftPosition = value; }
        }

        internal int OldIndex
        {
            get { return _oldIndex; }
            set { _oldIndex = value; }
        }

        internal int OldRenderedIndex
        {
            get { return _oldRenderedIndex; }
            set { _oldRenderedIndex = value; }
        }

        internal PinnedPositions OldPinned
        {
            get { return _oldPinned; }
            set { _oldPinned = value; }
        }

        internal const string PropertyPathPropertyName = "PropertyPath";

        string _propertyPath;
        /// <summary>
        /// PropertyPath raises no change notification of its own. It fills ActualHeaderText only
        /// while HeaderText is null: a column with PropertyPath "Price" and no HeaderText shows
        /// "Price", but if HeaderText was set first, later path changes leave the shown text alone.
        /// </summary>
        [XamTwoWayProperty(true)]
        public string PropertyPath
        {
            get { return _propertyPath; }
            set
            {
                _propertyPath = value;

                if (HeaderText == null)
                {
                    ActualHeaderText = PropertyPath;
                }
            }
        }

        internal const string HeaderTextPropertyName = "HeaderText";
        private string _headerText;

        /// <summary>
        /// PropertyUpdatedOverride copies each change of this value into ActualHeaderText, so an
        /// explicit header text takes over from the PropertyPath-based text.
        /// </summary>
        public string HeaderText
        {
            get { return _headerText; }
            set
            {
                string oldValue = _headerText;
                _headerText = value;

                if (_headerText != oldValue)
                {
                    OnPropertyChanged(HeaderTextPropertyName,
                        CellPropertyAnimationType.StringValue,
                        oldValue, _headerText);
                }
            }
        }

        internal const string ActualHeaderTextPropertyName = "ActualHeaderText";
        string _actualHeaderText;

        /// <summary>
        /// The header text actually shown. It is fed either from HeaderText or, while HeaderText is
        /// null, from PropertyPath, and it can only be set from inside the assembly.
        /// </summary>
        public string ActualHeaderText
        {
            get { return _actualHeaderText; }
            internal set
            {
                string oldValue = _actualHeaderText;
                _actualHeaderText = value;

                if (_actualHeaderText != oldValue)
                {
                    OnPropertyChanged(ActualHeaderTextPropertyName,
                        CellPropertyAnimationType.StringValue,
                        oldValue, _actualHeaderText);
                }
            }
        }


        internal const string SelectedBackgroundPropertyName = "SelectedBackground";
        private Brush _selectedBackground { get; set; }

        /// <summary>
        /// The column's own selected background. Null means fall back to the grid's
        /// CellSelectedBackground and then to the default. Any change runs
        /// UpdateSelectedBackgroundColor through PropertyUpdatedOverride.
        /// </summary>
        public Brush SelectedBackground
        {
            get { return _selectedBackground; }
            set
            {
                Brush oldValue = _selectedBackground;
                _selectedBackground = value;

                if (_selectedBackground != oldValue)
                {
                    OnPropertyChanged(SelectedBackgroundPropertyName,
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue, _selectedBackground);
                }
            }
        }
        
        
        internal const string ActualSelectedBackgroundPropertyName = "ActualSelectedBackground";
        private Brush _actualSelectedBackground { get; set; }

        /// <summary>
        /// The resolved selected background. It is reported with BrushValue animation, unlike
        /// SelectedBackground, and OnAttaching copies it onto each cell model.
        /// </summary>
        public Brush ActualSelectedBackground
        {
            get { return _actualSelectedBackground; }
            internal set
            {
                Brush oldValue = _actualSelectedBackground;
                _actualSelectedBackground = value;

                if (_actualSelectedBackground != oldValue)
                {
                    OnPropertyChanged(ActualSelectedBackgroundPropertyName,
                        CellPropertyAnimationType.BrushValue,
                        oldValue, 
                        _actualSelectedBackground);
                }
            }
        }



        internal const string AnimationSettingsPropertyName = "AnimationSettings";
        GridColumnAnimationSettings _animationSettings;
        public GridColumnAnimationSettings AnimationSettings
        {
            get { return _animationSettings; }
            set
            {
                GridColumnAnimationSettings oldValue = _animationSettings;
                _animationSettings = value;

                if (_animationSettings != oldValue)
                {
                    OnPropertyChanged(AnimationSettingsPropertyName,
                        CellPropertyAnimationType.IgnoredValue, 
                        oldValue, 
                        AnimationSettingsPropertyName);
                }
            }
        }



        internal const string WidthPropertyName = "Width";
        private ColumnWidth _width;

        [WidgetParseMethod("Parse")]
        [DontObfuscate()]
        public ColumnWidth Width
        {
            get
            {
                return _width;
            }
            set
            {
                ColumnWidth oldValue = _width;
                _width = value;

                if (_width != oldValue)
                {
                    OnPropertyChanged(WidthPropertyName,
                        CellPropertyAnimationType.IgnoredValue, 
                        oldValue, value);
                }
            }
        }

        internal const string MinWidthPropertyName = "MinWidth";
        /// <summary>
        /// NaN marks an unset minimum width. Because NaN never equals itself, assigning NaN while
        /// the value is already NaN still raises a change notification.
        /// </summary>
        private double _minWidth = double.NaN;
        
        [WidgetDefaultNumber(double.NaN)]
        [TreatAsDP()]
        public double MinWidth
        {
            get { return _minWidth; }
            set
            {
                double oldValue = _minWidth;
                _minWidth = value;

                if (_minWidth != oldValue)
                {
                    OnPropertyChanged(MinWidthPropertyName,
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue, value);
                }
            }
        }

        internal const string IsAutoGeneratedPropertyName = "IsAutoGenerated";
        bool _isAutoGenerated = false;
        /// <summary>
        /// Settable only inside the assembly, and reported only when the flag actually flips.
        /// </summary>
        public bool IsAutoGenerated
        {
            get { return _isAutoGenerated; }
            internal set
            {
                bool oldValue = _isAutoGenerated;
                _isAutoGenerated = value;

                if (_isAutoGenerated != oldValue)
                {
                    OnPropertyChanged(IsAutoGeneratedPropertyName, 
                        CellPropertyAnimationType.IgnoredValue, 
                        oldValue, _isAutoGenerated);
                }
            }
        }

        internal const string FilterPropertyName = "Filter";
        private Infragistics.Core.Controls.Grid.ColumnFilterCondition _filter = null;
        public Infragistics.Core.Controls.Grid.ColumnFilterCondition Filter
        {
            get { return _filter; }
            set
            {
                Infragistics.Core.Controls.Grid.ColumnFilterCondition oldValue = _filter;
                _filter = value;

                if (_filter != oldValue)
                {
                    OnPropertyChanged(FilterPropertyName, 
                        CellPropertyAnimationType.IgnoredValue, 
                        oldValue, _filter);
                }
            }
        }

        internal const string HeaderPropertyName = "Header";
        Header _header;
        [LogicalChildren]
        [XamWrapperCreateDefaultValue()]
        [DontObfuscate()]
        public Header Header
        {
            get { return _header; }
            set
            {
                Header oldValue = _header;
                _header = value;

                if (_header != oldValue)
                {
                    OnPropertyChanged(HeaderPropertyName,
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue, _header);
                }

                // The Grid assignment runs after the change notification, so any handling of the
                // Header change sees a header whose Grid may not yet match the column's.
                if (_header != null)
                {
                    _header.Grid = this.Grid;
                }
            }
        }





        internal const string IsFilteringEnabledPropertyName = "IsFilteringEnabled";
        private bool _isFilteringEnabled = true;
        [WidgetDefaultBoolean(true)]
        public bool IsFilteringEnabled
        {
            get { return _isFilteringEnabled; }
            set
            {
                bool oldValue = _isFilteringEnabled;
                _isFilteringEnabled = value;

                if (_isFilteringEnabled != oldValue)
                {
                    OnPropertyChanged(IsFilteringEnabledPropertyName,
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue, _isFilteringEnabled);
                }
            }
        }



        internal const string IsResizingEnabledPropertyName = "IsResizingEnabled";
        private bool _isResizingEnabled = true;
        [WidgetDefaultBoolean(true)]
        public bool IsResizingEnabled
        {
            get { return _isResizingEnabled; }
            set
            {
                bool oldValue = _isResizingEnabled;
                _isResizingEnabled = value;

                if (_isResizingEnabled != oldValue)
                {
                    OnPropertyChanged(IsResizingEnabledPropertyName,
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue, _isResizingEnabled);
                }
            }
        }



        internal const string IsHiddenPropertyName = "IsHidden";
        private bool _isHidden = false;
        [WidgetDefaultBooleanAttribute(false)]
        public bool IsHidden
        {
            get { return _isHidden; }
            set
            {
                bool oldValue = _isHidden;
                _isHidden = value;

                if (_isHidden != oldValue)
                {
                    OnPropertyChanged(IsHiddenPropertyName, 
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue, _isHidden);
                }
            }
        }

        internal const string ShouldRemoveWhenHiddenPropertyName = "ShouldRemoveWhenHidden";
        private bool _shouldRemoveWhenHidden = false;

        /// <summary>
        /// Public half of the hide-removal choice. ActualShouldRemoveWhenHidden combines it with
        /// the internal flag.
        /// </summary>
        public bool ShouldRemoveWhenHidden
        {
            get { return _shouldRemoveWhenHidden; }
            set
            {
                bool oldValue = _shouldRemoveWhenHidden;
                _shouldRemoveWhenHidden = value;

                if (_shouldRemoveWhenHidden != oldValue)
                {
                    OnPropertyChanged(ShouldRemoveWhenHiddenPropertyName, 
                        CellPropertyAnimationType.IgnoredValue, 
                        oldValue, _shouldRemoveWhenHidden);
                }
            }
        }

        internal const string SortDirectionPropertyName = "SortDirection";
        private ColumnSortDirection _sortDirection = ColumnSortDirection.None;
        [WidgetDefaultString("none")]
        public ColumnSortDirection SortDirection
        {
            get { return _sortDirection; }
            internal set
            {
                ColumnSortDirection oldValue = _sortDirection;
                _sortDirection = value;

                if (_sortDirection != oldValue)
                {
                    OnPropertyChanged(SortDirectionPropertyName, 
                        CellPropertyAnimationType.None,
                        oldValue, _sortDirection);
                }
            }
        }

        internal const string PinnedPropertyName = "Pinned";
        private PinnedPositions _pinned = PinnedPositions.None;

        [WidgetDefaultString("none")]
        public PinnedPositions Pinned
        {
            get { return _pinned; }
            set
            {
                PinnedPositions oldValue = _pinned;
                _pinned = value;

                if (_pinned != oldValue)
                {
                    OnPropertyChanged(PinnedPropertyName,
                        CellPropertyAnimationType.None,
                        oldValue, _pinned);
                }
            }
        }

        internal const string InternalShouldRemoveWhenHiddenPropertyName = "InternalShouldRemoveWhenHidden";
        private bool _internalShouldRemoveWhenHidden = false;

        /// <summary>
        /// Internal half of the hide-removal choice. When true, it forces removal regardless of
        /// ShouldRemoveWhenHidden.
        /// </summary>
        internal bool InternalShouldRemoveWhenHidden
        {
            get { return _internalShouldRemoveWhenHidden; }
            set
            {
                bool oldValue = _internalShouldRemoveWhenHidden;
                _internalShouldRemoveWhenHidden = value;

                if (_internalShouldRemoveWhenHidden != oldValue)
                {
                    OnPropertyChanged(InternalShouldRemoveWhenHiddenPropertyName,
                        CellPropertyAnimationType.IgnoredValue, 
                        oldValue, _internalShouldRemoveWhenHidden);
                }
            }
        }

        /// <summary>
        /// True if either flag is true. For example, internal true with public false gives true,
        /// while both false gives false.
        /// </summary>
        internal bool ActualShouldRemoveWhenHidden
        {
            get
            {
                if (_internalShouldRemoveWhenHidden)
                {
                    return true;
                }

                return _shouldRemoveWhenHidden;
            }
        }





        /// <summary>
        /// Replaces the base defaults with the grid style repository's pinned-row and sticky-row
        /// brushes. The Update* methods below use them as the last fallback.
        /// </summary>
        protected override Brush GetDefaultPinnedRowBackgroundColor()
        {
            return GridStyleRepository.DefaultPinnedRowBackground;
        }
        protected override Brush GetDefaultStickyRowBackgroundColor()
        {
            return GridStyleRepository.DefaultStickyRowBackground;
        }



        /// <summary>
        /// Stores the raw resolved value as OriginalValue. It also sets SelectedStatus and
        /// ActivationStatus to 1.0 or 0 from the grid's selection and activation managers, so each
        /// bind reflects the grid's current state rather than what the cell model held before. The
        /// grid argument must not be null.
        /// </summary>
        internal override void OnDataBindOverride(
            CellModel cellModel,
            Grid grid,
            object resolvedValue, 
            object rowObject)
        {
            base.OnDataBindOverride(cellModel, grid, resolvedValue, rowObject);

            cellModel.OriginalValue = resolvedValue;

            if (grid.SelectionManager.IsSelected(cellModel))
            {
                cellModel.SelectedStatus = 1.0;
            }
            else
            {
                cellModel.SelectedStatus = 0;
            }

            if (grid.ActivationManager.IsActivated(cellModel))
            {
                cellModel.ActivationStatus = 1.0;
            }
            else
            {
                cellModel.ActivationStatus = 0;
            }


        }



        /// <summary>
        /// Copies the resolved selected background and the four paddings onto the cell model when
        /// it attaches. Later changes reach cells through ColumnCellsPropertyUpdating instead.
        /// </summary>
        internal override void OnAttaching(
            CellModel cellModel,
            Grid grid,
            object resolvedValue,
            object rowObject)
        {
            base.OnAttaching(cellModel, grid, resolvedValue, rowObject);

            cellModel.SelectedBackground = ActualSelectedBackground;

            cellModel.PaddingLeft = this.PaddingLeft;
            cellModel.PaddingTop = this.PaddingTop;
            cellModel.PaddingRight = this.PaddingRight;
            cellModel.PaddingBottom = this.PaddingBottom;
        }

        /// <summary>
        /// Called for column property changes. It first lets the base react, then handles the names
        /// in the switch, and finally forwards every change to the column cells, including names
        /// the switch does not list.
        /// </summary>
        protected override void PropertyUpdatedOverride(string propertyName, 
            CellPropertyAnimationType propertyAnimationType,
            object oldValue, object newValue)
        {
            base.PropertyUpdatedOverride(propertyName, propertyAnimationType, oldValue, newValue);



            switch (propertyName)
            {
                case HeaderPropertyName:
                    Header oldHeader = (Header)oldValue;
                    Header newHeader = (Header)newValue;
                    if (oldHeader != null)
                    {
                        // Unsubscribing the outgoing header stops its later property updates from
                        // being relayed as this column's header-cell updates. The new header is
                        // then subscribed, so only the current header feeds
                        // Header_DefinitionPropertyUpdated.
                        oldHeader.DefinitionPropertyUpdated -= new DefinitionPropertyUpdatedEventHandler(Header_DefinitionPropertyUpdated);
                    }

                    if (newHeader != null)
                    {
                        newHeader.DefinitionPropertyUpdated += new DefinitionPropertyUpdatedEventHandler(Header_DefinitionPropertyUpdated);

                        // Only Auto alignments are replaced. An explicit header alignment is kept,
                        // while Auto takes the column's resolved alignment.
                        if (newHeader.HorizontalAlignment == CellContentHorizontalAlignment.Auto)
                        {
                            newHeader.ActualHorizontalAlignment = ResolveHeaderAutoHorizontalAlignment();
                        }

                        if (newHeader.VerticalAlignment == CellContentVerticalAlignment.Auto)
                        {
                            newHeader.ActualVerticalAlignment = this.ResolveHeaderAutoVerticalAlignment();
                        }


                        // Skipped only while the constructor installs the default header. Any
                        // header assigned afterwards has its user-set properties replayed.
                        if (_dontReplayHeaderProperties == false)
                        {
                            newHeader.ReplayUserProperties();
                        }

                    }
                    break;

                case HeaderTextPropertyName:
                    // Takes the new value as is, so clearing HeaderText to null leaves
                    // ActualHeaderText null rather than switching back to PropertyPath.
                    this.ActualHeaderText = (string)newValue;
                    break;

                case SelectedBackgroundPropertyName:
                    this.UpdateSelectedBackgroundColor();
                    break;

                // When the column's resolved horizontal alignment or its vertical alignment
                // setting changes, a header set to Auto follows it. Headers with an explicit
                // alignment are not touched.
                case ActualHorizontalAlignmentPropertyName:
                    if (this.Header != null &&
                        this.Header.HorizontalAlignment == CellContentHorizontalAlignment.Auto)
                    {
                        this.Header.ActualHorizontalAlignment = ResolveHeaderAutoHorizontalAlignment();
                    }
                    break;
                case DefinitionBase.VerticalAlignmentPropertyName:
                    if (this.Header != null &&
                        this.Header.VerticalAlignment == CellContentVerticalAlignment.Auto)
                    {
                        this.Header.ActualVerticalAlignment = this.ResolveHeaderAutoVerticalAlignment();
                    }
                    break;
                case SortDirectionPropertyName:

					// Sort direction is shown in the header, so header cells get the change as
					// well as the column cells updated at the end of this method.
					this.UpdateHeaderCells(this, SortDirectionPropertyName,
						CellPropertyAnimationType.None, oldValue, newValue);
                    break;
                case ActualLastStickyRowBackgroundPropertyName:

                    // When the resolved last-sticky-row background goes from a value to null,
                    // newValue is swapped for ActualStickyRowBackground before the forward below.
                    // For example, clearing a red last-sticky background while the sticky
                    // background is gray sends gray to the cells.
                    if (oldValue != null && this.ActualLastStickyRowBackground == null)
                    {
                        newValue = this.ActualStickyRowBackground;
                    }

                    break;
            }

            // Runs for every property name, so subclasses and listeners see all column changes,
            // including those already handled above.
            this.UpdateColumnCells(propertyName, propertyAnimationType, oldValue, newValue);
        }

        /// <summary>
        /// Default resolution for an Auto header alignment is the column's own resolved alignment.
        /// Derived columns can override it to give headers a different default.
        /// </summary>
        protected virtual CellContentVerticalAlignment ResolveHeaderAutoVerticalAlignment()
        {
            return this.ActualVerticalAlignment;
        }

        protected virtual CellContentHorizontalAlignment ResolveHeaderAutoHorizontalAlignment()
        {
            return this.ActualHorizontalAlignment;
        }

        /// <summary>
        /// Raises the header-cell event with this column as sender. It does nothing when there are
        /// no subscribers.
        /// </summary>
        private void UpdateHeaderCells(Column column, string propertyName,
			CellPropertyAnimationType animationType, object oldValue, object newValue)
        {

            if (this.ColumnHeaderCellsPropertyUpdating != null)
            {
                this.ColumnHeaderCellsPropertyUpdating(this, propertyName, 
					animationType, oldValue, newValue);
            }
        }

        /// <summary>
        /// Relays a property update raised by the current header as a header-cell update of this
        /// column, keeping its name, animation type and values.
        /// </summary>
        private void Header_DefinitionPropertyUpdated(object sender, DefinitionPropertyUpdatedEventArgs args)
        {
            this.UpdateHeaderCells(this, args.PropertyName, 
                args.AnimationType, args.OldValue, args.NewValue);
        }

        /// <summary>
        /// Moves the PropertyChanged subscription from the old grid to the new one and gives the
        /// header the new grid. It then resolves every style value again, because the grid-level
        /// fallbacks may differ or be gone.
        /// </summary>
        protected override void OnGridChanged(Grid oldValue, Grid newValue)
        {
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= Grid_PropertyChanged;
            }

            if (newValue != null)
            {
                newValue.PropertyChanged += Grid_PropertyChanged;
            }

            if (this.Header != null)
            {
                this.Header.Grid = newValue;
            }

            this.UpdateSelectedBackgroundColor();

            this.UpdateSelectedBackgroundColor();

            this.UpdateBackgroundColor();

			this.UpdateTextColor();

			this.UpdateTextStyle();

            this.UpdateStickyRowBackground();

            this.UpdateLastStickyRowBackground();

            this.UpdatePinnedRowBackground();

            this.UpdatePinnedRowOpacity();
        }

        /// <summary>
        /// Maps grid property names to the matching re-resolution. Unlisted names are ignored; the
        /// first five cases match string literals, the rest match Grid constants.
        /// </summary>
        private void Grid_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
			switch (e.PropertyName)
			{
				case "CellSelectedBackground":
					this.UpdateSelectedBackgroundColor();
					break;
				case "CellBackground":
					this.UpdateBackgroundColor();
					break;
				case "CellTextColor":
					this.UpdateTextColor();
					break;
				case "CellTextStyle":
					this.UpdateTextStyle();
					break;
                case "StickyRowBackground":
                    this.UpdateStickyRowBackground();
                    break;
                case Grid.LastStickyRowBackgroundPropertyName:
                    this.UpdateLastStickyRowBackground();
                    break;
                case Grid.PinnedRowBackgroundPropertyName:
                    this.UpdatePinnedRowBackground();
                    break;
                case Grid.PinnedRowOpacityPropertyName:
                    this.UpdatePinnedRowOpacity();
                    break;
			}
        }

		/// <summary>
		/// The column value wins, then the grid's CellSelectedBackground, then the default. For
		/// example, with SelectedBackground null and no grid, the result comes from
		/// GetDefaultSelectedBackground; once a grid with a CellSelectedBackground is assigned,
		/// that brush is used instead.
		/// </summary>
		internal void UpdateSelectedBackgroundColor()
		{
            if (this.SelectedBackground == null)
            {
                Grid grid = this.Grid;

                if (grid != null && grid.CellSelectedBackground != null)
                {
                    this.ActualSelectedBackground = grid.CellSelectedBackground;
                }
                else
                {
                    this.ActualSelectedBackground = this.GetDefaultSelectedBackground();
                }
            }
            else
            {
                this.ActualSelectedBackground = this.SelectedBackground;
            }
		}

		/// <summary>
		/// Same three-step resolution for the cell background: Background, then grid
		/// CellBackground, then GetDefaultBackgroundColor.
		/// </summary>
		protected override void UpdateBackgroundColor()
		{
            if (this.Background == null)
            {
                Grid grid = this.Grid;

                if (grid != null && grid.CellBackground != null)
                {
                    this.ActualBackground = grid.CellBackground;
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
        /// <summary>
        /// Same three-step resolution for text color: TextColor, then grid CellTextColor, then
        /// GetDefaultTextColor.
        /// </summary>
        protected override void UpdateTextColor()
		{
            if (this.TextColor == null)
            {
                Grid grid = this.Grid;

                if (grid != null && grid.CellTextColor != null)
                {
                    this.ActualTextColor = grid.CellTextColor;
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
        /// <summary>
        /// Same three-step resolution for the font: FontInfo, then grid CellTextStyle, then
        /// GetDefaultFontInfo.
        /// </summary>
        protected override void UpdateTextStyle()
        {
            if (this.FontInfo == null)
            {
                Grid grid = this.Grid;

                if (grid != null && grid.CellTextStyle != null)
                {
                    this.ActualFontInfo = grid.CellTextStyle;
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
        /// <summary>
        /// NaN means unset at both the column and the grid level. For example, column NaN with grid
        /// 0.5 gives 0.5; column 0.8 gives 0.8 whatever the grid holds; and both NaN gives
        /// GetDefaultPinnedRowOpacity.
        /// </summary>
        protected override void UpdatePinnedRowOpacity()
        {
            if (double.IsNaN(this.PinnedRowOpacity))
            {
                Grid grid = this.Grid;

                if (grid != null && !double.IsNaN(grid.PinnedRowOpacity))
                {
                    this.ActualPinnedRowOpacity = grid.PinnedRowOpacity;
                }
                else
                {
                    this.ActualPinnedRowOpacity = this.GetDefaultPinnedRowOpacity();
                }
            }
            else
            {
                this.ActualPinnedRowOpacity = this.PinnedRowOpacity;
            }
        }


        /// <summary>
        /// Resolves the pinned-row background: column value, then grid PinnedRowBackground, then
        /// GetDefaultPinnedRowBackgroundColor.
        /// </summary>
        protected override void UpdatePinnedRowBackground()
        {
            if (this.PinnedRowBackground == null)
            {
                Grid grid = this.Grid;

                if (grid != null && grid.PinnedRowBackground != null)
                {
                    this.ActualPinnedRowBackground = grid.PinnedRowBackground;
                }
                else
                {
                    this.ActualPinnedRowBackground = this.GetDefaultPinnedRowBackgroundColor();
                }
            }
            else
            {
                this.ActualPinnedRowBackground = this.PinnedRowBackground;
            }
        }
        /// <summary>
        /// Resolves the sticky-row background: column value, then grid StickyRowBackground, then
        /// GetDefaultStickyRowBackgroundColor.
        /// </summary>
        protected override void UpdateStickyRowBackground()
        {
            if (this.StickyRowBackground == null)
            {
                Grid grid = this.Grid;

                if (grid != null && grid.StickyRowBackground != null)
                {
                    this.ActualStickyRowBackground = grid.StickyRowBackground;
                }
                else
                {
                    this.ActualStickyRowBackground = this.GetDefaultStickyRowBackgroundColor();
                }
            }
            else
            {
                this.ActualStickyRowBackground = this.StickyRowBackground;
            }
        }
        /// <summary>
        /// Resolves the last-sticky-row background: column value, then grid
        /// LastStickyRowBackground, then GetDefaultLastStickyRowBackgroundColor.
        /// </summary>
        protected override void UpdateLastStickyRowBackground()
        {
            if (this.LastStickyRowBackground == null)
            {
                Grid grid = this.Grid;

                if (grid != null && grid.LastStickyRowBackground != null)
                {
                    this.ActualLastStickyRowBackground = grid.LastStickyRowBackground;
                }
                else
                {
                    this.ActualLastStickyRowBackground = this.GetDefaultLastStickyRowBackgroundColor();
                }
            }
            else
            {
                this.ActualLastStickyRowBackground = this.LastStickyRowBackground;
            }
        }



        /// <summary>
        /// ColumnCellsPropertyUpdating carries changes for the column's body cells.
        /// ColumnHeaderCellsPropertyUpdating carries sort direction, header updates and named
        /// header values for its header cells.
        /// </summary>
        internal event ColumnCellsPropertyUpdatingHandler ColumnCellsPropertyUpdating;
		internal event ColumnCellsPropertyUpdatingHandler ColumnHeaderCellsPropertyUpdating;

		/// <summary>
		/// Virtual hook through which every column change reaches the body cells. It does nothing
		/// when no one subscribes.
		/// </summary>
		protected virtual void UpdateColumnCells(string propertyName, 
            CellPropertyAnimationType propertyAnimationType,
            object oldValue, object newValue)
        {
            if (this.ColumnCellsPropertyUpdating != null)
            {
                this.ColumnCellsPropertyUpdating(this, 
                    propertyName, 
                    propertyAnimationType,
                    oldValue, newValue);
            }
        }

        /// <summary>
        /// A left-aligned column hides by sliding right and shows by sliding in from the right; any
        /// other resolved alignment, including Right and Center, uses the left-hand slides. Derived
        /// columns can override these choices.
        /// </summary>
        internal virtual ColumnHidingAnimationMode GetPreferredHidingAnimationMode()
        {
            if (this.ActualHorizontalAlignment == CellContentHorizontalAlignment.Left)
            {
                return ColumnHidingAnimationMode.SlideToRight;
            }
            return ColumnHidingAnimationMode.SlideToLeft;
        }
        internal virtual ColumnShowingAnimationMode GetPreferredShowingAnimationMode()
        {
            if (this.ActualHorizontalAlignment == CellContentHorizontalAlignment.Left)
            {
                return ColumnShowingAnimationMode.SlideFromRight;
            }
            return ColumnShowingAnimationMode.SlideFromLeft;
        }
        /// <summary>
        /// Exchange and resize modes are fixed here regardless of alignment. Derived columns can
        /// override them.
        /// </summary>
        internal virtual ColumnExchangingAnimationMode GetPreferredExchangingAnimationMode()
        {
            return ColumnExchangingAnimationMode.SlideToLeft;
        }
        internal virtual ColumnResizingAnimationMode GetPreferredResizingAnimationMode()
        {
            return ColumnResizingAnimationMode.Interpolate;
        }

        /// <summary>
        /// Returns Name when it is neither null nor empty, otherwise PropertyPath, which may itself
        /// be null. For example, Name "" with PropertyPath "Price" gives "Price".
        /// </summary>
        public string GetUniqueKey()
        {
            if (this.Name != null && this.Name != "")
            {
                return this.Name;
            }
            return this.PropertyPath;
        }

        /// <summary>
        /// Creates the dictionary on first use, stores the value even when it is null, and notifies
        /// header cells only on a real change. A missing key counts as a previous value of null.
        /// </summary>
        public void SetNamedHeaderValue(string valueName, 
            CellPropertyAnimationType animationType,
            object value)
        {
            if (_namedHeaderValues == null)
            {
                _namedHeaderValues = new FastIterationDictionary<string, object>();
            }

            object previousValue = null;

            if (_namedHeaderValues.ContainsKey(valueName))
            {
                previousValue = _namedHeaderValues[valueName];
            }

            _namedHeaderValues[valueName] = value;

            bool valuesAreDifferent = false;

            // For example, setting "x" to 5 notifies; setting it to 5 again does not, because
            // 5.Equals(5); setting it to null notifies again; and null over null does not.
            if (previousValue == null && value != null)
            {
                valuesAreDifferent = true;
            }

            if (previousValue != null && previousValue.Equals(value) == false)
            {
                valuesAreDifferent = true;
            }

            if (valuesAreDifferent)
            {
                UpdateHeaderCells(this, valueName, animationType, previousValue, value);
            }
        }

        /// <summary>
        /// False both before any value was set and after every value was removed.
        /// </summary>
        public bool HasNamedHeaderValues()
        {
            if (_namedHeaderValues == null)
            {
                return false;
            }

            return _namedHeaderValues.Count > 0;
        }

        /// <summary>
        /// Exposes the live dictionary rather than a copy. It is null until the first
        /// SetNamedHeaderValue call.
        /// </summary>
        internal FastIterationDictionary<string, object> InternalNamedHeaderValues
        {
            get { return _namedHeaderValues; }
        }

        /// <summary>
        /// True for a stored key even when its value is null, which tells a stored null apart from
        /// a missing name.
        /// </summary>
        public bool HasNamedHeaderValue(string valueName)
        {
            if (_namedHeaderValues == null)
            {
                return false;
            }

            return _namedHeaderValues.ContainsKey(valueName);
        }


        /// <summary>
        /// Removing a value raises no header-cell update. An unknown name, or a dictionary never
        /// created, is ignored.
        /// </summary>
        public void RemoveNamedHeaderValue(string valueName)
        {
            if (_namedHeaderValues == null)
            {
                return;
            }

            if (_namedHeaderValues.ContainsKey(valueName))
            {
                _namedHeaderValues.Remove(valueName);
            }
        }

        /// <summary>
        /// Returns null both for a missing name and for a stored null. Use HasNamedHeaderValue to
        /// tell the two apart.
        /// </summary>
        public object GetNamedHeaderValue(string valueName)
        {
            if (_namedHeaderValues == null)
            {
                return null;
            }

            if (_namedHeaderValues.ContainsKey(valueName))
            {
                return _namedHeaderValues[valueName];
            }

            return null;
        }

        /// <summary>
        /// Lazily created per column by SetNamedHeaderValue. The readers treat null as empty.
        /// </summary>
        FastIterationDictionary<string, object> _namedHeaderValues;

        bool _dontReplayHeaderProperties = false;
    }
}
