namespace Brarano
{
	internal static class MetadataBuilder_429
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			// A supplied parent is extended in place and returned; nothing here clears entries it
			// already holds.
			var metadataObject = parent ?? new global::Uno.UI.DataBinding.BindableType(11, typeof(global::Windows.UI.Xaml.Controls.SwipeItem));

			if( parent == null )
			{
				metadataObject.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)CreateInstance);
			}
			// Dispatcher and IsStoreInitialized get null setters, so binding can read them but
			// this metadata offers no way to assign them.
			metadataObject.AddProperty("Dispatcher", typeof(global::Windows.UI.Core.CoreDispatcher), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetDispatcher, null);
			metadataObject.AddProperty("IsStoreInitialized", typeof(bool), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetIsStoreInitialized, null);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwipeItem.BackgroundProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwipeItem.BehaviorOnInvokedProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwipeItem.CommandProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwipeItem.CommandParameterProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwipeItem.ForegroundProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwipeItem.IconSourceProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwipeItem.TextProperty);
			// DataContext and TemplatedParent are registered here directly as SwipeItem dependency
			// properties.
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwipeItem.DataContextProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwipeItem.TemplatedParentProperty);

			return metadataObject;

			static object CreateInstance() => new global::Windows.UI.Xaml.Controls.SwipeItem();
			// Both getters cast to SwipeItem and ignore precedence; IsStoreInitialized comes back
			// as a boxed bool.
			static object GetDispatcher(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.SwipeItem)instance).Dispatcher;
			static object GetIsStoreInitialized(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.SwipeItem)instance).IsStoreInitialized;
		}
	}
}
