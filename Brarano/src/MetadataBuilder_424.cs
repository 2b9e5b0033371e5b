namespace Brarano
{
	internal static class MetadataBuilder_424
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var metadataObject = parent ?? new global::Uno.UI.DataBinding.BindableType(377, typeof(global::Windows.UI.Xaml.Controls.SplitView));

			global::Brarano.MetadataBuilder_030.Build( metadataObject );

			// The activator is tied to ownership: it is added only when parent is null, so this
			// builder adds no SplitView activator to an object it was handed.
			if( parent == null )
			{
				metadataObject.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)CreateInstance);
			}
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SplitView.LightDismissOverlayModeProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SplitView.CompactPaneLengthProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SplitView.ContentProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SplitView.PaneProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SplitView.DisplayModeProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SplitView.IsPaneOpenProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SplitView.OpenPaneLengthProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SplitView.PaneBackgroundProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SplitView.PanePlacementProperty);
			// TemplateSettings is registered through its dependency property here, not through a
			// getter function with a null setter.
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SplitView.TemplateSettingsProperty);

			return metadataObject;

			static object CreateInstance() => new global::Windows.UI.Xaml.Controls.SplitView();
		}
	}
}
