/*
 * Holds the state of an interactive data grid and routes pointer input, filter changes and
 * animation notifications from the platform layer into selection, activation, sorting and public
 * events. The grid keeps only weak links to its wrapper objects. When one of those wrappers is
 * gone, the explicit interface properties ask ExternalObjectFactory to produce one. OnCellClicked
 * is the main input path: it focuses the scroller, cycles sorting for header clicks, updates
 * cell-range or model selection by SelectionMode and SelectionBehavior, activates the cell, and
 * then raises CellClicked. A pointer press stores a cloned DownedCell, and the matching release
 * clears it. The Dragger setter connects OnDrag and OnDragEnd, which OnCellLeave relies on for the
 * drag-active check and point translation.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation {
    /// <summary>
    /// The public interface for grid object.
    /// </summary>
    [Widget]
    [MainWidget("DataGridView")]
    [XamAndroidWidget("DataGridView")]
    [XamiOSWidget("DataGridView")]
    [WidgetElement]
    [XamWrapper]
    [WidgetDependencyProperty()]
    [XamWidget("XamDataGrid")]
    internal partial class Grid : IWidgetInternalObject, IXFWidgetInternalObject, System.ComponentModel.INotifyPropertyChanged {

        #region Private fields

        /// <summary>
        /// Held as a WeakReference so the grid does not keep its cross-platform wrapper reachable;
        /// XfExternalObject reads it back and yields null once the wrapper has been collected.
        /// </summary>
        private System.WeakReference _xfExternalObject;

        /// <summary>
        /// Weak link to the platform wrapper, read through ExternalObject; it follows the same rule
        /// as _xfExternalObject, so a collected wrapper reads as null instead of keeping the grid
        /// and the wrapper alive together.
        /// </summary>
        private System.WeakReference _externalObject;

        /// <summary>
        /// Scroll bookkeeping: whether each axis needs scrolling, per-axis velocity, the current
        /// offsets, and the time of the last scroll step, kept as fields so successive scroll
        /// updates can build on earlier ones.
        /// </summary>
        private bool _needsVScroll;
        private bool _needsHScroll;
        private double _hVelocity;
        private double _vVelocity;
        private double _scrollPositionX;
        private double _scrollPositionY;
        private System.DateTime _scrollLastTime;
        /// <summary>
        /// Drag bookkeeping: where a drag started and where it is now, in the same X and Y
        /// coordinate pair, kept across the successive OnDrag callbacks that the Dragger setter
        /// wires up.
        /// </summary>
        private double _dragStartX;
        private double _dragStartY;
        private double _dragX;
        private double _dragY;
        private CellRange _currentRange;
        /// <summary>
        /// Starting row and column of a drag or selection gesture, together with whether it began
        /// in a pinned row and the pinned position it is aiming for.
        /// </summary>
        private int _startRow;
        private int _startColumn;
        private bool _startedInPinnedRow;
        private PinnedPositions _targetPosition;
        /// <summary>
        /// Column-resize bookkeeping: the separator cell being dragged, the column width when the
        /// resize began, and the starting widths of the left and right pinned areas, so later
        /// positions can be measured against these start values.
        /// </summary>
        private CellModel _resizeSeparator;
        private double _resizingColumnStartWidth;
        private double _pinnedLeftAreaStartWidth;
        private double _pinnedRightAreaStartWidth;
        private CellModel _lastHitCell;
        private bool isInSortDescriptions_CollectionChanged;
        private bool _syncingSelection;
        private bool _updatingCellStates;
        private bool _syncingPinning;
        /// <summary>
        /// Collaborators the grid delegates to; in this file OnCellClicked reaches sorting,
        /// selection and activation through the SortManager, SelectionManager and ActivationManager
        /// properties.
        /// </summary>
        private ResponsiveEngine _responsiveEngine;
        private IDataAdapter _adapter;
        private ColumnController _columnController;
        private GridEffectManager _effectManager;
        private SelectionManager _selectionManager;
        private ActivationManager _activationManager;
        private SortManager _sortManager;
        private Infragistics.Core.ITickProvider _tickProvider;
        /// <summary>
        /// Each ...PropertyName constant is the string passed as the first argument to
        /// OnPropertyChanged, as ColumnResizingMode and ColumnMovingMode do below, so changing a
        /// constant's text changes the name that listeners receive.
        /// </summary>
        private const string SectionHeaderPropertyName = "SectionHeader";
        private SectionHeader _sectionHeader;
        private const string SummaryRowRootPropertyName = "SummaryRowRoot";
        private SummaryRowRoot _summaryRowRoot;
        private const string SummaryRowSectionPropertyName = "SummaryRowSection";
        private SummaryRowSection _summaryRowSection;
        internal const string RowSeparatorPropertyName = "RowSeparator";
        private RowSeparator _rowSeparator;
        internal const string HeaderSeparatorPropertyName = "HeaderSeparator";
        private HeaderSeparator _headerSeparator;
        internal const string ColumnResizingSeparatorPropertyName = "ColumnResizingSeparator";
        private ColumnResizingSeparator _columnResizingSeparator;
        internal const string ColumnMovingSeparatorPropertyName = "ColumnMovingSeparator";
        private ColumnMovingSeparator _columnMovingSeparator;
        internal const string PinnedAreaSeparatorPropertyName = "PinnedAreaSeparator";
        private PinnedAreaSeparator _pinnedAreaSeparator;
        internal const string DataSourceDesiredPropertiesPropertyName = "DataSourceDesiredProperties";
        private string[] _dataSourceDesiredProperties;
        /// <summary>
        /// Width and height currently available to the grid, stored as doubles in the same units as
        /// the column widths.
        /// </summary>
        private double _availableWidth;
        private double _availableHeight;
        internal const string RowHeightPropertyName = "RowHeight";
        [SuppressWidgetMember]
        internal const string DefaultColumnWidthPropertyName = "DefaultColumnWidth";
        private double _defaultColumnMinWidth;
        [SuppressWidgetMember]
        internal const string DefaultColumnMinWidthPropertyName = "DefaultColumnMinWidth";
        internal const string HeaderHeightPropertyName = "HeaderHeight";
        [SuppressWidgetMember]
        internal const string SectionHeaderHeightPropertyName = "SectionHeaderHeight";
        private object _itemsSource;
        internal const string ItemsSourcePropertyName = "ItemsSource";
        internal const string SectionFooterHeightPropertyName = "SectionFooterHeight";
        internal const string RowSpacingHeightPropertyName = "RowSpacingHeight";
        internal const string ColumnSpacingWidthPropertyName = "ColumnSpacingWidth";
        private HeaderClickAction _headerClickAction;
        internal const string HeaderClickActionPropertyName = "HeaderClickAction";
        internal const string AutoGenerateColumnsPropertyName = "AutoGenerateColumns";
        internal const string RowSeparatorHeightPropertyName = "RowSeparatorHeight";
        internal const string IsPlaceholderRenderingEnabledPropertyName = "IsPlaceholderRenderingEnabled";
        internal const string ColumnAddingAnimationModePropertyName = "ColumnAddingAnimationMode";
        internal const string ColumnPropertyUpdatingAnimationModePropertyName = "ColumnPropertyUpdatingAnimationMode";
        private ColumnPropertyUpdatingAnimationMode _columnPropertyUpdatingAnimationMode;
        internal const string CellDataLoadedAnimationModePropertyName = "CellDataLoadedAnimationMode";
        private CellDataLoadedAnimationMode _cellDataLoadedAnimationMode;
        internal const string RowSelectionAnimationModePropertyName = "RowSelectionAnimationMode";
        private RowSelectionAnimationMode _rowSelectionAnimationMode;
        internal const string CellSelectionAnimationModePropertyName = "CellSelectionAnimationMode";
        private CellSelectionAnimationMode _cellSelectionAnimationMode;
        internal const string ColumnAnimationSettingsPropertyName = "ColumnAnimationSettings";
        internal const string AnimationSettingsPropertyName = "AnimationSettings";
        internal const string ColumnResizingAnimationModePropertyName = "ColumnResizingAnimationMode";
        internal const string ColumnShowingAnimationModePropertyName = "ColumnShowingAnimationMode";
        internal const string ColumnMovingAnimationModePropertyName = "ColumnMovingAnimationMode";
        internal const string ColumnHidingAnimationModePropertyName = "ColumnHidingAnimationMode";
        internal const string ColumnExchangingAnimationModePropertyName = "ColumnExchangingAnimationMode";
        internal const string InsetPropertyName = "Inset";
        /// <summary>
        /// Selection settings read by OnCellClicked: SelectionMode chooses between cell-range
        /// selection and model selection, and SelectionBehavior chooses whether modifier keys
        /// matter.
        /// </summary>
        private GridSelectionMode _selectionMode;
        internal const string SelectionModePropertyName = "SelectionMode";
        private GridActivationMode _activationMode;
        internal const string ActivationModePropertyName = "ActivationMode";
        private GridSelectionBehavior _selectionBehavior;
        internal const string SelectionBehaviorPropertyName = "SelectionBehavior";
        private bool _ignoreSelectionChanges;
        internal const string SelectedItemsPropertyName = "SelectedItems";
        internal const string SelectedKeysPropertyName = "SelectedKeys";
        internal const string SelectedCellsPropertyName = "SelectedCells";
        internal const string SelectedCellRangesPropertyName = "SelectedCellRanges";
        private bool _ignorePinnedChanged;
        internal const string PinnedItemsPropertyName = "PinnedItems";
        internal const string PinnedKeysPropertyName = "PinnedKeys";
        private bool _isFilterUIEnabled;
        internal const string IsFilterUIEnabledPropertyName = "IsFilterUIEnabled";
        internal const string IsGroupRowStickyPropertyName = "IsGroupRowSticky";
        internal const string IsHeaderSeparatorVisiblePropertyName = "IsHeaderSeparatorVisible";
        private Infragistics.Portable.Graphics.Media.Brush _cellSelectedBackground;
        internal const string CellSelectedBackgroundPropertyName = "CellSelectedBackground";
        private Infragistics.Portable.Graphics.Media.Brush _sectionHeaderSelectedBackground;
        internal const string SectionHeaderSelectedBackgroundPropertyName = "SectionHeaderSelectedBackground";
        private Infragistics.Portable.Graphics.Media.Brush _summaryRootBackground;
        internal const string SummaryRootBackgroundPropertyName = "SummaryRootBackground";
        private Infragistics.Portable.Graphics.Media.Brush _summarySectionBackground;
        internal const string SummarySectionBackgroundPropertyName = "SummarySectionBackground";
        internal const string PinnedRowOpacityPropertyName = "PinnedRowOpacity";
        private Infragistics.Portable.Graphics.Media.Brush _stickyRowBackground;
        internal const string StickyRowBackgroundPropertyName = "StickyRowBackground";
        private Infragistics.Portable.Graphics.Media.Brush _pinnedRowBackground;
        internal const string PinnedRowBackgroundPropertyName = "PinnedRowBackground";
        private Infragistics.Portable.Graphics.Media.Brush _lastStickyRowBackground;
        internal const string LastStickyRowBackgroundPropertyName = "LastStickyRowBackground";
        /// <summary>
        /// The active cell is kept together with its previous value, so both the cell losing
        /// activation and the cell gaining it remain available.
        /// </summary>
        private GridCellPosition _oldActiveCell;
        private GridCellPosition _activeCell;
        internal const string ActiveCellPropertyName = "ActiveCell";
        private Infragistics.Portable.Graphics.Media.Brush _cellBackground;
        internal const string CellBackgroundPropertyName = "CellBackground";
        private Infragistics.Portable.Graphics.Media.Brush _cellTextColor;
        internal const string CellTextColorPropertyName = "CellTextColor";
        private Infragistics.Portable.Graphics.Media.Brush _headerSortIndicatorColor;
        internal const string HeaderSortIndicatorColorPropertyName = "HeaderSortIndicatorColor";
        private SortIndicatorStyle _headerSortIndicatorStyle;
        internal const string HeaderSortIndicatorStylePropertyName = "HeaderSortIndicatorStyle";
        private Infragistics.Portable.FontInfo _cellTextStyle;
        internal const string CellTextStylePropertyName = "CellTextStyle";
        private Infragistics.Portable.Graphics.Media.Brush _sectionHeaderBackground;
        internal const string SectionHeaderBackgroundPropertyName = "SectionHeaderBackground";
        private Infragistics.Portable.Graphics.Media.Brush _sectionHeaderTextColor;
        internal const string SectionHeaderTextColorPropertyName = "SectionHeaderTextColor";
        private Infragistics.Portable.FontInfo _sectionHeaderTextStyle;
        internal const string SectionHeaderTextStylePropertyName = "SectionHeaderTextStyle";
        private Infragistics.Portable.Graphics.Media.Brush _summaryRootTextColor;
        internal const string SummaryRootTextColorPropertyName = "SummaryRootTextColor";
        private Infragistics.Portable.Graphics.Media.Brush _summarySectionTextColor;
        internal const string SummarySectionTextColorPropertyName = "SummarySectionTextColor";
        private Infragistics.Portable.Graphics.Media.Brush _summaryRootNameTextColor;
        internal const string SummaryRootNameTextColorPropertyName = "SummaryRootNameTextColor";
        private Infragistics.Portable.Graphics.Media.Brush _summarySectionNameTextColor;
        internal const string SummarySectionNameTextColorPropertyName = "SummarySectionNameTextColor";
        private Infragistics.Portable.Graphics.Media.Brush _summaryRootSelectedBackground;
        internal const string SummaryRootSelectedBackgroundPropertyName = "SummaryRootSelectedBackground";
        private Infragistics.Portable.Graphics.Media.Brush _summarySectionSelectedBackground;
        internal const string SummarySectionSelectedBackgroundPropertyName = "SummarySectionSelectedBackground";
        private Infragistics.Portable.FontInfo _summaryTextStyle;
        internal const string SummaryTextStylePropertyName = "SummaryTextStyle";
        private Infragistics.Portable.FontInfo _summarySectionTextStyle;
        internal const string SummarySectionTextStylePropertyName = "SummarySectionTextStyle";
        internal const string PinnedAreaSeparatorWidthPropertyName = "PinnedAreaSeparatorWidth";
        internal const string HeaderSeparatorWidthPropertyName = "HeaderSeparatorWidth";
        private Infragistics.Portable.Graphics.Media.Brush _headerSeparatorBackground;
        internal const string HeaderSeparatorBackgroundPropertyName = "HeaderSeparatorBackground";
        private Infragistics.Portable.Graphics.Media.Brush _headerBackground;
        internal const string HeaderBackgroundPropertyName = "HeaderBackground";
        private Infragistics.Portable.Graphics.Media.Brush _headerTextColor;
        internal const string HeaderTextColorPropertyName = "HeaderTextColor";
        private Infragistics.Portable.FontInfo _headerTextStyle;
        internal const string HeaderTextStylePropertyName = "HeaderTextStyle";
        private Infragistics.Portable.Graphics.Media.Brush _rowSeparatorBackground;
        internal const string RowSeparatorBackgroundPropertyName = "RowSeparatorBackground";
        private Infragistics.Portable.Graphics.Media.Brush _rowSeparatorStickyRowBackground;
        internal const string RowSeparatorStickyRowBackgroundPropertyName = "RowSeparatorStickyRowBackground";
        private Infragistics.Portable.Graphics.Media.Brush _rowSeparatorLastStickyRowBackground;
        internal const string RowSeparatorLastStickyRowBackgroundPropertyName = "RowSeparatorLastStickyRowBackground";
        private Infragistics.Portable.Graphics.Media.Brush _rowSeparatorPinnedRowBackground;
        internal const string RowSeparatorPinnedRowBackgroundPropertyName = "RowSeparatorPinnedRowBackground";
        internal const string ColumnResizingSeparatorWidthPropertyName = "ColumnResizingSeparatorWidth";
        internal const string ColumnMovingSeparatorWidthPropertyName = "ColumnMovingSeparatorWidth";
        private Infragistics.Portable.Graphics.Media.Brush _columnResizingSeparatorBackground;
        internal const string ColumnResizingSeparatorBackgroundPropertyName = "ColumnResizingSeparatorBackground";
        private Infragistics.Portable.Graphics.Media.Brush _columnMovingSeparatorBackground;
        internal const string ColumnMovingSeparatorBackgroundPropertyName = "ColumnMovingSeparatorBackground";
        private bool _shiftSectionContent;
        internal const string ShiftSectionContentPropertyName = "ShiftSectionContent";
        private ICellRenderingEngine _renderingEngine;
        private ResponsiveStatesCollection _responsiveStates;
        private ColumnSortDescriptionCollection _sortDescriptions;
        private ColumnGroupDescriptionCollection _groupDescriptions;
        private Infragistics.Core.Controls.DataSource.FilterExpressionCollection _filterExpressions;
        private ColumnSummaryDescriptionCollection _summaryDescriptions;
        internal const string SummaryScopePropertyName = "SummaryScope";
        /// <summary>
        /// The ...UserSet flags sit beside the group and summary settings and record whether each
        /// value was assigned, apart from the value itself.
        /// </summary>
        private bool _summaryScopeUserSet;
        private Infragistics.Core.Controls.DataSource.DataSourceSummaryScope _summaryScope;
        internal const string IsGroupCollapsablePropertyName = "IsGroupCollapsable";
        private bool _isGroupCollapsableUserSet;
        private bool _isGroupCollapsable;
        internal const string GroupHeaderDisplayModePropertyName = "GroupHeaderDisplayMode";
        private bool _groupHeaderDisplayModeUserSet;
        private Infragistics.Core.Controls.DataSource.DataSourceSectionHeaderDisplayMode _groupHeaderDisplayMode;
        internal const string IsGroupExpandedDefaultPropertyName = "IsGroupExpandedDefault";
        private bool _isGroupExpandedDefaultUserSet;
        internal const string GroupSummaryDisplayModePropertyName = "GroupSummaryDisplayMode";
        private bool _groupSummaryDisplayModeUserSet;
        private bool _refreshSuspended;
        /// <summary>
        /// Data source the grid actually reads from; GetColumnPropertyType and UpdateExpansionState
        /// call into it directly.
        /// </summary>
        private Infragistics.Core.Controls.DataSource.IDataSource _actualDataSource;
        internal const string ActualDataSourcePropertyName = "ActualDataSource";
        internal const string PrimaryKeyPropertyName = "PrimaryKey";
        private string[] _primaryKey;
        internal const string ActualPrimaryKeyPropertyName = "ActualPrimaryKey";
        private string[] _actualPrimaryKey;
        private bool _accountForCurrentStickyHeight;
        private bool _updatingActiveCell;
        /// <summary>
        /// The range most recently added to the cell selection; a shift-click in OnCellClicked uses
        /// its StartColumn and StartRow as the fixed anchor when extending a selection.
        /// </summary>
        private CellRange _lastAddedCellRange;
        private bool _invalidateVisibleRowsQueued;
        internal const string ReactsToSortChangesPropertyName = "ReactsToSortChanges";
        internal const string ReactsToGroupChangesPropertyName = "ReactsToGroupChanges";
        internal const string ReactsToFilterChangesPropertyName = "ReactsToFilterChanges";

        #endregion

#region Constants

       
        
        /// <summary>
        /// Represents the index of the column separator
        /// </summary>
        internal const int ColumnResizeSeparatorIndex = -103;

        /// <summary>
        /// Represents the index of the column grabber used for resizing.
        /// </summary>
        internal const int HeaderGrabberIndex = -102;

        /// <summary>
        /// Represents the index of the header separator cell.
        /// </summary>
        internal const int HeaderSeparatorIndex = -101;

        /// <summary>
        /// Represents the index of the header section.
        /// </summary>
        internal const int HeaderSectionIndex = -100;

        /// <summary>
        /// Represents the index of the header row.
        /// </summary>
        internal const int HeaderRowIndex = -100;

        /// <summary>
        /// Represents the index of the section header row.
        /// </summary>
        internal const int SectionHeaderRowIndex = -200;

        /// <summary>
        /// Represents the index of the section footer row.
        /// </summary>
        internal const int SectionFooterRowIndex = -201;

        /// <summary>
        /// Represents the index of the row separator column.
        /// </summary>
        internal const int RowSeparatorColumnIndex = -300;
#endregion

        /// <summary>
        /// The column models for the grid.
        /// </summary>
        // Left out: Grid.Selection.cs declares ColumnController over _columnController, the field the constructor sets.
        // internal ColumnController ColumnController { get; set; }

        /// <summary>
        /// The cross-platform external object wrapping this grid.
        /// </summary>
        internal object XfExternalObject
        {
            // Returns null in two cases: no wrapper was ever assigned (or null was assigned), or
            // the wrapper has since been garbage collected and Target is empty.
            get
            {
                if (_xfExternalObject == null)
                {
                    return null;
                }
                return _xfExternalObject.Target;
            }
            set
            {
                // Assigning null drops the WeakReference entirely instead of wrapping null, which
                // is why the getter checks the field for null before reading Target.
                _xfExternalObject = value == null ? null : new System.WeakReference(value);
            }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            get
            {
                // When no live wrapper is held, for example after collection, XfFromInternal is
                // asked for one, so this property does not return null just because the weak
                // target is gone.
                return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
            }
        }

        /// <summary>
        /// The platform external object wrapping this grid.
        /// </summary>
        internal object ExternalObject
        {
            get
            {
                if (_externalObject == null)
                {
                    return null;
                }
                return _externalObject.Target;
            }
            set
            {
                // Each assignment allocates a new WeakReference; assigning null clears the link so
                // the getter returns null.
                _externalObject = value == null ? null : new System.WeakReference(value);
            }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get
            {
                // Falls back to ExternalObjectFactory.NativeFromInternal when the weakly held
                // platform wrapper is missing or collected.
                return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this);
            }
        }

        /// <summary>
        /// Empty virtual hook that receives an event name; the base class does nothing with it, and
        /// an overriding class can react to it.
        /// </summary>
        internal virtual void OnEventChanged(string eventName)
        {
        }

        /// <summary>
        /// The object that knows how to stick grid elements.
        /// </summary>
        [DontObfuscate]
        internal IPropertySetter PropertySetter
        {
            // Plain auto-property without validation; whatever the platform layer assigns is
            // stored as it is.
            get;
            set;
        }

        /// <summary>
        /// The platform provided interface to the UI.
        /// </summary>
        [DontObfuscate]
        internal IExternalGrid ExternalGrid
        {
            get { return _externalGrid; }
            set
            {
                // The new grid is also handed to ColumnController as its ColumnFactory. If
                // ColumnController is still null when this runs, the factory is not updated here.
                _externalGrid = value;
                if (this.ColumnController != null)
                {
                    this.ColumnController.ColumnFactory = _externalGrid;
                }
            }
        }
        private IExternalGrid _externalGrid;

        /// <summary>
        /// The object that knows how to handle user drags that started within the grid.
        /// </summary>
        [DontObfuscate()]
        [XamSuppressWidgetMember()]
        internal IDragger Dragger
        {
            get { return _dragger; }
            set
            {
                // The old dragger's handlers are removed first. Without this, re-assigning would
                // leave the old dragger calling OnDrag and OnDragEnd and holding a reference to
                // this grid. Assigning the same dragger twice also stays at exactly one
                // subscription.
                if (_dragger != null)
                {
                    _dragger.OnDrag -= this.OnDrag;
                    _dragger.OnDragEnd -= this.OnDragEnd;
                }
                _dragger = value;
                // The new value is dereferenced with no null check, so callers pass a non-null
                // dragger; OnCellLeave also reads Dragger.View and Dragger.IsDragActive.
                _dragger.OnDrag += this.OnDrag;
                _dragger.OnDragEnd += this.OnDragEnd;
            }
        }
        private IDragger _dragger;



        /// <summary>
        /// Determines how a user can resize grid columns.
        /// </summary>
        [XamSuppressWidgetMember()]
        [WidgetDefaultString("none")]
        public ColumnResizingMode ColumnResizingMode
        {
            get
            {
                return _columnResizingMode;
            }
            set
            {
                // The old value is captured before assignment so the change can be detected.
                // Setting the current value again raises nothing, and a real change passes both
                // old and new values to OnPropertyChanged.
                ColumnResizingMode oldVal = _columnResizingMode;
                _columnResizingMode = value;
                if (oldVal != _columnResizingMode) {
                    this.OnPropertyChanged(ColumnResizingModePropertyName, oldVal, _columnResizingMode);
                }
            }
        }
        private ColumnResizingMode _columnResizingMode;
        internal const string ColumnResizingModePropertyName = "ColumnResizingMode";

        /// <summary>
        /// Determines how a user can re-order grid columns by dragging their headers.
        /// </summary>
        [XamSuppressWidgetMember()]
        [WidgetDefaultString("none")]
        public ColumnMovingMode ColumnMovingMode
        {
            get
            {
                return _columnMovingMode;
            }
            set
            {
                // Same compare-then-notify pattern as ColumnResizingMode: the notification fires
                // only when the stored mode actually differs from the previous one.
                ColumnMovingMode oldVal = _columnMovingMode;
                _columnMovingMode = value;
                if (oldVal != _columnMovingMode)
                {
                    this.OnPropertyChanged(ColumnMovingModePropertyName, oldVal, _columnMovingMode);
                }
            }
        }
        private ColumnMovingMode _columnMovingMode;
        internal const string ColumnMovingModePropertyName = "ColumnMovingMode";

        /// <summary>
        /// An event notifying that an column exchange animation has been completed.
        /// </summary>
        [WidgetHighFrequencyEventAttribute]
        public event System.EventHandler<System.EventArgs> ColumnExchangingAnimationCompleted;

        /// <summary>
        /// An event notifying that a column exchange animation has been canceled.
        /// </summary>
        [WidgetHighFrequencyEventAttribute]
        public event System.EventHandler<System.EventArgs> ColumnExchangingAnimationCanceled;
        
        /// <summary>
        /// Raises the column exchanging animation completed event.
        /// </summary>
        internal void OnColumnExchangingAnimationCompleted(Column column) {
            // The sender is the column's external object, not the grid or the internal Column, so
            // handlers receive the wrapper; column must be non-null because ExternalObject is read
            // only after the event null check passes.
            if ( this.ColumnExchangingAnimationCompleted != null ) {
                this.ColumnExchangingAnimationCompleted(column.ExternalObject, new System.EventArgs());
            }
        }

        /// <summary>
        /// Raises the column exchanging animation canceled event.
        /// </summary>
        internal void OnColumnExchangingAnimationCanceled(Column column)
        {
            // Cancellation counterpart of the completed event; it uses the same sender convention
            // and allocates a fresh EventArgs per raise.
            if (this.ColumnExchangingAnimationCanceled != null)
            {
                this.ColumnExchangingAnimationCanceled(column.ExternalObject, new System.EventArgs());
            }
        }

        /// <summary>
        /// An event notifying that a column showing animation has been completed.
        /// </summary>
        public event System.EventHandler<System.EventArgs> ColumnShowingAnimationCompleted;

        /// <summary>
        /// An event notifying that a column showing animation has been canceled.
        /// </summary>
        public event System.EventHandler<System.EventArgs> ColumnShowingAnimationCanceled;

        
        /// <summary>
        /// Gets the current filter condition for the column containing the specified model
        /// </summary>
        internal Infragistics.Core.Controls.Grid.ColumnFilterCondition GetColumnFilterCondition(CellModel model)
        {
            // The cell's path is resolved to its column first. A path that belongs to no column
            // yields null, which callers cannot tell apart from a column whose Filter is null.
            Column col = this.GetContainingColumn(model.Path);
            if (col == null)
            {
                return null;
            }

            return col.Filter;

        }

        /// <summary>
        /// Gets the schema property type of the property on the row object associated with the column containing the specified model
        /// </summary>
        internal Infragistics.Core.Controls.DataSource.DataSourceSchemaPropertyType GetColumnPropertyType(CellModel model)
        {
            // Returns Unknown when the cell maps to no column or when no data source is attached;
            // otherwise the data source resolves the type from the column's PropertyPath, not from
            // the column's display key.
            Column col = this.GetContainingColumn(model.Path);
            if (col == null)
            {
                return Infragistics.Core.Controls.DataSource.DataSourceSchemaPropertyType.Unknown;
            }

            if (this.ActualDataSource == null)
            {
                return Infragistics.Core.Controls.DataSource.DataSourceSchemaPropertyType.Unknown;
            }

            return this.ActualDataSource.ResolveSchemaPropertyType(col.PropertyPath);
        }

        /// <summary>
        /// Raises the column showing animation completed event.
        /// </summary>
        internal void OnColumnShowingAnimationCompleted(Column column)
        {
            if (this.ColumnShowingAnimationCompleted != null)
            {
                this.ColumnShowingAnimationCompleted(column.ExternalObject, new System.EventArgs());
            }
        }
        /// <summary>
        /// An event to notify that a filter expressions will change from the column filter and or quick filter
        /// </summary>
        [WidgetHighFrequencyEventAttribute]
        public event GridFilterExpressionsChanging FilterExpressionsChanging;
        /// <summary>
        /// An event to notify that a filter expressions have changed from the column filter and or quick filter
        /// </summary>
        [WidgetHighFrequencyEventAttribute]
        public event GridFilterExpressionsChanged FilterExpressionsChanged; 
        /// <summary>
        /// Notifies the grid that a column's filter is changing
        /// </summary>
        internal void ColumnFilterChanging(CellModel model, Infragistics.Core.Controls.Grid.ColumnFilterCondition filter)
        {
            // Cells outside any column are ignored silently, and no event is raised.
            Column col = this.GetContainingColumn(model.Path);
            if (col == null)
            {
                return;
            }
            // object.Equals treats two nulls as equal and otherwise defers to the filter's Equals,
            // so re-applying an equal condition neither reassigns the column filter nor raises
            // FilterExpressionsChanging.
            if (!object.Equals(col.Filter, filter))
            {
                // The column filter is assigned before FilterExpressionsChanging is raised, so
                // handlers receive the grid's FilterExpressions after the new condition has been
                // set on the column.
                col.Filter = filter;
                if (this.FilterExpressionsChanging != null)
                {
                    this.FilterExpressionsChanging(this, new GridFilterExpressionsEventArgs { FilterExpressions = this.FilterExpressions });
                }
            }
        }
        /// <summary>
        /// Notifies the grid that a column's filter has changed
        /// </summary>
        internal void ColumnFilterChanged(CellModel model, Infragistics.Core.Controls.Grid.ColumnFilterCondition filter)
        {
            // Same column lookup as ColumnFilterChanging; a cell with no containing column returns
            // early and raises nothing.
            Column col = this.GetContainingColumn(model.Path);
            if (col == null)
            {
                return;
            }
            // Reassigns only when the filter differs. If ColumnFilterChanging already applied the
            // same condition, this check is false and the column is left untouched.
            if (!object.Equals(col.Filter, filter))
            {
                col.Filter = filter;                
            }

            // Raised whether or not the filter was reassigned above. For example, Changing
            // followed by Changed with the same condition yields one Changing and one Changed
            // event.
            if (this.FilterExpressionsChanged != null)
            {
                this.FilterExpressionsChanged(this, new GridFilterExpressionsEventArgs { FilterExpressions = this.FilterExpressions });
            }
        }
        /// <summary>
        /// Raises the column showing animation canceled event.
        /// </summary>
        internal void OnColumnShowingAnimationCanceled(Column column)
        {
            // Sender is the column's wrapper, as in the other column animation events; nothing is
            // raised when no handler is attached.
            if (this.ColumnShowingAnimationCanceled != null)
            {
                this.ColumnShowingAnimationCanceled(column.ExternalObject, new System.EventArgs());
            }
        }

        /// <summary>
        /// An event notifying that a column moving animation has been completed.
        /// </summary>
        [WidgetHighFrequencyEventAttribute]
        public event System.EventHandler<System.EventArgs> ColumnMovingAnimationCompleted;

        /// <summary>
        /// An event notifying that a column moving animation has been canceled.
        /// </summary>
        [WidgetHighFrequencyEventAttribute]
        public event System.EventHandler<System.EventArgs> ColumnMovingAnimationCanceled;

        


        /// <summary>
        /// Raises the column moving animation completed event.
        /// </summary>
        internal void OnColumnMovingAnimationCompleted(Column column) {
            // Raised with column.ExternalObject as sender; the internal Column is not exposed to
            // subscribers.
            if (this.ColumnMovingAnimationCompleted != null) {
                this.ColumnMovingAnimationCompleted(column.ExternalObject, new System.EventArgs());
            }
        }

        /// <summary>
        /// Raises the column moving animation canceled event.
        /// </summary>
        internal void OnColumnMovingAnimationCanceled(Column column)
        {
            // Mirrors OnColumnMovingAnimationCompleted, with a new EventArgs instance on each
            // call.
            if (this.ColumnMovingAnimationCanceled != null)
            {
                this.ColumnMovingAnimationCanceled(column.ExternalObject, new System.EventArgs());
            }
        }

        /// <summary>
        /// An event notifying that a column hiding animation has been completed.
        /// </summary>
        [WidgetHighFrequencyEventAttribute]
        public event System.EventHandler<System.EventArgs> ColumnHidingAnimationCompleted;

        /// <summary>
        /// An event notifying that a column hiding animation has been canceled.
        /// </summary>
        [WidgetHighFrequencyEventAttribute]
        public event System.EventHandler<System.EventArgs> ColumnHidingAnimationCanceled; 

        /// <summary>
        /// Raises the column hiding animation completed event.
        /// </summary>
        internal void OnColumnHidingAnimationCompleted(Column column)
        {
            // Same sender convention as the other column animation events; column must be
            // non-null.
            if (this.ColumnHidingAnimationCompleted != null)
            {
                this.ColumnHidingAnimationCompleted(column.ExternalObject, new System.EventArgs());
            }
        }

        /// <summary>
        /// Raises the column hiding animation canceled event.
        /// </summary>
        internal void OnColumnHidingAnimationCanceled(Column column)
        {
            // Cancellation counterpart for hiding; it is a no-op when no handler is attached.
            if (this.ColumnHidingAnimationCanceled != null)
            {
                this.ColumnHidingAnimationCanceled(column.ExternalObject, new System.EventArgs());
            }
        }

        /// <summary>
        /// An event notifying that a cell was pointer downed.
        /// </summary>
        [XamSuppressWidgetMember()]
        [WidgetHighFrequencyEventAttribute]
        public event GridCellEventHandler CellPreviewPointerDown;

        /// <summary>
        /// Event to alert the grid that a cell was downed.
        /// </summary>
        /// <param name="model">The cell that fired the event.</param>
        internal void OnCellPreviewPointerDown(CellModel model)
        {
            // The preview event passes the model both as sender and as CellInfo, with the grid
            // attached in the arguments, so handlers can reach grid state without a cast.
            if (this.CellPreviewPointerDown != null)
            {
                this.CellPreviewPointerDown(model, new GridCellEventArgs { CellInfo = model, Grid = this});
            }
        }

        /// <summary>
        /// An event notifying that a cell raised pointer up.
        /// </summary>
        [XamSuppressWidgetMember()]
        [WidgetHighFrequencyEventAttribute]
        public event GridCellEventHandler CellPreviewPointerUp;

        /// <summary>
        /// Event to alert the grid that a cell raised pointer up.
        /// </summary>
        /// <param name="model">The cell that fired the event.</param>
        internal void OnCellPreviewPointerUp(CellModel model)
        {
            // Preview release event built like OnCellPreviewPointerDown, with one new args object
            // per call.
            if (this.CellPreviewPointerUp != null)
            {
                this.CellPreviewPointerUp(model, new GridCellEventArgs(){CellInfo=model,Grid=this});
            }
        }

        /// <summary>
        /// An event notifying that a cell was pointer downed.
        /// </summary>
        [XamSuppressWidgetMember()]
        [WidgetHighFrequencyEventAttribute]
        public event GridCellEventHandler CellPointerDown;

        /// <summary>
        /// Event to alert the grid that a cell was downed.
        /// </summary>
        /// <param name="model">The cell that fired the event.</param>
        internal void OnCellPointerDown(CellModel model)
        {
            // Non-preview press event; its payload is identical to the preview version, and which
            // one fires first depends on the caller.
            if (this.CellPointerDown != null)
            {
                this.CellPointerDown(model, new GridCellEventArgs { CellInfo = model, Grid = this});
            }
        }

        /// <summary>
        /// An event notifying that a cell raised pointer up.
        /// </summary>
        [XamSuppressWidgetMember()]
        [WidgetHighFrequencyEventAttribute]
        public event GridCellEventHandler CellPointerUp;

        /// <summary>
        /// Event to alert the grid that a cell raised pointer up.
        /// </summary>
        /// <param name="model">The cell that fired the event.</param>
        internal void OnCellPointerUp(CellModel model)
        {
            // Non-preview release event, with the same model-as-sender convention.
            if (this.CellPointerUp != null)
            {
                this.CellPointerUp(model, new GridCellEventArgs { CellInfo = model, Grid = this});
            }
        }

        internal void OnRowItemPropertyChanged(int dataRow, string propertyName)
        {
            // propertyName is not used: any property change on a row item invalidates the whole
            // data row.
            this.InvalidateRow(dataRow);
        }

        /// <summary>
        /// An event notifying that a cell was clicked.
        /// </summary>
        [WidgetHighFrequencyEventAttribute]
        public event GridCellEventHandler CellClicked;

        /// <summary>
        /// Handles a click on a section header's expansion indicator.
        /// </summary>
        internal void OnExpansionClicked(CellModel model)
        {
            // Only section header models toggle expansion; a click reported for any other model
            // type is ignored.
            if (model.ModelType == ModelTypes.SectionHeader)
            {
                UpdateExpansionState(model.Path.Row);
            }
        }

        internal void UpdateExpansionState(int rowIndex)
        {
            // The expansion flag is flipped by reading and writing back through the data source,
            // so ActualDataSource must be non-null here.
            bool newValue = !this.ActualDataSource.GetIsRowExpandedAtIndex(rowIndex);
            this.ActualDataSource.SetIsRowExpandedAtIndex(rowIndex, newValue);
            int level = this.ActualDataSource.GetRowLevel(rowIndex);
            // When the toggled row lies above the current top row, the view scrolls to rowIndex
            // minus the row's level. For example, a level-2 header at row 40 with the top row at
            // 55 scrolls to row 38.
            if (rowIndex < this.Model.TopRow.Row)
            {
                this.ScrollToRowByIndex(rowIndex - level);
            }
        }

        /// <summary>
        /// An event to accept clicking a grid cell.
        /// </summary>
        internal void OnCellClicked(CellModel model, bool isControl, bool isShift)
        {
            // Input focus moves to the scroller before any other handling, even for clicks that
            // change neither sorting nor selection.
            this.ExternalGrid.FocusScroller();
            if (model.ModelType == ModelTypes.Header && this.HeaderClickAction != HeaderClickAction.None)
            {
                // A header click cycles that column's sort direction unless HeaderClickAction is
                // None, and it then goes on through the selection and activation code below like
                // any other cell.
                this.SortManager.CycleToNextSortDirectionForColumn(this.GetContainingColumn(model.Path));
            }

            // selection handling
            if (SelectionMode == GridSelectionMode.RangeCell)
            {
                // Range selection only considers content cells that do not span; headers, spanning
                // cells and other rows leave the selection as it is.
                if (model.Path.IsContentCell && !model.Path.IsSpanningCell)
                {
                    // Ranges are stored in rendered column positions, so the model column index is
                    // translated through RenderedIndex; a column moved from model index 5 to
                    // rendered position 2 is selected as column 2.
                    int col = this.Model.Columns[model.Path.Column].RenderedIndex;
                    if (SelectionBehavior == GridSelectionBehavior.ModifierBased)
                    {
                        // With Control held, the single clicked cell is toggled on or off without
                        // disturbing other ranges.
                        if (isControl)
                        {
                            this.RangeSelectCellToggle(model.Path.Row, col);
                        }
                        else if (isShift && this._lastAddedCellRange != null)
                        {
                            // The variables are named start and end, but they hold the clicked
                            // rendered column and the clicked row, respectively.
                            int start = col;
                            int end = model.Path.Row;

                            // remove the end of the range and extend it to the new end cell
                            this.SelectedCellRanges.Remove(this._lastAddedCellRange);
                            // The previous range is replaced by a rectangle from its start corner
                            // to the clicked cell. For example, with an anchor at column 2, row 5
                            // and a click at column 4, row 1, the range becomes columns 2–4 and
                            // rows 1–5, passed as start column, end column, start row, end row.
                            this.AddCellRange(System.Math.Min(this._lastAddedCellRange.StartColumn, start), System.Math.Max(this._lastAddedCellRange.StartColumn, start), System.Math.Min(this._lastAddedCellRange.StartRow, end), System.Math.Max(this._lastAddedCellRange.StartRow, end));
                        }
                        else
                        {
                            // A plain click, or a shift-click when no range has been added yet,
                            // clears all ranges and selects only the clicked cell.
                            this.RemoveAllRanges();
                            this.AddCellRange(col, col, model.Path.Row, model.Path.Row);
                        }
                    }
                    else if (this.SelectionBehavior == GridSelectionBehavior.Automatic)
                    {
                        // Automatic behavior ignores modifier keys, so every qualifying click
                        // toggles a one-cell range.
                        this.RangeSelectCellToggle(model.Path.Row, col);
                    }
                }
            }
            else
            {
                if (this.SelectionBehavior == GridSelectionBehavior.Automatic)
                {
                    // Outside RangeCell mode, Automatic behavior toggles the model's selection on
                    // every click.
                    this.SelectionManager.ToggleSelection(model);
                }
                else if (this.SelectionBehavior == GridSelectionBehavior.ModifierBased)
                {
                    // Modifier-based model selection: Control toggles, and any other click,
                    // including Shift, replaces the selection with the single clicked model.
                    if (isControl)
                    {
                        this.SelectionManager.ToggleSelection(model);
                    }
                    else
                    {
                        this.SelectionManager.SingleSelection(model);
                    }
                }
            }

            

            // activation handling
            if (this.ActivationMode == GridActivationMode.Cell)
            {
                // Activation runs after selection and only in Cell activation mode, so with any
                // other mode the active cell does not follow clicks.
                this.ActivationManager.ActivateModel(model);
            }

            // fire event
            if (this.CellClicked != null)
            {
                // CellClicked is raised last, so handlers observe the sort, selection and
                // activation state already updated by this click.
                this.CellClicked(model, new GridCellEventArgs { CellInfo = model, Grid = this});
            }
        }

        private void RangeSelectCellToggle(int row, int column)
        {
            bool didFind = false;
            // Linear scan for a range that covers exactly this one cell. A larger range that
            // merely contains the cell does not match, so clicking inside it adds a separate
            // one-cell range instead of removing anything.
            for (int i = 0; i < this.SelectedCellRanges.Count; i++)
            {
                CellRange range = this.SelectedCellRanges[i];
                if (range.StartColumn == column && 
                    range.EndColumn == column && 
                    range.StartRow == row &&
                    range.EndRow == row)
                {
                    // Only the first matching one-cell range is removed; the break stops the scan,
                    // so a duplicate entry for the same cell would remain.
                    this.RemoveCellRange(this.SelectedCellRanges[i]);
                    didFind = true;
                    break;
                }
            }
            if (!didFind)
            {
                // The arguments are swapped back to column-first order, because AddCellRange takes
                // start column, end column, start row, end row, while this method takes row before
                // column.
                this.AddCellRange(column, column, row, row);
            }

            
        }

        /// <summary>
        /// The location of the last mouse press.
        /// </summary>
        internal Infragistics.Portable.Point MousePosition { get; private set; }
        /// <summary>
        /// The cell that was mouse downed.
        /// </summary>
        internal CellPath DownedCell { get; private set; }

        /// <summary>
        /// An event to accept a mouse interaction with the grid cell.
        /// </summary>
        internal void OnCellMouseDown(CellModel model, double x, double y)
        {
            // The path is cloned so DownedCell keeps the pressed position even if the model's own
            // path object is later reused or changed.
            this.DownedCell = (CellPath)model.Path.Clone();
            this.MousePosition = new Infragistics.Portable.Point(x, y);
            // The press counts as being in a pinned row only when the cell is both pinned and
            // sticky; either flag alone leaves the field false.
            this._isDownCellPinnedRow = model.IsRowPinned && model.IsRowSticky;
            
        }
        private bool _isDownCellPinnedRow = false;

        /// <summary>
        /// An event to accept a mouse interaction with the grid cell.
        /// </summary>
        internal void OnCellMouseUp(CellModel model, double x, double y)
        {
            // Only DownedCell is cleared on release; MousePosition and the pinned-row flag keep
            // their values from the last press.
            this.DownedCell = null;
        }

        /// <summary>
        /// An event to accept a mouse leave interaction with the grid cell.
        /// </summary>
        internal void OnCellLeave(CellModel model, double x, double y)
        {
            // Total grid width is summed from every model column's ActualWidth into an int. For
            // example, widths of 100, 150 and 120 give 370.
            int gridSize = 0;

            for (int ctr = 0; ctr < this.Model.Columns.Count; ctr++)
            {
                ColumnInfo item = this.Model.Columns[ctr];
                gridSize += item.ActualWidth;
            }
            // The leave point is converted through the dragger's view, so Dragger must already be
            // assigned when this runs.
            Infragistics.Portable.Point translated = this.Dragger.View.TransformPoint(x, y);

            // The cursor is reset only when no drag is active and the pointer has left past the
            // right edge of all columns. With a total width of 370, a leave at X = 380 resets the
            // cursor, while a leave at X = 200 or during a drag leaves it unchanged.
            if (!this.Dragger.IsDragActive && translated.X >= gridSize)
            {
                this.ExternalGrid.SetDefaultCursor();

            }
        }
    }
}
