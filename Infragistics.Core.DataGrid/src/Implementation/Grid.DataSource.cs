/*
 * Keeps the grid's settings for data binding, grouping, summaries, selection and separators, and
 * turns changes to them into work on the data source, the layout and the renderer. Each setter
 * here stores its field and calls OnPropertyChanged only when the value differs. OnPropertyChanged
 * raises PropertyChanged and then runs PropertyUpdatedOverride, a single dispatcher keyed on the
 * property name. When ItemsSource changes, the dispatcher detaches the previous data source,
 * adopts or builds a new one, links the sort, group, filter and summary collections to it, pushes
 * the grouping options that were explicitly assigned, and re-syncs selection and pinning.
 * RefreshLayout rebuilds layout and then visibility and rendering; Refresh and RefreshPosition
 * only redo visibility and rendering; Flush pushes pending data-source and effect work out first.
 */
using Infragistics.Collections;
using Infragistics.Portable.Graphics.Media;
using Point = Infragistics.Portable.Point;
using Rect = Infragistics.Portable.Rect;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Core.Controls;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    internal partial class Grid : IWidgetInternalObject, IXFWidgetInternalObject, INotifyPropertyChanged
    {
        /// <summary>
        /// The setter stores the new width before comparing it with the old one, and raises the
        /// change only when they differ, so assigning the same width twice notifies once.
        /// </summary>
        [JAVASuppressWidgetMember]
        [XamSuppressWidgetMember]
        [TreatAsDP]
        [WidgetDefaultNumber(2.0)]
        public int ColumnMovingSeparatorWidth
        {
            get { return _columnMovingSeparatorWidth; }
            set 
            {
                int oldValue = _columnMovingSeparatorWidth;
                _columnMovingSeparatorWidth = value;
                if (oldValue != _columnMovingSeparatorWidth)
                {
                    OnPropertyChanged(ColumnMovingSeparatorWidthPropertyName, oldValue, _columnMovingSeparatorWidth);
                } 
            }
        }

        /// <summary>
        /// The change test uses the != operator on Brush, so whether assigning another brush of the
        /// same colour counts as a change depends on how Brush defines that operator.
        /// </summary>
        [XamSuppressWidgetMember]
        public Brush ColumnResizingSeparatorBackground
        {
            get { return _columnResizingSeparatorBackground; }
            set 
            {
                Brush oldValue = _columnResizingSeparatorBackground;
                _columnResizingSeparatorBackground = value;
                if (oldValue != _columnResizingSeparatorBackground)
                {
                    OnPropertyChanged(ColumnResizingSeparatorBackgroundPropertyName, oldValue, _columnResizingSeparatorBackground);
                } 
            }
        }

        /// <summary>
        /// Uses the same store-then-compare pattern as the resizing separator brush above.
        /// </summary>
        [XamSuppressWidgetMember]
        public Brush ColumnMovingSeparatorBackground
        {
            get { return _columnMovingSeparatorBackground; }
            set
            {
                Brush oldValue = _columnMovingSeparatorBackground;
                _columnMovingSeparatorBackground = value;
                if (oldValue != _columnMovingSeparatorBackground)
                {
                    OnPropertyChanged(ColumnMovingSeparatorBackgroundPropertyName, oldValue, _columnMovingSeparatorBackground);
                }
            }
        }

        /// <summary>
        /// Whether or not to undent group headers, cell separators, and summary rows
        /// </summary>
        [WidgetDefaultBoolean(false)]
        [XamSuppressWidgetMember]
        public bool ShiftSectionContent
        {
            get { return _shiftSectionContent; }
            // A real change is routed through PropertyUpdatedOverride as a layout property: hover
            // handling is re-resolved and the layout is rebuilt if rows are visible.
            set
            {
                bool oldValue = _shiftSectionContent;
                _shiftSectionContent = value;
                if (oldValue != _shiftSectionContent)
                {
                    OnPropertyChanged(ShiftSectionContentPropertyName, oldValue, _shiftSectionContent);
                }
            }
        }

        /// <summary>
        /// Stored without any change notification, so assigning a converter triggers no refresh.
        /// </summary>
        [DontObfuscate]
        internal IPlatformPixelConverter PlatformPixelConverter
        {
            get { return _platformPixelConverter; }
            set { _platformPixelConverter = value; }
        }

        /// <summary>
        /// Every assignment, including one that repeats the current engine, calls
        /// OnRenderingEngineProvided, which renders the current Model straight away.
        /// </summary>
        [DontObfuscate]
        internal ICellRenderingEngine RenderingEngine
        {
            get { return _renderingEngine; }
            set
            {
                _renderingEngine = value;
                this.OnRenderingEngineProvided(_renderingEngine);
            }
        }

        /// <summary>
        /// A null engine is ignored; otherwise the engine gets an immediate refresh of the current
        /// Model with false as its second argument, the same form RefreshLayout and Refresh use.
        /// </summary>
        private void OnRenderingEngineProvided(ICellRenderingEngine renderingEngine)
        {
            if (renderingEngine != null)
            {
                renderingEngine.Refresh(this.Model, false);
            }
        }

        /// <summary>
        /// Collection of responsive state definitions.
        /// </summary>
        public ResponsiveStatesCollection ResponsiveStates
        {
            get { return _responsiveStates; }
        }

        /// <summary>
        /// A plain field with no notification; RefreshLayout, the refresh methods and several
        /// PropertyUpdatedOverride branches read Model without a null check.
        /// </summary>
        [DontObfuscate]
        internal VisualModel Model
        {
            get { return _model; }
            set { _model = value; }
        }
        /// <summary>
        /// Builds a new Rect from the model's Left, Top, Width and Height on every read, so it
        /// reflects the model at that moment and needs _model to be set.
        /// </summary>
        public Rect ActualVisibleRegion { get { return new Rect(_model.Left, _model.Top, _model.Width, _model.Height); } }

        /// <summary>
        /// Describes how items are sorted in the control.
        /// </summary>
        public ColumnSortDescriptionCollection SortDescriptions
        {
            get { return _sortDescriptions; }
        }
        /// <summary>
        /// Describes how items are grouped in the control.
        /// </summary>
        public ColumnGroupDescriptionCollection GroupDescriptions
        {
            get { return _groupDescriptions; }
        }

        [WidgetHighFrequencyEvent]
        public event GridSortDescriptionsChangedEventHandler SortDescriptionsChanged;

        [WidgetHighFrequencyEvent]
        public event GridGroupDescriptionsChangedEventHandler GroupDescriptionsChanged;

        [WidgetHighFrequencyEvent]
        public event ColumnHiddenChanged ColumnHiddenChanged;

        /// <summary>
        /// Describes how items are filtered in the control.
        /// </summary>
        public Infragistics.Core.Controls.DataSource.FilterExpressionCollection FilterExpressions
        {
            get { return _filterExpressions; }
        }

        public ColumnSummaryDescriptionCollection SummaryDescriptions
        {
            get { return _summaryDescriptions; }
        }

        /// <summary>
        /// The user-set flag is raised on every assignment, even one that repeats the current
        /// value; such an assignment raises no notification, but the value is still pushed to any
        /// data source attached later through ItemsSource.
        /// </summary>
        [WidgetDefaultString("both")]
        public DataSourceSummaryScope SummaryScope
        {
            get { return _summaryScope; }
            set 
            {
                DataSourceSummaryScope oldValue = _summaryScope;
                _summaryScope = value;
                _summaryScopeUserSet = true;
                if (oldValue != _summaryScope)
                {
                    OnPropertyChanged(SummaryScopePropertyName, oldValue, _summaryScope);
                }
            }
        }
        /// <summary>
        /// On a real change the value reaches the attached data source as IsSectionCollapsable; the
        /// user-set flag makes it reach later data sources too.
        /// </summary>
        [WidgetDefaultBoolean(false)]
        [XamSuppressWidgetMember]
        public bool IsGroupCollapsable
        {
            get { return _isGroupCollapsable; }
            set 
            {
                bool oldValue = _isGroupCollapsable;
                _isGroupCollapsable = value;
                _isGroupCollapsableUserSet = true;
                if (oldValue != _isGroupCollapsable)
                {
                    OnPropertyChanged(IsGroupCollapsablePropertyName, oldValue, _isGroupCollapsable);
                } 
            }
        }
        /// <summary>
        /// Follows the same pattern: a real change goes to the current source as
        /// SectionHeaderDisplayMode, and the user-set flag carries it to later sources.
        /// </summary>
        [WidgetDefaultString("combined")]
        public DataSourceSectionHeaderDisplayMode GroupHeaderDisplayMode
        {
            get { return _groupHeaderDisplayMode; }
            set
            {
                DataSourceSectionHeaderDisplayMode oldValue = _groupHeaderDisplayMode;
                _groupHeaderDisplayMode = value;
                _groupHeaderDisplayModeUserSet = true;
                if (oldValue != _groupHeaderDisplayMode)
                {
                    OnPropertyChanged(GroupHeaderDisplayModePropertyName, oldValue, _groupHeaderDisplayMode);
                }
            }
        }

        /// <summary>
        /// A real change goes to the current source as IsSectionExpandedDefault; sources attached
        /// later receive it only if this setter has ever been called.
        /// </summary>
        [WidgetDefaultBoolean(true)]
        public bool IsGroupExpandedDefault
        {
            get { return _isGroupExpandedDefault; }
            set
            {
                bool oldValue = _isGroupExpandedDefault;
                _isGroupExpandedDefault = value;
                _isGroupExpandedDefaultUserSet = true;
                if (oldValue != _isGroupExpandedDefault)
                {
                    OnPropertyChanged(IsGroupExpandedDefaultPropertyName, oldValue, _isGroupExpandedDefault);
                }
            }
        }

        /// <summary>
        /// Changing the mode also updates SectionHeader, marks it dirty and rebuilds the layout;
        /// the mapping onto the data source's summary-row flags lives in PropertyUpdatedOverride.
        /// </summary>
        [WidgetDefaultString("none")]
        public GroupSummaryDisplayMode GroupSummaryDisplayMode
        {
            get { return _groupSummaryDisplayMode; }
            set
            {
                GroupSummaryDisplayMode oldValue = _groupSummaryDisplayMode;
                _groupSummaryDisplayMode = value;
                _groupSummaryDisplayModeUserSet = true;
                if (oldValue != _groupSummaryDisplayMode)
                {
                    OnPropertyChanged(GroupSummaryDisplayModePropertyName, oldValue, _groupSummaryDisplayMode);
                }
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// PropertyChanged carries only the property name, so listeners must read the current value
        /// themselves. PropertyUpdatedOverride runs after the event even when nobody is subscribed,
        /// so external listeners see a change before the grid's internal reactions to it have run.
        /// </summary>
        protected void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            this.PropertyUpdatedOverride(propertyName, oldValue, newValue);
        }

        internal void Reset()
        {
        }

        /// <summary>
        /// Returns at once while the available width is zero, so nothing is laid out before the
        /// grid has a width. Otherwise it rebuilds layout data, reports a change in content size to
        /// ExternalGrid, marks visibility stale and re-renders.
        /// </summary>
        internal void RefreshLayout()
        {
            if (this._availableWidth == 0)
            {
                return;
            }

            // Absolute width and height are captured first so that the size check after the layout
            // pass can detect growth or shrinkage.
            var oldWidth = this.Model.AbsoluteWidth;
            var oldHeight = this.Model.AbsoluteHeight;

            // While this flag is set, Refresh returns without rendering, including any Refresh
            // reached through OnContentSizeChanged, so a partly rebuilt layout is never drawn.
            this.RefreshSuspended = true;
            this.SpatialEngine.InvalidateLayoutData(this, this.Model, (int)this.AvailableWidth);
            // OnContentSizeChanged fires only when the layout pass changed either absolute
            // dimension; for example, 800×2000 becoming 800×2400 notifies, while an unchanged size
            // does not.
            if (oldWidth != this.Model.AbsoluteWidth ||
                oldHeight != this.Model.AbsoluteHeight)
            {
                this.ExternalGrid.OnContentSizeChanged();
            }

            this.RefreshSuspended = false;

            // Visibility is marked stale before the calculation is handed to the rendering engine
            // as a callback, so the engine's next calculation cannot reuse results from the old
            // layout.
            this.VisibilityEngine.MarkRefreshRequired();
            this.RenderingEngine.InvalidateVisibility(() => this.VisibilityEngine.Calculate(this));
            this.RenderingEngine.Refresh(this.Model, false);
        }

        /// <summary>
        /// Used for position changes, for example after scrolling. A queued row invalidation takes
        /// precedence and gets a full layout pass through FlushRowsInvalidate. Otherwise only
        /// visibility is recomputed and rendering uses true as its second argument. It does not
        /// check RefreshSuspended.
        /// </summary>
        internal void RefreshPosition()
        {
            //first perform any queued operation
            if (this._invalidateVisibleRowsQueued)
            {
                this.FlushRowsInvalidate();
            }
            else
            {
                //Calculate visibility
                this.RenderingEngine.InvalidateVisibility(() => this.VisibilityEngine.Calculate(this));

                RenderingEngine.Refresh(this.Model, true);
            }
        }

        /// <summary>
        /// The queued flag is cleared before RefreshLayout runs, so a RefreshPosition reached
        /// during that pass takes the lighter path instead of flushing again. InvalidateVisibleRows
        /// still runs even when RefreshLayout returned early because the width is zero.
        /// </summary>
        internal void FlushRowsInvalidate()
        {
            if (this._invalidateVisibleRowsQueued)
            {
                this._invalidateVisibleRowsQueued = false;
                this.RefreshLayout();
                this.InvalidateVisibleRows();
            }
        }

        internal bool RefreshSuspended
        {
            get { return this._refreshSuspended; }
            set { this._refreshSuspended = value; }
        }

        /// <summary>
        /// The lightweight redraw: it skips the layout rebuild and returns silently while
        /// RefreshLayout has refresh suspended.
        /// </summary>
        public void Refresh()
        {
            if (this._refreshSuspended)
            {
                return;
            }

            //Calculate visibility
            this.RenderingEngine.InvalidateVisibility(() => this.VisibilityEngine.Calculate(this));

            RenderingEngine.Refresh(this.Model, false);
        }

        /// <summary>
        /// The order matters: pending auto-refresh work in the data source is flushed first so data
        /// changes reach the grid, then effects are ticked, and only then is the model rendered. A
        /// null data source skips only the first step.
        /// </summary>
        public void Flush()
        {
            if (this.ActualDataSource != null)
            {
                this.ActualDataSource.FlushAutoRefresh();
            }
            EffectManager.Tick(true);
            RenderingEngine.Refresh(this.Model, true);
        }

        /// <summary>
        /// Set only from inside the assembly, mainly by the ItemsSource branch of
        /// PropertyUpdatedOverride. Its own change notification has no branch in that dispatcher,
        /// so it triggers no further wiring.
        /// </summary>
        [DontObfuscate]
        public IDataSource ActualDataSource
        {
            get { return this._actualDataSource; }
            internal set
            {
                var oldValue = this._actualDataSource;
                this._actualDataSource = value;
                if (_actualDataSource != oldValue)
                {
                    OnPropertyChanged(ActualDataSourcePropertyName, oldValue, _actualDataSource);
                }
            }
        }

        /// <summary>
        /// Arrays are compared by reference, so assigning a new array with the same names still
        /// notifies, while editing elements of the current array in place does not.
        /// </summary>
        [JAVASuppressWidgetMember]
        public string[] PrimaryKey
        {
            get { return this._primaryKey; }
            set
            {
                string[] oldValue = this._primaryKey;
                this._primaryKey = value;
                if (this._primaryKey != oldValue)
                {
                    OnPropertyChanged(PrimaryKeyPropertyName, oldValue, _primaryKey);
                }
            }
        }

        /// <summary>
        /// The effective key: PrimaryKey when set, otherwise the data source's ActualPrimaryKey, as
        /// worked out by ResolveActualPrimaryKey.
        /// </summary>
        [JAVASuppressWidgetMember]
        public string[] ActualPrimaryKey
        {
            get { return this._actualPrimaryKey; }
            internal set
            {
                string[] oldValue = this._actualPrimaryKey;
                this._actualPrimaryKey = value;

                if (this._actualPrimaryKey != oldValue)
                {
                    OnPropertyChanged(ActualPrimaryKeyPropertyName, oldValue, _actualPrimaryKey);
                }
            }
        }

        /// <summary>
        /// A chain of independent name checks rather than an else-if ladder, so each notification
        /// runs every branch whose name matches. Subclasses may override it, so a replacement that
        /// skips this body loses all of these reactions.
        /// </summary>
        protected virtual void PropertyUpdatedOverride(string propertyName, object oldValue, object newValue)
        {
            // Rebinding has three steps: detach the old source, attach the new one, then push
            // grid-side state into it.
            if (propertyName == ItemsSourcePropertyName)
            {
                if (this._actualDataSource != null)
                {
                    // Unhooking the schema handler and update notifier stops the old source from
                    // driving this grid. Clearing the sync targets stops the four description
                    // collections from mirroring into it.
                    this._actualDataSource.SchemaChanged -= this.dataSource_SchemaChanged;
                    this._actualDataSource.UpdateNotifier = null;
                    this.SortDescriptions.SyncTarget = null;
                    this.GroupDescriptions.SyncTarget = null;
                    this.FilterExpressions.SyncTarget = null;
                    this.SummaryDescriptions.SyncTarget = null;
                    // Runs while ActualDataSource still refers to the old source, so without a
                    // PrimaryKey the old source's key is kept until it is resolved again below.
                    this.ActualPrimaryKey = this.ResolveActualPrimaryKey();
                }

                // A value that already implements IDataSource is used as is. Anything else,
                // including null, goes to ExternalGrid.CreateLocalDataSource, and the null check
                // that follows leaves the grid unattached if that returns null.
                if (this.ItemsSource is IDataSource)
                {
                    this.ActualDataSource = (IDataSource)this.ItemsSource;
                }
                else
                {
                    this.ActualDataSource = this.ExternalGrid.CreateLocalDataSource(this.ItemsSource);
                }

                if (this._actualDataSource != null)
                {
                    this._actualDataSource.SchemaChanged += this.dataSource_SchemaChanged;
                    this._actualDataSource.UpdateNotifier = new DataSourceNotificationBridge(this);

                    // Placeholder content is only relevant for virtual sources, so a non-virtual
                    // source leaves the model's flag as it was.
                    if (this._actualDataSource.IsVirtual)
                    {
                        this.Model.IsPlaceholderContentNeeded = this.IsPlaceholderRenderingEnabled;
                    }

                    // Sort, group and filter are linked only when the matching Reacts flag is
                    // true. Their own branches further down attach or detach later toggles.
                    if (this.ReactsToSortChanges == true)
                    {
                        this.SortDescriptions.SyncTarget = this._actualDataSource.SortDescriptions;
                    }

                    if (this.ReactsToGroupChanges == true)
                    {
                        this.GroupDescriptions.SyncTarget = this._actualDataSource.GroupDescriptions;
                    }

                    if (this.ReactsToFilterChanges == true)
                    {
                        this.FilterExpressions.SyncTarget = this._actualDataSource.FilterExpressions;
                    }

                    // Summaries are always linked, since no Reacts flag guards them.
                    this.SummaryDescriptions.SyncTarget = this._actualDataSource.SummaryDescriptions;

                    //facilitate remote virtualization optimizations by during binding passing the known desired properties extracted from the bindings 
                    //as they are suppose to represent the list of visible eventual columns
                    this._actualDataSource.PropertiesRequested = this.ResolveDesiredProperties();

                    // PrimaryKey is pushed into the source before the effective key is resolved.
                    // With PrimaryKey ["Id"] the result is ["Id"]; with PrimaryKey null it is
                    // whatever the source reports.
                    if (PrimaryKey != null)
                        ActualDataSource.PrimaryKey = PrimaryKey;


                    this.ActualPrimaryKey = this.ResolveActualPrimaryKey();


                    
                    // OnDataSourceReady is called here only when the schema is already known; a
                    // source whose schema arrives later skips this call.
                    if (this._actualDataSource.ActualSchema != null)
                    {
                        this.OnDataSourceReady();
                    }

                    // While keys and items are reconciled against the new source, the selection
                    // and pinning change handlers are told to ignore changes, and the syncing
                    // flags mark the work in progress. Both pairs are restored right after
                    // UpdateSelectedState.
                    this.IgnoreSelectionChanged = true;
                    this.IgnorePinnedChanged = true;

                    this._syncingSelection = true;
                    this._syncingPinning = true;

                    this.SynchronizeKeysAndItems(this.SelectedItems, this.SelectedKeys);
                    this.SynchronizeKeysAndItems(this.PinnedItems, this.PinnedKeys);

                    this.SelectionManager.UpdateSelectedState();

                    this.IgnoreSelectionChanged = false;
                    this.IgnorePinnedChanged = false;

                    this._syncingSelection = false;
                    this._syncingPinning = false;

                    // Each pinned key is pinned again through the adapter, so rows pinned before
                    // rebinding stay pinned in the new source.
                    for (int i = 0; i < this.PinnedKeys.All.Count; i++)
                    {
                        this.Adapter.PinRow(this.PinnedKeys.All[i]);
                    }

                    // Only options the user assigned are pushed, so a new source keeps its own
                    // defaults for the rest.
                    if (_isGroupCollapsableUserSet)
                    {
                        ActualDataSource.IsSectionCollapsable = this.IsGroupCollapsable;
                    }

                    if (_groupHeaderDisplayModeUserSet)
                    {
                        ActualDataSource.SectionHeaderDisplayMode = this.GroupHeaderDisplayMode;
                    }
                    if (_summaryScopeUserSet)
                    {
                        ActualDataSource.SummaryScope = this.SummaryScope;
                    }

                    if (_isGroupExpandedDefaultUserSet)
                    {
                        ActualDataSource.IsSectionExpandedDefault = this.IsGroupExpandedDefault;
                    }

                    if (_groupSummaryDisplayModeUserSet)
                    {
                        // Maps grid summary modes onto data-source flags. List, Cells and None
                        // keep summary rows out of the sections and leave the at-bottom flag
                        // untouched. RowTop adds them with at-bottom false, and RowBottom adds
                        // them with at-bottom true.
                        switch (GroupSummaryDisplayMode)
                        {
                            case GroupSummaryDisplayMode.List:
                            case GroupSummaryDisplayMode.Cells:
                            case GroupSummaryDisplayMode.None:
                                // handled by grid
                                ActualDataSource.IncludeSummaryRowsInSection = false;
                                break;
                            case GroupSummaryDisplayMode.RowTop:
                                // go into data model
                                ActualDataSource.IncludeSummaryRowsInSection = true;
                                ActualDataSource.IsSectionSummaryRowsAtBottom = false;
                                break;
                            case GroupSummaryDisplayMode.RowBottom:
                                ActualDataSource.IncludeSummaryRowsInSection = true;
                                ActualDataSource.IsSectionSummaryRowsAtBottom = true;
                                break;
                        }
                    }
                    
                }
            }
            // Forwarded on every change so the column controller decides whether columns are
            // generated.
            if (propertyName == AutoGenerateColumnsPropertyName)
            {
                this.ColumnController.AutoGenerateColumns = this.AutoGenerateColumns;
            }
            // Has an effect only while a virtual source is attached; otherwise the ItemsSource
            // branch applies it at the next rebinding.
            if (propertyName == IsPlaceholderRenderingEnabledPropertyName)
            {
                if (this._actualDataSource != null &&
                    this._actualDataSource.IsVirtual)
                {
                    this.Model.IsPlaceholderContentNeeded = this.IsPlaceholderRenderingEnabled;
                }
            }
            // The resizing mode feeds the hover-action decision, so it is recomputed here.
            if (propertyName == ColumnResizingModePropertyName)
            {
                this.IsHoverActionDesired = this.ResolveIsHoverActionDesired();
            }

            if (propertyName == ActivationModePropertyName)
            {
                this.IsClickActionDesired = this.ResolveIsClickActionDesired();
            }

            // Trims the existing selection so it fits the new mode, after re-resolving click
            // handling. When a single item is kept, it is the last one in the collection.
            if (propertyName == SelectionModePropertyName)
            {
                this.IsClickActionDesired = this.ResolveIsClickActionDesired();
                switch (this.SelectionMode)
                {
                    case GridSelectionMode.SingleRow:
                        if (this.SelectedCellRanges.Count > 0)
                        {
                            this.SelectedCellRanges.Clear();
                        }
                        
                        if (this.SelectedCells.Count > 0)
                        {
                            this.SelectedCells.Clear();
                        }
                        // Example: switching to SingleRow with keys [A, B, C] clears the list and
                        // re-adds C, leaving [C].
                        if (this.SelectedKeys.Count > 1)
                        {
                            var lastSelectedKey = this.SelectedKeys[this.SelectedKeys.Count - 1];
                            this.SelectedKeys.Clear();
                            this.SelectedKeys.Add(lastSelectedKey);
                        }

                        break;
                    // Row selection cannot coexist with cell or range selection, so MultipleRow
                    // keeps all row keys and drops cells and ranges.
                    case GridSelectionMode.MultipleRow:
                        if (this.SelectedCellRanges.Count > 0)
                        {
                            this.SelectedCellRanges.Clear();
                        }
                        if (this.SelectedCells.Count > 0)
                        {
                            this.SelectedCells.Clear();
                        }
                        break;
                    case GridSelectionMode.SingleCell:
                        if (this.SelectedKeys.Count > 0)
                        {
                            this.SelectedKeys.Clear();
                        }
                        if (this.SelectedCellRanges.Count > 0)
                        {
                            this.SelectedCellRanges.Clear();
                        }
                        // Like SingleRow, this keeps only the last selected cell; three selected
                        // cells become one.
                        if (this.SelectedCells.Count > 1)
                        {
                            var lastSelectedCell = this.SelectedCells[this.SelectedCells.Count - 1];
                            this.SelectedCells.Clear();
                            this.SelectedCells.Add(lastSelectedCell);
                        }
                        break;
                    // MultipleCell keeps every selected cell and drops rows and ranges.
                    case GridSelectionMode.MultipleCell:
                        if (this.SelectedKeys.Count > 0)
                        {
                            this.SelectedKeys.Clear();
                        }
                        if (this.SelectedCellRanges.Count > 0)
                        {
                            this.SelectedCellRanges.Clear();
                        }
                        break;
                    // RangeCell keeps existing ranges and drops individual cells and row keys.
                    case GridSelectionMode.RangeCell:
                        if ( this.SelectedCells.Count > 0 )
                        {
                            this.SelectedCells.Clear();
                        }
                        if( this.SelectedKeys.Count > 0 )
                        {
                            this.SelectedKeys.Clear();
                        }
                        break;
                    // None empties every selection collection.
                    case GridSelectionMode.None:
                        if (this.SelectedKeys.Count > 0)
                        {
                            this.SelectedKeys.Clear();
                        }
                        if (this.SelectedCells.Count > 0)
                        {
                            this.SelectedCells.Clear();
                        }
                        if (this.SelectedCellRanges.Count > 0)
                        {
                            this.SelectedCellRanges.Clear();
                        }
                        break;
                }
            }
            // Moves the event subscription and the Grid back-reference from the old separator to
            // the new one, so the old one no longer reports definition updates to this grid. The
            // explicit casts require both values to be RowSeparator or null.
            if (propertyName == RowSeparatorPropertyName)
            {
                var oldRowSeparator = (RowSeparator)oldValue;
                var newRowSeparator = (RowSeparator)newValue;

                if (oldRowSeparator != null)
                {
                    oldRowSeparator.DefinitionPropertyUpdated -= this.RowSeparator_DefinitionPropertyUpdated;
                    oldRowSeparator.Grid = null;
                }
                if (newRowSeparator != null)
                {
                    newRowSeparator.DefinitionPropertyUpdated += this.RowSeparator_DefinitionPropertyUpdated;
                    newRowSeparator.Grid = this;
                }
            }

            // Same swap as for the row separator, using the header separator's update event.
            if (propertyName == HeaderSeparatorPropertyName)
            {
                var oldHeaderSeparator = (HeaderSeparator)oldValue;
                var newHeaderSeparator = (HeaderSeparator)newValue;

                if (oldHeaderSeparator != null)
                {
                    oldHeaderSeparator.DefinitionPropertyUpdated -= this.HeaderSeparator_DefinitionPropertyUpdated;
                    oldHeaderSeparator.Grid = null;
                }
                if (newHeaderSeparator != null)
                {
                    newHeaderSeparator.DefinitionPropertyUpdated += this.HeaderSeparator_DefinitionPropertyUpdated;
                    newHeaderSeparator.Grid = this;
                }
            }

            // Resizing and moving separators only receive the Grid back-reference; no event is
            // wired for them.
            if (propertyName == ColumnResizingSeparatorPropertyName)
            {
                var oldColumnResizingSeparator = (ColumnResizingSeparator)oldValue;
                var newColumnResizingSeparator = (ColumnResizingSeparator)newValue;

                if (oldColumnResizingSeparator != null)
                {
                    oldColumnResizingSeparator.Grid = null;
                }
                if (newColumnResizingSeparator != null)
                {
                    newColumnResizingSeparator.Grid = this;
                }
            }

            if (propertyName == ColumnMovingSeparatorPropertyName)
            {
                var oldColumnMovingSeparator = (ColumnMovingSeparator)oldValue;
                var newColumnMovingSeparator = (ColumnMovingSeparator)newValue;

                if (oldColumnMovingSeparator != null)
                {
                    oldColumnMovingSeparator.Grid = null;
                }
                if (newColumnMovingSeparator != null)
                {
                    newColumnMovingSeparator.Grid = this;
                }
            }

            // An explicit value, even null, replaces what the source was asked for, bypassing the
            // fallback in ResolveDesiredProperties.
            if (propertyName == DataSourceDesiredPropertiesPropertyName)
            {
                if (this._actualDataSource != null)
                {
                    this._actualDataSource.PropertiesRequested = this.DataSourceDesiredProperties;
                }
            }

            // A non-null key is pushed to the source. Assigning null leaves the source's key
            // alone, and the effective key falls back to the source's ActualPrimaryKey.
            if (propertyName == PrimaryKeyPropertyName)
            {
                if (this.ActualDataSource != null && PrimaryKey != null)
                    ActualDataSource.PrimaryKey = (string[])newValue;

                this.ActualPrimaryKey = this.ResolveActualPrimaryKey();

            }

            // These settings change row geometry, so hover handling is re-resolved and the layout
            // rebuilt, but only while rows are visible.
            if (propertyName == RowHeightPropertyName ||
                propertyName == HeaderHeightPropertyName ||
                propertyName == RowSeparatorHeightPropertyName ||
                propertyName == IsGroupRowStickyPropertyName ||
                propertyName == IsHeaderSeparatorVisiblePropertyName ||
                propertyName == ShiftSectionContentPropertyName ||
                propertyName == PinnedAreaSeparatorWidthPropertyName)
            {
                this.IsHoverActionDesired = this.ResolveIsHoverActionDesired();
                if(this.RowsAreVisible()) 
                    this.RefreshLayout();
            }

            // Column-width settings affect only existing columns, so the layout is rebuilt only
            // when the model has at least one.
            if (propertyName == DefaultColumnWidthPropertyName ||
                propertyName == DefaultColumnMinWidthPropertyName ||
                propertyName == InsetPropertyName ||
                propertyName == HeaderSeparatorWidthPropertyName)
            {
                if (this.Model != null && this.Model.Columns != null && this.Model.Columns.Count > 0)
                    this.RefreshLayout();
            }

            // Swaps the update subscription and back-reference from the old header to the new one,
            // which is read from the property rather than from newValue. It then marks the header
            // dirty so the next layout pass rebuilds it.
            if (propertyName == SectionHeaderPropertyName)
            {
                if (oldValue != null)
                {
                    ((SectionHeader)oldValue).SectionHeaderPropertyUpdating -= OnSectionHeaderPropertyChanged;
                    ((SectionHeader)oldValue).Grid = null;
                }
                    
                if (this.SectionHeader != null)
                {
                    this.SectionHeader.SectionHeaderPropertyUpdating += this.OnSectionHeaderPropertyChanged;
                    this.SectionHeader.Grid = this;
                }
                this.Model.IsSectionHeaderDirty = true;

                this.RefreshLayout();
            }

            // Hands the back-reference to the new pinned-area separator and rebuilds the layout,
            // which still returns early while the width is zero.
            if (propertyName == PinnedAreaSeparatorPropertyName)
            {
                if (oldValue != null)
                {
                    ((PinnedAreaSeparator)oldValue).Grid = null;
                }

                if (this.PinnedAreaSeparator != null)
                {
                    this.PinnedAreaSeparator.Grid = this;
                }

                this.RefreshLayout();
            }

            // The previous cell is kept in _oldActiveCell, and _updatingActiveCell is set for the
            // duration of activation. A null cell or a negative row index deactivates everything;
            // for example, RowIndex -1 means no row is active.
            if (propertyName == ActiveCellPropertyName)
            {
                this._oldActiveCell = oldValue as GridCellPosition;
                this._updatingActiveCell = true;
                if (this.ActiveCell != null && this.ActiveCell.RowIndex >= 0)
                {
                    this.ActivationManager.ActivateModelByColumnUniqueKey(this.ActiveCell.RowIndex, this.ActiveCell.ColumnUniqueKey);
                }
                else
                {
                    this.ActivationManager.DeactivateAll();
                }
                this._updatingActiveCell = false;
            }

            // newValue is unboxed to bool. False detaches sorting from the source; true attaches
            // it only when a source is present, and otherwise the next ItemsSource rebinding
            // attaches it.
            if (propertyName == ReactsToSortChangesPropertyName)
            {
                if (!(bool)newValue)
                {
                    this.SortDescriptions.SyncTarget = null;
                }
                else if (this._actualDataSource != null)
                {
                    this.SortDescriptions.SyncTarget = this._actualDataSource.SortDescriptions;
                }
            }

            // Same attach and detach rule for grouping.
            if (propertyName == ReactsToGroupChangesPropertyName)
            {
                if (!(bool)newValue)
                {
                    this.GroupDescriptions.SyncTarget = null;
                }
                else if (this._actualDataSource != null)
                {
                    this.GroupDescriptions.SyncTarget = this._actualDataSource.GroupDescriptions;
                }
            }

            // Same attach and detach rule for filtering.
            if (propertyName == ReactsToFilterChangesPropertyName)
            {
                if (!(bool)newValue)
                {
                    this.FilterExpressions.SyncTarget = null;
                }
                else if (this._actualDataSource != null)
                {
                    this.FilterExpressions.SyncTarget = this._actualDataSource.FilterExpressions;
                }
            }

            // These live pushes run only on real changes to an attached source; later sources get
            // the values through the user-set flags in the ItemsSource branch.
            if (propertyName == IsGroupCollapsablePropertyName && ActualDataSource != null)
            {
                ActualDataSource.IsSectionCollapsable = (bool)newValue;
            }

            if (propertyName == GroupHeaderDisplayModePropertyName && ActualDataSource != null)
            {
                ActualDataSource.SectionHeaderDisplayMode = (DataSourceSectionHeaderDisplayMode)newValue;
            }

            if (propertyName == SummaryScopePropertyName && ActualDataSource != null)
            {
                ActualDataSource.SummaryScope = (DataSourceSummaryScope)newValue;
            }

            if (propertyName == IsGroupExpandedDefaultPropertyName && ActualDataSource != null)
            {
                ActualDataSource.IsSectionExpandedDefault = (bool)newValue;
            }

            // The section header is updated and marked dirty before the data-source flags are
            // mapped as in the ItemsSource branch. The layout is rebuilt even with no source
            // attached.
            if (propertyName == GroupSummaryDisplayModePropertyName)
            {
                SectionHeader.SummaryDisplayMode = this.GroupSummaryDisplayMode;

                this.Model.IsSectionHeaderDirty = true;

                if (ActualDataSource != null)
                {
                    switch (GroupSummaryDisplayMode)
                    {
                        case GroupSummaryDisplayMode.List:
                        case GroupSummaryDisplayMode.Cells:
                        case GroupSummaryDisplayMode.None:
                            // handled by grid
                            ActualDataSource.IncludeSummaryRowsInSection = false;
                            break;
                        case GroupSummaryDisplayMode.RowTop:
                            // go into data model
                            ActualDataSource.IncludeSummaryRowsInSection = true;
                            ActualDataSource.IsSectionSummaryRowsAtBottom = false;
                            break;
                        case GroupSummaryDisplayMode.RowBottom:
                            ActualDataSource.IncludeSummaryRowsInSection = true;
                            ActualDataSource.IsSectionSummaryRowsAtBottom = true;
                            break;
                    }
                }

                this.RefreshLayout();
            }
        }

        /// <summary>
        /// Precedence: an explicit PrimaryKey wins, then the source's ActualPrimaryKey, then null
        /// when there is neither.
        /// </summary>
        private string[] ResolveActualPrimaryKey()
        {
            if (this.PrimaryKey != null)
            {
                return this.PrimaryKey;
            }
            else if (this.ActualDataSource != null)
            {
                return this.ActualDataSource.ActualPrimaryKey;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads _actualDataSource without a null check, so it must only run while a source is
        /// attached, as it does in the ItemsSource branch. Names come from the columns only when
        /// columns are not generated automatically, no explicit list or earlier request exists, and
        /// at least one column is defined. Otherwise an explicit list wins, and if there is none,
        /// the source's current request is kept.
        /// </summary>
        private string[] ResolveDesiredProperties()
        {
            if (!this.AutoGenerateColumns && this.DataSourceDesiredProperties == null &&
                _actualDataSource.PropertiesRequested == null && Columns.Count > 0)
            {
                return this.GetDesiredPropertiesFromColumns();
            }

            if (this.DataSourceDesiredProperties != null)
            {
                return this.DataSourceDesiredProperties;
            }
            return _actualDataSource.PropertiesRequested;
        }
    }
}
