namespace Brarano
{
	internal static class MetadataBuilder_430
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var metadataObject = parent ?? new global::Uno.UI.DataBinding.BindableType(9, typeof(global::Windows.UI.Xaml.Controls.SwipeItems));

			if( parent == null )
			{
				metadataObject.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)CreateInstance);
			}
			// Size is registered as uint and Count as int, and each getter boxes the value in its
			// own type, so a binding sees the two entries with different numeric types.
			metadataObject.AddProperty("Size", typeof(uint), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetSize, null);
			metadataObject.AddProperty("Count", typeof(int), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetCount, null);
			metadataObject.AddProperty("IsReadOnly", typeof(bool), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetIsReadOnly, null);
			// All five getter-based entries pass null as the setter and are read-only through this
			// metadata.
			metadataObject.AddProperty("Dispatcher", typeof(global::Windows.UI.Core.CoreDispatcher), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetDispatcher, null);
			metadataObject.AddProperty("IsStoreInitialized", typeof(bool), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetIsStoreInitialized, null);
			// Mode is the only SwipeItems-specific dependency property added here.
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwipeItems.ModeProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwipeItems.DataContextProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.SwipeItems.TemplatedParentProperty);

			return metadataObject;

			static object CreateInstance() => new global::Windows.UI.Xaml.Controls.SwipeItems();
			// Each getter casts the untyped instance to SwipeItems and ignores precedence; an
			// instance of any other type throws InvalidCastException.
			static object GetSize(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.SwipeItems)instance).Size;
			static object GetCount(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.SwipeItems)instance).Count;
			static object GetIsReadOnly(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.SwipeItems)instance).IsReadOnly;
			static object GetDispatcher(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.SwipeItems)instance).Dispatcher;
			static object GetIsStoreInitialized(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.SwipeItems)instance).IsStoreInitialized;
		}
	}
}
