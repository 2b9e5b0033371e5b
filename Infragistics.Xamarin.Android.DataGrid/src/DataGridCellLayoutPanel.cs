using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Graphics;
using Infragistics.Portable;
using Infragistics.Controls.Grid.Implementation;
using System.Runtime.CompilerServices;
#pragma warning disable 618
#pragma warning disable 169
#pragma warning disable 1591

namespace Infragistics.Controls.Grids {
    /// <summary>
    /// A ViewGroup panel that is used as the root layout for the data grid.
    /// </summary>
    internal class DataGridCellLayoutPanel : ViewGroup, ICellRenderingEngine {
        private VisualModel _model;
        private bool _refreshPending;
        private DataGridPresenterManager _presenterManager;
        private bool _finishedInitialRefresh;
        private bool _visibilityInvalidated;
        private Action _validateVisibility;
        private bool _disposed;
        private long _zVersion;
        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridCellLayoutPanel" /> class.
        /// </summary>
        /// <param name="context">The current context.</param>
        /// <param name="presenterManager">The manager that supplies the cell presenters.</param>
        public DataGridCellLayoutPanel(Context context, DataGridPresenterManager presenterManager) : 
            base(context) {
            this.Refresh(_model, false);
            _presenterManager = presenterManager;
            _finishedInitialRefresh = false;
        }
        /// <summary>
        /// Starts the refreshing process for cells which have been added, removed, or marked dirty.
        /// </summary>
        /// <param name="visualModel">The visual model.</param>
        /// <param name="immediate">Determines whether the refresh should happen normally at the next layout pass, or whether it should start immediately. In some cases refreshing needs to happen immediately in order to provide appropriate size data for cells when a request to measure a cell presenter occurs.</param>
        public void Refresh(VisualModel visualModel, bool immediate) {
            this._model = visualModel;
            this.ScheduleRefresh(immediate);
        }
        /// <summary>
        /// Informs the render panel that the viewport has changed.
        /// </summary>
        public void ViewportChanged() {
            this.ScheduleRefresh(true);
        }
        /// <summary>
        /// Schedules an invalidation to happen at the next Refresh call.
        /// </summary>
        /// <param name="validateVisibility">A function to validate the visibility of the cells.</param>
        public void InvalidateVisibility(Action validateVisibility) {
            this._validateVisibility = validateVisibility;
            _visibilityInvalidated = true;
        }
        /// <summary>
        /// Designed to indicate whether the control is "ready" for refreshing. This value is 'true' after the first actual layout pass. The need for this has to do
        /// with the Android layout process, which causes widgets to be laid out and measured in the designer, so the reported size of the control when it is created
        /// is not really very useful. Therefore, it is important to wait until after the first layout pass to calculate the columns and rows that are to be initially
        /// displayed in the physical viewport.
        /// </summary>
        public bool InitialRefreshFinished {
            get { return _finishedInitialRefresh; }
        }
        protected override void OnSizeChanged(int w, int h, int oldw, int oldh) {
            this.ScheduleRefresh(true);
        }
        #region ICellRenderingEngine Implementation
        /// <summary>
        /// Removes a cell from the panel.
        /// </summary>
        /// <param name="model">The cell to remove.</param>
        public void RemoveCell(CellModel model) {
            // Hide the cell as by the time we remove it, it will no longer be above the data region.
            // We do this by placing it at a negative location (outside the visible region).
            ((View)(object)this._presenterManager.GetCellPresenter(this.Context, model).NativeCell).Layout(-1000, -1000, -1000 + model.Width, -1000 + model.Height);
        }
        #endregion
        #region ScheduleRefresh
        public void ScheduleRefresh(bool immediate) {
            if (_disposed)
                return;
            if (immediate) {
                _refreshPending = true;
                DoRefresh();
            } else {
                if (!_refreshPending) {
                    _refreshPending = true;
                    this.Post(DoRefresh);
                }
            }
        }
        #endregion // ScheduleRefresh
        #region Disposal
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
            _disposed = true;
        }
        #endregion // Disposal
        #region Measurement
        /// <summary>
        /// Measures the contents of the panel.
        /// </summary>
        /// <param name="widthMeasureSpec">The width specification.</param>
        /// <param name="heightMeasureSpec">The height specification.</param>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) {
            if (_refreshPending) {
                DoRefresh();
            }
            // Using the 'fake' width and height, as the distance from the origin of the panel to 
            // the point where all of its child elements should reside along the top and left is gonna be a big number
            // (tables are potentially far from the actual origin).
            SetMeasuredDimension(View.MeasureSpec.MakeMeasureSpec(_model.AbsoluteWidth, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(_model.AbsoluteHeight, MeasureSpecMode.Exactly));
            this.MeasureChildCells();
        }
        private void MeasureChildCells() {
            if (_refreshPending) {
                DoRefresh();
            }
            for (int i = 0; i < _model.GridLayers.Count; i++) {
                GridLayer layer = this._model.GridLayers[i];
                for (int j = 0; j < layer.ValueList.Count; j++) {
                    if (!layer.RemovedList[j]) {
                        CellModel item = layer.ValueList[j];
                        View childCell = (View)(object)item.Presenter.NativeCell;
                        if (childCell != null) {
                            childCell.Measure(View.MeasureSpec.MakeMeasureSpec(item.Width, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(item.Height, MeasureSpecMode.Exactly));
                        }
                    }
                }
            }
        }
        #endregion // Measurement
        #region Layout
        /// <summary>
        /// Refreshes the panel and then positions the child cells by calling LayoutChildCells().
        /// </summary>
        /// <param name="xchanged">Specifies whether the panel has resized at all since the last time the layout pass ran.</param>
        /// <param name="l">The new left x coordinate of the panel.</param>
        /// <param name="t">The new top y coordinate of the panel.</param>
        /// <param name="r">The new right x coordinate of the panel.</param>
        /// <param name="b">The new bottom y coordinate of the panel.</param>
        protected override void OnLayout(bool xchanged, int l, int t, int r, int b) {
            // Ensure the model contains items before the first layout.
            this.DoRefresh();
            // Explicitly call the positioning logic.
            this.LayoutChildCells();
            return;
        }
        /// <summary>
        /// Iterates through all the child cells and lays them out at their physical coordinates.
        /// </summary>
        private void LayoutChildCells() {
            for (int i = 0; i < _model.GridLayers.Count; i++) {
                GridLayer layer = this._model.GridLayers[i];
                for (int j = 0; j < layer.ValueList.Count; j++) {
                    if (!layer.RemovedList[j]) {
                        CellModel item = layer.ValueList[j];
                        View childCell = (View)(object)item.Presenter.NativeCell;
                        if (childCell != null) {
                            childCell.Layout(item.SnappedX, item.SnappedY, item.SnappedX + item.Width, item.SnappedY + item.Height);
                            item.IsPositionDirty = false;
                            item.IsSizeDirty = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Refreshes the layout by iterating through the current model, placing any new cells, repositioning any moved cells, and removing any stale ones,
        /// and then laying them all out.
        /// </summary>
        private void DoRefresh() {
            if (this._disposed)
                return;
            if (!this._refreshPending)
                // This happens most frequently on OnLayout.  The reason for this is that the refresh call is scheduled for the next layout (so as to minimize
                // the number of unnecessary cells 'visible' based on the prior set of scrolling coordinates).
                return;
            this._refreshPending = false;
            if (_visibilityInvalidated) {
                _visibilityInvalidated = false;
                this._validateVisibility();
            }
            if (this._model == null)
                return;
            if (this._model.ActualVisibleRegion == null || this._model.ActualVisibleRegion.IsEmpty)
                // We don't have any measurements yet and thus our visible viewport size is zero.
                return;
            this._finishedInitialRefresh = true;
            // Using the 'fake' width and height, as the distance from the origin of the panel to
            // the point where all of its child elements should reside along the top and left is gonna be a big number (tables are potentially far
            // from the actual origin).
            SetMeasuredDimension(View.MeasureSpec.MakeMeasureSpec(_model.AbsoluteWidth, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(_model.AbsoluteHeight, MeasureSpecMode.Exactly));
            List<GridLayer> layers = this._model.GridLayers;
            int layersCount = layers.Count;
            FastIterationDictionary<CellPath, List<CellModel>> hiddenLayer = this._model.HiddenLayer;
            List<CellPath> hiddenLayerKeys = this._model.HiddenLayer.KeyList;
            int hiddenLayerKeysCount = hiddenLayerKeys.Count;
            List<bool> hiddenLayerRemovedList = this._model.HiddenLayer.RemovedList;
            bool zVersionSet;
            long zVersion;
            // the intent here is to call RemoveCell on any cells that were removed since the last refresh.
            // RemoveCell will just move them way off screen and the next part can
            // recycle them and bring them back as necessary.
            // this must be done as a separate step since we don't want to put removed cells
            // in the hidden layer because the model will add them to those layers again
            // after they have been recycled into a new visible cell.
            // however the new visible layers have not been reconciled yet and we need to know
            // which visible cells to reuse after they are removed from the hidden layer.
            for (int h = 0; h < hiddenLayerKeysCount; h++) {
                if (!hiddenLayerRemovedList[h]) {
                    List<CellModel> hiddenLayerItem = hiddenLayer[hiddenLayerKeys[h]];
                    for (int j = 0; j < hiddenLayerItem.Count; j++) {
                        CellModel cell = hiddenLayerItem[j];
                        this.RemoveCell(cell);
                    }
                }
            }
            hiddenLayer.Clear();
            zVersionSet = false;
            zVersion = this._zVersion;
            for (int i = 0; i < layersCount; i++) {
                List<CellModel> layerItem = layers[i].ValueList;
                int vlCount = layers[i].ValueList.Count;
                List<bool> layerListRemovedList = layers[i].RemovedList;
                for (int j = 0; j < vlCount; j++) {
                    if (!layerListRemovedList[j]) {
                        CellModel item = layerItem[j];
                        // this is here because I know further up the tree we have special cases where the zorder might not change
                        // but the layer will so we just have to make sure that in scenarios like that
                        // we always assume that the zorder has changed too.
                        if (item.IsLayerDirty) {
                            zVersionSet = true;
                        }
                        // if we are setting a z version this is the first pass so we just need to check the indivual cells state
                        if (item.State == ModelStates.Recycled && item.ZVersion != zVersion) {
                            zVersionSet = true;
                        }
                    }
                }
            }
            if (zVersionSet) {
                if (this._zVersion == long.MaxValue - 1) {
                    this._zVersion = 0;
                } else {
                    this._zVersion = this._zVersion + 1;
                }
                zVersion = this._zVersion;
            }
            for (int i = 0; i < layersCount; i++) {
                List<CellModel> layerItem = layers[i].ValueList;
                int vlCount = layers[i].ValueList.Count;
                List<bool> layerListRemovedList = layers[i].RemovedList;
                for (int j = 0; j < vlCount; j++) {
                    if (!layerListRemovedList[j]) {
                        CellModel item = layerItem[j];
                        View childCell = (View)(object)this._presenterManager.GetCellPresenter(this.Context, item).NativeCell;
                        if (item.State == ModelStates.New) {
                            // If the cell is freshly added, we need to add it to the hierarchy and measure it.
                            AddView(childCell);
                        }
                        item.State = ModelStates.Inview;
                        // let the cell know it's about to redraw
                        item.NotifyReconciling();
                        // update the cell with the current state of the model
                        item.Presenter.ModelUpdated(item);
                        // clear all the dirty flags now
                        item.CleanDirtyFlags();
                        if (zVersionSet) {
                            item.ZVersion = zVersion;
                            childCell.BringToFront();
                        }
                    }
                }
            }
            MeasureChildCells();
            LayoutChildCells();
        }
        #endregion // Layout
        #region DrawChild
        protected override bool DrawChild(Canvas canvas, View child, long drawingTime) {
            canvas.Save();
            if (_model.IsClipRectEnabled) {
                GridCellBase cell = child as GridCellBase;
                if (cell != null) {
                    if (cell.Pinned != Infragistics.Controls.Grids.PinnedPositions.None) {
                        // Clip the cells.
                        RectF clip = GetClipRect(child, cell.Pinned);
                        canvas.ClipRect(clip);
                    }
                }
            }
            bool result = base.DrawChild(canvas, child, drawingTime);
            canvas.Restore();
            return result;
        }
        private RectF GetClipRect(View cell, Infragistics.Controls.Grids.PinnedPositions position) {
            double left = this._model.Left + this._model.InsetLeft;
            int width = this._model.FixedColumnWidthLeft;
            if (position == Infragistics.Controls.Grids.PinnedPositions.Right) {
                left = (Math.Min(this._model.FullWidth, this._model.Right) - this._model.FixedColumnWidthRight) - this._model.InsetRight;
                width = this._model.FixedColumnWidthRight;
            }
            return new Android.Graphics.RectF((float)left, cell.Top, (float)left + width, cell.Bottom);
        }
        #endregion // DrawChild
    }
}
#pragma warning restore 1591
#pragma warning restore 169
#pragma warning restore 618
