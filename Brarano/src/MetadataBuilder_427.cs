namespace Brarano
{
	internal static class MetadataBuilder_427
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var metadataObject = parent ?? new global::Uno.UI.DataBinding.BindableType(352, typeof(global::Windows.UI.Xaml.Controls.SwapChainPanel));

			global::Brarano.MetadataBuilder_106.Build( metadataObject );

			if( parent == null )
			{
				metadataObject.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)CreateInstance);
			}
			// The X and Y scales are registered as two separate entries.
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwapChainPanel.CompositionScaleXProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwapChainPanel.CompositionScaleYProperty);

			return metadataObject;

			static object CreateInstance() => new global::Windows.UI.Xaml.Controls.SwapChainPanel();
		}
	}
}
