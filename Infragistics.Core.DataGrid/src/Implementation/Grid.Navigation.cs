/*
 * Handles the grid's keyboard navigation, active-cell tracking, viewport scrolling and selection
 * bookkeeping. The key handlers read the row from ActiveCell and the column from
 * ActivationManager, step to a new row or column while skipping hidden columns, and assign a new
 * ActiveCell. On group and group-summary rows the column key is set to null. They then call
 * BringCellIntoView, which picks among the row and column scroll helpers by comparing the target
 * with the visible range. Every bool-returning key handler returns false when ActivationMode is
 * None or ActiveCell is null. Selection callbacks raise IgnoreSelectionChanged around their
 * updates, skip collection writes while a sync flag is set, and still raise the change events.
 */
#nullable enable

using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Core.Controls;


namespace Infragistics.Controls.Grid.Implementation
{
	internal partial class Grid : IWidgetInternalObject
	{
        /// <summary>
        /// Scrolls horizontally so that the column at columnNumber lines up with the right edge of
        /// the scrollable viewport, which excludes the right fixed-column area. A fractional
        /// columnNumber scrolls part way through that column. The target is stored in the pending
        /// scroll fields before the viewport moves.
        /// </summary>
        void ScrollToLastColumnByIndex(double columnNumber)
        {
            // The integer part picks the column. The fractional part is later scaled into that
            // column's width.
            int columnAsInt = (int)columnNumber;

            if (columnAsInt < 0)
            {
                columnAsInt = 0;
                columnNumber = 0;
            }

            // Indexes beyond the column count are pulled back to the last column, and so is their
            // fractional part.
            if (columnNumber > Model.Columns.Count)
            {
                columnAsInt = Model.Columns.Count - 1;
                columnNumber = Model.Columns.Count - 1;
            }

            var column = Columns[columnAsInt];

            // The offset is the left edge of the column in content coordinates, as reported by the
            // SpatialEngine.
            int offset = SpatialEngine.GetColumnOffset(columnAsInt, this, Model);
            int top = (int)Model.ActualVisibleRegion.Top;

            // -1 means no vertical target is pending. Any other value is a top already requested
            // but not yet applied, and reusing it keeps that request instead of the region's
            // current top.
            if (_pendingTopScroll != -1)
            {
                top = _pendingTopScroll;
            }

            // Example: offset 500, column width 100 and columnNumber 5.5 give left = 500 + 100 *
            // 0.5 = 550.
            int left = offset + (int)(Model.Columns[columnAsInt].ActualWidth * (columnNumber - columnAsInt));

            double viewportWidthWithoutFixedColumn = Model.ActualVisibleRegion.Width - Model.FixedColumnWidthRight;



            // Shifts left back by the viewport width minus the column width, so the column's right
            // edge meets the viewport's right edge. Continuing the example with a 400-wide
            // viewport and no right fixed width: 550 - round(400 - 100) = 250.
            if (Model.AbsoluteWidth > 0 && viewportWidthWithoutFixedColumn > 0)
            {
                left -= (int)System.Math.Round(viewportWidthWithoutFixedColumn - Model.Columns[columnAsInt].ActualWidth);
            }


            // Stops the viewport from running past the end of the content. If AbsoluteWidth were
            // 600 in the example, 250 + 400 > 600, so left becomes 200.
            if (Model.AbsoluteWidth > 0 && Model.ActualVisibleRegion.Width > 0 &&
                left + Model.ActualVisibleRegion.Width > Model.AbsoluteWidth)
            {
                left = (int)System.Math.Round(Model.AbsoluteWidth - Model.ActualVisibleRegion.Width);
            }

            // Content narrower than the viewport makes the earlier arithmetic negative, so left is
            // clamped to zero.
            if (left < 0)
                left = 0;

            // Both pending values are recorded before the move, so a later call in the same pass
            // reuses this top instead of the region's current top.
            _pendingTopScroll = top;
            _pendingLeftScroll = left;

            ViewportManager.MoveViewportTo(left, top);
        }



		internal bool ShouldAnimateColumnAdding(Column column)
		{
			return this.IsColumnAddingAnimationEnabled(column);
		}

		/// <summary>
		/// Called for a range of data-source rows that has become actual. It animates only the part
		/// of the range that lies inside the visible rows. It then refreshes the layout if the row
		/// count changed, or only the position if it did not, and finally pulls the viewport back
		/// within the content.
		/// </summary>
		internal void OnDataSourceRangeActualized(int startIndex, int endIndex)
		{
			int firstVisibleIndex = GetFirstVisibleIndex();
			int lastVisibleIndex = GetLastVisibleIndex();

			// we do not do anything if region not visible 
			// or out of current viewport
			if (endIndex < firstVisibleIndex || startIndex > lastVisibleIndex)
			{
				return;
			}

			// fix boundaries coordinates, so not to animate rows which are not visible
			if (startIndex < firstVisibleIndex)
			{
				startIndex = firstVisibleIndex;
			}

			if (endIndex > lastVisibleIndex)
			{
				endIndex = lastVisibleIndex;
			}

			// Animation needs valid top and bottom row paths. Without them the clipped bounds
			// above are meaningless.
			if (!RowsAreVisible())
			{
				return;
			}


			AnimationManager.StartActualizationAnimations(this, startIndex, endIndex, false);

			// A different row count from the adapter changes the content height, which needs a
			// full layout. When the counts match, repositioning is enough.
			if (Adapter.GetRowCount() != Model.GetRowCount())
			{
				this.RefreshLayout();
			}
			else
			{
				this.RefreshPosition();
			}

			// If rows were removed, the visible region may now lie past the end of the content,
			// and CoerceView scrolls it back.
			CoerceView();
		}

		/// <summary>
		/// Pulls the viewport back when it extends past the content. Vertically it scrolls to the
		/// last row, and horizontally it right-aligns the last actual column. An empty visible
		/// region is left alone. For example, AbsoluteHeight 1000 and a region bottom of 1200
		/// trigger ScrollToRowByIndex(rowCount - 1).
		/// </summary>
		void CoerceView()
		{
			if (Model.ActualVisibleRegion.IsEmpty)
            {
                return;
            }

			if (Model.ActualVisibleRegion.Bottom > Model.AbsoluteHeight ||
				Model.ActualVisibleRegion.Top > Model.AbsoluteHeight)
			{
				var position = Adapter.GetRowCount() - 1;
				
				// With no rows or no columns, count - 1 is -1, so index 0 is used instead.
				if (position < 0)
				{
					position = 0;
				}

				ScrollToRowByIndex(position);
			}

			if (Model.ActualVisibleRegion.Right > Model.AbsoluteWidth ||
				Model.ActualVisibleRegion.Left > Model.AbsoluteWidth)
			{
				var position = this.ColumnController.ActualColumns.Count - 1;

				if (position < 0)
				{
					position = 0;
				}

				ScrollToLastColumnByIndex(position);
			}
		}

		/// <summary>
		/// Converts the cell's row path into a flat row index using the SpatialEngine.
		/// </summary>
		int GetAbsoluteIndex(CellModel model)
		{
			return this.SpatialEngine.GetAbsoluteIndex(this.Model, model.Path);
		}

		/// <summary>
		/// Rows count as visible only when both the top and bottom row paths exist and neither has
		/// a negative Row.
		/// </summary>
		bool RowsAreVisible()
		{
			return !(Model.BottomRow == null || Model.TopRow == null || Model.TopRow.Row < 0 || Model.BottomRow.Row < 0);
		}

		/// <summary>
		/// Flat index of Model.BottomRow. That row may be partly hidden behind sticky footers.
		/// </summary>
		public int GetLastVisibleIndex()
		{
			return this.SpatialEngine.GetAbsoluteIndex(this.Model, this.Model.BottomRow);
		}

		/// <summary>
		/// Flat index of Model.TopRow. That row may sit behind the headers or sticky rows.
		/// </summary>
		public int GetFirstVisibleIndex()
		{
			return this.SpatialEngine.GetAbsoluteIndex(this.Model, Model.TopRow);
		}

        /// <summary>
        /// Finds the first row whose position is below the headers, the header separator and the
        /// sticky rows. Example: Top 200, header 40, separator 1 and sticky rows 30 probe position
        /// 271.
        /// </summary>
        internal int GetFirstUncoveredIndex()
        {
            RowPath firstUncoveredPath = this.SpatialEngine.PositionToRow(
                Model.ActualVisibleRegion.Top + Model.HeaderHeight + Model.HeaderRowSeparatorHeight + Model.StickyRowsHeight, 
                this.Model);

            return this.SpatialEngine.GetAbsoluteIndex(this.Model, firstUncoveredPath);
        }

        /// <summary>
        /// Finds the last row above the sticky footer rows by probing the region's bottom minus the
        /// footer height.
        /// </summary>
        internal int GetLastUnconveredIndex()
        {
            RowPath lastUncoveredPath = this.SpatialEngine.PositionToRow(
                Model.ActualVisibleRegion.Bottom - Model.StickyFootersRowsHeight,
                this.Model);

            return this.SpatialEngine.GetAbsoluteIndex(this.Model, lastUncoveredPath);

        }

        /// <summary>
        /// Stores the current first and last visible flat indexes on the adapter as the requested
        /// index range.
        /// </summary>
        internal void OnVisibleRangeChanged()
        {
            int first = GetFirstVisibleIndex();
            int last = GetLastVisibleIndex();

            this.Adapter.FirstVisibleIndexRequested = first;
            this.Adapter.LastVisibleIndexRequested = last;
        }

        internal bool IsClickActionDesired
		{
			get;
			set;
		}

		internal bool IsHoverActionDesired
		{
			get;
			set;
		}

		/// <summary>
		/// These four pointer flags are true only while a handler is subscribed to the matching
		/// cell pointer event.
		/// </summary>
		internal bool IsPreviewPointerDownDesired
		{
			get 
			{ 
				return this.CellPreviewPointerDown != null;
			}
		}

		internal bool IsPreviewPointerUpDesired
		{
			get 
			{ 
				return this.CellPreviewPointerUp != null;
			}
		}

		internal bool IsPointerDownDesired
		{
			get 
			{ 
				return this.CellPointerDown != null;
			}
		}

		internal bool IsPointerUpDesired
		{
			get 
			{ 
				return this.CellPointerUp != null;
			}
		}

		/// <summary>
		/// A click needs handling when selection, activation, column resizing or column moving is
		/// enabled, or when a CellClicked handler exists.
		/// </summary>
		bool ResolveIsClickActionDesired()
		{
			return this.SelectionMode != GridSelectionMode.None ||
				this.CellClicked != null ||
				this.ActivationMode != GridActivationMode.None ||
				this.ColumnResizingMode != ColumnResizingMode.None ||
				this.ColumnMovingMode != ColumnMovingMode.None;
		}

		/// <summary>
		/// Hover needs handling only for column resizing with a visible header separator, or for
		/// column moving.
		/// </summary>
		bool ResolveIsHoverActionDesired()
		{
			return (this.ColumnResizingMode != ColumnResizingMode.None && this.IsHeaderSeparatorVisible) ||
				this.ColumnMovingMode != ColumnMovingMode.None;
		}

		[WidgetHighFrequencyEvent]
		public event GridColumnsAutoGeneratedEventHandler? ColumnsAutoGenerated;
		
		/// <summary>
		/// Occurs when the value of the <see cref="Grid.SelectedItems"/> property has changed.
		/// </summary>
		[WidgetHighFrequencyEvent]
		public event GridSelectedItemsChangedEventHandler? SelectedItemsChanged;

		/// <summary>
		/// Occurs when the value of the <see cref="Grid.SelectedKeys"/> property has changed.
		/// </summary>
		[WidgetHighFrequencyEvent]
		public event GridSelectedKeysChangedEventHandler? SelectedKeysChanged;

		/// <summary>
		/// Occurs when the value of the <see cref="Grid.SelectedCells"/> property has changed.
		/// </summary>
		[WidgetHighFrequencyEvent]
		public event GridSelectedCellsChangedEventHandler? SelectedCellsChanged;

		[WidgetHighFrequencyEvent]
		public event GridActiveCellChangedEventHandler? ActiveCellChanged;

		[WidgetHighFrequencyEvent]
		public event GridSelectedCellRangesChangedEventHandler? SelectedCellRangesChanged;

		/// <summary>
		/// IgnoreSelectionChanged stays raised only while the item is being added, and is lowered
		/// again afterwards.
		/// </summary>
		internal void OnRowSelected(object item, PrimaryKeyValue key)
		{
			IgnoreSelectionChanged = true;

			AddSelectedItem(item, key);

			IgnoreSelectionChanged = false;
		}

		internal void OnRowUnselected(object item, PrimaryKeyValue key)
		{
			IgnoreSelectionChanged = true;

			RemoveSelectedItem(item, key);

			IgnoreSelectionChanged = false;
		}

		internal void OnSelectedRowItemUpdated(int index, object item, PrimaryKeyValue key)
		{
			IgnoreSelectionChanged = true;

			UpdateSelectedItem(index, item, key);

			IgnoreSelectionChanged = false;
		}

		/// <summary>
		/// Unless _updatingActiveCell is set, the activated position is copied into ActiveCell. The
		/// event then reports ActiveCell as the new cell and _oldActiveCell as the old one.
		/// </summary>
		internal void OnCellActivated(int row, string columnUniqueKey)
		{
			if (!_updatingActiveCell)
			{
				var cellPosition = new GridCellPosition();
				cellPosition.ColumnUniqueKey = columnUniqueKey;
				cellPosition.RowIndex = row;
				ActiveCell = cellPosition;
            }

			var activeCellChanged = this.ActiveCellChanged;
			if (activeCellChanged != null)
			{
				var args = new GridActiveCellChangedEventArgs();
				args.NewActiveCell = this.ActiveCell;
				args.OldActiveCell = this._oldActiveCell;

				activeCellChanged(this, args);
			}
		}

		internal void OnCellDeactivated(int row, string columnUniqueKey)
		{
			// A deactivation without a column key is ignored, and no event is raised.
			if (columnUniqueKey == null)
			{
				return;
			}

			// The previous value is captured before any reassignment, so the event can report it
			// as OldActiveCell.
			var oldActive = this.ActiveCell;

			if (!_updatingActiveCell)
			{
				var cellPosition = new GridCellPosition();
				cellPosition.ColumnUniqueKey = columnUniqueKey;
				cellPosition.RowIndex = row;
				ActiveCell = cellPosition;
			}

			var activeCellChanged = this.ActiveCellChanged;
			if (activeCellChanged != null)
			{
				var args = new GridActiveCellChangedEventArgs();
				args.NewActiveCell = this.ActiveCell;
				args.OldActiveCell = oldActive;

				activeCellChanged(this, args);
			}
		}

        /// <summary>
        /// Moves down one row, or to the last row when Ctrl is held, and keeps the current column
        /// or its nearest visible neighbour. Example: on row 9 of 10 rows, the target row 10 clamps
        /// to 9, which equals the current row, so the method returns false and nothing scrolls.
        /// </summary>
        internal bool OnDownArrow(bool isShiftPressed, bool isCtrlPressed)
		{
			if (this.ActivationMode == GridActivationMode.None || this.ActiveCell == null)
			{
				return false;
			}

			var currentRowIndex = _activeCell.RowIndex;
			var currentKey = _activeCell.ColumnUniqueKey;

			// we have pressed the last row item
			if (currentRowIndex > (this.Adapter.GetRowCount() - 1))
			{
				return false;
			}

			int newRowIndex = currentRowIndex + 1;

			if (isCtrlPressed)
			{
				newRowIndex = this.Adapter.GetRowCount() - 1;
			}

			if (newRowIndex > (this.Adapter.GetRowCount() - 1))
			{
				newRowIndex = this.Adapter.GetRowCount() - 1;
			}

			if (newRowIndex == currentRowIndex)
			{
				return false;
			}

			// The activation manager's column index may exceed the current column count, so it is
			// clamped. It is then moved to a visible column if that column is hidden.
			int columnIndex = System.Math.Min(this.ActivationManager.GetColumnIndex(), this.ActualColumns.Count - 1);
			columnIndex = this.EnsureColumnIndexVisible(columnIndex);

			var column = this.ActualColumns[columnIndex];

			if (currentKey != column.GetUniqueKey())
			{
				currentKey = column.GetUniqueKey();
			}

            // When group summaries are not shown as cells, group and group-summary rows get a null
            // column key. The left and right arrow handlers return false while the key is null.
            if (this.GroupSummaryDisplayMode != GroupSummaryDisplayMode.Cells)
            {
                var rowType = this.Adapter.GetRowType(newRowIndex);
                if (rowType == DataSourceRowType.Group || rowType == DataSourceRowType.GroupSummary)
                {
                    currentKey = null;
                }
            }

			this.ActiveCell = new GridCellPosition { RowIndex = newRowIndex, ColumnUniqueKey = currentKey };
			int activeColumnIndex = this.ActivationManager.GetColumnIndex();
			// The column index is read again after the assignment, and its rendered index is what
			// BringCellIntoView compares against the visible columns.
			this.BringCellIntoView(newRowIndex, this.Model.Columns[activeColumnIndex].RenderedIndex, false);
			return true;
        }

        /// <summary>
        /// Acts only on Ctrl+End. It moves to the last row and the last visible rendered column.
        /// Unlike the arrow handlers, it nulls the column key on group rows whatever
        /// GroupSummaryDisplayMode is.
        /// </summary>
        internal bool OnEnd(bool isShiftPressed, bool isCtrlPressed)
        {
			if (this.ActivationMode == GridActivationMode.None || this.ActiveCell == null)
			{
				return false;
			}

			if (!isCtrlPressed)
			{
				return false;
			}

			int columnIndex = this.GetLastColumnIndex();
			var column = this.ActualColumns[columnIndex];

			var currentRowIndex = _activeCell.RowIndex;
			var currentKey = _activeCell.ColumnUniqueKey;

			// Already at the last row and on the last column, so there is nothing to do.
			if (currentRowIndex >= (this.Adapter.GetRowCount() - 1) && currentKey == column.GetUniqueKey())
			{
				return false;
			}

			currentRowIndex = this.Adapter.GetRowCount() - 1;
			currentKey = column.GetUniqueKey();

			var rowType = this.Adapter.GetRowType(currentRowIndex);
			if (rowType == DataSourceRowType.Group || rowType == DataSourceRowType.GroupSummary)
			{
				currentKey = null;
			}

			this.ActiveCell = new GridCellPosition { RowIndex = currentRowIndex, ColumnUniqueKey = currentKey };
			// _accountForCurrentStickyHeight is true only for the duration of the vertical scroll,
			// and is cleared before the horizontal one.
			_accountForCurrentStickyHeight = true;
			ScrollToLastRowByIndex(currentRowIndex);
			_accountForCurrentStickyHeight = false;
			ScrollToColumnByIndex(columnIndex);
			return true;
        }

		/// <summary>
		/// Walks rendered positions from the last one towards the first, skipping hidden columns,
		/// and returns the ActualColumns index at the first visible position. Example: with 5
		/// columns where rendered position 4 is hidden and 3 is visible, it returns the column at
		/// rendered position 3. If every column is hidden, it returns the one at rendered position
		/// 0.
		/// </summary>
		int GetLastColumnIndex()
		{
			int index = this.ActualColumns.Count - 1;
			int renderedIndex = SpatialEngine.GetColumnAtRenderedIndex(index, this.Model);
			while (index > 0 && (this.ActualColumns[renderedIndex].IsHidden))
			{
				index--;
				renderedIndex = SpatialEngine.GetColumnAtRenderedIndex(index, this.Model);
			}

			return renderedIndex;
		}

		/// <summary>
		/// Mirror of GetLastColumnIndex. It walks right from rendered position 0, and if every
		/// column is hidden it returns the one at the last rendered position.
		/// </summary>
		int GetFirstColumnIndex()
		{
			int index = 0;
			int renderedIndex = SpatialEngine.GetColumnAtRenderedIndex(index, this.Model);
			while ((index < this.ActualColumns.Count - 1) && (this.ActualColumns[renderedIndex].IsHidden))
			{
				index++;
				renderedIndex = SpatialEngine.GetColumnAtRenderedIndex(index, this.Model);
			}

			return renderedIndex;
		}

		/// <summary>
		/// Steps one position back, floored at 0. When logical is false the step is taken in
		/// rendered order and mapped back to a column index. A hidden result is searched leftwards
		/// through rendered positions first, then rightwards. If both searches find only hidden
		/// columns, the hidden index is returned unchanged.
		/// </summary>
		int GetPreviousColumnIndex(int colIndex, bool logical = true)
		{
			int newIndex = System.Math.Max(0, colIndex - 1);

			if (!logical)
			{
				newIndex = this.SpatialEngine.GetColumnAtRenderedIndex(newIndex, this.Model);
			}
			
			if (this.ActualColumns[newIndex].IsHidden)
			{
				var currentColumn = newIndex;
				var renderedIndex = Model.Columns[newIndex].RenderedIndex;

				while (renderedIndex > 0 && (this.ActualColumns[currentColumn].IsHidden))
				{
					renderedIndex--;
					currentColumn = this.SpatialEngine.GetColumnAtRenderedIndex(renderedIndex, this.Model);
				}

				// Nothing visible lies to the left, so the search restarts from the same column
				// and moves right.
				if (this.ActualColumns[currentColumn].IsHidden)
				{
					currentColumn = newIndex;
					renderedIndex = Model.Columns[newIndex].RenderedIndex;

					while (renderedIndex < this.ActualColumns.Count - 1 && (this.ActualColumns[currentColumn].IsHidden))
					{
						renderedIndex++;
						currentColumn = this.SpatialEngine.GetColumnAtRenderedIndex(renderedIndex, this.Model);
					}

					if (!this.ActualColumns[currentColumn].IsHidden)
					{
						newIndex = currentColumn;
					}
				}
				else
				{
					newIndex = currentColumn;
				}
			}

			return newIndex;
		}

		/// <summary>
		/// Steps one position forward, capped at the last column. When logical is false the step is
		/// mapped from rendered order to a column index. Hidden results are then resolved by
		/// EnsureColumnIndexVisible, which searches right before left.
		/// </summary>
		int GetNextColumnIndex(int colIndex, bool logical = true)
		{
			int newIndex = System.Math.Min(this.ActualColumns.Count - 1, colIndex + 1);

			if (!logical)
			{
				newIndex = this.SpatialEngine.GetColumnAtRenderedIndex(newIndex, this.Model);
			}

			newIndex = this.EnsureColumnIndexVisible(newIndex);
			return newIndex;
		}

		/// <summary>
		/// Returns columnIndex if that column is visible. Otherwise it walks right through rendered
		/// positions to the first visible column, and if there is none it walks left. If every
		/// column is hidden, the clamped input is returned as is.
		/// </summary>
		int EnsureColumnIndexVisible(int columnIndex)
		{
			columnIndex = System.Math.Min(columnIndex, this.ActualColumns.Count - 1);

			if (this.ActualColumns[columnIndex].IsHidden)
			{
				var currentColumn = columnIndex;
				var renderedIndex = Model.Columns[currentColumn].RenderedIndex;

				while (renderedIndex < this.ActualColumns.Count - 1 && (this.ActualColumns[currentColumn].IsHidden))
				{
					renderedIndex++;
					currentColumn = this.SpatialEngine.GetColumnAtRenderedIndex(renderedIndex, this.Model);
				}

				if (this.ActualColumns[currentColumn].IsHidden)
				{
					currentColumn = columnIndex;
					renderedIndex = Model.Columns[currentColumn].RenderedIndex; ;

					while (renderedIndex > 0 && (this.ActualColumns[currentColumn].IsHidden))
					{
						renderedIndex--;
						currentColumn = this.SpatialEngine.GetColumnAtRenderedIndex(renderedIndex, this.Model);
					}

					if (!this.ActualColumns[currentColumn].IsHidden)
					{
						columnIndex = currentColumn;
					}
				}
				else
				{
					columnIndex = currentColumn;
				}
			}

			return columnIndex;
		}

		/// <summary>
		/// Scrolls only as far as needed. A column at or before the first visible one becomes the
		/// leftmost column, and one at or after the last visible one becomes right-aligned. A row
		/// at or above the first uncovered row scrolls to the top, and one at or below the last
		/// uncovered row scrolls to the bottom, or to the top when forceToTop is true. Rows
		/// strictly between the two are not scrolled vertically.
		/// </summary>
		void BringCellIntoView(int rowIndex, int columnIndex, bool forceToTop)
		{
			if (columnIndex <= this.GetFirstVisibleColumnIndex())
			{
				// columnIndex is a rendered index here, and is converted to a column index before
				// scrolling.
				columnIndex = this.SpatialEngine.GetColumnAtRenderedIndex(columnIndex, this.Model);
				this.ScrollToColumnByIndex(columnIndex);
			}
			else if (columnIndex >= this.GetLastVisibleColumnIndex())
			{
				columnIndex = this.SpatialEngine.GetColumnAtRenderedIndex(columnIndex, this.Model);
				this.ScrollToLastColumnByIndex(columnIndex);
			}

			if (rowIndex <= this.GetFirstUncoveredIndex())
			{
				this.ScrollToRowByIndex(rowIndex);
                return;
            }

            if (rowIndex >= this.GetLastUnconveredIndex())
            {
                if (forceToTop)
                {
                    this.ScrollToRowByIndex(rowIndex);
                    return;
                }

                this.ScrollToLastRowByIndex(rowIndex);
                return;
            }
        }

        /// <summary>
        /// Acts only on Ctrl+Home. It moves to row 0 and the first visible rendered column, and
        /// returns false if the cell is already there.
        /// </summary>
        internal bool OnHome(bool isShiftPressed, bool isCtrlPressed)
        {
			if (this.ActivationMode == GridActivationMode.None || this.ActiveCell == null)
			{
				return false;
			}

			if (!isCtrlPressed)
			{
				return false;
			}


			int columnIndex = GetFirstColumnIndex();
			var column = this.ActualColumns[columnIndex];

			var currentRowIndex = _activeCell.RowIndex;
			var currentKey = _activeCell.ColumnUniqueKey;

			if (currentRowIndex <= 0 && currentKey == column.GetUniqueKey())
			{
				return false;
			}

			currentRowIndex = 0;
			currentKey = column.GetUniqueKey();

			if (this.GroupSummaryDisplayMode != GroupSummaryDisplayMode.Cells)
			{
				var rowType = this.Adapter.GetRowType(currentRowIndex);
				if (rowType == DataSourceRowType.Group || rowType == DataSourceRowType.GroupSummary)
				{
					currentKey = null;
				}
			}

			this.ActiveCell = new GridCellPosition { RowIndex = currentRowIndex, ColumnUniqueKey = currentKey };
			_accountForCurrentStickyHeight = true;
			ScrollToLastRowByIndex(currentRowIndex);
			_accountForCurrentStickyHeight = false;
			ScrollToColumnByIndex(columnIndex);

			return true;
        }

        /// <summary>
        /// Moves to the previous visible column in rendered order, or to the first one when Ctrl is
        /// held, and stays on the current row. A null column key, as set on group rows, stops the
        /// move.
        /// </summary>
        internal bool OnLeftArrow(bool isShiftPressed, bool isCtrlPressed)
        {
			if (this.ActivationMode == GridActivationMode.None || this.ActiveCell == null)
			{
				return false;
			}

			// Get the current column index
			int currentColumnIndex = this.ActivationManager.GetColumnIndex();
			int currentRenderedIndex = this.Model.Columns[currentColumnIndex].RenderedIndex;

			var currentRowIndex = _activeCell.RowIndex;
			var currentKey = _activeCell.ColumnUniqueKey;

			if (currentKey == null)
			{
				return false;
			}

			int newIndex = this.GetPreviousColumnIndex(currentRenderedIndex, logical: false);

			if (isCtrlPressed)
			{
				newIndex = GetFirstColumnIndex();
			}

			var column = this.ActualColumns[newIndex];

			// An unchanged key means no visible column exists further left, so the method reports
			// no move.
			if (currentKey == column.GetUniqueKey())
			{
				return false;
			}

			currentKey = column.GetUniqueKey();

			this.ActiveCell = new GridCellPosition { RowIndex = currentRowIndex, ColumnUniqueKey = currentKey };

			// Cells in pinned columns skip BringCellIntoView entirely, so neither the row nor the
			// column is scrolled.
			if (column.Pinned == PinnedPositions.None)
			{
				this.BringCellIntoView(currentRowIndex, this.Model.Columns[newIndex].RenderedIndex, false);
			}
			return true;
        }

        /// <summary>
        /// Moves to the row just after the last visible one, capped at the last row, and forces
        /// that row to the top. Example: with rows 20 to 34 visible out of 100, row 35 becomes
        /// active and is scrolled to the top. A null key from a group row carries over to the new
        /// row.
        /// </summary>
        internal bool OnPageDown(bool isShiftPressed, bool isCtrlPressed)
        {
			if (this.ActivationMode == GridActivationMode.None || this.ActiveCell == null)
			{
				return false;
			}

			var currentKey = _activeCell.ColumnUniqueKey;
			int columnIndex = this.ActivationManager.GetColumnIndex();

			int topIndex = this.GetFirstVisibleIndex();

			int newRowIndex = System.Math.Min(this.GetLastVisibleIndex() + 1, this.Adapter.GetRowCount() - 1);

			var rowType = this.Adapter.GetRowType(newRowIndex);
			if (rowType == DataSourceRowType.Group || rowType == DataSourceRowType.GroupSummary)
			{
				currentKey = null;
			}

			this.ActiveCell = new GridCellPosition { RowIndex = newRowIndex, ColumnUniqueKey = currentKey };

			this.BringCellIntoView(newRowIndex, this.Model.Columns[columnIndex].RenderedIndex, true);

			return true;
		}

        /// <summary>
        /// Moves back roughly one page and is floored at row 0. Example: with rows 40 to 54
        /// visible, visibleItems is 14, so the new row is 40 - 14 - 1 = 25, and it is brought into
        /// view at the top.
        /// </summary>
        internal bool OnPageUp(bool isShiftPressed, bool isCtrlPressed)
        {
			if (this.ActivationMode == GridActivationMode.None || this.ActiveCell == null)
			{
				return false;
			}

			var currentKey = _activeCell.ColumnUniqueKey;
			int columnIndex = this.ActivationManager.GetColumnIndex();

			int topIndex = this.GetFirstVisibleIndex();
			int bottomIndex = this.GetLastVisibleIndex();

			int visibleItems = bottomIndex - topIndex;

			int newRowIndex = System.Math.Max(topIndex - visibleItems - 1, 0);

			var newRowType = this.Adapter.GetRowType(newRowIndex);
			if (newRowType == DataSourceRowType.Group || newRowType == DataSourceRowType.GroupSummary)
			{
				currentKey = null;
			}

			this.ActiveCell = new GridCellPosition { RowIndex = newRowIndex, ColumnUniqueKey = currentKey };

			this.BringCellIntoView(newRowIndex, this.Model.Columns[columnIndex].RenderedIndex, false);

			return true;
        }


        /// <summary>
        /// Mirror of OnLeftArrow. It moves to the next visible rendered column, or to the last one
        /// when Ctrl is held.
        /// </summary>
        internal bool OnRightArrow(bool isShiftPressed, bool isCtrlPressed)
        {
			if (this.ActivationMode == GridActivationMode.None || this.ActiveCell == null)
			{
				return false;
			}

			// Get the current column index
			int currentColumnIndex = this.ActivationManager.GetColumnIndex();
			int currentRenderedIndex = this.Model.Columns[currentColumnIndex].RenderedIndex;

			var currentRowIndex = _activeCell.RowIndex;
			var currentKey = _activeCell.ColumnUniqueKey;

			if (currentKey == null)
			{
				return false;
			}

			int newIndex = this.GetNextColumnIndex(currentRenderedIndex, logical: false);

			if (isCtrlPressed)
			{
				newIndex = GetLastColumnIndex();
			}

			var column = this.ActualColumns[newIndex];

			if (currentKey == column.GetUniqueKey())
			{
				return false;
			}

			currentKey = column.GetUniqueKey();

			this.ActiveCell = new GridCellPosition { RowIndex = currentRowIndex, ColumnUniqueKey = currentKey };

			if (column.Pinned == PinnedPositions.None)
			{
				this.BringCellIntoView(currentRowIndex, this.Model.Columns[newIndex].RenderedIndex, false);
			}
			return true;
		}

        /// <summary>
        /// Tab moves to the next visible column and wraps to the first column of the next row.
        /// Shift+Tab moves back and wraps to the last column of the previous row, or to its first
        /// column when that row is a group row in non-Cells mode. It returns false at the first or
        /// last row when no wrap is possible.
        /// </summary>
        internal bool OnTab(bool isShiftPressed, bool isCtrlPressed)
		{
			if (this.ActivationMode == GridActivationMode.None || this.ActiveCell == null)
			{
				return false;
			}

			// Get the current column index
			int currentColumnIndex = this.ActivationManager.GetColumnIndex();
			int currentRenderedIndex = this.Model.Columns[currentColumnIndex].RenderedIndex;

			var currentRowIndex = _activeCell.RowIndex;
			var currentKey = _activeCell.ColumnUniqueKey;

			int newIndex;

			// determine the row type
			var currentRowType = DataSourceRowType.Data;
			// An active row outside the adapter's range is treated as a data row, so GetRowType is
			// never called with an invalid index here.
			if (currentRowIndex >= 0 && currentRowIndex < this.Adapter.GetRowCount())
			{
				currentRowType = this.Adapter.GetRowType(currentRowIndex);
			}

			// In this mode group rows have no per-column cells, so any tab on them wraps to the
			// adjacent row.
			bool processingGroup = this.GroupSummaryDisplayMode != GroupSummaryDisplayMode.Cells && currentRowType == DataSourceRowType.Group;


			// if the user has pressed Shift + Tab and the active cell is not a group row, 
			// go depending on the column index
			if (isShiftPressed)
			{
				newIndex = GetPreviousColumnIndex(currentRenderedIndex, logical: false);

				var column = this.ActualColumns[newIndex];
				// An unchanged key means GetPreviousColumnIndex could not move further left.
				if (currentKey == column.GetUniqueKey() || processingGroup)
				{
					if (currentRowIndex > 0)
					{
						currentRowIndex--;

						currentRowType = this.Adapter.GetRowType(currentRowIndex);
						if (this.GroupSummaryDisplayMode != GroupSummaryDisplayMode.Cells && currentRowType == DataSourceRowType.Group)
						{
							newIndex = GetFirstColumnIndex();
						}
						else
						{
							newIndex = GetLastColumnIndex();
						}

						column = this.ActualColumns[newIndex];
					}
					else
					{
						return false;
					}
				}

				currentKey = column.GetUniqueKey();

				if (this.GroupSummaryDisplayMode != GroupSummaryDisplayMode.Cells)
				{
					if (currentRowType == DataSourceRowType.Group || currentRowType == DataSourceRowType.GroupSummary)
					{
						currentKey = null;
					}
				}

				this.ActiveCell = new GridCellPosition { RowIndex = currentRowIndex, ColumnUniqueKey = currentKey };
			}
			else
			{
				newIndex = GetNextColumnIndex(currentRenderedIndex, logical: false);

				var column = this.ActualColumns[newIndex];

				// An unchanged key means GetNextColumnIndex is already at the last visible column.
				if (currentKey == column.GetUniqueKey() || processingGroup)
				{
					if (currentRowIndex < this.Adapter.GetRowCount() - 1)
					{
						newIndex = GetFirstColumnIndex();
						column = this.ActualColumns[newIndex];

						currentRowIndex++;

						currentRowType = this.Adapter.GetRowType(currentRowIndex);
					}
					else
					{
						return false;
					}
				}

				currentKey = column.GetUniqueKey();
				if (this.GroupSummaryDisplayMode != GroupSummaryDisplayMode.Cells)
				{
					if (currentRowType == DataSourceRowType.Group || currentRowType == DataSourceRowType.GroupSummary)
					{
						currentKey = null;
					}
				}

				this.ActiveCell = new GridCellPosition { RowIndex = currentRowIndex, ColumnUniqueKey = currentKey };
			}

			// newIndex is a column index, and its rendered index is what BringCellIntoView
			// expects.
			this.BringCellIntoView(currentRowIndex, this.Model.Columns[newIndex].RenderedIndex, false);

			return true;
		}


        internal void OnWheel()
        {
        }


        /// <summary>
        /// Moves up one row, or to row 0 when Ctrl is held, keeping the column as OnDownArrow does.
        /// Example: on row 0, the target -1 clamps to 0, which equals the current row, so it
        /// returns false.
        /// </summary>
        internal bool OnUpArrow(bool isShiftPressed, bool isCtrlPressed)
        {
			if (this.ActivationMode == GridActivationMode.None || this.ActiveCell == null)
			{
				return false;
			}

			var currentRowIndex = _activeCell.RowIndex;
			var currentKey = _activeCell.ColumnUniqueKey;

			if (currentRowIndex < 0)
			{
				return false;
			}

			int newRowIndex = currentRowIndex - 1;

			if (isCtrlPressed)
			{
				newRowIndex = 0;
			}

			if (newRowIndex < 0)
			{
				newRowIndex = 0;
			}

			if (newRowIndex == currentRowIndex)
			{
				return false;
			}

			int columnIndex = System.Math.Min(this.ActivationManager.GetColumnIndex(), this.ActualColumns.Count - 1);

			columnIndex = this.EnsureColumnIndexVisible(columnIndex);

			var column = this.ActualColumns[columnIndex];

			if (currentKey != column.GetUniqueKey())
			{
				currentKey = column.GetUniqueKey();
			}

            if (this.GroupSummaryDisplayMode != GroupSummaryDisplayMode.Cells)
            {
                var rowType = this.Adapter.GetRowType(newRowIndex);
                if (rowType == DataSourceRowType.Group || rowType == DataSourceRowType.GroupSummary)
                {
                    currentKey = null;
                }
            }

			this.ActiveCell = new GridCellPosition { RowIndex = newRowIndex, ColumnUniqueKey = currentKey };

			int activeColumnIndex = this.ActivationManager.GetColumnIndex();

			this.BringCellIntoView(newRowIndex, this.Model.Columns[activeColumnIndex].RenderedIndex, false);

			return true;
        }

        /// <summary>
        /// On a group row, Enter toggles that row's expansion through UpdateExpansionState. The
        /// method returns false in every case.
        /// </summary>
        internal bool OnEnter(bool isShiftPressed, bool isCtrlPressed)
        {
			if (this.ActivationMode == GridActivationMode.None || this.ActiveCell == null)
			{
				return false;
			}

			if (this.Adapter.GetRowType(this.ActiveCell.RowIndex) == DataSourceRowType.Group)
			{
				this.UpdateExpansionState(this.ActiveCell.RowIndex);
			}

			return false;
        }

		/// <summary>
		/// Unless _updatingCellStates is set, adds the cell to SelectedCells after mapping the
		/// column id to its unique key. The event is raised either way and lists just this one cell
		/// as added.
		/// </summary>
		internal void OnCellSelected(PrimaryKeyValue key, long columnId)
		{
			IgnoreSelectionChanged = true;

			if (!_updatingCellStates)
			{
				this.SelectedCells.AddCell(key, this.ColumnController.GetColumnById(columnId).GetUniqueKey());
			}

			if (this.SelectedCellsChanged != null)
			{
				var args = new GridSelectedCellsChangedEventArgs();
				args.AddedCells = new GridSelectedCellsCollection();
				args.AddedCells.Add(this.SelectedCells.GetKey(key, columnId));
				args.RemovedCells = new GridSelectedCellsCollection();

				this.SelectedCellsChanged(this, args);
			}

			IgnoreSelectionChanged = false;
		}

		internal void OnCellUnselected(PrimaryKeyValue key, long columnId)
		{
			IgnoreSelectionChanged = true;

			CellKey keyToRemove = this.SelectedCells.GetKey(key, columnId);

			// A cell that is not in SelectedCells produces no change and no event.
			if (keyToRemove != null)
			{
				if (!_updatingCellStates)
				{
					this.SelectedCells.Remove(keyToRemove);
				}

				if (this.SelectedCellsChanged != null)
				{
					var args = new GridSelectedCellsChangedEventArgs();
					args.AddedCells = new GridSelectedCellsCollection();
					args.RemovedCells = new GridSelectedCellsCollection();
					args.RemovedCells.Add(keyToRemove);

					this.SelectedCellsChanged(this, args);
				}
			}

			IgnoreSelectionChanged = false;
		}

		/// <summary>
		/// While _syncingSelection is set, the collections are left untouched but both events still
		/// fire, the items event first and then the keys event.
		/// </summary>
		internal void AddSelectedItem(object item, PrimaryKeyValue key)
		{
			if (!this._syncingSelection)
			{
				this.SelectedItems.Add(item);
				this.SelectedKeys.Add(key);
			}

			var args = new GridSelectedItemsChangedEventArgs();
			args.AddedItems = new List<object>() { item };

			if (this.SelectedItemsChanged != null)
			{
				this.SelectedItemsChanged(this, args);
			}

			var newArgs = new GridSelectedKeysChangedEventArgs();
			newArgs.AddedKeys = new GridSelectedKeysCollection();
			newArgs.AddedKeys.Add(key);

			if (this.SelectedKeysChanged != null)
			{
				this.SelectedKeysChanged(this, newArgs);
			}
		}

		/// <summary>
		/// Replaces the item at index, which must be in range for SelectedItems.All. The old value
		/// is reported as removed and the new one as added. No keys event is raised.
		/// </summary>
		internal void UpdateSelectedItem(int index, object item, PrimaryKeyValue key)
		{
			var currentValue = this.SelectedItems.All[index];

			if (!this._syncingSelection)
			{
				this.SelectedItems.All[index] = item;
			}

			var args = new GridSelectedItemsChangedEventArgs();
			args.AddedItems = new List<object>() { item };
			args.RemovedItems = new List<object>() { currentValue };

			if (this.SelectedItemsChanged != null)
			{
				this.SelectedItemsChanged(this, args);
			}
		}

		/// <summary>
		/// Mirror of AddSelectedItem for removal. The collections are skipped during sync, and both
		/// events still fire.
		/// </summary>
		internal void RemoveSelectedItem(object item, PrimaryKeyValue key)
		{
			if (!this._syncingSelection)
			{
				this.SelectedItems.Remove(item);
				this.SelectedKeys.Remove(key);
			}

			var args = new GridSelectedItemsChangedEventArgs();
			args.RemovedItems = new List<object>() { item };

			if (this.SelectedItemsChanged != null)
			{
				this.SelectedItemsChanged(this, args);
			}

			var newArgs = new GridSelectedKeysChangedEventArgs();
			newArgs.RemovedKeys = new GridSelectedKeysCollection();
			newArgs.RemovedKeys.Add(key);

			if (this.SelectedKeysChanged != null)
			{
				this.SelectedKeysChanged(this, newArgs);
			}
		}

		internal void AddCellRange(int startColumn, int endColumn, int startRow, int endRow)
		{
			var range = new CellRange() { StartColumn = startColumn, EndColumn = endColumn, StartRow = startRow, EndRow = endRow };

			AddCellRange(range);
		}

		/// <summary>
		/// Adds the range without checking for duplicates and records it as the last added range.
		/// </summary>
		internal void AddCellRange(CellRange range)
		{
			this.SelectedCellRanges.Add(range);
			_lastAddedCellRange = range;

			if (this.SelectedCellRangesChanged != null)
			{
				var args = new GridSelectedCellRangesChangedEventArgs();
				args.AddedRanges = new GridSelectedCellRangesCollection() { range };

				this.SelectedCellRangesChanged(this, args);
			}
		}

		/// <summary>
		/// A range that is not in SelectedCellRanges is ignored, and no event is raised.
		/// </summary>
		internal void RemoveCellRange(CellRange range)
		{
			if (this.SelectedCellRanges.Contains(range))
			{
				this.SelectedCellRanges.Remove(range);

				if (this.SelectedCellRangesChanged != null)
				{
					var args = new GridSelectedCellRangesChangedEventArgs();
					args.RemovedRanges = new GridSelectedCellRangesCollection() { range };

					this.SelectedCellRangesChanged(this, args);
				}
			}
		}

		/// <summary>
		/// The ranges are copied before Clear so that the event arguments still hold them. An empty
		/// collection raises no event.
		/// </summary>
		internal void RemoveAllRanges()
		{
			if (this.SelectedCellRanges.Count > 0)
			{
				var currentlyRemoved = new GridSelectedCellRangesCollection();

				for (int i = 0; i < this.SelectedCellRanges.Count; i++)
				{
					currentlyRemoved.Add(this.SelectedCellRanges[i]);
				}

				this.SelectedCellRanges.Clear();

				if (this.SelectedCellRangesChanged != null)
				{
					var args = new GridSelectedCellRangesChangedEventArgs();
					args.RemovedRanges = currentlyRemoved;

					this.SelectedCellRangesChanged(this, args);
				}
			}
		}
	}
}
