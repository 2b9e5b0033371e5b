/*
 * Builds Polygon binding metadata: the Shape members come from MetadataBuilder_703, then FillRule
 * and Points are added to the same BindableType.
 */
namespace Brarano
{
	internal static class MetadataBuilder_706
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			// Without a parent, a new descriptor for Polygon is made with depth 351, the same
			// value that MetadataBuilder_707 and MetadataBuilder_708 use.
			var builder = parent
				?? new Uno.UI.DataBinding.BindableType(
					depth: 351,
					type: typeof(global::Windows.UI.Xaml.Shapes.Polygon)
				);

			MetadataBuilder_703.Build(builder);

			if(parent == null)
			{
				builder.AddActivator(CreateInstance);
			}

			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Polygon.FillRuleProperty);
			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Polygon.PointsProperty);

			return builder;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Shapes.Polygon();
		}
	}
}
