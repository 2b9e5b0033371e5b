using System;

using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Class implementing IDataSourceUpdateNotifier for asynchronous interaction with the Grid
    /// </summary>
    internal class DataSourceNotificationBridge : IDataSourceUpdateNotifier
    {
        /// <summary>
        /// Every notice is forwarded straight to this grid without null checks, so a null grid
        /// fails on the first notice rather than at construction.
        /// </summary>
        private Grid _owner;
        /// <summary>
        /// Initialize a new instance of DataSourceNotificationBridge
        /// </summary>
        /// <param name="grid">The grid to be notified of events.</param>
        public DataSourceNotificationBridge(Grid grid) {
            this._owner = grid;
        }

        /// <summary>
        /// Tells the grid that the item range from startIndex to endIndex has become available from
        /// the data source.
        /// </summary>
        public void RangeActualized(int startIndex, int endIndex)
        {
            this._owner.OnDataSourceRangeActualized(startIndex, endIndex);
        }
        /// <summary>
        /// The given item at a given index has changed
        /// </summary>
        /// <param name="index">Index of item at</param>
        /// <param name="oldItem">Item being replaced</param>
        /// <param name="newItem">New item</param>
        public void NotifySetItem(int index, object oldItem, object newItem)
        {
            _owner.OnSetItem(index, oldItem, newItem);
        }

        /// <summary>
        /// Data source has been cleared
        /// </summary>
        public void NotifyClearItems()
        {
            _owner.OnClearItems();
        }

        /// <summary>
        /// A new item has been added at a given index
        /// </summary>
        /// <param name="index">Index of new item</param>
        /// <param name="newItem">New item</param>
        public void NotifyInsertItem(int index, object newItem)
        {
            _owner.OnInsertItem(index, newItem);
        }

        /// <summary>
        /// An item has been removed at a given index
        /// </summary>
        /// <param name="index">Index from which item has been removed</param>
        /// <param name="oldItem">Item removed from index</param>
        public void NotifyRemoveItem(int index, object oldItem)
        {
            _owner.OnRemoveItem( index, oldItem);
        }
    }
}
