// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Xaml.Media types the binding metadata names.
namespace Windows.UI.Xaml.Media
{
	public class GradientBrush : global::Windows.UI.Xaml.Media.Brush
	{
	}

	public class Brush : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class Geometry : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class TileBrush : global::Windows.UI.Xaml.Media.Brush
	{
	}

	public class AcrylicBrush : global::Windows.UI.Xaml.Media.XamlCompositionBrushBase
	{
	}

	public class XamlCompositionBrushBase : global::Windows.UI.Xaml.Media.Brush
	{
	}

	public class ArcSegment : global::Windows.UI.Xaml.Media.PathSegment
	{
	}

	public class PathSegment : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class BezierSegment : global::Windows.UI.Xaml.Media.PathSegment
	{
	}

	public class BitmapCache : global::Windows.UI.Xaml.Media.CacheMode
	{
	}

	public class CacheMode : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class CompositeTransform : global::Windows.UI.Xaml.Media.Transform
	{
	}

	public class Transform : global::Windows.UI.Xaml.Media.GeneralTransform
	{
	}

	public class GeneralTransform : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class EllipseGeometry : global::Windows.UI.Xaml.Media.Geometry
	{
	}

	public class GeometryCollection : global::Windows.UI.Xaml.DependencyObjectCollection
	{
	}

	public class GeometryGroup : global::Windows.UI.Xaml.Media.Geometry
	{
	}

	public class GradientStop : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class GradientStopCollection : global::Windows.UI.Xaml.DependencyObjectCollection
	{
	}

	public class ImageBrush : global::Windows.UI.Xaml.Media.TileBrush
	{
	}

	public class ImageSource : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class LinearGradientBrush : global::Windows.UI.Xaml.Media.GradientBrush
	{
	}

	public class LineGeometry : global::Windows.UI.Xaml.Media.Geometry
	{
	}

	public class LineSegment : global::Windows.UI.Xaml.Media.PathSegment
	{
	}

	public class Matrix3DProjection : global::Windows.UI.Xaml.Media.Projection
	{
	}

	public class Projection : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class MatrixTransform : global::Windows.UI.Xaml.Media.Transform
	{
	}

	public class PathFigure : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class PathFigureCollection : global::Windows.UI.Xaml.DependencyObjectCollection
	{
	}

	public class PathGeometry : global::Windows.UI.Xaml.Media.Geometry
	{
	}

	public class PathSegmentCollection : global::Windows.UI.Xaml.DependencyObjectCollection
	{
	}

	public class PlaneProjection : global::Windows.UI.Xaml.Media.Projection
	{
	}

	public class PolyBezierSegment : global::Windows.UI.Xaml.Media.PathSegment
	{
	}

	public class PolyLineSegment : global::Windows.UI.Xaml.Media.PathSegment
	{
	}

	public class PolyQuadraticBezierSegment : global::Windows.UI.Xaml.Media.PathSegment
	{
	}

	public class QuadraticBezierSegment : global::Windows.UI.Xaml.Media.PathSegment
	{
	}

	public class RectangleGeometry : global::Windows.UI.Xaml.Media.Geometry
	{
	}

	public class RevealBackgroundBrush : global::Windows.UI.Xaml.Media.RevealBrush
	{
	}

	public class RevealBrush : global::Windows.UI.Xaml.Media.XamlCompositionBrushBase
	{
	}

	public class RevealBorderBrush : global::Windows.UI.Xaml.Media.RevealBrush
	{
	}

	public class RotateTransform : global::Windows.UI.Xaml.Media.Transform
	{
	}

	public class ScaleTransform : global::Windows.UI.Xaml.Media.Transform
	{
	}

	public class Shadow : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class SkewTransform : global::Windows.UI.Xaml.Media.Transform
	{
	}

	public class SolidColorBrush : global::Windows.UI.Xaml.Media.Brush
	{
	}

	public class ThemeShadow : global::Windows.UI.Xaml.Media.Shadow
	{
	}

	public class TimelineMarker : global::Windows.UI.Xaml.DependencyObject
	{
		/// <summary>
		/// Registered as object with null metadata here; the real Text and Type are strings and
		/// Time is a TimeSpan.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty TextProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Text", typeof(object), typeof(TimelineMarker), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty TimeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Time", typeof(object), typeof(TimelineMarker), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty TypeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Type", typeof(object), typeof(TimelineMarker), null);
	}

	public class TransformGroup : global::Windows.UI.Xaml.Media.Transform
	{
		/// <summary>
		/// Typed object here, where the real Children holds a TransformCollection.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty ChildrenProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Children", typeof(object), typeof(TransformGroup), null);
		/// <summary>
		/// Settable here; the real Value is read-only.
		/// </summary>
		public global::Windows.UI.Xaml.Media.Matrix Value { get; set; }
	}

	public class TranslateTransform : global::Windows.UI.Xaml.Media.Transform
	{
		/// <summary>
		/// Registered as object here, where the real X and Y are double.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty XProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("X", typeof(object), typeof(TranslateTransform), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty YProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Y", typeof(object), typeof(TranslateTransform), null);
	}

	public class XamlLight : global::Windows.UI.Xaml.DependencyObject
	{
		public global::Windows.UI.Composition.CompositionLight CompositionLight { get; set; }
	}

	/// <summary>
	/// Empty here, unlike the real Matrix with M11, M12, M21, M22, OffsetX and OffsetY.
	/// </summary>
	public struct Matrix
	{
	}

	/// <summary>
	/// A plain class here; the real collection is a list of TimelineMarker.
	/// </summary>
	public class TimelineMarkerCollection
	{
	}
}
