using System.Collections.Generic;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Keeps the cell models of the visual model's layers: gives a visible cell path its model
    /// (the one already there, one moved from another layer, a recycled one of the same style
    /// key, or a new one from the grid), binds it to its data, places it, and takes models out of
    /// the layers into the hidden layer and the recycling pools.
    /// </summary>
    internal class GridLayerController
    {
        #region Member Variables

        private readonly RecyclingManager _recyclingManager = new RecyclingManager();

        #endregion // Member Variables

        #region GetModel

        /// <summary>
        /// The model shown for a path in any layer, or null.
        /// </summary>
        public CellModel GetModel(CellPath path, VisualModel model)
        {
            List<GridLayer> layers = model.GridLayers;
            for (int i = 0; i < layers.Count; i++)
            {
                if (layers[i].ContainsKey(path))
                    return layers[i][path];
            }
            return null;
        }

        #endregion // GetModel

        #region EnsureModelReady

        /// <summary>
        /// Returns the model for a visible path in the desired layer. A model found in another
        /// layer is moved; otherwise a pooled model of the resolved style key is reused, or the
        /// grid creates one, and it is attached and bound to the row's value. The path may be a
        /// reused object of the caller, so the layer keeps a copy.
        /// </summary>
        public CellModel EnsureModelReady(CellPath path, Grid grid, VisualModel model, GridLayer desiredLayer, ModelTypes modelType, bool isPinned, bool isSticky, bool isLastPinned)
        {
            CellModel cell = null;

            if (desiredLayer.ContainsKey(path))
            {
                cell = desiredLayer[path];
            }
            else
            {
                List<GridLayer> layers = model.GridLayers;
                for (int i = 0; i < layers.Count; i++)
                {
                    GridLayer layer = layers[i];
                    if (layer != desiredLayer && layer.ContainsKey(path))
                    {
                        cell = layer[path];
                        layer.Remove(path);
                        desiredLayer.Add(cell.Path, cell);
                        cell.IsLayerDirty = true;
                        break;
                    }
                }
            }

            if (cell == null)
            {
                cell = this.CreateBoundModel((CellPath)path.Clone(), grid, modelType);
                desiredLayer.Add(cell.Path, cell);
                cell.IsLayerDirty = true;
            }
            else
            {
                // Flags that are not part of the key can change while the cell stays in view.
                cell.Path.Pinned = path.Pinned;
                cell.Path.IsPinnedBottom = path.IsPinnedBottom;
                cell.Path.BottomPinnedPosition = path.BottomPinnedPosition;
                cell.Path.IsPushedUnderStickyRows = path.IsPushedUnderStickyRows;
                cell.Path.IsCompletelyHiddenUnderStickyRows = path.IsCompletelyHiddenUnderStickyRows;
            }

            cell.ModelType = modelType;
            cell.IsRowPinned = isPinned;
            cell.IsRowSticky = isSticky;
            cell.IsLastStickyRow = isLastPinned;
            return cell;
        }

        /// <summary>
        /// Resolves the cell's value and style key, takes a pooled model of that key or has the
        /// grid create one, and lets the cell's definition attach to it and bind the value.
        /// </summary>
        private CellModel CreateBoundModel(CellPath path, Grid grid, ModelTypes modelType)
        {
            IDataAdapter adapter = grid.Adapter;
            int dataRow = -1;
            object value = null;
            object rowObject = null;

            // Only content cells (data rows, spanning rows) carry a value; headers and separators
            // take what they show from their definitions.
            if (path.IsContentCell)
            {
                dataRow = adapter.GetDataRow(path);
                if (dataRow != -1)
                {
                    value = adapter.ResolveValueForPath(grid, path);
                    rowObject = adapter.ResolveRow(dataRow);
                }
            }

            string styleKey = grid.GetStyleKey(path, grid, value, dataRow);

            CellModel cell = null;
            if (styleKey != null)
                cell = _recyclingManager.Dequeue(styleKey);

            if (cell == null)
            {
                cell = grid.CreateModel(path, styleKey);
                cell.State = ModelStates.New;
            }

            cell.Path = path;
            cell.ModelType = modelType;
            cell.DataRow = dataRow;
            grid.OnModelRejoined(cell, value, rowObject);
            return cell;
        }

        #endregion // EnsureModelReady

        #region PositionModel

        /// <summary>
        /// Sets the cell's bounds in content coordinates.
        /// </summary>
        public void PositionModel(CellModel cell, VisualModel model, double left, double top, double width, double height)
        {
            cell.SetBounds(left, top, width, height);
        }

        #endregion // PositionModel

        #region RemoveModelFromLayer

        /// <summary>
        /// Takes a model out of a layer. It goes to the hidden layer, so the renderer can move its
        /// view away, and to the pool of its style key, so a cell of the same style can reuse it.
        /// </summary>
        public void RemoveModelFromLayer(CellPath path, GridLayer layer, VisualModel model)
        {
            if (!layer.ContainsKey(path))
                return;

            CellModel cell = layer[path];
            layer.Remove(path);

            List<CellModel> hidden;
            if (model.HiddenLayer.ContainsKey(cell.Path))
            {
                hidden = model.HiddenLayer[cell.Path];
            }
            else
            {
                hidden = new List<CellModel>();
                model.HiddenLayer.Add(cell.Path, hidden);
            }
            if (!hidden.Contains(cell))
                hidden.Add(cell);

            if (cell.StyleKey != null)
            {
                // A model the renderer has not taken in yet stays New, so that when it is reused
                // its view is still added.
                bool isNew = cell.State == ModelStates.New;
                _recyclingManager.Enqueue(cell);
                if (isNew)
                    cell.State = ModelStates.New;
            }
        }

        #endregion // RemoveModelFromLayer
    }
}
