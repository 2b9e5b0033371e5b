/*
 * Builds Ellipse binding metadata by filling one BindableType with the Shape members from
 * MetadataBuilder_703 and, for a new builder, an activator.
 */
namespace Brarano
{
	internal static class MetadataBuilder_702
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var builder = parent
				?? new Uno.UI.DataBinding.BindableType(
					depth: 349,
					type: typeof(global::Windows.UI.Xaml.Shapes.Ellipse)
				);

			MetadataBuilder_703.Build(builder);

			// A builder supplied by a caller keeps its own activator; only a builder made here
			// gets one.
			if(parent == null)
			{
				builder.AddActivator(CreateInstance);
			}

			return builder;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Shapes.Ellipse();
		}
	}
}
