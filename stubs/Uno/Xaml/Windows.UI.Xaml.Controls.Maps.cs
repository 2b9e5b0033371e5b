// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Xaml.Controls.Maps types the binding metadata names.
namespace Windows.UI.Xaml.Controls.Maps
{
	public class CustomMapTileDataSource : global::Windows.UI.Xaml.Controls.Maps.MapTileDataSource
	{
	}

	public class MapTileDataSource : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class HttpMapTileDataSource : global::Windows.UI.Xaml.Controls.Maps.MapTileDataSource
	{
	}

	public class LocalMapTileDataSource : global::Windows.UI.Xaml.Controls.Maps.MapTileDataSource
	{
	}

	public class MapBillboard : global::Windows.UI.Xaml.Controls.Maps.MapElement
	{
	}

	public class MapElement : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class MapCamera : global::Windows.UI.Xaml.DependencyObject
	{
	}

	/// <summary>
	/// MapControl has an empty body in this stub, whereas in UWP it is a full control with members
	/// such as Center, ZoomLevel and MapElements; every class in this file is equally empty.
	/// </summary>
	public class MapControl : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class MapCustomExperience : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class MapElement3D : global::Windows.UI.Xaml.Controls.Maps.MapElement
	{
	}

	public class MapElementsLayer : global::Windows.UI.Xaml.Controls.Maps.MapLayer
	{
	}

	public class MapLayer : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class MapIcon : global::Windows.UI.Xaml.Controls.Maps.MapElement
	{
	}

	public class MapInputEventArgs : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class MapItemsControl : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class MapModel3D : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class MapPolygon : global::Windows.UI.Xaml.Controls.Maps.MapElement
	{
	}

	public class MapPolyline : global::Windows.UI.Xaml.Controls.Maps.MapElement
	{
	}

	public class MapRouteView : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class MapScene : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class MapStyleSheet : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class MapTileSource : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class StreetsideExperience : global::Windows.UI.Xaml.Controls.Maps.MapCustomExperience
	{
	}

	public class StreetsidePanorama : global::Windows.UI.Xaml.DependencyObject
	{
	}
}
