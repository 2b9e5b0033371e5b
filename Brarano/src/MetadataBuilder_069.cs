/*
 * Builds binding metadata for MenuFlyoutItemBase by creating or receiving a BindableType and
 * handing it to MetadataBuilder_030; it adds no activator and no members of its own.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_069
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);
		
		#pragma warning disable 109 // Extern is new
		new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(367, typeof(Windows.UI.Xaml.Controls.MenuFlyoutItemBase));

			MetadataBuilder_030.Build(type);
			return type;
		}
	}
}
