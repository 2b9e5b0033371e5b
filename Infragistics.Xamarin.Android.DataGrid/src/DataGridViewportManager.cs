using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Moves the grid's viewport by scrolling its view; the view then reports the new viewport
    /// back to the grid.
    /// </summary>
    internal class DataGridViewportManager : IViewportManager
    {
        private readonly DataGridView _view;

        public DataGridViewportManager(DataGridView view)
        {
            _view = view;
        }

        public void MoveViewportTo(int x, int y)
        {
            _view.ScrollTo(x, y);
        }
    }
}
