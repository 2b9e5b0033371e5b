/*
 * Tracks which grid rows and cells are selected, keyed by each row's primary key rather than its
 * position, and keeps that state in step with the grid's SelectedKeys, SelectedItems,
 * SelectedCells and SelectedCellRanges collections. User actions enter through ToggleSelection and
 * SingleSelection, which resolve a CellModel's path to a data row and key and then record the row
 * or cell according to the grid's SelectionMode. UpdateSelectedState and UpdateSelectedCellsState
 * instead reconcile the internal maps against the grid's collections, selecting what is missing
 * and unselecting what is extra. Each stored entry also carries a row index used to start
 * animations, and the On… change handlers shift these indices, set them to -1 or unselect them
 * when rows are inserted, removed, replaced or cleared. Pinned rows appear as ShiftedRow special
 * rows whose key wraps a DataSourceSpecialRow, so the row and cell select and unselect paths also
 * act on the pinned copy or the underlying row.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using Infragistics.Controls.DataSource.Implementation;
using Infragistics.Portable;
using Infragistics.Core;
using Infragistics.Controls.DataSource;
using Infragistics.Core.Controls;
using Infragistics.Core.Controls.DataSource;
namespace Infragistics.Controls.Grid.Implementation
{
    internal class SelectionManager
    {

        #region Members
        /// <summary>
        /// Source of the adapter, selection mode, pinned keys and selection collections that the
        /// methods below read.
        /// </summary>
        private Grid _grid;
        /// <summary>
        /// Runs row and cell selection and unselection animations; range position, column
        /// actualization and invalidation animations go through _grid.AnimationManager instead.
        /// </summary>
        private GridAnimationManager _animationManager;

        /// <summary>
        /// Selected rows: primary key to the data-row index last known for it. A value of -1 marks
        /// a position that was invalidated and is filled back in by IsSelected, or looked up again
        /// by UpdateSelectedState; the On… row handlers keep the other values in step as rows
        /// shift.
        /// </summary>
        private FastIterationDictionary<PrimaryKeyValue, int> _selectedRows = new FastIterationDictionary<PrimaryKeyValue, int>();
        /// <summary>
        /// Selected cells grouped by row key: the inner map goes from a column UniqueId to the
        /// data-row index of that cell, with -1 meaning the position is unknown. A row's inner map
        /// is removed once its last column is unselected, so a key here always has at least one
        /// column.
        /// </summary>
        private FastIterationDictionary<PrimaryKeyValue, FastIterationDictionary<long, int>> _selectedCells = new FastIterationDictionary<PrimaryKeyValue, FastIterationDictionary<long, int>>();


        /// <summary>
        /// Column UniqueId to its position in ActualColumns; read it through ColumnIdToIndexMap so
        /// a stale map is rebuilt first.
        /// </summary>
        private FastIterationDictionary<long, int> _columnIdToIndexMap = new FastIterationDictionary<long, int>();
        /// <summary>
        /// Reverse of the map above: ActualColumns position to UniqueId.
        /// </summary>
        private FastIterationDictionary<int, long> _columnIndexToIdMap = new FastIterationDictionary<int, long>();
        /// <summary>
        /// Set by InvalidateColumnMap and cleared after a rebuild. It starts false, so both maps
        /// stay empty, and column lookups find nothing, until InvalidateColumnMap has been called
        /// at least once.
        /// </summary>
        private bool _isColumnMapDirty;

        /// <summary>
        /// Either getter rebuilds both maps together when dirty, so whichever is read first
        /// refreshes the other as well.
        /// </summary>
        private FastIterationDictionary<long, int> ColumnIdToIndexMap
        {
            get
            {
                if (_isColumnMapDirty)
                {
                    this.BuildColumnMap();
                    _isColumnMapDirty = false;
                }
                return _columnIdToIndexMap;
            }
        }

        private FastIterationDictionary<int, long> ColumnIndexToIdMap
        {
            get
            {
                if (_isColumnMapDirty)
                {
                    this.BuildColumnMap();
                    _isColumnMapDirty = false;
                }
                return _columnIndexToIdMap;
            }
        }

        /// <summary>
        /// Snapshots of the grid's SelectedCellRanges taken by UpdateSelectedCellRangeState; the
        /// previous and current lists are compared cell by cell to decide which cells animate into
        /// or out of a range. IsSelected reads only _currentRanges.
        /// </summary>
        List<CellRange> _previousRanges = new List<CellRange>();
        List<CellRange> _currentRanges = new List<CellRange>();

        /// <summary>
        /// True only while SingleSelection runs; it makes SelectModel clear every other selected
        /// row and cell whatever the SelectionMode is.
        /// </summary>
        bool _singleSelect;
        #endregion // Members

        #region Constructor
        public SelectionManager(Grid grid, GridAnimationManager animationManager)
        {
            this._grid = grid;
            this._animationManager = animationManager;
        }
        #endregion // Constructor


        #region Public Methods

        #region Selection API


        /// <summary>
        /// Toggles the selection of a <see cref="CellModel"/>.
        /// </summary>
        /// <param name="model">The <see cref="CellModel"/> whose selection state to toggle.</param>
        public void ToggleSelection(CellModel model)
        {
            // don't allow head cell selection
            if (!model.Path.IsContentCell)
                return;

            // IsSelected also counts cells covered by _currentRanges or by a pinned copy's
            // underlying row, so a cell selected only through a range goes to UnselectModel, which
            // removes row and cell entries only and leaves the range as it is.
            if (this.IsSelected(model))
            {
                this.UnselectModel(model);
            }
            else
            {
                this.SelectModel(model);
            }
        }

        /// <summary>
        /// Selects a <see cref="CellModel"/> and deselects everything else.
        /// </summary>
        /// <param name="model">The <see cref="CellModel"/>.</param>
        public void SingleSelection(CellModel model)
        {
            // don't allow head cell selection
            if (!model.Path.IsContentCell)
                return;

            // The flag is raised only around this call, so SelectModel runs both its row and cell
            // clearing steps for it; afterwards normal mode-based behavior resumes.
            _singleSelect = true;
            this.SelectModel(model);
            _singleSelect = false;
        }

        /// <summary>
        /// Returns whether a <see cref="CellModel"/> is selected or not.
        /// </summary>
        /// <param name="model">The <see cref="CellModel"/>.</param>
        /// <returns>True - the cell is selected; False - the cell is not selected.</returns>
        public bool IsSelected(CellModel model)
        {
            // A path with no data row, a placeholder item or a row without a key can't carry
            // selection, so each of these returns false.
            int row = _grid.Adapter.GetDataRow(model.Path);
            if (row == -1)
            {
                return false;
            }
            if (_grid.Adapter.IsPlaceholderItem(row))
            {
                return false;
            }
            PrimaryKeyValue key = _grid.Adapter.GetRowKey(_grid.GetResolvedPrimaryKey(), row);

            if (key == null)
            {
                return false;
            }

            // Row selection is checked first; the cell, range and pinned checks below only run
            // while nothing has matched yet.
            bool isSelected = _selectedRows.ContainsKey(key);

            // DisableSelection[note] - we need to update row index for rows hidden by paging or filtering
            if (isSelected)
            {
                // A stored -1 means the row's position was invalidated; the model being asked
                // about supplies its current row, which is written back so later animations and
                // unselections use the right index.
                if (this._selectedRows[key] == -1)
                {
                    this._selectedRows[key] = row;
                }
                // If the grid's SelectedItems still holds no item in this key's slot, the resolved
                // item is handed to the grid so the slot gets filled. SelectedKeys and
                // SelectedItems.All are read with the same index.
                var item = this._grid.Adapter.ResolveValueForRow(model.Path);
                var index = this._grid.SelectedKeys.IndexOf(key);
                if (index != -1 && _grid.SelectedItems.All[index] == null)
                {
                    this._grid.OnSelectedRowItemUpdated(index, item, key);
                }
            }

            // DisableSelection[note] we need to update cell index for cells hidden by paging or filtering
            if (!isSelected && this.ColumnIndexToIdMap.ContainsKey(model.Path.Column))
            {
                // Cell selection is stored by column UniqueId, so the path's column position must
                // be in the column map; a negative id never counts as selected.
                long columnId = this.ColumnIndexToIdMap[model.Path.Column];
                if(columnId >= 0)
                {
                    isSelected = this.IsCellSelected(key, columnId);
                    if (isSelected)
                    {
                        // Same refresh as for rows: an invalidated (-1) cell position is replaced
                        // with the current row.
                        if(this._selectedCells[key][columnId] == -1)
                        {
                            this._selectedCells[key][columnId] = row;
                        }
                    }
                }
            }

            if (!isSelected)
            {
                // Range selection is positional: the path's row and column are tested against each
                // snapshot range, with no key involved.
                for (int i = 0; i < _currentRanges.Count; i++)
                {
                    if (_currentRanges[i].InRange(model.Path.Row, model.Path.Column))
                    {
                        isSelected = true;
                        break;
                    }
                }
            }

            // if the row is pinned and the row isn't selected and the cell isn't selected try to find
            // a selection state for the underlying row
            if (!isSelected && _grid.Adapter.IsRowPinned(row))
            {
                // For a pinned row the key's first value is a DataSourceSpecialRow; its TargetRow
                // item gives the key of the row it copies, and that key's row or cell selection is
                // reported for the pinned copy. No stored index is refreshed on this path.
                var underlyingSpecialRow = key.Value[0] as Infragistics.Controls.DataSource.Implementation.DataSourceSpecialRow;
                if (underlyingSpecialRow != null)
                {
                    PrimaryKeyValue underlyingKey = _grid.Adapter.GetItemKey(_grid.GetResolvedPrimaryKey(), underlyingSpecialRow.TargetRow);
                    isSelected = _selectedRows.ContainsKey(underlyingKey);

                    if (!isSelected && this.ColumnIndexToIdMap.ContainsKey(model.Path.Column))
                    {
                        long columnId = this.ColumnIndexToIdMap[model.Path.Column];
                        if (columnId >= 0)
                        {
                            isSelected = this.IsCellSelected(underlyingKey, columnId);
                        }
                    }
                }
            }

            return isSelected;
        }

        private bool IsRowSelected(PrimaryKeyValue key)
        {
            return this._selectedRows.ContainsKey(key);
        }

        /// <summary>
        /// A row key with no entry in _selectedCells counts as not selected for every column.
        /// </summary>
        private bool IsCellSelected(PrimaryKeyValue key, long columnId)
        {
            return this._selectedCells.ContainsKey(key) && this._selectedCells[key].ContainsKey(columnId);
        }

        /// <summary>
        /// SelectModel checks this before the cell modes, so one call records either a row or a
        /// cell, never both.
        /// </summary>
        private bool IsRowSelectEnabled()
        {
            return _grid.SelectionMode == GridSelectionMode.SingleRow || _grid.SelectionMode == GridSelectionMode.MultipleRow;
        }

        private bool IsCellSelectEnabled()
        {
            return _grid.SelectionMode == GridSelectionMode.SingleCell || _grid.SelectionMode == GridSelectionMode.MultipleCell;
        }

        /// <summary>
        /// Removes whichever of row and cell selection the model's row holds; both can be removed
        /// in the same call.
        /// </summary>
        private void UnselectModel(CellModel model)
        {
            int row = _grid.Adapter.GetDataRow(model.Path);
            if (row == -1)
            {
                return;
            }
            if (_grid.Adapter.IsPlaceholderItem(row))
            {
                return;
            }
            PrimaryKeyValue key = _grid.Adapter.GetRowKey(_grid.GetResolvedPrimaryKey(), row);

            if (this.IsRowSelected(key))
            {
                // The bool overload with false lets a shifted (pinned) row also unselect its
                // underlying row.
                this.UnselectRow(key, row, false);
            }

            if (this.ColumnIndexToIdMap.ContainsKey(model.Path.Column))
            {
                long colId = this.ColumnIndexToIdMap[model.Path.Column];

                if (this.IsCellSelected(key, colId))
                {
                    // The three-argument overload also unselects the matching cell of the pinned
                    // copy or underlying row.
                    this.UnselectCell(key, row, colId);
                }
            }
        }

        

        /// <summary>
        /// Records a selection for the model according to SelectionMode: in row modes the whole row
        /// is selected, in cell modes only the cell. Single modes, and SingleSelection through
        /// _singleSelect, first clear the existing selection of that kind.
        /// </summary>
        private void SelectModel(CellModel model)
        {
            if (_grid.SelectionMode == GridSelectionMode.None)
            {
                return;
            }

            if (_grid.SelectionMode == GridSelectionMode.SingleRow || _singleSelect)
            {
                // Keys and row indices are copied into separate lists before unselecting because
                // UnselectRow removes entries from _selectedRows; slots flagged in RemovedList are
                // skipped.
                var keys = this._selectedRows.KeyList;
                var removed = this._selectedRows.RemovedList;
                var unselectableKeys = new List<PrimaryKeyValue>();
                var unselectableRows = new List<int>();

                for (int i = 0; i < keys.Count; i++)
                {
                    if (!removed[i])
                    {
                        unselectableKeys.Add(keys[i]);
                        unselectableRows.Add(this._selectedRows.ValueList[i]);
                    }
                }

                // Every selected row is unselected here, including the row about to be selected,
                // which is then recorded again below.
                for (var i = 0; i < unselectableKeys.Count; i++)
                {
                    this.UnselectRow(unselectableKeys[i], unselectableRows[i], false);
                }
            }

            if (_grid.SelectionMode == GridSelectionMode.SingleCell || _singleSelect)
            {
                var keys = this._selectedCells.KeyList;
                var removed = this._selectedCells.RemovedList;
                var unselectableKeys = new List<PrimaryKeyValue>();
                var unselectableIds = new List<long>();
                var unselectableRows = new List<int>();

                for (int i = 0; i < keys.Count; i++)
                {
                    if (!removed[i])
                    {
                        var cellKey = keys[i];
                        var ids = this._selectedCells[cellKey].KeyList;
                        var rows = this._selectedCells[cellKey].ValueList;
                        var r = this._selectedCells[cellKey].RemovedList;
                        for(var j = 0; j < ids.Count; j++)
                        {
                            if(!r[j])
                            {
                                var id = ids[j];
                                var cellRow = rows[j];
                                // The one cell whose column id and stored row both match the
                                // model's path is kept; every other selected cell is collected and
                                // then unselected. If the model's column isn't in the column map,
                                // no cell is kept.
                                if (!this.ColumnIndexToIdMap.ContainsKey(model.Path.Column) || this.ColumnIndexToIdMap[model.Path.Column] != id || model.Path.Row != cellRow)
                                {
                                    unselectableKeys.Add(cellKey);
                                    unselectableIds.Add(id);
                                    unselectableRows.Add(cellRow);
                                }
                            }
                        }
                    }
                }

                for (var i = 0; i < unselectableKeys.Count; i++)
                {
                    UnselectCell(unselectableKeys[i], unselectableRows[i], unselectableIds[i]);
                }
            }

                
            // The data row and key are resolved only after clearing, so a placeholder or keyless
            // target still leaves the earlier selection cleared.
            int row = _grid.Adapter.GetDataRow(model.Path);
            if (row == -1)
            {
                return;
            }
            if (_grid.Adapter.IsPlaceholderItem(row))
            {
                return;
            }
            PrimaryKeyValue key = _grid.Adapter.GetRowKey(_grid.GetResolvedPrimaryKey(), row);

            if (key == null)
            {
                return;
            }

            // Row modes take priority over cell modes; with any other mode nothing is recorded.
            if (this.IsRowSelectEnabled())
            {
                this.SelectRow(key, row, false);
            }
            else if (this.IsCellSelectEnabled())
            {
                this.SelectCellByColumnIdx(key, row, model.Path.Column);
            }
        }

        /// <summary>
        /// Selects a row and keeps pinned copies in step. For a shifted (pinned) row the selection
        /// is redirected: the underlying item's key is selected with grid notification, then the
        /// pinned copy's own key is recorded without notification. For an ordinary row whose key is
        /// pinned, the pinned copy is recorded silently first, then the row itself is recorded and
        /// the grid notified with the resolved item. ignorePinnedRow skips only the shifted-row
        /// redirect.
        /// </summary>
        private void SelectRow(PrimaryKeyValue key, int row, bool ignorePinnedRow)
        {
            bool notifyGrid = true;
            bool skipSelectProcessing = false;
            object rowItem;

            if (!ignorePinnedRow && _grid.Adapter.GetRowType(row) == DataSourceRowType.ShiftedRow)
            {
                var dataSourceItem = key.Value[0] as Infragistics.Controls.DataSource.Implementation.DataSourceSpecialRow;
                if (dataSourceItem.TargetRow != null)
                {
                    var underlyingKey = _grid.Adapter.GetItemKey(_grid.GetResolvedPrimaryKey(), dataSourceItem.TargetRow);
                    // The underlying row is searched for only between the first and last visible
                    // indices.
                    int underlyingRow = _grid.Adapter.IndexOfVisibleItemByKey(_grid.GetResolvedPrimaryKey(), 
                        underlyingKey, _grid.GetFirstVisibleIndex(), _grid.GetLastVisibleIndex());
                    // TargetRow itself is passed as the item, so the grid is notified with the
                    // underlying data item.
                    this.SelectRow(underlyingKey, underlyingRow, dataSourceItem.TargetRow, true);
                }
                skipSelectProcessing = true;
                notifyGrid = false;
            }

            rowItem = null;

            if (!skipSelectProcessing)
            {
                rowItem = _grid.Adapter.ResolveValueForDataRow(row);

                if (_grid.PinnedKeys.Contains(key))
                {
                    int pinnedRow = this.GetPinnedRowByKey(key);
                    if (pinnedRow >= 0)
                    {
                        PrimaryKeyValue underlyingKey = _grid.Adapter.GetRowKey(_grid.GetResolvedPrimaryKey(), pinnedRow);
                        if (!this.IsRowSelected(underlyingKey))
                        {
                            SelectRow(underlyingKey, pinnedRow, null, false);
                        }
                    }
                }
            }

            // For a shifted row this records the pinned copy with a null item and no notification;
            // otherwise it records the row and notifies with rowItem when it is not null.
            SelectRow(key, row, rowItem, notifyGrid);
        }

        /// <summary>
        /// Adds the key once; a repeated call does not restart the animation but still notifies the
        /// grid when asked. A negative row is stored without animation, since no on-screen row can
        /// be animated.
        /// </summary>
        private void SelectRow(PrimaryKeyValue key, int row, object item, bool notifyGrid)
        {
            if (!_selectedRows.ContainsKey(key))
            {
                _selectedRows.Add(key, row);
                if(row >= 0)
                {
                    _animationManager.StartRowSelectionAnimation(_grid, row);
                }
            }

            if (notifyGrid && item != null)
            {
                _grid.OnRowSelected(item, key);
            }
        }

        /// <summary>
        /// Removes the key, and animates the row only if the stored index still shows the same key,
        /// so a stale index never animates whichever row has moved into that slot. Notification
        /// depends only on notifyGrid and rowItem, not on whether the key was selected.
        /// </summary>
        private void UnselectRow(PrimaryKeyValue key, int row, object rowItem, bool notifyGrid)
        {
            if (_selectedRows.ContainsKey(key))
            {
                _selectedRows.Remove(key);     
                if (row >= 0)
                {
                    PrimaryKeyValue rowKey = _grid.Adapter.GetRowKey(_grid.GetResolvedPrimaryKey(), row);
                    if (rowKey != null && rowKey.Equals(key) && row >= 0)
                    {
                        this._animationManager.StartRowUnselectionAnimation(_grid, row);
                    }
                }                
            }

            if (notifyGrid && rowItem != null)
            {
                _grid.OnRowUnselected(rowItem, key);
            }
        }

        /// <summary>
        /// Mirror of the selecting overload: a shifted row unselects its underlying row with
        /// notification and then removes the pinned copy silently; an ordinary row whose key is
        /// pinned has its pinned copy removed silently before its own entry is removed with
        /// notification.
        /// </summary>
        private void UnselectRow(PrimaryKeyValue key, int row, bool ignorePinnedRow)
        {
            bool notifyGrid = true;
            bool skipSelectionProcessing = false;
            object rowItem;
            if (!ignorePinnedRow && _grid.Adapter.GetRowType(row) == DataSourceRowType.ShiftedRow)
            {
                var dataSourceItem = key.Value[0] as Infragistics.Controls.DataSource.Implementation.DataSourceSpecialRow;
                if (dataSourceItem.TargetRow != null)
                {
                    var underlyingKey = _grid.Adapter.GetItemKey(_grid.GetResolvedPrimaryKey(), dataSourceItem.TargetRow);
                    int underlyingRow = _grid.Adapter.IndexOfVisibleItemByKey(_grid.GetResolvedPrimaryKey(), 
                        underlyingKey, _grid.GetFirstVisibleIndex(), _grid.GetLastVisibleIndex());
                    // TargetRow is passed as the item so the grid is told which underlying data
                    // item lost selection.
                    this.UnselectRow(underlyingKey, underlyingRow, dataSourceItem.TargetRow, true);
                }                
                skipSelectionProcessing = true;
                notifyGrid = false;
            }

            rowItem = null;
            if (!skipSelectionProcessing)
            {
                rowItem = _grid.Adapter.ResolveValueForDataRow(row);

                if (_grid.PinnedKeys.Contains(key))
                {
                    int pinnedRow = GetPinnedRowByKey(key);
                    if (pinnedRow >= 0)
                    {
                        PrimaryKeyValue underlyingKey = _grid.Adapter.GetRowKey(_grid.GetResolvedPrimaryKey(), pinnedRow);
                        if (this.IsRowSelected(underlyingKey))
                        {
                            UnselectRow(underlyingKey, pinnedRow, null, false);
                        }
                    }
                }
            }

            UnselectRow(key, row, rowItem, notifyGrid);
        }

        /// <summary>
        /// Cell-mode counterpart of SelectRow, starting from a column position; a position missing
        /// from the map selects nothing. A shifted row redirects to the underlying row's cell with
        /// notification and records the pinned cell silently; a pinned ordinary row also gets its
        /// pinned copy's cell recorded silently.
        /// </summary>
        private void SelectCellByColumnIdx(PrimaryKeyValue key, int row, int columnIdx)
        {
            if (!this.ColumnIndexToIdMap.ContainsKey(columnIdx))
            {
                return;
            }

            long columnId = this.ColumnIndexToIdMap[columnIdx];

            bool notifyGrid = true;
            if (_grid.Adapter.GetRowType(row) == DataSourceRowType.ShiftedRow)
            {
                var dataSourceItem = key.Value[0] as Infragistics.Controls.DataSource.Implementation.DataSourceSpecialRow;
                if (dataSourceItem.TargetRow != null)
                {
                    var underlyingKey = _grid.Adapter.GetItemKey(_grid.GetResolvedPrimaryKey(), dataSourceItem.TargetRow);
                    int underlyingRow = _grid.Adapter.IndexOfVisibleItemByKey(_grid.GetResolvedPrimaryKey(), 
                        underlyingKey, _grid.GetFirstVisibleIndex(), _grid.GetLastVisibleIndex());
                    this.SelectCell(underlyingKey, columnId, columnIdx, underlyingRow, true);
                }
                notifyGrid = false;
            }
            else if (_grid.PinnedKeys.Contains(key))
            {
                int pinnedRow = GetPinnedRowByKey(key);
                if(pinnedRow >= 0)
                {
                    PrimaryKeyValue underlyingKey = _grid.Adapter.GetRowKey(_grid.GetResolvedPrimaryKey(), pinnedRow);
                    if (!this.IsCellSelected(underlyingKey, columnId))
                    {
                        this.SelectCell(underlyingKey, columnId, columnIdx, pinnedRow, false);
                    }
                }                
            }

            this.SelectCell(key, columnId, columnIdx, row, notifyGrid);
        }

        /// <summary>
        /// Selects a cell from a column id, as done when syncing from the grid's SelectedCells. It
        /// calls OnCellSelected for every new entry with no notifyGrid switch, and does no
        /// pinned-row handling, so the caller selects the pinned copy itself.
        /// </summary>
        private void SelectCellByColumnId(PrimaryKeyValue key, int row, long columnId)
        {
            if (!this.ColumnIdToIndexMap.ContainsKey(columnId))
            {
                return;
            }

            int columnIdx = this.ColumnIdToIndexMap[columnId];

            // The first selected cell of a key creates the key's inner map; later cells of the
            // same key are added to it, and an already selected cell changes nothing.
            if (!_selectedCells.ContainsKey(key))
            {
                FastIterationDictionary<long, int> rowcell = new FastIterationDictionary<long, int>();
                rowcell.Add(columnId, row);
                _selectedCells.Add(key, rowcell);
                if(row >= 0 && columnIdx >= 0)
                {
                    _animationManager.StartCellSelectionAnimation(_grid, row, columnIdx, columnId);
                }
                _grid.OnCellSelected(key, columnId);
                return;
            }

            if (!_selectedCells[key].ContainsKey(columnId))
            {
                _selectedCells[key].Add(columnId, row);
                if (row >= 0)
                {
                    _animationManager.StartCellSelectionAnimation(_grid, row, columnIdx, columnId);
                }
                _grid.OnCellSelected(key, columnId);
            }
        }


        /// <summary>
        /// A key with no selected cells gets an inner map only when columnId is non-negative; a
        /// negative id is ignored in that case. Already selected cells are left alone with no
        /// animation or notification.
        /// </summary>
        private void SelectCell(PrimaryKeyValue key, long columnId, int columnIdx, int row, bool notifyGrid)
        {
            if (!_selectedCells.ContainsKey(key))
            {
                if (columnId >= 0)
                {
                    FastIterationDictionary<long, int> rowcell = new FastIterationDictionary<long, int>();
                    rowcell.Add(columnId, row);
                    _selectedCells.Add(key, rowcell);
                    if (row >= 0)
                    {
                        _animationManager.StartCellSelectionAnimation(_grid, row, columnIdx, columnId);
                    }

                    if (notifyGrid)
                    {
                        _grid.OnCellSelected(key, columnId);
                    }
                }
                return;
            }

            if (!_selectedCells[key].ContainsKey(columnId))
            {
                _selectedCells[key].Add(columnId, row);
                if (row >= 0)
                {
                    _animationManager.StartCellSelectionAnimation(_grid, row, columnIdx, columnId);
                }

                if(notifyGrid)
                {
                    _grid.OnCellSelected(key, columnId);
                }
            }
        }


        /// <summary>
        /// Removes one cell; unselecting a cell that isn't selected does nothing, not even a
        /// notification.
        /// </summary>
        private void UnselectCell(PrimaryKeyValue key, int row, long columnId, bool notifyGrid)
        {
            if (!this.IsCellSelected(key, columnId))
            {
                return;
            }

            _selectedCells[key].Remove(columnId);
            // Dropping the empty inner map keeps the rule that every key in _selectedCells has at
            // least one column.
            if(_selectedCells[key].Count == 0)
            {
                _selectedCells.Remove(key);
            }
            
            if (row >= 0)
            {
                PrimaryKeyValue rowKey = _grid.Adapter.GetRowKey(_grid.GetResolvedPrimaryKey(), row);
                // The unselection animation runs only if the stored row still holds this key and
                // the column is still mapped, so stale positions don't animate some other cell.
                if (rowKey != null && rowKey.Equals(key) && row >= 0 && ColumnIdToIndexMap.ContainsKey(columnId))
                {
                    int columnIdx = ColumnIdToIndexMap[columnId];
                    if(columnIdx >= 0)
                    {
                        _animationManager.StartCellUnselectionAnimation(_grid, row, columnIdx, columnId);
                    }                    
                }
            }

            if (notifyGrid)
            {
                this._grid.OnCellUnselected(key, columnId);
            }
        }

        /// <summary>
        /// Unselects a cell together with the matching cell of its pinned counterpart, the way
        /// UnselectRow's bool overload does for rows: a shifted row's underlying cell is removed
        /// with notification and the pinned cell silently, while an ordinary pinned key has its
        /// pinned copy's cell removed silently first.
        /// </summary>
        private void UnselectCell(PrimaryKeyValue key, int row, long columnId)
        {
            bool notifyGrid = true;

            if (_grid.Adapter.GetRowType(row) == DataSourceRowType.ShiftedRow)
            {
                var dataSourceItem = key.Value[0] as Infragistics.Controls.DataSource.Implementation.DataSourceSpecialRow;
                if (dataSourceItem.TargetRow != null)
                {
                    var underlyingKey = _grid.Adapter.GetItemKey(_grid.GetResolvedPrimaryKey(), dataSourceItem.TargetRow);
                    int underlyingRow = _grid.Adapter.IndexOfVisibleItemByKey(_grid.GetResolvedPrimaryKey(), 
                        underlyingKey, _grid.GetFirstVisibleIndex(), _grid.GetLastVisibleIndex());
                    this.UnselectCell(underlyingKey, underlyingRow, columnId, true);
                }
                notifyGrid = false;
            }
            else if (_grid.PinnedKeys.Contains(key))
            {
                int pinnedRow = GetPinnedRowByKey(key);
                if (pinnedRow >= 0)
                {
                    PrimaryKeyValue underlyingKey = _grid.Adapter.GetRowKey(_grid.GetResolvedPrimaryKey(), pinnedRow);
                    if (this.IsCellSelected(underlyingKey, columnId))
                    {
                        this.UnselectCell(underlyingKey, pinnedRow, columnId, false);
                    }
                }
            }

            this.UnselectCell(key, row, columnId, notifyGrid);
        }

        /// <summary>
        /// Finds the sticky row that is a shifted copy of the item with this key, scanning
        /// GetStickyRows in order and returning the first match, or -1 when there are no sticky
        /// rows or none copies the key.
        /// </summary>
        private int GetPinnedRowByKey(PrimaryKeyValue key)
        {
            int pinnedRow = -1;
            int[] sits = _grid.Adapter.GetStickyRows();
            if(sits != null)
            {
                for (int i = 0; i < sits.Length; i++)
                {
                    // Sticky row indices are read from the data source directly, since the
                    // ShiftedRow type and TargetRow live on the DataSourceSpecialRow item.
                    var dataSourceItem = ((Infragistics.Core.Controls.DataSource.IDataSourceSupportsIndexedAccess)_grid.ActualDataSource).GetItemAtIndex(sits[i]) as Infragistics.Controls.DataSource.Implementation.DataSourceSpecialRow;
                    if (dataSourceItem != null && dataSourceItem.RowType == DataSourceRowType.ShiftedRow)
                    {
                        // underlying item key
                        PrimaryKeyValue pinnedKey = _grid.Adapter.GetItemKey(_grid.GetResolvedPrimaryKey(), dataSourceItem.TargetRow);

                        if (pinnedKey != null && pinnedKey.Equals(key))
                        {
                            pinnedRow = sits[i];
                            break;
                        }
                    }
                }
            }
            
            return pinnedRow;
        }

        #endregion // Selection API

        #region State Synchronization

        /// <summary>
        /// Makes _selectedRows match the grid's SelectedKeys. Each wanted key is selected if
        /// missing, together with its pinned copy, every key touched is gathered in
        /// keyToModifiedRow, and afterwards any selected row or SelectedItems entry whose key was
        /// not gathered is unselected. Only the dictionary's keys are read later; its row values go
        /// unused.
        /// </summary>
        public void UpdateSelectedState()
        {
            var resolvedKeys = GetResolvedSelectedKeys();

            Dictionary<PrimaryKeyValue, int> keyToModifiedRow = new Dictionary<PrimaryKeyValue, int>();

            for (var i = 0; i < resolvedKeys.Count; i++)
            {
                var key = resolvedKeys[i];

                int row = -1;

                /* we have a lot of logic checking to see if the key is currently selected 
                 * because we need to update the row position for the selected keys 
                 * in the selectedRows dictionary because during animations they are not 
                 * removed - when new items are added to the data source while the animation 
                 * is running the row positions become stale and need to be updated so all of 
                 * this extra checking is needed otherwise we can nuke selection when rows are 
                 * filtered */
                if (_selectedRows.ContainsKey(key))
                {
                    // Reusing the stored index keeps a position already shifted by OnRowInsertedAt
                    // or OnRowRemovedAt; only -1 falls through to a lookup within the visible
                    // index range.
                    row = this._selectedRows[key];
                }

                /* look up the actual row index */
                if (row == -1)
                {
                    row = _grid.Adapter.IndexOfVisibleItemByKey(_grid.GetResolvedPrimaryKey(), key, _grid.GetFirstVisibleIndex(), _grid.GetLastVisibleIndex());
                }

                // For a pinned key, the pinned copy's own key is marked as kept and selected too,
                // so the sweep below doesn't unselect the pinned row.
                if (_grid.PinnedKeys.Contains(key))
                {
                    var pinnedRow = GetPinnedRowByKey(key);
                    if(pinnedRow >= 0)
                    {
                        PrimaryKeyValue pinnedKeyActual = _grid.Adapter.GetRowKey(_grid.GetResolvedPrimaryKey(), pinnedRow);
                        if(!keyToModifiedRow.ContainsKey(pinnedKeyActual))
                        {
                            keyToModifiedRow.Add(pinnedKeyActual, pinnedRow);
                        }
                        if (!IsRowSelected(pinnedKeyActual))
                        {
                            this.SelectRow(pinnedKeyActual, pinnedRow, true);
                        }
                    }                    
                }

                if (!keyToModifiedRow.ContainsKey(key))
                {
                    keyToModifiedRow.Add(key, row);
                }
                if (!IsRowSelected(key))
                {
                    // ignorePinnedRow is true, so the key is selected as it stands without the
                    // shifted-row redirect; the grid is still notified whenever the row resolves
                    // to an item.
                    this.SelectRow(key, row, true);
                }
            }


            // Rows to unselect are collected first and removed afterwards so _selectedRows isn't
            // changed while its key list is walked. For example, with A and B selected and
            // SelectedKeys holding B and C, C was selected above, A is collected here and
            // unselected, and B is left alone.
            var selectedRowKeys = this._selectedRows.KeyList;
            var selectedRowRemoved = this._selectedRows.RemovedList;
            var unselectedRowsKeys = new List<PrimaryKeyValue>();
            var unselectedRowValues = new List<int>();

            for (int i = 0; i < selectedRowKeys.Count; i++)
            {
                if (!selectedRowRemoved[i])
                {
                    var selectedKey = selectedRowKeys[i];
                    if (!keyToModifiedRow.ContainsKey(selectedKey))
                    {
                        unselectedRowsKeys.Add(selectedKey);
                        unselectedRowValues.Add(this._selectedRows.ValueList[i]);
                    }
                }
            }

            for (var i = 0; i < unselectedRowValues.Count; i++)
            {
                this.UnselectRow(unselectedRowsKeys[i], unselectedRowValues[i], false);
            }

            // items that are still selected but whose keys are no longer among the selected keys get unselected
            for (var i = 0; i < this._grid.SelectedItems.All.Count; i++)
            {
                // This pass catches items still listed in SelectedItems whose keys are no longer
                // wanted; items without a key are skipped. Their row is the stored index when one
                // exists, otherwise FastGetItemIndexForKey over the visible range.
                var key = this._grid.Adapter.GetItemKey(this._grid.GetResolvedPrimaryKey(), this._grid.SelectedItems.All[i]);
                if (key == null || keyToModifiedRow.ContainsKey(key))
                {
                    continue;
                }

                int row = -1;

                if (_selectedRows.ContainsKey(key))
                {
                    row = this._selectedRows[key];
                }

                /* look up the actual row index */
                if (row == -1)
                {
                    row = _grid.Adapter.FastGetItemIndexForKey(_grid.GetResolvedPrimaryKey(), key, _grid.GetFirstVisibleIndex(), _grid.GetLastVisibleIndex());
                }
                UnselectRow(key, row, false);
            }            
        }

        /// <summary>
        /// Cell counterpart of UpdateSelectedState: each SelectedCells entry with a key and a
        /// resolved column is selected by column UniqueId if missing, its key and, for pinned keys,
        /// the pinned copy's key are recorded with that column in rowToModifiedCells, and every
        /// stored cell not recorded there is then unselected.
        /// </summary>
        public void UpdateSelectedCellsState()
        {
            var selectedCells = this._grid.SelectedCells.All;

            Dictionary<PrimaryKeyValue, IList<long>> rowToModifiedCells = new Dictionary<PrimaryKeyValue, IList<long>>();

            for (var i = 0; i < selectedCells.Count; i++)
            {
                var key = selectedCells[i].PrimaryKey;
                
                if (key != null && selectedCells[i].ResolvedColumn != null)
                {
                    var columnId = selectedCells[i].ResolvedColumn.UniqueId;
                    int row = -1;
                    if (this.IsCellSelected(key, columnId))
                    {
                        row = this._selectedCells[key][columnId];
                    }
                    // The visible-range lookup runs only when both the first and last visible
                    // indices are known; otherwise row stays -1 and the cell is stored without
                    // animation.
                    if (row == -1)
                    {
                        int firstIndex = _grid.GetFirstVisibleIndex();
                        int lastIndex = _grid.GetLastVisibleIndex();
                        if(firstIndex != -1 && lastIndex != -1)
                        {
                            row = _grid.Adapter.IndexOfVisibleItemByKey(_grid.GetResolvedPrimaryKey(), key, firstIndex, lastIndex);
                        }                        
                    }
                    if (_grid.PinnedKeys.Contains(key))
                    {
                        int pinnedRow = GetPinnedRowByKey(key);
                        if(pinnedRow >= 0)
                        {
                            PrimaryKeyValue unpinnedKey = _grid.Adapter.GetRowKey(_grid.GetResolvedPrimaryKey(), pinnedRow);
                            if (!rowToModifiedCells.ContainsKey(unpinnedKey))
                            {
                                rowToModifiedCells.Add(unpinnedKey, new List<long>() { columnId });
                            }
                            else
                            {
                                if (!rowToModifiedCells[unpinnedKey].Contains(columnId))
                                {
                                    rowToModifiedCells[unpinnedKey].Add(columnId);
                                }
                            }
                            if (!IsCellSelected(unpinnedKey, columnId))
                            {
                                this.SelectCellByColumnId(unpinnedKey, row, columnId);
                            }
                        }                        
                    }

                    if (!rowToModifiedCells.ContainsKey(key))
                    {
                        rowToModifiedCells.Add(key, new List<long>() { columnId });
                    }
                    else
                    {
                        if (!rowToModifiedCells[key].Contains(columnId))
                        {
                            rowToModifiedCells[key].Add(columnId);
                        }
                    }
                    if (!IsCellSelected(key, columnId))
                    {
                        this.SelectCellByColumnId(key, row, columnId);
                    }
                }
            }

            // Cells are gathered first and unselected after the scan, since UnselectCell can
            // remove inner maps and their outer entries.
            var keys = this._selectedCells.KeyList;
            var removed = this._selectedCells.RemovedList;

            var unselectableKeys = new List<PrimaryKeyValue>();
            var unselectableIds = new List<long>();
            var unselectableRows = new List<int>();


            for (int i = 0; i < keys.Count; i++)
            {
                if (!removed[i])
                {
                    var key = keys[i];

                    for (int j = 0; j < this._selectedCells[key].KeyList.Count;j++)
                    {
                        if (this._selectedCells[key].RemovedList[j])
                        {
                            continue;
                        }
                        var id = this._selectedCells[key].KeyList[j];
                        var row = this._selectedCells[key].ValueList[j];

                        if (!rowToModifiedCells.ContainsKey(key) || !rowToModifiedCells[key].Contains(id))
                        {
                            unselectableKeys.Add(key);
                            unselectableIds.Add(id);
                            unselectableRows.Add(row);
                        }
                    }
                }
            }

            for (int i = 0; i < unselectableKeys.Count; i++)
            {
                // The three-argument UnselectCell also clears pinned counterparts and notifies the
                // grid.
                UnselectCell(unselectableKeys[i], unselectableRows[i], unselectableIds[i]);
            }
        }

        /// <summary>
        /// Updates the currently applied <see cref="GridSelectedCellRangeCollection"/> state and animates any <see cref="GridCell"/> that
        /// are changing position but are still considered to be in range.
        /// </summary>
        public void UpdateSelectedCellRangeState()
        {
            var selectedCellRanges = this._grid.SelectedCellRanges.All;

            // The old previous list is cleared and dropped, the last current snapshot becomes the
            // previous one, and a fresh list receives clones of the grid's ranges so each snapshot
            // holds its own copies.
            _previousRanges.Clear();
            _previousRanges = _currentRanges;
            _currentRanges = new List<CellRange>();

            for (int i = 0; i < selectedCellRanges.Count; i++)
            {
                _currentRanges.Add(selectedCellRanges[i].Clone());
            }

            // Shifted sticky rows are compared in a separate pass over every visible column, then
            // every row from the first to the last visible index is.
            int[] sits = _grid.Adapter.GetStickyRows();
            if (sits != null)
            {
                // pin support
                for (var i = 0; i < sits.Length; i++)
                {
                    if (_grid.Adapter.GetRowType(sits[i]) == DataSourceRowType.ShiftedRow)
                    {
                        for (int j = 0; j < _grid.Model.VisibleColumns.Count; j++)
                        {
                            var realIndex = _grid.Model.VisibleColumns[j];
                            // VisibleColumns holds indexes into Model.Columns, while ranges are
                            // tested with rendered positions, so each column's RenderedIndex is
                            // what gets compared.
                            var renderIndex = _grid.Model.Columns[realIndex].RenderedIndex;
                            this.AnimateCellInRange(sits[i], renderIndex);
                        }
                    }
                }
            }

            // If first is greater than last, the loop body never runs.
            int first = _grid.GetFirstVisibleIndex();
            int last = _grid.GetLastVisibleIndex();
            for (int i = first; i <= last; i++)
            {
                for (int j = 0; j < _grid.Model.VisibleColumns.Count; j++)
                {
                    var realIndex = _grid.Model.VisibleColumns[j];
                    var renderIndex = _grid.Model.Columns[realIndex].RenderedIndex;
                    this.AnimateCellInRange(i, renderIndex);
                }
            }
        }

        /// <summary>
        /// Compares one cell, given as row i and rendered column j, against both snapshots and
        /// animates only a change: leaving every range starts an unselection animation, entering
        /// one starts a selection animation, and staying in or out does nothing. The rendered index
        /// is converted to a column index before animating.
        /// </summary>
        private void AnimateCellInRange(int i, int j)
        {
            bool wasInRange = false;
            bool isInRange = false;

            for (int r = 0; r < _previousRanges.Count; r++)
            {
                if (_previousRanges[r].InRange(i, j))
                {
                    wasInRange = true;
                }
            }

            for (int r = 0; r < _currentRanges.Count; r++)
            {
                if (_currentRanges[r].InRange(i, j))
                {
                    isInRange = true;
                }
            }

            if (wasInRange && !isInRange)
            {
                int columnIndex = _grid.SpatialEngine.GetColumnAtRenderedIndex(j, _grid.Model);
                _grid.AnimationManager.StartCellPositionUnselectionAnimation(_grid, i, columnIndex);
            }
            else if (!wasInRange & isInRange)
            {
                int columnIndex = _grid.SpatialEngine.GetColumnAtRenderedIndex(j, _grid.Model);
                _grid.AnimationManager.StartCellPositionSelectionAnimation(_grid, i, columnIndex);
            }
        }
        #endregion // State Synchronization
        #endregion // Public Methods
        #region Private Methods

        #region Miscellaneous

        /// <summary>
        /// Returns a list of currently selected rows' keys.
        /// </summary>
        private IList<PrimaryKeyValue> GetResolvedSelectedKeys()
        {
            return _grid.SelectedKeys.All;
        }
        #endregion // Miscellaneous
        #endregion // Private Methods

        /// <summary>
        /// Called when Items is cleared.
        /// </summary>
        public void OnClearItems()
        {
            // Clearing the items unselects nothing: stored row and cell positions become -1 and
            // only animations start, so the keys stay selected.
            InvalidateSelectedRows();
            InvalidateSelectedCells();
        }

        /// <summary>
        /// Called when a new item is inserted in Items  at the specified index.
        /// </summary>
        /// <param name="row">Row's index.</param>
        public void OnRowInsertedAt(int row)
        {
            // Stored row positions at or after the insertion point increase by one. For example,
            // with selections at rows 2 and 5, inserting at 3 leaves 2 and moves 5 to 6; inserting
            // at 5 also moves it to 6. Positions of -1 change only if row is negative.
            for(int i = 0;i < _selectedRows.KeyList.Count;i++)
            {
                if(!_selectedRows.RemovedList[i])
                {
                    PrimaryKeyValue key = _selectedRows.KeyList[i];
                    int rowIndex = _selectedRows.ValueList[i];
                    if (rowIndex >= row)
                    {
                        _selectedRows[key] = rowIndex + 1;
                    }
                }
            }

            // Cell positions get the same shift within each row key's inner map.
            for (int i = 0; i < _selectedCells.KeyList.Count; i++)
            {
                if (!_selectedCells.RemovedList[i])
                {
                    PrimaryKeyValue key = _selectedCells.KeyList[i];
                    FastIterationDictionary<long, int> colCellMap = _selectedCells.ValueList[i];
                    for(int j = 0;j < colCellMap.KeyList.Count;j++)
                    {
                        if (!_selectedCells[key].RemovedList[j])
                        {
                            long colKey = colCellMap.KeyList[j];
                            int rowIndex = _selectedCells[key][colKey];

                            if (rowIndex >= row)
                            {
                                _selectedCells[key][colKey] = rowIndex + 1;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called when an existing item is removed from Items
        /// </summary>
        /// <param name="row">Row's index.</param>
        public void OnRowRemovedAt(int row)
        {
            // A removed row loses its row selection, while rows after it move up by one. For
            // example, with selections at 4 and 7, removing 4 unselects the key at 4 and changes 7
            // to 6.
            List<PrimaryKeyValue> unselectRows = new List<PrimaryKeyValue>();
            List<int> unselectRow = new List<int>();

            for(int i = 0;i < _selectedRows.KeyList.Count;i++)
            {
                if (!_selectedRows.RemovedList[i])
                {
                    PrimaryKeyValue key = _selectedRows.KeyList[i];
                    int rowIndex = _selectedRows.ValueList[i];

                    if (rowIndex == row)
                    {
                        unselectRows.Add(key);
                        unselectRow.Add(rowIndex);                        
                    }
                    if (rowIndex > row)
                    {
                        _selectedRows[key] = rowIndex - 1;
                    }
                }
            }
            
            // Unselection happens after the scan so _selectedRows isn't changed during it;
            // ignorePinnedRow is true, so no shifted-row redirect runs for the removed row.
            for(int i = 0;i < unselectRows.Count;i++)
            {
                UnselectRow(unselectRows[i], unselectRow[i], true);
            }

            for (int i = 0; i < _selectedCells.KeyList.Count; i++)
            {
                if (!_selectedCells.RemovedList[i])
                {
                    PrimaryKeyValue key = _selectedCells.KeyList[i];
                    FastIterationDictionary<long, int> colCellMap = _selectedCells.ValueList[i];
                    for (int j = 0; j < colCellMap.KeyList.Count; j++)
                    {
                        if (!_selectedCells[key].RemovedList[j])
                        {
                            long colKey = colCellMap.KeyList[j];
                            int rowIndex = _selectedCells[key][colKey];

                            // Cells on the removed row keep their selection but their position
                            // becomes -1, to be looked up again by IsSelected or
                            // UpdateSelectedCellsState; later cells move up by one.
                            if (rowIndex == row)
                            {
                                _selectedCells[key][colKey] = -1;
                            }

                            if (rowIndex > row)
                            {
                                _selectedCells[key][colKey] = rowIndex - 1;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called when a column is removed at the specified index in Columns.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <param name="column">Column.</param>
        public void OnColumnRemovedAt(int index, Column column)
        {
            // Finds the columns whose membership in a visible range changes when a column is
            // removed, and starts an actualization animation for them. Only ranges overlapping the
            // visible rows count. For a range over columns 2 to 4, removing column 1 moves the old
            // column 2 to 1, out of range, and the old column 5 to 4, into range, so 1 and 4
            // animate; removing column 3 animates only 4.
            int firstIndex = _grid.GetFirstVisibleIndex();
            int lastIndex = _grid.GetLastVisibleIndex();
            List<int> changedColumns = new List<int>();
            for (int i = 0; i < this._currentRanges.Count; i++)
            {
                var range = this._currentRanges[i];
                if (range.StartRow <= lastIndex && range.EndRow >= firstIndex)
                {
                    if (index < range.StartColumn)
                    {
                        this.AddUniqueColumnIndex(changedColumns, range.StartColumn - 1);
                    }
                    if (index <= range.EndColumn)
                    {
                        this.AddUniqueColumnIndex(changedColumns, range.EndColumn);
                    }
                }
            }

            for (int i = 0; i < changedColumns.Count; i++)
            {
                if (changedColumns[i] >= 0 && changedColumns[i] <= this._grid.ActualColumns.Count)
                {
                    this._grid.AnimationManager.StartColumnActualizationAnimation(this._grid, 
                        firstIndex, lastIndex, changedColumns[i], true);
                }               
            }
        }

        /// <summary>
        /// Called when a new column is inserted at the specified index in Columns.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <param name="column">Column.</param>
        public void OnColumnInsertedAt(int index, Column column)
        {
            // Insertion mirrors removal. For a range over columns 2 to 4, inserting at 1 pushes
            // the old column 1 to position 2 and the old column 4 out to 5, so 2 and 5 animate;
            // inserting at 3 animates only 5.
            int firstIndex = _grid.GetFirstVisibleIndex();
            int lastIndex = _grid.GetLastVisibleIndex();
            List<int> changedColumns = new List<int>();
            for(int i = 0;i < this._currentRanges.Count;i++)
            {
                var range = this._currentRanges[i];
                if (range.StartRow <= lastIndex && range.EndRow >= firstIndex)
                {   
                    if (index < range.StartColumn)
                    {
                        this.AddUniqueColumnIndex(changedColumns, range.StartColumn);
                    }
                    if (index <= range.EndColumn)
                    {
                        this.AddUniqueColumnIndex(changedColumns, range.EndColumn + 1);
                    }
                }
            }
            
            for(int i = 0;i < changedColumns.Count;i++)
            {
                if (changedColumns[i] >= 0 && changedColumns[i] <= this._grid.ActualColumns.Count)
                {
                    this._grid.AnimationManager.StartColumnActualizationAnimation(this._grid, firstIndex, lastIndex, changedColumns[i], true);
                }                
            }
        }

        /// <summary>
        /// Works out which column positions enter or leave each visible range after a column moves
        /// from oldIndex to newIndex, with the columns between the two indices shifting by one
        /// toward oldIndex.
        /// </summary>
        public void OnColumnMoved(int oldIndex, int newIndex, Column column)
        {
            int firstIndex = _grid.GetFirstVisibleIndex();
            int lastIndex = _grid.GetLastVisibleIndex();
            List<int> changedColumns = new List<int>();
            for (int i = 0; i < this._currentRanges.Count; i++)
            {
                var range = this._currentRanges[i];
                if (range.StartRow <= lastIndex && range.EndRow >= firstIndex)
                {
                    // Moving out of a range: the moved column leaves, and the neighbor that slides
                    // in at the range edge enters. For a range 2 to 4, moving 3 to 6 animates 6
                    // and 4; moving 3 to 0 animates 0 and 2.
                    if (range.IsColumnInRange(oldIndex) && !range.IsColumnInRange(newIndex))
                    {
                        this.AddUniqueColumnIndex(changedColumns, newIndex);

                        if (newIndex > range.EndColumn)
                        {
                            this.AddUniqueColumnIndex(changedColumns, range.EndColumn);
                        }
                        else if (newIndex < range.StartColumn)
                        {
                            this.AddUniqueColumnIndex(changedColumns, range.StartColumn);
                        }
                    }
                    else if (!range.IsColumnInRange(oldIndex) && range.IsColumnInRange(newIndex))
                    {
                        // Moving into a range: the moved column enters, and the edge column pushed
                        // out leaves. For a range 2 to 4, moving 6 to 3 animates 3 and 5; moving 0
                        // to 3 animates 3 and 1.
                        this.AddUniqueColumnIndex(changedColumns, newIndex);

                        if (oldIndex > range.EndColumn)
                        {
                            this.AddUniqueColumnIndex(changedColumns, range.EndColumn + 1);
                        }
                        else if (oldIndex < range.StartColumn)
                        {
                            this.AddUniqueColumnIndex(changedColumns, range.StartColumn - 1);
                        }
                    }
                    else if (!range.IsColumnInRange(oldIndex) && !range.IsColumnInRange(newIndex))
                    {
                        // Moving across a whole range shifts all of it by one: a move from before
                        // to after the range sends the old start column to start-1 and brings the
                        // old end+1 column to end; the opposite move animates start and end+1.
                        if (oldIndex < range.StartColumn && newIndex > range.EndColumn)
                        {
                            this.AddUniqueColumnIndex(changedColumns, range.StartColumn - 1);
                            this.AddUniqueColumnIndex(changedColumns, range.EndColumn);
                        }
                        if (oldIndex > range.EndColumn && newIndex < range.StartColumn)
                        {
                            this.AddUniqueColumnIndex(changedColumns, range.StartColumn);
                            this.AddUniqueColumnIndex(changedColumns, range.EndColumn + 1);
                        }
                    }
                }
            }

            // No bound check is needed here because AddUniqueColumnIndex only adds positions
            // within ActualColumns.
            for (int i = 0; i < changedColumns.Count; i++)
            {
                this._grid.AnimationManager.StartColumnActualizationAnimation(this._grid, firstIndex, lastIndex, changedColumns[i], true);
            }
        }

        /// <summary>
        /// Adds a column position at most once, ignoring positions outside 0 to ActualColumns.Count
        /// - 1, such as start-1 when a range starts at column 0.
        /// </summary>
        private void AddUniqueColumnIndex(List<int> columns, int column)
        {
            if (column < 0 || column >= this._grid.ActualColumns.Count)
            {
                return;
            }
            if (!columns.Contains(column))
            {
                columns.Add(column);
            }
        }

        /// <summary>
        /// Called when an existing item is replaced - set by index.
        /// </summary>
        /// <param name="index">Index.</param>
        public void OnSetItem(int index)
        {
            // Replacing an item unselects any row whose stored position is the replaced index,
            // with ignorePinnedRow true; selected cells are not touched.
            List<PrimaryKeyValue> unselectRows = new List<PrimaryKeyValue>();
            List<int> unselectRow = new List<int>();

            for (int i = 0; i < _selectedRows.KeyList.Count; i++)
            {
                if (!_selectedRows.RemovedList[i])
                {
                    PrimaryKeyValue key = _selectedRows.KeyList[i];
                    int rowIndex = _selectedRows.ValueList[i];

                    if (rowIndex == index)
                    {
                        unselectRows.Add(key);
                        unselectRow.Add(rowIndex);
                    }
                }
            }

            for (int i = 0; i < unselectRows.Count; i++)
            {
                UnselectRow(unselectRows[i], unselectRow[i], true);
            }
        }

        /// <summary>
        /// Marks both column maps stale; they are rebuilt on the next read through
        /// ColumnIdToIndexMap or ColumnIndexToIdMap, not here.
        /// </summary>
        public void InvalidateColumnMap()
        {
            _isColumnMapDirty = true;
        }

        /// <summary>
        /// Rebuilds both maps from ActualColumns, pairing each position i with that column's
        /// UniqueId.
        /// </summary>
        private void BuildColumnMap()
        {
            _columnIdToIndexMap.Clear();
            _columnIndexToIdMap.Clear();
            for (var i = 0; i < this._grid.ActualColumns.Count; i++)
            {
                this._columnIdToIndexMap.Add(this._grid.ActualColumns[i].UniqueId, i);
                this._columnIndexToIdMap.Add(i, this._grid.ActualColumns[i].UniqueId);
            }
        }

        /// <summary>
        /// Sets every stored row position to -1 without unselecting, and animates old positions
        /// out. Each old position is compared with the current visible positions of all selected
        /// keys, and a position that still shows some selected key is not animated. For example, if
        /// key A was at 3 and is still found at 3, row 3 doesn't animate; if B was at 5 and no
        /// selected key is found at 5, row 5 animates out.
        /// </summary>
        private void InvalidateSelectedRows()
        {
            List<int> unselectedRows = new List<int>();
            HashSet<int> originalRows = new HashSet<int>();


            for(int i = 0;i < _selectedRows.KeyList.Count;i++)
            {
                if (!_selectedRows.RemovedList[i])
                {
                    PrimaryKeyValue keyRow = _selectedRows.KeyList[i];
                    unselectedRows.Add(_selectedRows[keyRow]);
                    int row = _grid.Adapter.IndexOfVisibleItemByKey(_grid.GetResolvedPrimaryKey(), keyRow, _grid.GetFirstVisibleIndex(), _grid.GetLastVisibleIndex());
                    originalRows.Add(row);
                    // -1 tells IsSelected and UpdateSelectedState to look the position up again.
                    _selectedRows[keyRow] = -1;
                }
            }

            // race condition - some rows that will be actualized should not be animated out
            for(int i = 0;i < unselectedRows.Count;i++)
            {
                if(!originalRows.Contains(unselectedRows[i]))
                {
                    _grid.AnimationManager.StartRowUnselectionAnimation(_grid, unselectedRows[i]);
                }                
            }
        }

        /// <summary>
        /// Cell counterpart of InvalidateSelectedRows: every stored cell position becomes -1
        /// without unselecting, and old positions animate out unless some selected cell's key is
        /// still found there; a pinned row that copies the cell's own key is also skipped.
        /// </summary>
        private void InvalidateSelectedCells()
        {
            List<PrimaryKeyValue> unselectedKeys = new List<PrimaryKeyValue>();
            List<int> unselectedRows = new List<int>();
            List<int> originalRows = new List<int>();
            List<long> unselectedColumns = new List<long>();

            for (int i = 0; i < _selectedCells.ValueList.Count; i++)
            {
                if (_selectedCells.RemovedList[i])
                {
                    continue;
                }
                PrimaryKeyValue keyRow = _selectedCells.KeyList[i];

                int row = _grid.Adapter.IndexOfVisibleItemByKey(_grid.GetResolvedPrimaryKey(), keyRow, _grid.GetFirstVisibleIndex(), _grid.GetLastVisibleIndex());

                FastIterationDictionary<long, int> rowCell = _selectedCells.ValueList[i];

                for (int j = 0; j < rowCell.ValueList.Count; j++)
                {
                    if (rowCell.RemovedList[j])
                    {
                        continue;
                    }
                    long key = rowCell.KeyList[j];
                    // The four collections are read by a shared index in the loop below.
                    unselectedKeys.Add(keyRow);
                    unselectedRows.Add(_selectedCells[keyRow][key]);
                    originalRows.Add(row);
                    unselectedColumns.Add(key);
                    _selectedCells[keyRow][key] = -1;
                }
            }

            // race condition - some rows that will be actualized should not be animated out
            for (int i = 0; i < unselectedRows.Count; i++)
            {
                PrimaryKeyValue key = unselectedKeys[i];
                int row = unselectedRows[i];
                int actualRow = originalRows[i];
                // pinned rows that point back to the same key are not animated out
                if (row > -1 && row < _grid.Adapter.GetRowCount())
                {
                    // The item at the old position is read from the data source directly; the
                    // bound check against GetRowCount keeps that indexed access within the rows.
                    var dataSourceItem = ((Infragistics.Core.Controls.DataSource.IDataSourceSupportsIndexedAccess)_grid.ActualDataSource).GetItemAtIndex(row) as Infragistics.Controls.DataSource.Implementation.DataSourceSpecialRow;
                    if (dataSourceItem != null && dataSourceItem.RowType == DataSourceRowType.ShiftedRow)
                    {
                        // underlying item key
                        PrimaryKeyValue foundKey =  _grid.Adapter.GetItemKey(_grid.GetResolvedPrimaryKey(), dataSourceItem.TargetRow);
                        if(foundKey.Equals(key))
                        {
                            continue;
                        }
                    }
                }
                if (!originalRows.Contains(row))
                {
                    _grid.AnimationManager.StartCellUnselectionAnimation(_grid, row, this._columnIdToIndexMap[unselectedColumns[i]], unselectedColumns[i]);
                }
            }
        }
    }
}
