namespace Brarano
{
	internal static class MetadataBuilder_434
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var metadataObject = parent ?? new global::Uno.UI.DataBinding.BindableType(21, typeof(global::Windows.UI.Xaml.Controls.TextCommandBarFlyout));

			global::Brarano.MetadataBuilder_315.Build( metadataObject );

			// With a parent supplied, only MetadataBuilder_315 runs on it before it is returned.
			if( parent == null )
			{
				metadataObject.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)CreateInstance);
			}
			return metadataObject;

			static object CreateInstance() => new global::Windows.UI.Xaml.Controls.TextCommandBarFlyout();
		}
	}
}
