// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Xaml.Printing types the binding metadata names.
namespace Windows.UI.Xaml.Printing
{
	public class PrintDocument : global::Windows.UI.Xaml.DependencyObject
	{
	}
}
