/*
 * Keeps reusable CellModel instances in stacks keyed by string. Enqueue stores a model under its
 * StyleKey and marks it Recycled. Dequeue pops the most recently stored model for a key, or
 * returns null when there is none.
 */
using System.Collections.Generic;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class RecyclingManager
    {
        public RecyclingManager()
        {
            this._pools = new Dictionary<string, Stack<CellModel>>();
        }

        public CellModel Dequeue(string id)
        {
            // For a key not seen before, an empty pool is created and null is returned, so the
            // caller gets no model to reuse.
            if (!_pools.ContainsKey(id))
            {
                _pools.Add(id, new Stack<CellModel>());
                return null;
            }

            Stack<CellModel> pool = _pools[id];
            if (pool.Count > 0)
            {
                CellModel result = pool.Pop();

                // A popped model still marked Inview is switched to Recycled; models in other
                // states are left as they are.
                if (result.State == ModelStates.Inview)
                {
                    result.State = ModelStates.Recycled;
                }
                return result;
            }
            else
            {
                return null;
            }
        }

        public void Enqueue(CellModel model)
        {
            model.State = ModelStates.Recycled;

            if (!_pools.ContainsKey(model.StyleKey))
            {
                _pools.Add(model.StyleKey, new Stack<CellModel>());
            }
            _pools[model.StyleKey].Push(model);
        }

        #region Members 

        Dictionary<string, Stack<CellModel>> _pools;

        #endregion
    }
}
