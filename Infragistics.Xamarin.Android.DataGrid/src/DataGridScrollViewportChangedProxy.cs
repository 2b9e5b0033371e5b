using Infragistics.Xamarin.Android.DataVisualization;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Passes the scroll view's viewport changes (a scroll or a new content size) on to the grid
    /// view, which hands them to the engine.
    /// </summary>
    internal class DataGridScrollViewportChangedProxy : IViewportChangedCallBack
    {
        private readonly DataGridView _view;

        public DataGridScrollViewportChangedProxy(DataGridView view)
        {
            _view = view;
        }

        public void ViewportChanged(int left, int top, int right, int bottom)
        {
            _view.OnScrollViewportChanged(left, top, right, bottom);
        }
    }
}
