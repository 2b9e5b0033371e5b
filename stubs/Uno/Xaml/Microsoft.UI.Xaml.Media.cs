// Stand-in for Uno Platform's binding/XAML types: the Microsoft.UI.Xaml.Media types the binding metadata names.
namespace Microsoft.UI.Xaml.Media
{
	public class RadialGradientBrush : global::Windows.UI.Xaml.Media.GradientBrush
	{
	}
}
