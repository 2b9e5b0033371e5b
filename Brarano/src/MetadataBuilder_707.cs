/*
 * Builds Polyline binding metadata in the same order as the Polygon builder: Shape members through
 * MetadataBuilder_703, an activator when the builder was created here, then FillRule and Points.
 */
namespace Brarano
{
	internal static class MetadataBuilder_707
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
					type: typeof(global::Windows.UI.Xaml.Shapes.Polyline)
				);

			MetadataBuilder_703.Build(builder);

			// Passing in a builder suppresses the activator.
			if(parent == null)
			{
				builder.AddActivator(CreateInstance);
			}

			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Polyline.FillRuleProperty);
			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Polyline.PointsProperty);

			return builder;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Shapes.Polyline();
		}
	}
}
