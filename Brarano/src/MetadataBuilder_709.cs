/*
 * Builds binding metadata for ElevatedView. Unlike the shape builders here, it takes its base
 * members from MetadataBuilder_030, then adds the elevation, shadow colour, content, background
 * and corner radius properties.
 */
namespace Brarano
{
	internal static class MetadataBuilder_709
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			// Depth 372 is used only when no parent builder is passed in.
			var builder = parent
				?? new Uno.UI.DataBinding.BindableType(
					depth: 372,
					type: typeof(global::Uno.UI.Toolkit.ElevatedView)
				);

			MetadataBuilder_030.Build(builder);

			// An activator is added only for a builder made here.
			if(parent == null)
			{
				builder.AddActivator(CreateInstance);
			}

			builder.AddProperty(global::Uno.UI.Toolkit.ElevatedView.ElevationProperty);
			builder.AddProperty(global::Uno.UI.Toolkit.ElevatedView.ShadowColorProperty);
			builder.AddProperty(global::Uno.UI.Toolkit.ElevatedView.ElevatedContentProperty);
			builder.AddProperty(global::Uno.UI.Toolkit.ElevatedView.BackgroundProperty);
			builder.AddProperty(global::Uno.UI.Toolkit.ElevatedView.CornerRadiusProperty);

			return builder;
		}

		private static object CreateInstance()
		{
			return new global::Uno.UI.Toolkit.ElevatedView();
		}
	}
}
