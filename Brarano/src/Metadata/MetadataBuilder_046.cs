/*
 * Describes InfoBarTemplateSettings to the binding system with no base builder. It attaches a
 * factory when the descriptor is new, then registers two read-only CLR properties and two
 * dependency properties, always in that order.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_046
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(4, typeof(global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings));

			// A non-null parent means a derived type owns the descriptor, so no
			// InfoBarTemplateSettings factory is attached and the derived type's own factory stays
			// in charge.
			if (parent == null)
			{
				type.AddActivator(CreateInstance);
			}
			// The getter casts the instance to InfoBarTemplateSettings, so any other object throws
			// InvalidCastException. The precedence argument is ignored, and the default setter
			// slot leaves the property read-only.
			type.AddProperty(
				"Dispatcher",
				typeof(global::Windows.UI.Core.CoreDispatcher),
				(instance, precedence) => ((global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings)instance).Dispatcher,
				default
			);
			type.AddProperty(
				"IsStoreInitialized",
				typeof(bool),
				(instance, precedence) => ((global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings)instance).IsStoreInitialized,
				default
			);
			// DataContext and TemplatedParent are registered from their dependency property
			// objects instead of getter lambdas.
			type.AddProperty(global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings.DataContextProperty);
			type.AddProperty(global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings.TemplatedParentProperty);
			return type;

			static object CreateInstance()
				=> new global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings();
		}
	}
}
