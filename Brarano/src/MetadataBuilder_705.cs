/*
 * Builds Path binding metadata by adding Path's Data property on top of the Shape members that
 * MetadataBuilder_703 puts on the same builder.
 */
namespace Brarano
{
	internal static class MetadataBuilder_705
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var builder = parent
				?? new Uno.UI.DataBinding.BindableType(
					depth: 350,
					type: typeof(global::Windows.UI.Xaml.Shapes.Path)
				);

			MetadataBuilder_703.Build(builder);

			// The activator is skipped when a caller supplied the builder.
			if(parent == null)
			{
				builder.AddActivator(CreateInstance);
			}

			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Path.DataProperty);

			return builder;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Shapes.Path();
		}
	}
}
