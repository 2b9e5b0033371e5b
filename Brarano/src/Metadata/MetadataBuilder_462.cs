/*
 * Builds the binding descriptor for NativeListViewBase when no parent is given and hands it to
 * MetadataBuilder_463 for inherited members; no activator is added at any level of this chain.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_462
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(0, typeof(global::Windows.UI.Xaml.Controls.NativeListViewBase));

			MetadataBuilder_463.Build(type);
			return type;
		}
	}
}
