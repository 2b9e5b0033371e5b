/*
 * Builds binding metadata for ListViewHeaderItem. The object with the number 372 is created or
 * reused, MetadataBuilder_337.Build runs on it, and CreateInstance is attached only when the
 * object was created here.
 */
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
using Windows.UI.Xaml.Controls;

namespace Brarano
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal static class MetadataBuilder_374
	{
		#region Windows.UI.Xaml.Controls.ListViewHeaderItem

		internal static Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(372, typeof(Windows.UI.Xaml.Controls.ListViewHeaderItem));

			MetadataBuilder_337.Build(bindableType);
			if(parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}

			return bindableType;
		}

		/// <summary>
		/// Reached only through the activator attached above, never when a caller supplied the
		/// object.
		/// </summary>
		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.ListViewHeaderItem();
		}

		#endregion
	}
}
