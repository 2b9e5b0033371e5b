/*
 * Builds binding metadata for ToggleMenuFlyoutItem, chaining to MetadataBuilder_068 for the
 * MenuFlyoutItem members and then adding IsChecked.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_067
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);
		
		#pragma warning disable 109 // Extern is new
		new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(374, typeof(Windows.UI.Xaml.Controls.ToggleMenuFlyoutItem));

			// When 066 calls this with its own object, the parent check below is false, so no
			// ToggleMenuFlyoutItem factory is attached to the RadioMenuFlyoutItem metadata.
			MetadataBuilder_068.Build(type);

			// No base type, specify DO as parent
			if (parent == null)
			{
				type.AddActivator(CreateInstance);
			}
			type.AddProperty(Windows.UI.Xaml.Controls.ToggleMenuFlyoutItem.IsCheckedProperty);
			return type;

			static object CreateInstance()
				=> new Windows.UI.Xaml.Controls.ToggleMenuFlyoutItem();
		}
	}
}
