/*
 * Builds binding metadata for RadioButtons. A new or supplied BindableType is filled with
 * MetadataBuilder_030's members and given a constructor only when this builder created it. It then
 * receives eight dependency properties, among them Items, ItemsSource, SelectedIndex and
 * SelectedItem.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_065
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);
		
		#pragma warning disable 109 // Extern is new
		new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(375, typeof(Microsoft.UI.Xaml.Controls.RadioButtons));

			MetadataBuilder_030.Build(type);

			// No base type, specify DO as parent
			if (parent == null)
			{
				// Skipped when a derived type's builder supplied parent, because this factory
				// constructs a plain RadioButtons and that builder attaches its own.
				type.AddActivator(CreateInstance);
			}
			type.AddProperty(Microsoft.UI.Xaml.Controls.RadioButtons.HeaderProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.RadioButtons.HeaderTemplateProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.RadioButtons.ItemsProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.RadioButtons.ItemsSourceProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.RadioButtons.ItemTemplateProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.RadioButtons.MaxColumnsProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.RadioButtons.SelectedIndexProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.RadioButtons.SelectedItemProperty);
			return type;

			static object CreateInstance()
				=> new Microsoft.UI.Xaml.Controls.RadioButtons();
		}
	}
}
