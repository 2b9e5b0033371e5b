using System;
using System.Collections.Generic;
using Infragistics.Core;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Runs the animation manager's effects: each effect is kept with the kind of target it
    /// animates (columns, the cells of a column, row or cell, row separators, section cells),
    /// gets its start time when added, cancels a running effect on the same target with a
    /// matching intent, and is ticked on every frame of the tick provider until it is done, when
    /// its OnFinished is raised. Without a tick provider every effect jumps to its end at once.
    /// </summary>
    internal class GridEffectManager
    {
        #region Nested types

        private enum TargetKind
        {
            Column,
            Cells,
        }

        /// <summary>
        /// An effect with the target it was added for; the key tells two effects on the same
        /// target apart from effects on different ones.
        /// </summary>
        private class Entry
        {
            public GridEffect Effect;
            public TargetKind Kind;
            public object Key;
        }

        #endregion // Nested types

        #region Member Variables

        private readonly ITickProvider _tickProvider;
        private readonly Grid _grid;
        private readonly List<Entry> _entries = new List<Entry>();
        private readonly int _tickId = -1;
        private bool _frameRequested;
        private bool _ticking;

        #endregion // Member Variables

        #region Constructor

        public GridEffectManager(ITickProvider tickProvider, Grid grid)
        {
            _tickProvider = tickProvider;
            _grid = grid;
            if (_tickProvider != null)
            {
                _tickId = _tickProvider.SetupTicking(this.OnFrame);
            }
        }

        #endregion // Constructor

        #region Adding effects

        public void AddColumnEffect(ColumnInfo column, GridEffect effect)
        {
            ColumnEffect columnEffect = effect as ColumnEffect;
            if (columnEffect != null)
                columnEffect.ColumnId = column.UniqueID;
            this.Add(effect, TargetKind.Column, "column:" + column.UniqueID);
        }

        public void AddColumnCellsEffect(ColumnInfo column, GridEffect effect)
        {
            ColumnCellsEffect cellsEffect = effect as ColumnCellsEffect;
            if (cellsEffect != null)
            {
                cellsEffect.ColumnId = column.UniqueID;
                cellsEffect.TempColumnIndex = -1;
            }
            this.Add(effect, TargetKind.Cells, "columnCells:" + column.UniqueID);
        }

        public void AddRowSeparatorsEffect(GridEffect effect)
        {
            ColumnCellsEffect cellsEffect = effect as ColumnCellsEffect;
            if (cellsEffect != null)
            {
                cellsEffect.ColumnId = CellPath.ROW_SEPARATOR_COLUMN_INDEX;
                cellsEffect.TempColumnIndex = -1;
            }
            this.Add(effect, TargetKind.Cells, "columnCells:" + CellPath.ROW_SEPARATOR_COLUMN_INDEX);
        }

        public void AddSectionCellsEffect(GridEffect effect)
        {
            ColumnCellsEffect cellsEffect = effect as ColumnCellsEffect;
            if (cellsEffect != null)
            {
                cellsEffect.ColumnId = CellPath.SPANNING_ELEMENT_COLUMN_INDEX;
                cellsEffect.TempColumnIndex = -1;
            }
            this.Add(effect, TargetKind.Cells, "columnCells:" + CellPath.SPANNING_ELEMENT_COLUMN_INDEX);
        }

        public void AddRowCellsEffect(RowPath rowPath, GridEffect effect)
        {
            RowCellsEffect rowEffect = effect as RowCellsEffect;
            if (rowEffect != null)
                rowEffect.Path = rowPath;
            this.Add(effect, TargetKind.Cells, "rowCells:" + rowPath.FixedPosition + ":" + rowPath.Section + ":" + rowPath.Row);
        }

        public void AddCellEffect(CellPath cellPath, GridEffect effect, long columnId)
        {
            CellEffect cellEffect = effect as CellEffect;
            if (cellEffect != null)
            {
                cellEffect.Path = cellPath;
                cellEffect.ColumnId = columnId;
                cellEffect.TempColumnIndex = -1;
            }
            this.Add(effect, TargetKind.Cells, "cell:" + cellPath.Section + ":" + cellPath.Row + ":" + columnId);
        }

        public void AddCellPositionEffect(CellPath cellPath, GridEffect effect)
        {
            CellEffect cellEffect = effect as CellEffect;
            if (cellEffect != null)
            {
                cellEffect.Path = cellPath;
                cellEffect.TempColumnIndex = -1;
            }
            this.Add(effect, TargetKind.Cells, "cellPosition:" + cellPath.FixedPosition + ":" + cellPath.Section + ":" + cellPath.Row + ":" + cellPath.Column);
        }

        /// <summary>
        /// A running effect on the same target whose intent matches is canceled first, leaving
        /// its items at the values it was going to; the new one takes over from there.
        /// </summary>
        private void Add(GridEffect effect, TargetKind kind, object key)
        {
            for (int i = _entries.Count - 1; i >= 0; i--)
            {
                Entry existing = _entries[i];
                if (existing.Kind == kind && object.Equals(existing.Key, key) && existing.Effect.IntentsMatchForCancel(effect))
                {
                    _entries.RemoveAt(i);
                    this.Tick(existing, _grid.Model, _grid.GridLayerController, EndTime(existing.Effect));
                    existing.Effect.NotifyCanceled(effect);
                }
            }

            if (effect.StartTime == -1)
                effect.StartTime = Now;

            _entries.Add(new Entry() { Effect = effect, Kind = kind, Key = key });
            this.RequestFrame();
        }

        #endregion // Adding effects

        #region Ticking

        /// <summary>
        /// Milliseconds of a monotonic clock.
        /// </summary>
        private static long Now
        {
            get { return Environment.TickCount64; }
        }

        /// <summary>
        /// Ticks every effect once. With jumpToEnd every effect is set to its final value and
        /// finished.
        /// </summary>
        public void Tick(bool jumpToEnd)
        {
            this.TickEntries(true, true, jumpToEnd || _tickProvider == null);
        }

        /// <summary>
        /// Ticks the cell effects on the cells now in the layers, e.g. right after a visibility
        /// pass placed new cells.
        /// </summary>
        public void ForceTickCells()
        {
            this.TickEntries(false, true, _tickProvider == null);
        }

        /// <summary>
        /// Ticks the effects on whole columns, whose offsets the row layout reads.
        /// </summary>
        public void ForceTickRows()
        {
            this.TickEntries(true, false, _tickProvider == null);
        }

        private void TickEntries(bool columns, bool cells, bool jumpToEnd)
        {
            // A tick handler may start new effects or ask for a layout that ticks again; the
            // nested request is left to the outer pass.
            if (_ticking || _entries.Count == 0)
                return;

            VisualModel model = _grid.Model;
            GridLayerController controller = _grid.GridLayerController;
            long now = Now;

            _ticking = true;
            List<GridEffect> finished = null;
            try
            {
                Entry[] entries = _entries.ToArray();
                for (int i = 0; i < entries.Length; i++)
                {
                    Entry entry = entries[i];
                    if ((entry.Kind == TargetKind.Column && !columns) || (entry.Kind == TargetKind.Cells && !cells))
                        continue;
                    if (!_entries.Contains(entry))
                        continue;

                    GridEffect effect = entry.Effect;
                    bool done = this.Tick(entry, model, controller, jumpToEnd ? EndTime(effect) : now);

                    if (done || effect.MarkFinished)
                    {
                        _entries.Remove(entry);
                        if (finished == null)
                            finished = new List<GridEffect>();
                        finished.Add(effect);
                    }
                }
            }
            finally
            {
                _ticking = false;
            }

            if (finished != null)
            {
                for (int i = 0; i < finished.Count; i++)
                    finished[i].NotifyFinished();
            }

            if (_entries.Count > 0)
                this.RequestFrame();
        }

        private bool TickColumns(GridEffect effect, VisualModel model, GridLayerController controller, long time)
        {
            bool allDone = true;
            List<ColumnInfo> columns = model.Columns;
            for (int i = 0; i < columns.Count; i++)
            {
                if (effect.AppliesToColumn(columns[i], model))
                {
                    if (!effect.TickForColumn(columns[i], model, controller, time))
                        allDone = false;
                }
            }
            return allDone && effect.DurationHasElapsed(model, controller, time);
        }

        /// <summary>
        /// The effect is done once its duration has passed and every cell it applies to has
        /// reached its end.
        /// </summary>
        /// <summary>
        /// A time far enough past the effect's start for every item's delay and duration, while
        /// the elapsed time still fits the int the effect computes with.
        /// </summary>
        private static long EndTime(GridEffect effect)
        {
            return effect.StartTime + int.MaxValue / 2;
        }

        private bool Tick(Entry entry, VisualModel model, GridLayerController controller, long time)
        {
            return entry.Kind == TargetKind.Column
                ? this.TickColumns(entry.Effect, model, controller, time)
                : this.TickCells(entry.Effect, model, controller, time);
        }

        private bool TickCells(GridEffect effect, VisualModel model, GridLayerController controller, long time)
        {
            bool allDone = true;
            List<GridLayer> layers = model.GridLayers;
            for (int i = 0; i < layers.Count; i++)
            {
                GridLayer layer = layers[i];
                List<CellModel> values = layer.ValueList;
                List<bool> removed = layer.RemovedList;
                // A tick may move cells between layers; the walk keeps its indexes meanwhile.
                bool wasSuspended = layer.SuspendCleaning;
                layer.SuspendCleaning = true;
                try
                {
                    for (int j = 0; j < values.Count; j++)
                    {
                        if (removed[j])
                            continue;
                        CellModel cell = values[j];
                        if (cell == null || !effect.AppliesToCell(cell.Path, model))
                            continue;
                        if (!effect.TickForCell(cell, model, controller, time))
                            allDone = false;
                    }
                }
                finally
                {
                    layer.SuspendCleaning = wasSuspended;
                }
            }
            return allDone && effect.DurationHasElapsed(model, controller, time);
        }

        private void RequestFrame()
        {
            if (_tickProvider == null || _frameRequested)
                return;
            _frameRequested = true;
            _tickProvider.RequestFrame(_tickId);
        }

        /// <summary>
        /// One frame of the tick provider: advance every effect, then redraw.
        /// </summary>
        private void OnFrame()
        {
            _frameRequested = false;
            if (_entries.Count == 0)
                return;

            this.TickEntries(true, true, false);

            if (_grid.RenderingEngine != null && !_grid.RefreshSuspended)
                _grid.Refresh();
        }

        #endregion // Ticking

        #region Row changes

        public void OnRowInsertedAt(RowPath path)
        {
            for (int i = 0; i < _entries.Count; i++)
                _entries[i].Effect.OnRowInsertedAt(path);
        }

        public void OnRowRemovedAt(RowPath path)
        {
            for (int i = 0; i < _entries.Count; i++)
                _entries[i].Effect.OnRowRemovedAt(path);
        }

        #endregion // Row changes
    }
}
