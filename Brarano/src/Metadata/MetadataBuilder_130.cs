/*
 * Describes AppCompatButton on a new or passed descriptor and lets MetadataBuilder_131 add to it.
 * It registers no activator or properties of its own.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_130
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(0, typeof(global::AndroidX.AppCompat.Widget.AppCompatButton));

			MetadataBuilder_131.Build(type);
			return type;
		}
	}
}
