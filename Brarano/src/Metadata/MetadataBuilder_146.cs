/*
 * Describes BindableItemsView on a new or passed descriptor and chains to MetadataBuilder_147. No
 * constructor delegate is registered, so this builder adds nothing for activation.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_146
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(0, typeof(global::Uno.UI.Controls.BindableItemsView));

			MetadataBuilder_147.Build(type);
			return type;
		}
	}
}
