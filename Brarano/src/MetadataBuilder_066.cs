/*
 * Builds binding metadata for RadioMenuFlyoutItem on top of the ToggleMenuFlyoutItem chain.
 * MetadataBuilder_067 runs first, which in turn runs 068 and 069, so the object collects each
 * level's members before this type adds AreCheckStatesEnabled, GroupName and IsChecked.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_066
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);
		
		#pragma warning disable 109 // Extern is new
		new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(376, typeof(Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem));

			// Because the object is passed down non-null, 067 and the builders below it attach no
			// factory of their own.
			MetadataBuilder_067.Build(type);

			// No base type, specify DO as parent
			if (parent == null)
			{
				type.AddActivator(CreateInstance);
			}
			type.AddProperty(Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem.AreCheckStatesEnabledProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem.GroupNameProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem.IsCheckedProperty);
			return type;

			static object CreateInstance()
				=> new Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem();
		}
	}
}
