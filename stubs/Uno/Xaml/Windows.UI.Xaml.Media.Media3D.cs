// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Xaml.Media.Media3D types the binding metadata names.
namespace Windows.UI.Xaml.Media.Media3D
{
	public class CompositeTransform3D : global::Windows.UI.Xaml.Media.Media3D.Transform3D
	{
	}

	public class Transform3D : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class PerspectiveTransform3D : global::Windows.UI.Xaml.Media.Media3D.Transform3D
	{
	}
}
