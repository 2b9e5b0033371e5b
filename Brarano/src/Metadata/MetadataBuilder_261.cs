/*
 * Describes PivotAutomationPeer for data binding: MetadataBuilder_020.Build fills a new or
 * supplied BindableType, and an activator is attached only to a new one.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_261
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(4, typeof(global::Windows.UI.Xaml.Automation.Peers.PivotAutomationPeer));

			MetadataBuilder_020.Build(type);

			// Skipped for a supplied parent, leaving construction to that caller.
			if (parent == null)
			{
				type.AddActivator(CreateInstance);
			}
			return type;

			static object CreateInstance()
				=> new global::Windows.UI.Xaml.Automation.Peers.PivotAutomationPeer();
		}
	}
}
