/*
 * Builds binding metadata for AppCompatActivity. MetadataBuilder_120 adds to the same descriptor
 * first, and the AppCompatActivity constructor delegate is registered only for a standalone call.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_119
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(0, typeof(global::AndroidX.AppCompat.App.AppCompatActivity));

			MetadataBuilder_120.Build(type);

			if (parent == null)
			{
				type.AddActivator(CreateInstance);
			}
			return type;

			static object CreateInstance()
				=> new global::AndroidX.AppCompat.App.AppCompatActivity();
		}
	}
}
