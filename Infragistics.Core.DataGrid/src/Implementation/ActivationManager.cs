/*
 * Keeps track of at most one active grid cell as a data row index plus a column UniqueId and
 * column index, with -1 meaning no active cell. Callers toggle or move activation through cell
 * models, cell paths, or a row plus a column unique key. Each move clears the previous cell,
 * updates the stored fields, starts an animation on the GridAnimationManager and raises
 * OnCellActivated or OnCellDeactivated on the grid. Column lookups use four maps built together
 * from the grid's ActualColumns and rebuilt on the next map read after InvalidateColumnMap. For
 * spanning rows outside the Cells summary mode, animations target the whole row through
 * COLUMN_ID_SUSPEND_CURRENCY.
 */
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class ActivationManager
    {
        /// <summary>
        /// Both collaborators are kept for the manager's lifetime. The grid supplies the adapter,
        /// columns and modes, and the animation manager receives every activation and deactivation
        /// animation started here.
        /// </summary>
        public ActivationManager(Grid grid, GridAnimationManager animationManager)
        {
            this._grid = grid;
            this._animationManager = animationManager;
        }

        #region Members

        Grid _grid;


        /// <summary>
        /// These four maps view the same columns from different sides: index, UniqueId and unique
        /// key. Only BuildColumnMap fills them, and it fills all four together, so they stay
        /// consistent with each other. They start empty and _isColumnMapDirty starts false, so no
        /// column resolves until InvalidateColumnMap has been called once.
        /// </summary>
        FastIterationDictionary<long, int> _columnIdToIndexMap = new FastIterationDictionary<long, int>();
        FastIterationDictionary<int, long> _columnIndexToIdMap = new FastIterationDictionary<int, long>();
        FastIterationDictionary<long, string> _columnIdToUniqueKeyMap = new FastIterationDictionary<long, string>();
        FastIterationDictionary<string, long> _columnUniqueKeyToIdMap = new FastIterationDictionary<string, long>();

        /// <summary>
        /// Each of the four map properties rebuilds all four maps when dirty. Whichever one is read
        /// first after InvalidateColumnMap pays for the rebuild, and the others reuse the result.
        /// </summary>
        private FastIterationDictionary<long, int> ColumnIdToIndexMap
        {
            get
            {
                if (_isColumnMapDirty)
                {
                    BuildColumnMap();
                    
                    
                    // Added setting of isColumnMapDirty flag here to ensure we only build the ColumnMap once.  The currency manager can
                    // be be deactivated between calls to ToggleActivation & IsActivated.  In that case, both methods are calling into this
                    // getter and the ColumnMap is being built redundantly.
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
                    BuildColumnMap();
                    _isColumnMapDirty = false;
                }
                return _columnIndexToIdMap;
            }
        }

        private FastIterationDictionary<long, string> ColumnIdToUniqueKeyMap
        {
            get
            {
                if (_isColumnMapDirty)
                {
                    BuildColumnMap();
                    _isColumnMapDirty = false;
                }
                return _columnIdToUniqueKeyMap;
            }
        }

        private FastIterationDictionary<string, long> ColumnUniqueKeyToIdMap
        {
            get
            {
                if (_isColumnMapDirty)
                {
                    BuildColumnMap();
                    _isColumnMapDirty = false;
                }
                return _columnUniqueKeyToIdMap;
            }
        }


        /// <summary>
        /// These fields hold the active cell; -1 means nothing is active. The ActivateCellBy
        /// methods set them together, and DeactivateCell and OnClearItems clear them together.
        /// _activeColumnIdx keeps the index the column had at activation, which GetColumnIndex
        /// falls back to when the UniqueId no longer resolves.
        /// </summary>
        private int _activeRowIndex = -1;
        private long _activeColumnId = -1;
        private int _activeColumnIdx = -1;
        private GridAnimationManager _animationManager;
        private bool _isColumnMapDirty = false;
        private bool _singleSelect = false;

        #endregion

        #region Activation

        /// <summary>
        /// Toggles the CellModel activation
        /// </summary>        
        public void ToggleActivation(CellModel model)
        {
            if (!model.Path.IsContentCell)
            {
                // currently, only activation of content cells is allowed
                return;
            }

            // For a section header model in the active row, IsActivated is true, so the toggle
            // goes to DeactivateModel. That method then clears the cell only if the model's own
            // column is the active one.
            if (IsActivated(model))
            {
                DeactivateModel(model);
            }
            else
            {
                ActivateModel(model);
            }
        }

        /// <summary>
        /// Indicate whether a cell is activated
        /// </summary>
        public bool IsActivated(CellModel model)
        {
            bool result = false;

            // get level and item indices for this cell's row
            
            int row = this._grid.Adapter.GetDataRow(model.Path);
            if (row == -1)
            {
                // invalid row
                return false;
            }

            // Activations are only relevant to cells
            if (_activeRowIndex < 0)
            {
                return false;
            }

            if (row != _activeRowIndex)
            {
                return false;
            }

            // for Summary cells, return true when they are in an activatable row.
            if (model is SectionHeaderCellModel)
            {
                return true;
            }

            // get the cell's column
            
            if (this.ColumnIndexToIdMap.ContainsKey(model.Path.Column))
            {
                // Path.Column is a position in ActualColumns. It is turned into the column's
                // UniqueId because the active column is stored by id, so after the maps are
                // rebuilt the activation follows a column that has moved.
                long columnId = this.ColumnIndexToIdMap[model.Path.Column];
                if (columnId >= 0)
                {
                    // attempt to get currency for this cell based on its column
                    
                    result = IsCellActivated(row, columnId);
                }
            }
            return result;
        }

        /// <summary>
        /// True only when both the row index and the column id equal the stored ones. While nothing
        /// is active both fields are -1, so only the pair (-1, -1) matches.
        /// </summary>
        private bool IsCellActivated(int rowIndex, long columnId)
        {
            return (_activeRowIndex == rowIndex && columnId == _activeColumnId);
        }


        /// <summary>
        /// Indicates whether the cells should be activated
        /// </summary>      
        private bool IsCellActivationEnabled()
        {
            // Only ActivateCellPath consults this. The unique-key path and the index or id
            // activation methods do not check the activation mode.
            return (_grid.ActivationMode == GridActivationMode.Cell);
        }


        public void DeactivateAll()
        {
            // Requires both fields to be set before deactivating. DeactivateCell gets true here,
            // so the grid receives OnCellDeactivated, unlike the silent deactivations used when
            // activation moves to another cell.
            if (_activeRowIndex >= 0 && _activeColumnId >= 0)
            {
                DeactivateCell(_activeRowIndex, _activeColumnId, true);                
            }
        }

        /// <summary>
        /// Deactivates the cell, represented by the specified CellModel, if it is activated.
        /// </summary>
        /// <param name="model">The model to deactivate</param>
        private void DeactivateModel(CellModel model)
        {
            // get level and item indices for this cell's row
            
            int row = this._grid.Adapter.GetDataRow(model.Path);
            if (row == -1)
            {
                return;
            }

            // Resolves the column by position, then deactivates only if this exact row and column
            // id is the active cell. For any other cell the call does nothing.
            if (this.ColumnIndexToIdMap.ContainsKey(model.Path.Column))
            {
                var columnId = this.ColumnIndexToIdMap[model.Path.Column];
                if (this.IsCellActivated(row, columnId))
                {
                    DeactivateCell(row, columnId, true);                    
                }
            }
        }


        public void ActivateModel(CellModel model)
        {
            // Delegates to ActivateCellPath, so activation from a model gets the same
            // content-cell, mode and row checks.
            ActivateCellPath(model.Path);
        }

        /// <summary>
        /// Activates the cell, represented by the specified CellPath, if not currently activated.
        /// </summary>
        /// <param name="path">The path of the cell to activate</param>
        public void ActivateCellPath(CellPath path)
        {
            if (!path.IsContentCell)
            {
                // currently, only activation of content cells is allowed
                return;
            }

            if (!IsCellActivationEnabled())
            {
                return;
            }

            // deactivate previous active cell
            if (_activeRowIndex >= 0)
            {
                // The stored pair always matches itself, so this call resets all three fields to
                // -1 without raising an event. It runs before the new row is resolved, so a path
                // that resolves to no data row leaves the grid with no active cell.
                DeactivateCell(_activeRowIndex, _activeColumnId, false);                
            }

            // get level and item indices for this cell's row
            
            int row = this._grid.Adapter.GetDataRow(path);
            if (row == -1)
            {
                return;
            }

            // It there is no active row and a SummaryCellModel is being activated, activate the first cell
            if (path.Column == GridCurrency.COLUMN_ID_SUSPEND_CURRENCY && _activeRowIndex != row)
            {
                // After the clearing above, _activeRowIndex is -1, so for any resolved row the row
                // test always passes and only the column test decides. When it holds, the first
                // column (index 0) of the row becomes active.
                this.ActivateCellByColumnIdx(row, 0);
            }

            // get the cell's column
            
            if (this.ColumnIndexToIdMap.ContainsKey(path.Column))
            {
                // Activation happens only when the column index resolves in the map. Because the
                // previous cell was cleared, IsCellActivated is false for any resolved row, so
                // ActivateCellByColumnId runs and raises OnCellActivated.
                var columnId = this.ColumnIndexToIdMap[path.Column];
                if (!this.IsCellActivated(row, columnId))
                {
                    this.ActivateCellByColumnId(row, columnId);
                }
            }
        }

        public void ActivateModelByColumnUniqueKey(int row, string uniqueKey)
        {
            // Starts from the current active column, so an unknown unique key keeps the column and
            // moves only the row. For example, with (row 3, column id 7) active, a call with row 5
            // and an unknown key clears (3, 7) silently and activates (5, 7).
            long columnId = _activeColumnId;
            if (uniqueKey == null)
            {
                // A null key picks a column only when summaries are not shown as cells, the row is
                // spanning and no column is active; in that case it takes the column at index 0.
                // Otherwise columnId keeps the current active id, which may be -1.
                if( _grid.GroupSummaryDisplayMode != GroupSummaryDisplayMode.Cells )
                {
                    DataSourceRowType rowType = _grid.Adapter.GetRowType(row);
                    if (_grid.Adapter.IsRowSpanning(rowType)  && _activeColumnId == -1 )
                    {
                        columnId = this.ColumnIndexToIdMap[0];
                    }
                }
            }
            else if (this.ColumnUniqueKeyToIdMap.ContainsKey(uniqueKey))
            {
                columnId = this.ColumnUniqueKeyToIdMap[uniqueKey];
            }

            // deactivate the previously activated cell and activate the new one
            if (columnId != -1)
            {
                // If a cell is active, it is cleared without an event and the new cell is
                // activated, but only when the row or column differs. If nothing is active, the
                // new cell is activated directly. When exactly one of the two fields is -1,
                // nothing happens.
                if (_activeRowIndex >= 0 && _activeColumnId >= 0)
                {
                    if (row != _activeRowIndex || columnId != _activeColumnId)
                    {
                        DeactivateCell(_activeRowIndex, _activeColumnId, false);                        
                        ActivateCellByColumnId(row, columnId);
                    }
                }
                else if (_activeRowIndex == -1 && _activeColumnId == -1)
                {
                    ActivateCellByColumnId(row, columnId);
                }
            }
        }

        /// <summary>
        /// Used when only a column position is known. An unknown position returns without change,
        /// and so does activating the cell that is already active.
        /// </summary>
        private void ActivateCellByColumnIdx(int row, int columnIdx)
        {
            if (!this.ColumnIndexToIdMap.ContainsKey(columnIdx))
            {
                return;
            }

            var columnId = this.ColumnIndexToIdMap[columnIdx];
            if (row != _activeRowIndex || columnId != _activeColumnId)
            {
                // State is stored before the spanning-row substitution below. The stored column
                // therefore stays the real column, and only the animation and the event get the
                // substituted value.
                _activeRowIndex = row;
                _activeColumnId = columnId;
                _activeColumnIdx = columnIdx;

                if (row >= 0 && columnIdx >= 0)
                {
                    // The row is checked against the adapter's row count before GetRowType is
                    // asked for its type.
                    if (row >= 0 && row < _grid.Adapter.GetRowCount() && _grid.GroupSummaryDisplayMode != GroupSummaryDisplayMode.Cells)
                    {
                        // If the row is spanning, we want the span row, not the individual cell
                        DataSourceRowType rowType = _grid.Adapter.GetRowType(row);
                        if (_grid.Adapter.IsRowSpanning(rowType))
                        {
                            columnIdx = GridCurrency.COLUMN_ID_SUSPEND_CURRENCY;
                            columnId = GridCurrency.COLUMN_ID_SUSPEND_CURRENCY;
                        }
                    }

                    _animationManager.StartCellActivationAnimation(_grid, row, columnIdx, columnId);
                }                
                // GetUniqueKey receives columnId after any substitution. For a spanning row the
                // grid gets the key mapped to COLUMN_ID_SUSPEND_CURRENCY, which is null unless a
                // column has that UniqueId.
                _grid.OnCellActivated(row, GetUniqueKey(columnId));
            }
        }

        /// <summary>
        /// Same flow as ActivateCellByColumnIdx, but starting from a UniqueId. An id missing from
        /// the current maps returns without change.
        /// </summary>
        private void ActivateCellByColumnId(int row, long columnId)
        {
            if (!this.ColumnIdToIndexMap.ContainsKey(columnId))
            {
                return;
            }

            var columnIdx = this.ColumnIdToIndexMap[columnId];    
            if (row != _activeRowIndex || columnId != _activeColumnId)
            {
                _activeRowIndex = row;
                _activeColumnId = columnId;
                _activeColumnIdx = columnIdx;
                
                if (row >= 0 && columnIdx >= 0)
                {
                    if (row >= 0 && row < _grid.Adapter.GetRowCount() && _grid.GroupSummaryDisplayMode != GroupSummaryDisplayMode.Cells)
                    {
                        // If the row is spanning, we want the span row, not the individual cell
                        DataSourceRowType rowType = _grid.Adapter.GetRowType(row);
                        if (_grid.Adapter.IsRowSpanning(rowType) )
                        {
                            columnIdx = GridCurrency.COLUMN_ID_SUSPEND_CURRENCY;
                            columnId = GridCurrency.COLUMN_ID_SUSPEND_CURRENCY;
                        }
                    }


                    _animationManager.StartCellActivationAnimation(_grid, row, columnIdx, columnId);
                }
                _grid.OnCellActivated(row, GetUniqueKey(columnId));
            }
        }

        private void DeactivateCell(int row, long columnId, bool sendEvent)
        {
            // Acts only when the given cell is the active one, so a stale row and column pair is
            // ignored. State is cleared first, then the deactivation animation starts with the
            // same spanning-row substitution used on activation.
            if( IsCellActivated(row, columnId) )
            {
                _activeColumnId = -1;
                _activeRowIndex = -1;
                _activeColumnIdx = -1;

                if (row >= 0 && this.ColumnIdToIndexMap.ContainsKey(columnId))
                {
                    var columnIdx = this.ColumnIdToIndexMap[columnId];
                    if (columnIdx >= 0)
                    {
                        if (row >= 0 && row < _grid.Adapter.GetRowCount() && _grid.GroupSummaryDisplayMode != GroupSummaryDisplayMode.Cells)
                        {
                            // If the row is spanning, we want the span row, not the individual cell
                            DataSourceRowType rowType = _grid.Adapter.GetRowType(row);
                            if (_grid.Adapter.IsRowSpanning(rowType))
                            {
                                columnIdx = GridCurrency.COLUMN_ID_SUSPEND_CURRENCY;
                                columnId = GridCurrency.COLUMN_ID_SUSPEND_CURRENCY;
                            }
                        }

                        _animationManager.StartCellDeactivationAnimation(_grid, row, columnIdx, columnId);
                    }
                }
                // Callers that move activation pass false, so the grid sees only the
                // OnCellActivated for the new cell. DeactivateAll and DeactivateModel pass true.
                if (sendEvent)
                {
                    _grid.OnCellDeactivated(row, GetUniqueKey(columnId));
                }
            }
        }

        #endregion

        #region Event handlers

        public void OnClearItems()
        {
            // Resets the active cell without starting an animation and without raising
            // OnCellDeactivated.
            _activeRowIndex = -1;
            _activeColumnId = -1;
            _activeColumnIdx = -1;
        }

        public void OnRowInsertedAt(int row)
        {
            // do nothing
        }

        public void OnRowRemovedAt(int row)
        {
            // do nothing
        }
        
        private string GetUniqueKey(long columnId)
        {
            // Returns null for ids not in the current maps. The activation and deactivation events
            // pass this result straight to the grid.
            if (!this.ColumnIdToUniqueKeyMap.ContainsKey(columnId))
            {
                return null;
            }
            return this.ColumnIdToUniqueKeyMap[columnId];
        }
        public void OnSetItem(int index)
        {
            // do nothing
        }

        public void InvalidateColumnMap()
        {
            // Only marks the maps stale; the rebuild happens on the next read of any map property.
            // Several invalidations in a row therefore cost a single rebuild.
            _isColumnMapDirty = true;
        }

        private void BuildColumnMap()
        {
            // All four maps are cleared and refilled in one pass over ActualColumns, with position
            // i as the index. For columns [A with id 10 and key a, B with id 11 and key b] the
            // result is 0→10, 1→11, 10→a, 11→b, plus the reverse maps. The dirty flag is left as
            // is here; the map properties reset it.
            _columnIdToIndexMap.Clear();
            _columnIndexToIdMap.Clear();
            _columnIdToUniqueKeyMap.Clear();
            _columnUniqueKeyToIdMap.Clear(); 

            for (int i = 0; i < this._grid.ActualColumns.Count; i++)
            {
                _columnIdToIndexMap.Add(_grid.ActualColumns[i].UniqueId, i);
                _columnIndexToIdMap.Add(i, _grid.ActualColumns[i].UniqueId);
                _columnIdToUniqueKeyMap.Add(_grid.ActualColumns[i].UniqueId, _grid.ActualColumns[i].GetUniqueKey());
                _columnUniqueKeyToIdMap.Add(_grid.ActualColumns[i].GetUniqueKey(), _grid.ActualColumns[i].UniqueId);
            }
        }
        #endregion


        public int GetColumnIndex()
        {
            // Prefers the active column's current position, so a column that has moved reports its
            // new index. Otherwise it falls back to the index stored at activation, and to 0 when
            // neither is available.
            if (this.ColumnIdToIndexMap.ContainsKey(_activeColumnId))
            {
                return this.ColumnIdToIndexMap[_activeColumnId];
            }
            if (_activeColumnIdx != -1)
            {
                return _activeColumnIdx;
            }
            return 0;
        }

    }
}
