/*
 * Keeps the grid's row state in step with data source changes: each set, clear, insert or remove
 * notice is passed to the selection, activation and effect managers, and then visible rows are
 * invalidated, either at once or through a single queued refresh. Public Notify methods pass the
 * same notices on to the actual data source. Cell values are resolved from a cell key or from
 * rendered row and column positions. The class also holds three sort, group and filter reaction
 * flags, and it combines the filters of all columns except one.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Infragistics.Collections;
using Infragistics.Portable.Runtime;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Controls.Grid.Implementation
{
    internal partial class Grid : IWidgetInternalObject, IXFWidgetInternalObject, INotifyPropertyChanged
    {
        /// <summary>
        /// The event is raised only when the updated range is one of the selected ranges and there
        /// is a subscriber; its arguments carry a collection holding just that range.
        /// </summary>
        private void NotifyCellRangeUpdated(CellRange updatedRange)
        {
            if (SelectedCellRanges.Contains(updatedRange) && SelectedCellRangesChanged != null)
            {
                var args = new GridSelectedCellRangesChangedEventArgs();
                args.UpdatedRanges = new GridSelectedCellRangesCollection() { updatedRange };
                SelectedCellRangesChanged(this, args);
            }
        }

        /// <summary>
        /// The row is animated even when oldItem and newItem are the same reference; because != on
        /// object compares references, the selection and activation managers are told only when a
        /// different instance is stored.
        /// </summary>
        protected internal virtual void OnSetItem(int index, object oldItem, object newItem)
        {
            this.InvalidateRow(index);

            if (oldItem != newItem)
            {
                this.SelectionManager.OnSetItem(index);
                this.ActivationManager.OnSetItem(index);
            }
        }

        private void InvalidateRow(int index)
        {
            this.AnimationManager.StartRowDataChangeAnimations(this, index, index);
        }

        /// <summary>
        /// Selection is cleared first, then the layout is refreshed, and only after that are the
        /// visible rows invalidated.
        /// </summary>
        protected internal virtual void OnClearItems()
        {
            this.SelectionManager.OnClearItems();

            RefreshLayout();

            this.InvalidateVisibleRows();
        }

        public void InvalidateVisibleRows()
        {
            // With no visible rows there is no range to invalidate, so nothing is animated or
            // refreshed.
            if (!RowsAreVisible())
            {
                return;
            }
            var first = GetFirstVisibleIndex();
            var last = GetLastVisibleIndex();
            this.InvalidateRows(first, last);
        }

        /// <summary>
        /// Clamps the requested range to the visible window before animating; with visible rows
        /// 10..20, a request for 5..15 animates 10..15, and a request for 25..30 returns without
        /// doing anything.
        /// </summary>
        private void InvalidateRows(int startIndex, int endIndex)
        {
            var first = GetFirstVisibleIndex();
            var last = GetLastVisibleIndex();
            if (endIndex < first || startIndex > last)
            {
                return;
            }

            if (startIndex < first)
            {
                startIndex = first;
            }

            if (endIndex > last)
            {
                endIndex = last;
            }

            this.AnimationManager.StartActualizationAnimations(this, startIndex, endIndex, true);

            // Section headers are marked dirty and the position is refreshed after the animations
            // are started.
            Model.IsSectionHeaderDirty = true;

            this.RefreshPosition();
        }

        private int GetFirstVisibleColumnIndex()
        {
            // Fixed left columns are added to the left edge so they are skipped; with a region
            // left of 100 and a fixed width of 50, position 150 is mapped to a column.
            return this.SpatialEngine.PositionToColumn(Model.ActualVisibleRegion.Left + Model.FixedColumnWidthLeft, this, Model);
        }

        private int GetLastVisibleColumnIndex()
        {
            // Fixed right columns are subtracted from the right edge in the same way.
            return this.SpatialEngine.PositionToColumn(Model.ActualVisibleRegion.Right - Model.FixedColumnWidthRight, this, Model);
        }

        /// <summary>
        /// Row paths are turned into absolute indices first, so the visible-window clamping in
        /// InvalidateRows works on plain indices.
        /// </summary>
        private void InvalidateRowsBetween(RowPath startRow, RowPath endRow)
        {
            var start = this.SpatialEngine.GetAbsoluteIndex(Model, startRow);
            var end = this.SpatialEngine.GetAbsoluteIndex(Model, endRow);
            InvalidateRows(start, end);
        }

        protected internal void QueueInvalidateVisibleRows()
        {
            // The flag makes repeated calls schedule a single refresh; it is not cleared here, so
            // further calls do nothing until something else resets it.
            if (!this._invalidateVisibleRowsQueued)
            {
                this._invalidateVisibleRowsQueued = true;

                this.VisibilityEngine.MarkRefreshRequired();
                // The visibility calculation is handed to the rendering engine as a callback
                // instead of being run now.
                this.RenderingEngine.InvalidateVisibility(() => this.VisibilityEngine.Calculate(this));

                this.RenderingEngine.Refresh(this.Model, false);
            }
        }

        protected internal virtual void OnInsertItem(int index, object newItem)
        {
            // The effect manager works with the row path, while the selection and activation
            // managers get the absolute index derived from that path.
            var path = this.Adapter.GetRowPathForRow(index);

            this.EffectManager.OnRowInsertedAt(path);
            this.SelectionManager.OnRowInsertedAt(this.SpatialEngine.GetAbsoluteIndex(Model, path));
            this.ActivationManager.OnRowInsertedAt(this.SpatialEngine.GetAbsoluteIndex(Model, path));

            // Invalidation is queued, so several inserts in a row share one refresh while the
            // queue flag stays set.
            this.QueueInvalidateVisibleRows();
        }

        protected internal virtual void OnRemoveItem(int index, object oldItem)
        {
            // Handled like an insert: the path goes to the effect manager, the absolute index goes
            // to the selection and activation managers, and invalidation is queued.
            var path = this.Adapter.GetRowPathForRow(index);

            this.EffectManager.OnRowRemovedAt(path);
            this.SelectionManager.OnRowRemovedAt(this.SpatialEngine.GetAbsoluteIndex(Model, path));
            this.ActivationManager.OnRowRemovedAt(this.SpatialEngine.GetAbsoluteIndex(Model, path));

            this.QueueInvalidateVisibleRows();
        }

        public void SetActiveResponsiveState(string name)
        {
            // The name is compared with ordinal, case-sensitive string equality; each matching
            // state is applied in list order, and an unknown name leaves the state unchanged.
            for (int i = 0; i < this._responsiveEngine.ResponsiveStates.Count; i++)
            {
                if (this._responsiveEngine.ResponsiveStates[i].Name == name)
                {
                    this.SetActiveResponsiveState(this._responsiveEngine.ResponsiveStates[i]);
                }
            }
        }

        internal void SetActiveResponsiveState(ResponsiveState state)
        {
            this._responsiveEngine.SetManualState(state);
        }

        /// <summary>
        /// Each Notify method passes its call on to the actual data source and does nothing when
        /// there is none.
        /// </summary>
        public void NotifySetItem(int index, object oldItem, object newItem)
        {
            if (_actualDataSource != null)
            {
                _actualDataSource.NotifySetItem(index, oldItem, newItem);
            }
        }
        public void NotifyClearItems()
        {
            if (_actualDataSource != null)
            {
                _actualDataSource.NotifyClearItems();
            }
        }
        public void NotifyInsertItem(int index, object newItem)
        {
            if (_actualDataSource != null)
            {
                _actualDataSource.NotifyInsertItem(index, newItem);
            }
        }
        public void NotifyRemoveItem(int index, object oldItem)
        {
            if (_actualDataSource != null)
            {
                _actualDataSource.NotifyRemoveItem(index, oldItem);
            }
        }

        /// <summary>
        /// Get the index for the data item.
        /// </summary>
        /// <param name="item">The data item to find.</param>
        public int DataIndexOfItem(object item)
        {
            // With no actual data source the result is -1; otherwise the data source's answer is
            // returned unchanged.
            if (_actualDataSource == null)
            {
                return -1;
            }

            return _actualDataSource.IndexOfItem(item);
        }

        /// <summary>
        /// Gets the index of the specified data item based on matching the primary key value.
        /// </summary>
        /// <param name="key">The primary key key value to find.</param>
        [JAVASuppressWidgetMember]
        [JsonAPISuppressWidgetMember]
        public int DataIndexOfPrimaryKey(object[] key)
        {
            // Returns -1 without a data source, just as DataIndexOfItem does.
            if (_actualDataSource == null)
            {
                return -1;
            }

            return _actualDataSource.IndexOfKey(key);
        }

        internal string[] GetResolvedPrimaryKey()
        {
            // When a data source exists, its key is used even if that key is null; the grid's own
            // ActualPrimaryKey is used only when there is no data source.
            if (this.ActualDataSource != null)
            {
                return this.ActualDataSource.ActualPrimaryKey;
            }
            else
            {
                return this.ActualPrimaryKey;
            }
        }

        public object ResolveCellValue(CellKey cellKey)
        {
            // A column already resolved on the key is used before the lookup by unique name.
            var column = cellKey.ResolvedColumn != null ? cellKey.ResolvedColumn : this.ColumnController.GetColumnByUniqueName(cellKey.ColumnUniqueKey);
            object row = null;

            if (cellKey.RowItem != null)
            {
                row = cellKey.RowItem;
            }
            else if (cellKey.PrimaryKey != null)
            {
                // When no primary key is resolved anywhere and the key has no names and one value,
                // that value is itself taken as the row item; for example, a key of {item} yields
                // item directly.
                if (GetResolvedPrimaryKey() == null && cellKey.PrimaryKey.Key == null && cellKey.PrimaryKey.Value.Length == 1)
                {
                    row = cellKey.PrimaryKey.Value[0];
                }
                else
                {
                    row = this.Adapter.GetItemForKey(cellKey.PrimaryKey);
                }
            }

            // Null is returned when either the column or the row could not be found.
            if (column != null && row != null)
            {
                return this.ActualDataSource.GetItemProperty(row, column.PropertyPath);
            }
            else
            {
                return null;
            }
        }

        public object ResolveCellValueFromPosition(int row, int column)
        {
            // Column is a rendered index; it is checked against the column count here and mapped
            // to a model index further down.
            if (column < 0 || column >= this.ColumnController.ActualColumns.Count)
            {
                return null;
            }

            // The valid row range is 0 to count - 1; with 5 rows, row 5 is rejected.
            if (row < 0 || row > this.Adapter.GetRowCount() - 1)
            {
                return null;
            }

            var dataItem = ((IDataSourceSupportsIndexedAccess)this.ActualDataSource).GetItemAtIndex(row);

            if (dataItem == null)
            {
                return null;
            }

            // Only data rows and root summary rows yield a value; every other row type returns
            // null.
            switch (this.Adapter.GetRowType(row))
            {
                case DataSourceRowType.Data:
                case DataSourceRowType.SummaryRowRoot:

                    var columnUiIndex = this.SpatialEngine.GetColumnAtRenderedIndex(column, this.Model);

                    var col = this.ColumnController.ActualColumns[columnUiIndex];

                    return this.ActualDataSource.GetItemProperty(dataItem, col.PropertyPath);
            }

            return null;
        }

        public Column GetColumnAtRenderedIndex(int index)
        {
            // The rendered position is mapped to a model index, and null is returned when that
            // index is negative or past the end of ActualColumns.
            var columnModelIndex = this.SpatialEngine.GetColumnAtRenderedIndex(index, this.Model);

            if (columnModelIndex >= 0 && columnModelIndex < this.ColumnController.ActualColumns.Count)
            {
                return this.ColumnController.ActualColumns[columnModelIndex];
            }

            return null;
        }

        public ISummaryResult[] GetRootSummaryResults()
        {
            // Both summary getters return null when there is no data source.
            if (ActualDataSource != null)
            {
                return ActualDataSource.GetRootSummaryResults();
            }
            return null;
        }

        public ISummaryResult[][] GetSectionSummaryResults(int sectionIndex)
        {
            if (ActualDataSource != null)
            {
                return ActualDataSource.GetSectionSummaryResults(sectionIndex);
            }
            return null;
        }

        #region ReactsToSortChanges

        /// <summary>
        /// Each of the three reaction flags defaults to true and raises a property change only when
        /// its value actually changes; assigning the current value does nothing.
        /// </summary>
        [WidgetDefaultBoolean(true)]
        public bool ReactsToSortChanges
        {
            get
            {
                return _reactsToSortChanges;
            }
            set
            {
                bool oldValue = _reactsToSortChanges;
                _reactsToSortChanges = value;
                if (oldValue != _reactsToSortChanges)
                {
                    this.OnPropertyChanged(ReactsToSortChangesPropertyName, oldValue, _reactsToSortChanges);

                }
            }
        }

        #endregion ReactsToSortChanges

        #region ReactsToGroupChanges

        [WidgetDefaultBoolean(true)]
        public bool ReactsToGroupChanges
        {
            get
            {
                return _reactsToGroupChanges;
            }
            set
            {
                bool oldValue = _reactsToGroupChanges;
                _reactsToGroupChanges = value;
                if (oldValue != _reactsToGroupChanges)
                {
                    this.OnPropertyChanged(ReactsToGroupChangesPropertyName, oldValue, _reactsToGroupChanges);

                }
            }
        }
        #endregion
        #region ReactsToFilterChanges

        [WidgetDefaultBoolean(true)]
        public bool ReactsToFilterChanges
        {
            get
            {
                return _reactsToFilterChanges;
            }
            set
            {
                bool oldValue = _reactsToFilterChanges;
                _reactsToFilterChanges = value;
                if (oldValue != _reactsToFilterChanges)
                {
                    this.OnPropertyChanged(ReactsToFilterChangesPropertyName, oldValue, _reactsToFilterChanges);

                }
            }
        }
        #endregion

        /// <summary>
        /// Filters of all other columns are resolved against their schema property types and ANDed
        /// from the left; for filtered columns A, B and C it gives And(And(A, B), C). The result is
        /// null when no other column has a filter.
        /// </summary>
        internal IFilterExpression GetColumnsFilterExcludingColumn(Column excludedColumn)
        {
            IFilterExpression combinedFilter = null;

            for (int i = 0; i < this.ColumnController.ActualColumns.Count; i++)
            {
                var column = this.ColumnController.ActualColumns[i];
                // Columns are excluded by reference, so only the given column instance is skipped.
                if (column != excludedColumn && column.Filter != null)
                {
                    var propertyType = this.ActualDataSource.ResolveSchemaPropertyType(column.PropertyPath);
                    var columnFilter = column.Filter.ResolveFilter(column.PropertyPath, propertyType);

                    if (combinedFilter != null)
                    {
                        combinedFilter = FilterFactory.Instance.And(combinedFilter, columnFilter);
                    }
                    else
                    {
                        combinedFilter = columnFilter;
                    }
                }
            }

            if (combinedFilter != null)
            {
                combinedFilter.MarkAutoGenerated();
            }

            return combinedFilter;
        }
    }
}
