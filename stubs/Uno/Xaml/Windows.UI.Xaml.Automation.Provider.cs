// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Xaml.Automation.Provider types the binding metadata names.
namespace Windows.UI.Xaml.Automation.Provider
{
	public class IRawElementProviderSimple : global::Windows.UI.Xaml.DependencyObject
	{
	}
}
