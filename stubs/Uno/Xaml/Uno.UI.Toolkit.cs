// Stand-in for Uno Platform's binding/XAML types: the Uno.UI.Toolkit types the binding metadata names.
namespace Uno.UI.Toolkit
{
	public class ElevatedView : global::Windows.UI.Xaml.Controls.Control
	{
		/// <summary>
		/// Registered with type object and a null default, so unset reads give null rather than the
		/// toolkit's typed values.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty ElevationProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Elevation", typeof(object), typeof(ElevatedView), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ShadowColorProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ShadowColor", typeof(object), typeof(ElevatedView), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ElevatedContentProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ElevatedContent", typeof(object), typeof(ElevatedView), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty BackgroundProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Background", typeof(object), typeof(ElevatedView), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty CornerRadiusProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("CornerRadius", typeof(object), typeof(ElevatedView), null);
	}
}
