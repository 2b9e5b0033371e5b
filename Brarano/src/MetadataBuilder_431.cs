namespace Brarano
{
	internal static class MetadataBuilder_431
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var metadataObject = parent ?? new global::Uno.UI.DataBinding.BindableType(339, typeof(global::Windows.UI.Xaml.Controls.SymbolIcon));

			global::Brarano.MetadataBuilder_022.Build( metadataObject );

			if( parent == null )
			{
				metadataObject.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)CreateInstance);
			}
			// Symbol is added after MetadataBuilder_022 has run, so it is the last registration
			// made on the object.
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SymbolIcon.SymbolProperty);

			return metadataObject;

			static object CreateInstance() => new global::Windows.UI.Xaml.Controls.SymbolIcon();
		}
	}
}
