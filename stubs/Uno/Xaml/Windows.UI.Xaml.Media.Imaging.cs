// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Xaml.Media.Imaging types the binding metadata names.
namespace Windows.UI.Xaml.Media.Imaging
{
	/// <summary>
	/// Empty here, whereas the real BitmapImage has UriSource, decode sizes and constructors.
	/// </summary>
	public class BitmapImage : global::Windows.UI.Xaml.Media.Imaging.BitmapSource
	{
	}

	public class BitmapSource : global::Windows.UI.Xaml.Media.ImageSource
	{
	}

	public class RenderTargetBitmap : global::Windows.UI.Xaml.Media.ImageSource
	{
	}

	public class SoftwareBitmapSource : global::Windows.UI.Xaml.Media.ImageSource
	{
	}

	public class SurfaceImageSource : global::Windows.UI.Xaml.Media.ImageSource
	{
	}

	public class SvgImageSource : global::Windows.UI.Xaml.Media.ImageSource
	{
	}

	public class VirtualSurfaceImageSource : global::Windows.UI.Xaml.Media.Imaging.SurfaceImageSource
	{
	}

	public class WriteableBitmap : global::Windows.UI.Xaml.Media.Imaging.BitmapSource
	{
	}
}
