/*
 * Registers Android ToggleButton for binding: a given or new BindableType, such as the one from
 * MetadataBuilder_167, is extended by MetadataBuilder_136 and returned.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_168
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(0, typeof(global::Android.Widget.ToggleButton));

			MetadataBuilder_136.Build(type);
			return type;
		}
	}
}
