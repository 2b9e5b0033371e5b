namespace Brarano
{
	internal static class MetadataBuilder_421
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var metadataObject = parent ?? new global::Uno.UI.DataBinding.BindableType(377, typeof(global::Windows.UI.Xaml.Controls.SettingsFlyout));

			global::Brarano.MetadataBuilder_032.Build( metadataObject );

			if( parent == null )
			{
				metadataObject.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)CreateInstance);
			}
			// TemplateSettings is registered by name with a getter and a null setter, so binding
			// can read it through this entry but this metadata offers no way to write it.
			metadataObject.AddProperty("TemplateSettings", typeof(global::Windows.UI.Xaml.Controls.Primitives.SettingsFlyoutTemplateSettings), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetTemplateSettings, null);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SettingsFlyout.HeaderBackgroundProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SettingsFlyout.HeaderForegroundProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SettingsFlyout.IconSourceProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SettingsFlyout.TitleProperty);

			return metadataObject;

			static object CreateInstance() => new global::Windows.UI.Xaml.Controls.SettingsFlyout();
			// Casts to SettingsFlyout and ignores the precedence argument; an instance of any
			// other type throws InvalidCastException.
			static object GetTemplateSettings(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.SettingsFlyout)instance).TemplateSettings;
		}
	}
}
