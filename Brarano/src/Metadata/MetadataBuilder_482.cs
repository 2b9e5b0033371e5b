/*
 * Builds the binding descriptor for MapCamera from scratch. It attaches its constructor, adds
 * getter-only Dispatcher and IsStoreInitialized accessors, and then registers the DataContext and
 * TemplatedParent dependency properties.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_482
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(4, typeof(global::Windows.UI.Xaml.Controls.Maps.MapCamera));

			// With a caller-supplied descriptor the activator is skipped, leaving construction to
			// whichever type created it.
			if (parent == null)
			{
				type.AddActivator(CreateInstance);
			}
			// The lambda casts the bound object to MapCamera and ignores precedence; the default
			// setter leaves the property read-only through binding.
			type.AddProperty(
				"Dispatcher",
				typeof(global::Windows.UI.Core.CoreDispatcher),
				(instance, precedence) => ((global::Windows.UI.Xaml.Controls.Maps.MapCamera)instance).Dispatcher,
				default
			);
			type.AddProperty(
				"IsStoreInitialized",
				typeof(bool),
				(instance, precedence) => ((global::Windows.UI.Xaml.Controls.Maps.MapCamera)instance).IsStoreInitialized,
				default
			);
			type.AddProperty(global::Windows.UI.Xaml.Controls.Maps.MapCamera.DataContextProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.Maps.MapCamera.TemplatedParentProperty);
			return type;

			static object CreateInstance()
				=> new global::Windows.UI.Xaml.Controls.Maps.MapCamera();
		}
	}
}
