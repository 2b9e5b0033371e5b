/*
 * Builds binding metadata for ListPickerFlyoutPresenter. It creates or reuses the object with the
 * number 367, calls MetadataBuilder_030.Build on it, attaches the activator only for a new object,
 * and registers no members of its own.
 */
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
using Windows.UI.Xaml.Controls;

namespace Brarano
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal static class MetadataBuilder_373
	{
		#region Windows.UI.Xaml.Controls.ListPickerFlyoutPresenter

		internal static Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(367, typeof(Windows.UI.Xaml.Controls.ListPickerFlyoutPresenter));

			// MetadataBuilder_376 calls this same builder first for MediaPlayerElement.
			MetadataBuilder_030.Build(bindableType);
			if(parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.ListPickerFlyoutPresenter();
		}

		#endregion
	}
}
