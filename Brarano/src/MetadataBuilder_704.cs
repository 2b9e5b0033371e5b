/*
 * Builds Line binding metadata: the Shape members from MetadataBuilder_703 go onto the builder
 * first, then the four endpoint coordinates X1, X2, Y1 and Y2.
 */
namespace Brarano
{
	internal static class MetadataBuilder_704
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var builder = parent
				?? new Uno.UI.DataBinding.BindableType(
					depth: 353,
					type: typeof(global::Windows.UI.Xaml.Shapes.Line)
				);

			MetadataBuilder_703.Build(builder);

			// Only a builder created here, not one handed in by a caller, gets the Line activator.
			if(parent == null)
			{
				builder.AddActivator(CreateInstance);
			}

			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Line.X1Property);
			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Line.X2Property);
			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Line.Y1Property);
			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Line.Y2Property);

			return builder;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Shapes.Line();
		}
	}
}
