/*
 * Builds binding metadata for SemanticZoom. Either a fresh BindableType or the caller's own object
 * first gets MetadataBuilder_030's entries and then five SemanticZoom dependency properties; a
 * parameterless activator is added only when the object was created here.
 */
namespace Brarano
{
	internal static class MetadataBuilder_420
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var metadataObject = parent ?? new global::Uno.UI.DataBinding.BindableType(372, typeof(global::Windows.UI.Xaml.Controls.SemanticZoom));

			global::Brarano.MetadataBuilder_030.Build( metadataObject );

			// A caller that passes its own object gets no SemanticZoom activator from this method;
			// only a self-created object receives one.
			if( parent == null )
			{
				metadataObject.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)CreateInstance);
			}
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SemanticZoom.CanChangeViewsProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SemanticZoom.IsZoomOutButtonEnabledProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SemanticZoom.IsZoomedInViewActiveProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SemanticZoom.ZoomedInViewProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SemanticZoom.ZoomedOutViewProperty);

			return metadataObject;

			static object CreateInstance() => new global::Windows.UI.Xaml.Controls.SemanticZoom();
		}
	}
}
