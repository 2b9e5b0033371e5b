// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Xaml.Shapes types the binding metadata names.
namespace Windows.UI.Xaml.Shapes
{
	public class Ellipse : global::Windows.UI.Xaml.Shapes.Shape
	{
	}

	public class Shape : global::Windows.UI.Xaml.FrameworkElement
	{
		/// <summary>
		/// Every Shape property here is registered as object with null metadata, where the real
		/// ones are typed, such as Brush for Fill and Stroke and double for StrokeThickness.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty StrokeDashCapProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("StrokeDashCap", typeof(object), typeof(Shape), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty StrokeDashOffsetProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("StrokeDashOffset", typeof(object), typeof(Shape), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty StrokeEndLineCapProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("StrokeEndLineCap", typeof(object), typeof(Shape), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty StrokeLineJoinProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("StrokeLineJoin", typeof(object), typeof(Shape), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty StrokeMiterLimitProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("StrokeMiterLimit", typeof(object), typeof(Shape), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty StrokeStartLineCapProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("StrokeStartLineCap", typeof(object), typeof(Shape), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty FillProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Fill", typeof(object), typeof(Shape), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty StrokeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Stroke", typeof(object), typeof(Shape), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty StrokeThicknessProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("StrokeThickness", typeof(object), typeof(Shape), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty StretchProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Stretch", typeof(object), typeof(Shape), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty StrokeDashArrayProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("StrokeDashArray", typeof(object), typeof(Shape), null);
		/// <summary>
		/// Settable here; the real GeometryTransform is read-only.
		/// </summary>
		public global::Windows.UI.Xaml.Media.Transform GeometryTransform { get; set; }
	}

	public class Line : global::Windows.UI.Xaml.Shapes.Shape
	{
		/// <summary>
		/// Object here; the real X1, X2, Y1 and Y2 are double.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty X1Property
			= global::Windows.UI.Xaml.DependencyProperty.Register("X1", typeof(object), typeof(Line), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty X2Property
			= global::Windows.UI.Xaml.DependencyProperty.Register("X2", typeof(object), typeof(Line), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty Y1Property
			= global::Windows.UI.Xaml.DependencyProperty.Register("Y1", typeof(object), typeof(Line), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty Y2Property
			= global::Windows.UI.Xaml.DependencyProperty.Register("Y2", typeof(object), typeof(Line), null);
	}

	public class Path : global::Windows.UI.Xaml.Shapes.Shape
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty DataProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Data", typeof(object), typeof(Path), null);
	}

	public class Polygon : global::Windows.UI.Xaml.Shapes.Shape
	{
		/// <summary>
		/// Object here; the real types are FillRule and PointCollection.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty FillRuleProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("FillRule", typeof(object), typeof(Polygon), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PointsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Points", typeof(object), typeof(Polygon), null);
	}

	public class Polyline : global::Windows.UI.Xaml.Shapes.Shape
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty FillRuleProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("FillRule", typeof(object), typeof(Polyline), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PointsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Points", typeof(object), typeof(Polyline), null);
	}

	public class Rectangle : global::Windows.UI.Xaml.Shapes.Shape
	{
		/// <summary>
		/// Object here rather than the real double.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty RadiusYProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("RadiusY", typeof(object), typeof(Rectangle), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty RadiusXProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("RadiusX", typeof(object), typeof(Rectangle), null);
	}
}
