// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Xaml.Data types the binding metadata names.
namespace Windows.UI.Xaml.Data
{
	public class Binding : global::Windows.UI.Xaml.Data.BindingBase
	{
	}

	public class BindingBase : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class CollectionViewSource : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class TemplateBinding : global::Windows.UI.Xaml.Data.Binding
	{
	}
}
