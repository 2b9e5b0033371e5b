// Stand-in for Uno Platform's binding/XAML types: the entry point through which bindings find the app's metadata provider.
namespace Uno.UI.DataBinding
{
	public static class BindableMetadata
	{
		// The app assigns its generated provider here at start-up; bindings look types up through it.
		public static IBindableMetadataProvider Provider { get; set; }
	}

	public static partial class BindingPropertyHelper
	{
		// Only named by a using alias of the generated code; nothing calls into it.
		public static class Conversion
		{
		}
	}
}
