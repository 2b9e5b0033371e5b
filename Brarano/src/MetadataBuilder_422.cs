namespace Brarano
{
	internal static class MetadataBuilder_422
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var metadataObject = parent ?? new global::Uno.UI.DataBinding.BindableType(375, typeof(global::Windows.UI.Xaml.Controls.SplitButton));

			global::Brarano.MetadataBuilder_032.Build( metadataObject );

			// Only an object created in this call gets the SplitButton activator; a passed-in
			// parent is left without one from here.
			if( parent == null )
			{
				metadataObject.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)CreateInstance);
			}
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SplitButton.CommandParameterProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SplitButton.CommandProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SplitButton.FlyoutProperty);

			return metadataObject;

			static object CreateInstance() => new global::Windows.UI.Xaml.Controls.SplitButton();
		}
	}
}
