/*
 * Builds Rectangle binding metadata: Shape members from MetadataBuilder_703, an activator for a
 * builder made here, then the corner radii, with RadiusY registered before RadiusX.
 */
namespace Brarano
{
	internal static class MetadataBuilder_708
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var builder = parent
				?? new Uno.UI.DataBinding.BindableType(
					depth: 351,
					type: typeof(global::Windows.UI.Xaml.Shapes.Rectangle)
				);

			MetadataBuilder_703.Build(builder);

			if(parent == null)
			{
				builder.AddActivator(CreateInstance);
			}

			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Rectangle.RadiusYProperty);
			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Rectangle.RadiusXProperty);

			return builder;
		}

		/// <summary>
		/// Parameterless factory handed to AddActivator; it returns a new Rectangle on every call.
		/// </summary>
		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Shapes.Rectangle();
		}
	}
}
