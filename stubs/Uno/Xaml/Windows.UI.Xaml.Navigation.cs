// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Xaml.Navigation types the binding metadata names.
namespace Windows.UI.Xaml.Navigation
{
	public class PageStackEntry : global::Windows.UI.Xaml.DependencyObject
	{
	}
}
