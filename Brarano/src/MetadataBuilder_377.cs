/*
 * Builds binding metadata for MediaPlayerPresenter. The object with the number 348 is created or
 * reused, MetadataBuilder_302.Build runs on it, the activator is attached only for a new object,
 * and three dependency properties are registered.
 */
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
using Windows.UI.Xaml.Controls;

namespace Brarano
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal static class MetadataBuilder_377
	{
		#region Windows.UI.Xaml.Controls.MediaPlayerPresenter

		internal static Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(348, typeof(Windows.UI.Xaml.Controls.MediaPlayerPresenter));

			MetadataBuilder_302.Build(bindableType);
			if(parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}

			// All three come from static dependency-property fields. This class defines no plain
			// properties or accessor delegates.
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaPlayerPresenter.MediaPlayerProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaPlayerPresenter.StretchProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaPlayerPresenter.IsFullWindowProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.MediaPlayerPresenter();
		}

		#endregion
	}
}
