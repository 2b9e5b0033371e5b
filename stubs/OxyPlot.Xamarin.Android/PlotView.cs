// Stand-in for OxyPlot.Xamarin.Android.PlotView (Android plot view): holds its model and updates it, draws nothing.
using Android.Content;

namespace OxyPlot.Xamarin.Android
{
    public class PlotView : global::Android.Views.View
    {
        public PlotView(Context context) : base(context) { }

        public PlotModel Model { get; set; }

        /// <summary>Updates the model (axes and series data) as the real view does before drawing.</summary>
        public void InvalidatePlot(bool updateData = true)
        {
            ((IPlotModel)Model)?.Update(updateData);
        }
    }
}
