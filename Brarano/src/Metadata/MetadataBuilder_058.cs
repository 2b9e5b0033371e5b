/*
 * Describes PagerControlTemplateSettings directly, with no base builder call. It registers a
 * factory for a fresh descriptor, then getter-only Dispatcher and IsStoreInitialized entries and
 * the DataContext and TemplatedParent dependency properties.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_058
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(4, typeof(global::Microsoft.UI.Xaml.Controls.PagerControlTemplateSettings));

			// The factory is added only for the descriptor this builder created, so a subtype
			// passing its descriptor in keeps its own constructor.
			if (parent == null)
			{
				type.AddActivator(CreateInstance);
			}
			// The getter casts to PagerControlTemplateSettings, so any other instance throws
			// InvalidCastException. It ignores precedence, and its default setter makes the
			// binding read-only.
			type.AddProperty(
				"Dispatcher",
				typeof(global::Windows.UI.Core.CoreDispatcher),
				(instance, precedence) => ((global::Microsoft.UI.Xaml.Controls.PagerControlTemplateSettings)instance).Dispatcher,
				default
			);
			type.AddProperty(
				"IsStoreInitialized",
				typeof(bool),
				(instance, precedence) => ((global::Microsoft.UI.Xaml.Controls.PagerControlTemplateSettings)instance).IsStoreInitialized,
				default
			);
			// Dependency properties are passed as objects, so reads and writes go through the
			// property system instead of a lambda.
			type.AddProperty(global::Microsoft.UI.Xaml.Controls.PagerControlTemplateSettings.DataContextProperty);
			type.AddProperty(global::Microsoft.UI.Xaml.Controls.PagerControlTemplateSettings.TemplatedParentProperty);
			return type;

			static object CreateInstance()
				=> new global::Microsoft.UI.Xaml.Controls.PagerControlTemplateSettings();
		}
	}
}
