// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Xaml.Input types the binding metadata names.
namespace Windows.UI.Xaml.Input
{
	public class InputScope : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class InputScopeName : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class KeyboardAccelerator : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class StandardUICommand : global::Windows.UI.Xaml.Input.XamlUICommand
	{
	}

	public class XamlUICommand : global::Windows.UI.Xaml.DependencyObject
	{
	}
}
