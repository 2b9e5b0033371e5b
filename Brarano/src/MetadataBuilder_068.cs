/*
 * Builds binding metadata for MenuFlyoutItem. MetadataBuilder_069 contributes the
 * MenuFlyoutItemBase level, then this builder adds a TemplateSettings getter and five dependency
 * properties, including Command, CommandParameter, Text and Icon. It serves both as a standalone
 * entry and as a step in the ToggleMenuFlyoutItem and RadioMenuFlyoutItem chains.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_068
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);
		
		#pragma warning disable 109 // Extern is new
		new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(373, typeof(Windows.UI.Xaml.Controls.MenuFlyoutItem));

			MetadataBuilder_069.Build(type);

			// No base type, specify DO as parent
			if (parent == null)
			{
				type.AddActivator(CreateInstance);
			}
			// TemplateSettings is exposed through a getter lambda with no setter, so bindings can
			// read it but cannot assign it.
			type.AddProperty(
				"TemplateSettings",
				typeof(Windows.UI.Xaml.Controls.Primitives.MenuFlyoutItemTemplateSettings),
				(instance, precedence) => ((Windows.UI.Xaml.Controls.MenuFlyoutItem)instance).TemplateSettings,
				default
			);
			type.AddProperty(Windows.UI.Xaml.Controls.MenuFlyoutItem.CommandParameterProperty);
			type.AddProperty(Windows.UI.Xaml.Controls.MenuFlyoutItem.CommandProperty);
			type.AddProperty(Windows.UI.Xaml.Controls.MenuFlyoutItem.TextProperty);
			type.AddProperty(Windows.UI.Xaml.Controls.MenuFlyoutItem.IconProperty);
			type.AddProperty(Windows.UI.Xaml.Controls.MenuFlyoutItem.KeyboardAcceleratorTextOverrideProperty);
			return type;

			static object CreateInstance()
				=> new Windows.UI.Xaml.Controls.MenuFlyoutItem();
		}
	}
}
