/*
 * Handles pointer drags on the grid: range cell selection, header resizing, column moving, and
 * auto-scrolling while a drag is near the viewport edge. It also keeps column sort state in step
 * with the sort description collection. OnDragStarted records the starting scroll offset and the
 * range anchor. OnDrag stores the drag coordinates and dispatches by Dragger.DragType to one of
 * three handlers. OnDragEnd stops scroll ticking, clears drag state and commits any deferred
 * resize or move. The handlers share _dragX/_dragY, _resizeSeparator, ResizePosition,
 * _calculatedWidth and _targetColumnForMove, and AutoScroll drives a tick loop (DragScrollTick)
 * that moves the viewport and re-runs the active handler.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Graphics.Media;
using Infragistics;
using Infragistics.Controls.Grid;
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Core.Controls;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Controls.Grid.Implementation
{
	internal partial class Grid :
          IWidgetInternalObject, IXFWidgetInternalObject, INotifyPropertyChanged
    {
        #region Private Fields

        // this is the height in device independent pixels
        private int _rowHeight = (int)DeviceUtils.ToPixelUnits(48);
        /// <summary>
        /// Id of the auto-scroll tick loop; -1 means no loop is running, and AutoScroll and
        /// CleanUpScrollTick both rely on that sentinel.
        /// </summary>
        private int _scrollTickID = -1;
        /// <summary>
        /// X of the drag separator line in absolute coordinates; -1 means it has not been
        /// positioned yet, which OnDragColumnMove treats as the first move of a drag.
        /// </summary>
        private int _resizePosition = -1;
        /// <summary>
        /// Index the dragged column will be moved to when a deferred move ends; -1 means no target
        /// has been chosen.
        /// </summary>
        private int _targetColumnForMove = -1;
        /// <summary>
        /// Width computed by the last header-resize drag event; -1 means none was computed, so a
        /// deferred resize refreshes instead of animating.
        /// </summary>
        private double _calculatedWidth = -1;
        private GridAnimationManager _animationManager = new GridAnimationManager();
        private GridLayerController _gridLayerController = new GridLayerController();
        private SpatialEngine _spatialEngine = new SpatialEngine();
        private SectionFooter _sectionFooter = new SectionFooter();
        private VisibilityEngine _visibilityEngine = new VisibilityEngine();
        private ColumnWidth _defaultColumnWidth = ColumnWidth.Default;
        private int _headerHeight = (int)DeviceUtils.ToPixelUnits(64);
        private int _sectionHeaderHeight = (int)DeviceUtils.ToPixelUnits(0);
        private int _sectionFooterHeight = (int)DeviceUtils.ToPixelUnits(0);
        private int _rowSpacingHeight = (int)DeviceUtils.ToPixelUnits(0);
        private int _columnSpacingWidth = (int)DeviceUtils.ToPixelUnits(0);
        private bool _autoGenerateColumns = true;
        private int _rowSeparatorHeight = (int)DeviceUtils.ToPixelUnits(1);
        private bool _isPlaceholderRenderingEnabled = true;
        private ColumnShowingAnimationMode _columnAddingAnimationMode = ColumnShowingAnimationMode.None;
        private GridColumnAnimationSettings _columnAnimationSettings = new GridColumnAnimationSettings();
        private GridAnimationSettings _animationSettings = new GridAnimationSettings();
        private ColumnResizingAnimationMode _columnResizingAnimationMode = ColumnResizingAnimationMode.None;
        private ColumnShowingAnimationMode _columnShowingAnimationMode = ColumnShowingAnimationMode.None;
        private ColumnMovingAnimationMode _columnMovingAnimationMode = ColumnMovingAnimationMode.None;
        private ColumnHidingAnimationMode _columnHidingAnimationMode = ColumnHidingAnimationMode.None;
        private ColumnExchangingAnimationMode _columnExchangingAnimationMode = ColumnExchangingAnimationMode.None;
        private Thickness _inset = new Thickness(0, 0, 0, 0);
        private GridSelectedItemsCollection _selectedItems = new GridSelectedItemsCollection();
        private GridSelectedKeysCollection _selectedKeys = new GridSelectedKeysCollection();
        private GridSelectedCellsCollection _selectedCells = new GridSelectedCellsCollection();
        private GridSelectedCellRangesCollection _selectedCellRanges = new GridSelectedCellRangesCollection();
        private GridSelectedItemsCollection _pinnedItems = new GridSelectedItemsCollection();
        private GridSelectedKeysCollection _pinnedKeys = new GridSelectedKeysCollection();
        private bool _isGroupRowSticky = true;
        private bool _isHeaderSeparatorVisible = true;
        private double _pinnedRowOpacity = double.NaN;
        private int _pinnedAreaSeparatorWidth = (int)DeviceUtils.ToPixelUnits(2);
        private int _headerSeparatorWidth = (int)DeviceUtils.ToPixelUnits(1);
        private int _columnResizingSeparatorWidth = (int)DeviceUtils.ToPixelUnits(5);
        private int _columnMovingSeparatorWidth = (int)DeviceUtils.ToPixelUnits(2);
        private IPlatformPixelConverter _platformPixelConverter = new DefaultPlatformPixelConverter();
        private VisualModel _model = new VisualModel();
        private bool _isGroupExpandedDefault = true;
        private GroupSummaryDisplayMode _groupSummaryDisplayMode = GroupSummaryDisplayMode.None;
        private GridColumnCollection _columns = new GridColumnCollection();
        private bool _reactsToSortChanges = true;
        private bool _reactsToGroupChanges = true;
        private bool _reactsToFilterChanges = true;

        #endregion // Private Fields

        #region Constructor

        /// <summary>
        /// Field initializers have already run, so collections such as _columns and _selectedItems
        /// exist before this body wires them up.
        /// </summary>
        public Grid()
        {
            this.SectionHeader = new SectionHeader();
            this.RowSeparator = new RowSeparator();
            this.HeaderSeparator = new HeaderSeparator();
            this.ColumnResizingSeparator = new ColumnResizingSeparator();
            this.ColumnMovingSeparator = new ColumnMovingSeparator();
            this.PinnedAreaSeparator = new PinnedAreaSeparator();
            this.SummaryRowRoot = new SummaryRowRoot();
            this.SummaryRowSection = new SummaryRowSection();

            // The controller receives the column collection, the current AutoGenerateColumns value
            // (true unless changed by the field) and the callback it invokes when it generates
            // columns.
            _columnController = new ColumnController(_columns, AutoGenerateColumns, NotifyColumnsAutoGenerated);
            _columnController.ActualColumns.CollectionChanged += ActualColumns_CollectionChanged;
            // The adapter is built on the column controller, so it must be created after it.
            _adapter = new DataAdapter(_columnController);

            _responsiveStates = new ResponsiveStatesCollection();
            _responsiveEngine = new ResponsiveEngine(this);
            // The engine is given this grid and then the states collection it evaluates.
            _responsiveEngine.ResponsiveStates = _responsiveStates;

            // Both flags are resolved once here, not on every pointer event.
            IsClickActionDesired = ResolveIsClickActionDesired();
            IsHoverActionDesired = ResolveIsHoverActionDesired();

            // Selection and activation share one animation manager so their visual changes use the
            // same animation pipeline.
            this.SelectionManager = new SelectionManager(this, AnimationManager);
            this.ActivationManager = new ActivationManager(this, AnimationManager);

            // These listeners route selection and pinning changes to the matching handlers;
            // _selectedCellRanges uses its CollectionChanged event instead of AddListener.
            _selectedItems.AddListener(SelectedItems_CollectionChanged);
            _selectedKeys.AddListener(SelectedKeys_CollectionChanged);
            _selectedCells.AddListener(SelectedCells_CollectionChanged);
            _selectedCellRanges.CollectionChanged += SelectedCellRanges_CollectionChanged;
            _pinnedItems.AddListener(PinnedItems_CollectionChanged);
            _pinnedKeys.AddListener(PinnedKeys_CollectionChanged);

            _sortDescriptions = new ColumnSortDescriptionCollection();
            _groupDescriptions = new ColumnGroupDescriptionCollection();
            _summaryDescriptions = new ColumnSummaryDescriptionCollection();
            // Sort changes update column sort directions, while group and summary additions
            // resolve their property schema against the data source.
            _sortDescriptions.AddListener(SortDescriptions_CollectionChanged);
            _groupDescriptions.AddListener(GroupDescriptions_CollectionChanged);
            _summaryDescriptions.AddListener(SummaryDescriptions_CollectionChanged);

            _filterExpressions = new FilterExpressionCollection();
            this.SortManager = new SortManager(this);
        }

        #endregion // Constructor

        #region Public Methods

        /// <summary>
        /// Chooses the cursor on hover. With no drag, the resize cursor appears only over a header
        /// separator cell when the grid allows resizing and the column has it enabled. A separator
        /// whose column disallows resizing leaves the cursor unchanged, and any other cell gets the
        /// default. During a header-resize or column-move drag the current cursor is kept; other
        /// drags reset it.
        /// </summary>
        internal void OnMouseIsOver(CellModel model, double x, double y)
        {
            if (!Dragger.IsDragActive)
            {
                if (model.Path.IsHeaderSeparatorCell && ColumnResizingMode != ColumnResizingMode.None)
                {
                    if (ColumnController.ActualColumns[model.Path.Column].IsResizingEnabled)
                    {
                        ExternalGrid.SetResizeCursor();
                    }
                }
                else
                {
                    ExternalGrid.SetDefaultCursor();
                }
            }
            else
            {
                if (Dragger.DragType != DragType.HeaderResize && Dragger.DragType != DragType.ColumnMove)
                {
                    ExternalGrid.SetDefaultCursor();
                }
            }
            return;
        }

        private int _pendingLeftScroll = -1;
        private int _pendingTopScroll = -1;
        #endregion // Public Methods

        #region Internal Methods

        /// <summary>
        /// Stops the auto-scroll loop and resets the id so AutoScroll can start a new one; calling
        /// it when no loop runs does nothing.
        /// </summary>
        internal void CleanUpScrollTick()
        {
            if(_scrollTickID != -1)
            {
                _tickProvider.TeardownTicking(_scrollTickID);
                _scrollTickID = -1;
            }
        }

        /// <summary>
        /// Seeds _scrollPositionX/Y from the current viewport so DragScrollTick accumulates scroll
        /// movement from where the drag began.
        /// </summary>
        internal void OnDragStarted(CellPath path, double x, double y, bool isControl)
        {
            _scrollPositionX = Model.ActualVisibleRegion.Left;
            _scrollPositionY = Model.ActualVisibleRegion.Top;
            
            if (!Dragger.IsDragActive && path.IsHeaderCell && !path.IsHeaderSeparatorCell && ColumnMovingMode != ColumnMovingMode.None)
            {

            }
            else if(SelectionMode == GridSelectionMode.RangeCell && path.IsContentCell && !path.IsSpanningCell)
            {
                // Without Control, existing ranges are cleared; with Control, the new range is
                // added alongside them.
                if (!isControl)
                    this.RemoveAllRanges();

                // The anchor column is stored as the rendered (display) index, which is what
                // GetCellRangeFromSelection compares against.
                _startRow = path.Row;
                _startColumn = this.Model.Columns[path.Column].RenderedIndex;
                // Whether the press began in a pinned row decides which rows the range may
                // include, and it disables vertical auto-scroll.
                _startedInPinnedRow = _isDownCellPinnedRow;
                if (this.ActivationMode == GridActivationMode.Cell)
                {
                    ActivationManager.ActivateCellPath(path);
                }
            }
        }

        /// <summary>
        /// Transient drag state is reset first so the next drag starts with no separator, range,
        /// scroll loop or pressed cell.
        /// </summary>
        internal void OnDragEnd(object sender, DragSelectEventArgs args)
        {
            CleanUpScrollTick();
            _currentRange = null;
            _resizeSeparator = null;
            _resizePosition = -1;
            DownedCell = null;

            // Deferred resizing applies the width only here, by animation; immediate mode already
            // set the column width during the drag.
            if (Dragger.DragType == DragType.HeaderResize)
            {
                ExternalGrid.SetDefaultCursor();
                if (ColumnResizingMode == ColumnResizingMode.Deferred)
                {
                    // -1 means no drag event computed a width, so only a refresh is needed to
                    // remove the separator line.
                    if (_calculatedWidth != -1)
                    {
                        var column = Model.Columns[Dragger.CellPath.Column];
                        AnimationManager.StartColumnResizeAnimation(this, this.ColumnAnimationSettings, column, _calculatedWidth);
                    }
                    else
                    {
                        RenderingEngine.Refresh(this.Model, false);
                    }
                }
                // Reset so a later drag that never moves cannot reuse this width.
                _calculatedWidth = -1;
            }
            else if (Dragger.DragType == DragType.ColumnMove)
            {
                ExternalGrid.SetDefaultCursor();
                // Deferred moving commits only on release; during the drag only the separator line
                // was drawn.
                if (ColumnMovingMode == ColumnMovingMode.Deferred)
                {
                    bool refresh = true;
                    // && binds tighter than ||, so a move commits when a new target index was
                    // chosen, or whenever the pinned side differs. For example, dropping a column
                    // at its own index but inside the left pinned area still commits.
                    if (_targetColumnForMove != -1 && _targetColumnForMove != Dragger.CellPath.Column ||
                        _targetPosition != Columns[Dragger.CellPath.Column].Pinned)
                    {
                            if (Columns[Dragger.CellPath.Column].Pinned != _targetPosition)
                            {
                                // first move the column to the new position, keeping its fixed state.
                                // then change the fixed state (passing the final index)
                                // this way change stays within one transaction.
                                // this fixes column animation issue with pinned columns.
                                SuppressColumnMoveAnimations = true;
                                MoveColumn(Dragger.CellPath.Column, _targetColumnForMove);
                                SuppressColumnMoveAnimations = false;
                                // After MoveColumn the column sits at _targetColumnForMove, so it
                                // is looked up there for pinning.
                                PinColumn(Columns[_targetColumnForMove], _targetPosition);
                            }
                            else
                            {
                                MoveColumn(Dragger.CellPath.Column, _targetColumnForMove);
                            }
                            refresh = false;
                        }
                        // A refresh is still needed to clear the separator when nothing was moved.
                        if (refresh)
                        {
                            // since we didn't need to perform the move column code we need to refresh models.
                            Refresh();
                        }
                    // Cleared so the next drag does not commit a stale target.
                    _targetColumnForMove = -1;
                }
            }
        }

        /// <summary>
        /// The coordinates are kept in fields because DragScrollTick re-runs the same handlers
        /// later without event arguments.
        /// </summary>
        internal void OnDrag(object sender, DragSelectEventArgs args)
        {
            _dragStartX = args.StartX;
            _dragStartY = args.StartY;
            _dragX = args.CurrentX;
            _dragY = args.CurrentY;

            // Drag types other than these three produce no grid action here.
            switch (Dragger.DragType)
            {
                case DragType.RangeSelect:
                    OnDragRangeSelect(false);
                    break;
                case DragType.HeaderResize:
                    OnDragHeaderResize();
                    break;
                case DragType.ColumnMove:
                    OnDragColumnMove(false);
                    break;
            }
        }

        /// <summary>
        /// Resolves the property type only when a data source with a schema is present. Otherwise
        /// HasResolvedSchema stays false and the description can be resolved on a later attempt.
        /// </summary>
        internal void ResolveSchemaForGroupDescription(ColumnGroupDescription groupDescription)
        {
            if (ActualDataSource != null && ActualDataSource.ActualSchema != null)
            {
                groupDescription.ResolvedPropertySchema = ActualDataSource.ResolveSchemaPropertyType(groupDescription.PropertyPath);
                groupDescription.HasResolvedSchema = true;
            }
        }

        /// <summary>
        /// Same rule as the group version: the schema is resolved and marked only when a data
        /// source and its schema exist.
        /// </summary>
        internal void ResolveSchemaForSummaryDescription(ColumnSummaryDescription summaryDescription)
        {
            if (ActualDataSource != null && ActualDataSource.ActualSchema != null)
            {
                summaryDescription.ResolvedPropertySchema = ActualDataSource.ResolveSchemaPropertyType(summaryDescription.PropertyPath);
                summaryDescription.HasResolvedSchema = true;
            }
        }

        #endregion // Internal Methods

        #region Private Properties

        /// <summary>
        /// The setter only stores the value; it raises no change notification.
        /// </summary>
        internal int ResizePosition
        {
            get { return _resizePosition; }
            set
            {
                if(_resizePosition != value)
                {
                    _resizePosition = value;
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Picks the drop index and the separator position for a column move. Each column is split
        /// at its midpoint: the left half inserts before it, the right half inserts after it.
        /// </summary>
        private void OnDragColumnMove(bool autoScrolling)
        {
            // _dragX is relative to the viewport; adding the scroll offset makes it comparable
            // with column offsets.
            double x = _dragX + Model.ActualVisibleRegion.X;

            // From a tick (autoScrolling true) the edge test is skipped so the loop is not
            // restarted. From a pointer event, the target is computed only when the pointer is not
            // in the scroll margin.
            if (autoScrolling || !AutoScroll(x, double.NaN))
            {
                // Defaults keep the dragged column's own index and the current separator position,
                // so nothing changes when no column matches.
                int targetCol = Dragger.CellPath.Column;
                double positionX = ResizePosition;
                _targetPosition = PinnedPositions.None;

                for (int i = 0; i < Model.Columns.Count; i++)
                {
                    var colInfo = Model.Columns[i];
                    double computedOffset = colInfo.ComputedOffset;
                    // Left-pinned columns stay in view, so their offset is shifted by the scroll X
                    // to compare in the same absolute space as x.
                    if(colInfo.FixedPosition == PinnedPositions.Left)
                    {
                        computedOffset = colInfo.ComputedOffset + Model.ActualVisibleRegion.X;
                    }
                    double right = computedOffset + colInfo.ActualWidth;
                    double mid = computedOffset + (colInfo.ActualWidth / 2.0);

                    // The first rendered column also catches a pointer left of its start, so
                    // dropping at the far left inserts at the front.
                    if ((colInfo.RenderedIndex == 0 && x < computedOffset)
                        || (x > computedOffset && x <= mid))
                    {
                        positionX = computedOffset;
                        if (i != targetCol)
                        {
                            // Indices after the dragged column shift down by one once it is
                            // removed. Dragging column 1 into the left half of column 4 gives 3;
                            // the left half of column 0 gives 0.
                            targetCol = (i < Dragger.CellPath.Column) ? i : i - 1;
                        }

                        // Keeps the separator from being drawn under the left pinned area when the
                        // target column is scrolled beneath it.
                        if(colInfo.FixedPosition != PinnedPositions.Left && positionX < Model.ActualVisibleRegion.X + Model.FixedColumnWidthLeft)
                        {
                            positionX = Model.ActualVisibleRegion.X + Model.FixedColumnWidthLeft;
                        }
                        _targetPosition = colInfo.FixedPosition;
                        break;
                    }
                    else if ((x > mid && x < right) ||
                        (i == Model.Columns.Count - 1 && x > right))
                    {
                        // The separator is drawn just inside the column's right edge, offset by
                        // its own width.
                        positionX = right - ColumnMovingSeparatorWidth;
                        if (i != targetCol)
                        {
                            // Dragging column 4 onto the right half of column 1 gives 2; onto the
                            // right half of column 6 gives 6, because the removal shift cancels
                            // the +1.
                            targetCol = (i < Dragger.CellPath.Column) ? i + 1 : i;
                        }
                        _targetPosition = colInfo.FixedPosition;
                        break;
                    }
                }

                // Work happens only when the separator would move, and _targetColumnForMove is
                // updated only then.
                if (positionX != ResizePosition)
                {
                    int oldPosition = ResizePosition;
                    this.ResizePosition = (int)positionX;

                    if (oldPosition == -1)
                    {
                        // We have to invalidate the visibility engine here because the CCMs are out of date. The CCMs store
                        // Row/Column information, so when dragging a column outside of its current fixed area the row/column values
                        // are incorrect since they are stored as if the column is in a different area. And that's why we have to invalidate
                        // the visibility engine
                        this.RenderingEngine.InvalidateVisibility(() => this.VisibilityEngine.Calculate(this));
                        this.RenderingEngine.Refresh(Model, true);
                    }
                    else
                    {
                        // The separator model is fetched once per drag and cached until OnDragEnd
                        // clears it.
                        if (_resizeSeparator == null)
                        {
                            _resizeSeparator = this.GridLayerController.GetModel(new CellPath(CellPath.SPANNING_ELEMENT_COLUMN_INDEX, 0, HeaderGrabberIndex), Model);
                        }
                        _resizeSeparator.X = this.ResizePosition;

                        RenderingEngine.Refresh(Model, false);
                    }
                    _targetColumnForMove = targetCol;
                }
            }
        }

        /// <summary>
        /// Computes the new width as the start width plus the horizontal pointer travel, clamped
        /// below by a minimum and above by the room left for pinned areas.
        /// </summary>
        private void OnDragHeaderResize()
        {
            Column col = ColumnController.GetContainingColumn(Dragger.CellPath);

            if (_resizeSeparator == null)
            {
                _resizeSeparator = this.GridLayerController.GetModel(new CellPath(CellPath.SPANNING_ELEMENT_COLUMN_INDEX, 0, HeaderGrabberIndex), Model);
            }
            double dragPosition = _dragX + Model.ActualVisibleRegion.X;
            double dragDiff = dragPosition - _dragStartX;
            // Minimum width falls back from the column's MinWidth to DefaultColumnMinWidth, then
            // to 5 when both are NaN.
            var minWidth = double.IsNaN(col.MinWidth) ? double.IsNaN(DefaultColumnMinWidth) ? 5 : DefaultColumnMinWidth : col.MinWidth;
            // For a start width of 100 and a drag of -120, 100 - 120 = -20, which is raised to the
            // minimum (5 when none is set).
            _calculatedWidth = Math.Max(_resizingColumnStartWidth + dragDiff, minWidth);

            // 20 units of the viewport are always left outside the combined pinned areas.
            int index = 20;

            if (col.Pinned == PinnedPositions.Left)
            {
                // Viewport 800 with a right pinned area of 100 allows 680. If the left area
                // started at 600 and the column grew by 120, the total is 720, so the width is cut
                // by 40.
                double maxStretchViewport = ActualVisibleRegion.Width - index - Model.FixedColumnWidthRight;
                double columnRightMoving = _pinnedLeftAreaStartWidth + (this._calculatedWidth - this._resizingColumnStartWidth);

                if (columnRightMoving > maxStretchViewport)
                {
                    this._calculatedWidth -= (columnRightMoving - maxStretchViewport);
                }
            }
            else if (col.Pinned == PinnedPositions.Right)
            {
                // Mirror of the left case: the right pinned area may grow only up to the viewport
                // width minus 20 and the left pinned area.
                double maxStretchViewport = ActualVisibleRegion.Width - index - Model.FixedColumnWidthLeft;
                double columnLeftMoving = _pinnedRightAreaStartWidth + (this._calculatedWidth - this._resizingColumnStartWidth);

                if (columnLeftMoving > maxStretchViewport)
                {
                    this._calculatedWidth -= (columnLeftMoving - maxStretchViewport);
                }
            }

            // Deferred mode only moves the separator, centered on the new right edge. A start X of
            // 300, start width 100 and new width 150 give 350, minus half the separator width.
            if (ColumnResizingMode == ColumnResizingMode.Deferred)
            {
                ResizePosition = (int)(_dragStartX - _resizingColumnStartWidth + _calculatedWidth) - ColumnResizingSeparatorWidth / 2;
                if (null != _resizeSeparator)
                {
                    _resizeSeparator.X = ResizePosition;

                    RenderingEngine.Refresh(Model, false);
                }
                
            }
            else
            {
                // this would use the logic that respects min/max sizes on the columns
                ColumnWidth newWidth = new ColumnWidth() { Value = _calculatedWidth, IsStarSized = false };
                // The column's own minimum is carried into the width only when it defines one; the
                // fallback minimum is enforced only by the clamp above.
                if(!double.IsNaN(col.MinWidth))
                {
                    newWidth.MinimumWidth = col.MinWidth;
                }
                // Immediate mode sets the width on every drag event, so the column resizes live.
                col.Width = newWidth;
                
            }
        }

        /// <summary>
        /// Rebuilds the selected range on each drag event unless auto-scroll takes over, in which
        /// case the tick calls back with autoScrolling true.
        /// </summary>
        private void OnDragRangeSelect(bool autoScrolling)
        {
            if (autoScrolling || !AutoScroll(_dragX + Model.ActualVisibleRegion.X, _dragY + Model.ActualVisibleRegion.Y))
            {
                double x = _dragX + Model.ActualVisibleRegion.X;
                var selection = GetSelectionArea(x, _dragStartY, _dragX, _dragY);
                // The rectangle becomes a row/column range anchored at the start cell recorded by
                // OnDragStarted.
                var range = GetCellRangeFromSelection(selection, _startRow, _startColumn, _startedInPinnedRow);

                // The first event adds the range to the selection; later events edit that same
                // object, so a drag yields one growing range.
                if (_currentRange == null)
                {
                    _currentRange = range;
                    AddCellRange(_currentRange);
                }
                else
                {
                    UpdateSelectionState(range);
                }
            }
        }

        /// <summary>
        /// Normalizes the rectangle so width and height are positive whatever the drag direction.
        /// After the offset, initial (100,50) and current (40,80) give Rect(40,50,60,30).
        /// </summary>
        private Rect GetSelectionArea(double initialX, double initialY, double x, double y)
        {
            x += Model.ActualVisibleRegion.X;
            y += Model.ActualVisibleRegion.Y;

            return new Rect(Math.Min(initialX, x), Math.Min(initialY, y), Math.Abs(x - initialX), Math.Abs(y - initialY));
        }

        /// <summary>
        /// Returns null when no visual model exists; otherwise hit testing is done by the model.
        /// </summary>
        public CellModel GetHitCell(double x, double y)
        {
           if (null == _model)

           {
              return null;
           }
         

             return   _model.GetHitCell(x, y);
        }

        /// <summary>
        /// Starts from a range collapsed to the anchor cell and widens it to the intersecting
        /// content cell farthest from the anchor in rows and, separately, in rendered columns.
        /// Cells come from the pinned-row, content, pinned-section and fixed-content layers.
        /// </summary>
        private CellRange GetCellRangeFromSelection(Rect selection, int startRow, int startColumn, bool startedInPinnedRow)
        {
            List<CellModel> contentCells = Model.ContentLayer.ValueList;
            List<CellModel> pinnedRowCells = Model.PinnedRowsLayer.ValueList;
            List<CellModel> pinnedCells = Model.PinnedSectionLayer.ValueList;
            List<CellModel> fixedCells = Model.FixedContentLayer.ValueList;
            List<CellModel> cells = new List<CellModel>(pinnedRowCells);
            cells.AddRange(contentCells);
            cells.AddRange(pinnedCells);
            cells.AddRange(fixedCells);

            int currentBottomRow = startRow;
            int currentRightColumn = startColumn;
            // X mouse position is relative to the displayed viewport
            var mouseX = _dragX + Model.ActualVisibleRegion.X;

            for (int i = 0; i < cells.Count; i++)
            {
                var cell = cells[i];

                // skip header cells, spanning and footer cells
                if (!cell.Path.IsContentCell || cell.Path.IsSpanningCell)
                    continue;

                // skip fixed & non-fixed
                if (mouseX < Model.ActualVisibleRegion.X + Model.FixedColumnWidthLeft && cell.Path.Pinned != PinnedPositions.Left)
                    continue;
                // With the pointer over the left pinned area only left-pinned cells count
                // (previous check), and over the right pinned area only right-pinned cells count,
                // so the range does not grab columns scrolled beneath a pinned area.
                if (mouseX > Model.ActualVisibleRegion.Right - Model.FixedColumnWidthRight && cell.Path.Pinned != PinnedPositions.Right)
                    continue;

                // Outside RangeCell mode no cell widens the range, so the result is just the
                // anchor cell.
                if(SelectionMode == GridSelectionMode.RangeCell)
                {
                    // skip sticky/not-sticky rows
                    if (startedInPinnedRow)
                    {
                        // A range that began in a sticky pinned row stays within sticky pinned
                        // rows, and one that began elsewhere excludes them, so a range never mixes
                        // the two.
                        if(!cell.IsRowPinned || !cell.IsRowSticky)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (cell.IsRowPinned && cell.IsRowSticky)
                        {
                            continue;
                        }
                    }

                    var rect = new Rect(cell.X, cell.Y, cell.Width, cell.Height);
                    if (selection.IntersectsWith(rect))
                    {
                        // Columns are compared by rendered index, matching how the anchor column
                        // was stored.
                        int col = Model.Columns[cell.Path.Column].RenderedIndex;

                        int rowDelta = Math.Abs(cell.Path.Row - startRow);
                        // A negative rendered index is treated as 0 before the distance is taken.
                        int colDelta = Math.Abs(Math.Max(0, col) - startColumn);

                        int currentRowDelta = Math.Abs(currentBottomRow - startRow);
                        int currentColDelta = Math.Abs(currentRightColumn - startColumn);

                        // whichever is the largest delta'd
                        if (rowDelta > currentRowDelta)
                        {
                            // With the anchor at row 5 and intersecting rows 3 through 8, row 8
                            // (distance 3) wins over row 3 (distance 2).
                            currentBottomRow = cell.Path.Row;
                        }

                        // don't include spanning cells
                        // don't bleed into new columns though.
                        if (colDelta > currentColDelta && !cell.Path.IsSpanningCell)
                        {
                            currentRightColumn = col;
                        }
                    }
                }
            }

            // Min/max ordering makes the range valid whether the drag went up, down, left or right
            // of the anchor.
            return new CellRange()
            {
                StartColumn = Math.Min(startColumn, currentRightColumn),
                EndColumn = Math.Max(startColumn, currentRightColumn),
                StartRow = Math.Min(startRow, currentBottomRow),
                EndRow = Math.Max(startRow, currentBottomRow)
            };
        }

        /// <summary>
        /// Checks whether the pointer is within 20 units of a viewport edge and, if so, sets a
        /// scroll velocity of overflow × 5, capped at 1000 per second. For example, 30 units past
        /// the bottom margin gives 150. Returns true while scrolling is needed, and callers then
        /// skip their own update because the tick re-runs them.
        /// </summary>
        private bool AutoScroll(double x, double y)
        {
            int autoScrollVMargin = 20;
            int autoScrollHMargin = 20;
            Rect scrollArea = new Rect(
                Model.ActualVisibleRegion.X + autoScrollHMargin,
                Model.ActualVisibleRegion.Y + autoScrollVMargin,
                Model.ActualVisibleRegion.Width - autoScrollHMargin * 2,
                Model.ActualVisibleRegion.Height - autoScrollVMargin * 2);

            double vMultiplier = 5;
            double vMax = 1000;

            double hMultiplier = 5;
            double hMax = 1000;

            // don't auto scroll vertically in a pinned row because we don't have vertical scrolling in that case
            if(!_startedInPinnedRow && !double.IsNaN(y))
            {
                if (y > scrollArea.Bottom)
                {
                    double overflow = y - scrollArea.Bottom;
                    _vVelocity = Math.Min(overflow * vMultiplier, vMax);
                    _needsVScroll = true;
                }
                else if (y < scrollArea.Top)
                {
                    double overflow = scrollArea.Top - y;
                    _vVelocity = -Math.Min(overflow * vMultiplier, vMax);
                    _needsVScroll = true;
                }
                else
                {
                    _vVelocity = 0;
                    _needsVScroll = false;
                }
            }
            else
            {
                _vVelocity = 0;
                _needsVScroll = false;
            }

            // Horizontal scrolling uses the same margin, multiplier and cap as vertical.
            if (x > scrollArea.Right)
            {
                double overflow = x - scrollArea.Right;
                _hVelocity = Math.Min(overflow * hMultiplier, hMax);
                _needsHScroll = true;
                
            }
            else if (x < scrollArea.Left)
            {
                double overflow = scrollArea.Left - x;
                _hVelocity = -Math.Min(overflow * hMultiplier, hMax);
                _needsHScroll = true;
            }
            else
            {
                _hVelocity = 0;
                _needsHScroll = false;
            }

            if (_needsVScroll || _needsHScroll)
            {
                // The loop is started only once; the timestamp is reset so the first tick measures
                // time from now rather than from an earlier drag.
                if (_scrollTickID == -1)
                {
                    _scrollLastTime = DateTime.Now;
                    _scrollTickID = _tickProvider.SetupTicking(DragScrollTick);
                    _tickProvider.RequestFrame(_scrollTickID);
                }
            }

            // When the pointer returns inside the margins, the loop is stopped and the velocities
            // are left at zero.
            if (!_needsVScroll && !_needsHScroll)
            {
                CleanUpScrollTick();
            }
                

            return _needsHScroll || _needsVScroll;
        }

        /// <summary>
        /// Advances the scroll position by velocity × elapsed wall time. At 150 per second with
        /// 0.02 s elapsed, that is 3 units.
        /// </summary>
        private void DragScrollTick()
        {
            DateTime now = DateTime.Now;
            double elapsedTotalSeconds = (now - _scrollLastTime).TotalSeconds;
            _scrollLastTime = now;

            // Scroll positions are never allowed below 0.
            _scrollPositionX = Math.Max(_scrollPositionX + _hVelocity * elapsedTotalSeconds, 0);
            _scrollPositionY = Math.Max(_scrollPositionY + _vVelocity * elapsedTotalSeconds, 0);

            // The far-edge clamp applies only once content and viewport sizes are known (above
            // zero).
            if (Model.AbsoluteWidth > 0 && Model.ActualVisibleRegion.Width > 0 && _scrollPositionX + Model.ActualVisibleRegion.Width > Model.AbsoluteWidth)
            {
                _scrollPositionX = Math.Round(Model.AbsoluteWidth - Model.ActualVisibleRegion.Width);
            }

            if (Model.AbsoluteHeight > 0 && Model.ActualVisibleRegion.Height > 0 && _scrollPositionY + Model.ActualVisibleRegion.Height > Model.AbsoluteHeight)
            {
                _scrollPositionY = Math.Round(Model.AbsoluteHeight - Model.ActualVisibleRegion.Height);
            }

            // The fractional position is kept in the fields and truncated only when the viewport
            // is moved, so slow velocities still accumulate.
            ViewportManager.MoveViewportTo((int)_scrollPositionX, (int)_scrollPositionY);

            // Re-runs the active handler with autoScrolling true so it updates against the new
            // viewport without re-entering AutoScroll.
            switch (Dragger.DragType)
            {
                case DragType.RangeSelect:
                    OnDragRangeSelect(true);
                    break;
                case DragType.HeaderResize:
                    OnDragHeaderResize();
                    break;
                case DragType.ColumnMove:
                    OnDragColumnMove(true);
                    break;
            }

            // Schedules the next frame; the loop runs until CleanUpScrollTick tears it down.
            _tickProvider.RequestFrame(_scrollTickID);
        }

        /// <summary>
        /// Copies the new bounds into the existing _currentRange object, and only when they differ,
        /// so unchanged drag events cause no selection work.
        /// </summary>
        private void UpdateSelectionState(CellRange range)
        {
            if (range.StartColumn != _currentRange.StartColumn || range.EndColumn != _currentRange.EndColumn ||
                range.StartRow != _currentRange.StartRow || range.EndRow != _currentRange.EndRow)
            {
                _currentRange.StartColumn = range.StartColumn;
                _currentRange.EndColumn = range.EndColumn;
                _currentRange.StartRow = range.StartRow;
                _currentRange.EndRow = range.EndRow;

                // _updatingCellStates is true only for the duration of the selection state update.
                _updatingCellStates = true;
                this.SelectionManager.UpdateSelectedCellRangeState();
                _updatingCellStates = false;

                // Listeners are notified after the cell states reflect the new bounds.
                NotifyCellRangeUpdated(_currentRange);
            }
        }

        /// <summary>
        /// Only additions are handled: each new summary description whose schema is not yet
        /// resolved is resolved against the data source.
        /// </summary>
        private void SummaryDescriptions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                for (int i = 0; i < e.NewItems.Count; i++)
                {
                    var summaryDescription = (ColumnSummaryDescription)e.NewItems[i];
                    if (!summaryDescription.HasResolvedSchema)
                    {
                        ResolveSchemaForSummaryDescription(summaryDescription);
                    }
                }
            }
        }

        /// <summary>
        /// Additions get their schema resolved as for summaries, and GroupDescriptionsChanged is
        /// raised for every kind of change.
        /// </summary>
        private void GroupDescriptions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                for (int i = 0; i < e.NewItems.Count; i++)
                {
                    var groupDescription = (ColumnGroupDescription)e.NewItems[i];
                    if (!groupDescription.HasResolvedSchema)
                    {
                        ResolveSchemaForGroupDescription(groupDescription);
                    }
                }
            }

            if (GroupDescriptionsChanged != null)
            {
                GroupDescriptionsChanged(this, new GridGroupDescriptionsChangedEventArgs() { GroupDescriptions = GroupDescriptions });
            }
        }

        /// <summary>
        /// The flag is cleared in finally so it cannot stay set if a column update or event handler
        /// throws.
        /// </summary>
        private void SortDescriptions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            isInSortDescriptions_CollectionChanged = true;
            try
            {
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        if (e.NewItems != null)
                        {
                            for (int i = 0; i < e.NewItems.Count; i++)
                            {
                                var sortDescription = (ColumnSortDescription)e.NewItems[i];
                                UpdateColumnSortDirection(sortDescription.PropertyPath, ColumnSortDirectionFromListSortDirection(sortDescription.SortDirection));
                            }
                        }
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        if (e.OldItems != null)
                        {
                            for (int i = 0; i < e.OldItems.Count; i++)
                            {
                                var sortDescription = (ColumnSortDescription)e.OldItems[i];
                                UpdateColumnSortDirection(sortDescription.PropertyPath, ColumnSortDirection.None);
                            }
                        }
                        break;
                    // Replace clears the old items before applying the new ones, so a column
                    // present in both ends with the new direction.
                    case NotifyCollectionChangedAction.Replace:
                        if (e.OldItems != null)
                        {
                            for (int i = 0; i < e.OldItems.Count; i++)
                            {
                                var sortDescription = (ColumnSortDescription)e.OldItems[i];
                                UpdateColumnSortDirection(sortDescription.PropertyPath, ColumnSortDirection.None);
                            }
                        }
                        if (e.NewItems != null)
                        {
                            for (int i = 0; i < e.NewItems.Count; i++)
                            {
                                var sortDescription = (ColumnSortDescription)e.NewItems[i];
                                UpdateColumnSortDirection(sortDescription.PropertyPath, ColumnSortDirectionFromListSortDirection(sortDescription.SortDirection));
                            }
                        }
                        break;
                    // Reset carries no old items, so every column is cleared.
                    case NotifyCollectionChangedAction.Reset:
                        foreach (Column column in Columns)
                        {
                            column.SortDirection = ColumnSortDirection.None;
                        }
                        break;
                }

                // Raised after column directions are updated, so handlers see consistent column
                // state.
                if (SortDescriptionsChanged != null)
                {
                    SortDescriptionsChanged(this, new GridSortDescriptionsChangedEventArgs() { SortDescriptions = SortDescriptions });
                }
            }
            finally
            {
                isInSortDescriptions_CollectionChanged = false;
            }
        }

        /// <summary>
        /// Matches on PropertyPath and updates every matching column; with no match nothing
        /// changes.
        /// </summary>
        private void UpdateColumnSortDirection(string columnName, ColumnSortDirection newSortDirection)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                if (Columns[i].PropertyPath == columnName)
                {
                    Columns[i].SortDirection = newSortDirection;
                }
            }
        }

        /// <summary>
        /// Any value other than Ascending or Descending maps to None.
        /// </summary>
        private ColumnSortDirection ColumnSortDirectionFromListSortDirection(Infragistics.Core.Controls.DataSource.ListSortDirection listSortDirection)
        {
            switch (listSortDirection)
            {
                case Infragistics.Core.Controls.DataSource.ListSortDirection.Ascending:
                    return ColumnSortDirection.Ascending;
                case Infragistics.Core.Controls.DataSource.ListSortDirection.Descending:
                    return ColumnSortDirection.Descending;
                default:
                    return ColumnSortDirection.None;
            }
        }
        #endregion // Private Methods
    }
}
