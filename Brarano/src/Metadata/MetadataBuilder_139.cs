/*
 * Builds binding metadata for BindableFragment. MetadataBuilder_140 returns the descriptor
 * unchanged, so the only entry added is the BindableFragment constructor delegate, and only when
 * no parent was passed.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_139
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(0, typeof(global::Uno.UI.Controls.BindableFragment));

			MetadataBuilder_140.Build(type);

			if (parent == null)
			{
				type.AddActivator(CreateInstance);
			}
			return type;

			static object CreateInstance()
				=> new global::Uno.UI.Controls.BindableFragment();
		}
	}
}
