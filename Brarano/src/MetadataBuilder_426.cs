namespace Brarano
{
	internal static class MetadataBuilder_426
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var metadataObject = parent ?? new global::Uno.UI.DataBinding.BindableType(350, typeof(global::Windows.UI.Xaml.Controls.SwapChainBackgroundPanel));

			global::Brarano.MetadataBuilder_106.Build( metadataObject );

			// With a caller's parent object, this method only applies MetadataBuilder_106 and
			// returns that same object.
			if( parent == null )
			{
				metadataObject.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)CreateInstance);
			}
			return metadataObject;

			static object CreateInstance() => new global::Windows.UI.Xaml.Controls.SwapChainBackgroundPanel();
		}
	}
}
