namespace Brarano
{
	internal static class MetadataBuilder_428
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var metadataObject = parent ?? new global::Uno.UI.DataBinding.BindableType(376, typeof(global::Windows.UI.Xaml.Controls.SwipeControl));

			global::Brarano.MetadataBuilder_032.Build( metadataObject );

			// When Build() is called without a parent, the new object also gets an activator that
			// constructs a SwipeControl with its parameterless constructor.
			if( parent == null )
			{
				metadataObject.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)CreateInstance);
			}
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwipeControl.BottomItemsProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwipeControl.LeftItemsProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwipeControl.RightItemsProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwipeControl.TopItemsProperty);

			return metadataObject;

			static object CreateInstance() => new global::Windows.UI.Xaml.Controls.SwipeControl();
		}
	}
}
