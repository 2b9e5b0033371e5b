/*
 * Registers Shape's bindable members onto a BindableType: first those from MetadataBuilder_023,
 * then Shape's stroke, fill and stretch dependency properties and a getter-only GeometryTransform
 * entry. Each shape builder in this document passes its own builder here to share these members,
 * and this method adds no activator.
 */
namespace Brarano
{
	internal static class MetadataBuilder_703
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
					type: typeof(global::Windows.UI.Xaml.Shapes.Shape)
				);

			MetadataBuilder_023.Build(builder);

			// GeometryTransform is added by name and type with a getter delegate and a null
			// setter, not through a dependency property.
			builder.AddProperty("GeometryTransform", typeof(global::Windows.UI.Xaml.Media.Transform), GetGeometryTransform, null);
			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Shape.StrokeDashCapProperty);
			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Shape.StrokeDashOffsetProperty);
			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Shape.StrokeEndLineCapProperty);
			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Shape.StrokeLineJoinProperty);
			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Shape.StrokeMiterLimitProperty);
			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Shape.StrokeStartLineCapProperty);
			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Shape.FillProperty);
			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Shape.StrokeProperty);
			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Shape.StrokeThicknessProperty);
			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Shape.StretchProperty);
			builder.AddProperty(global::Windows.UI.Xaml.Shapes.Shape.StrokeDashArrayProperty);

			return builder;
		}

		/// <summary>
		/// Ignores precedence and casts the instance, so an instance that is not a Shape throws
		/// InvalidCastException.
		/// </summary>
		private static object GetGeometryTransform(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Shapes.Shape)instance).GeometryTransform;
		}
	}
}
