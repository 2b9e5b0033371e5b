// Stand-in for Uno Platform's binding/XAML types: the UI thread's dispatcher every DependencyObject reports.
namespace Windows.UI.Core
{
	public sealed class CoreDispatcher
	{
		public static CoreDispatcher Main { get; } = new CoreDispatcher();
	}
}
