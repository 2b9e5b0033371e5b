// Stand-in for Uno Platform's binding/XAML types: the Uno.Media types the binding metadata names.
namespace Uno.Media
{
	public class StreamGeometry : global::Windows.UI.Xaml.Media.Geometry
	{
	}
}
