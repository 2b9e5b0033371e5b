namespace Brarano
{
	internal static class MetadataBuilder_432
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var metadataObject = parent ?? new global::Uno.UI.DataBinding.BindableType(6, typeof(global::Windows.UI.Xaml.Controls.SymbolIconSource));

			global::Brarano.MetadataBuilder_301.Build( metadataObject );

			if( parent == null )
			{
				metadataObject.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)CreateInstance);
			}
			// This Symbol entry is taken from SymbolIconSource, not from SymbolIcon.
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SymbolIconSource.SymbolProperty);

			return metadataObject;

			static object CreateInstance() => new global::Windows.UI.Xaml.Controls.SymbolIconSource();
		}
	}
}
