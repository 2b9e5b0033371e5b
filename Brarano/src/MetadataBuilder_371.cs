/*
 * Builds binding metadata for ListBoxItem. It creates or reuses the object with the number 373,
 * calls MetadataBuilder_087.Build on it, adds the ListBoxItem activator only for a new object, and
 * registers no members of its own.
 */
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
using Windows.UI.Xaml.Controls;

namespace Brarano
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal static class MetadataBuilder_371
	{
		#region Windows.UI.Xaml.Controls.ListBoxItem

		internal static Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(373, typeof(Windows.UI.Xaml.Controls.ListBoxItem));

			// Apart from the activator, this builder adds nothing, so any member entries come from
			// this call or from the caller.
			MetadataBuilder_087.Build(bindableType);
			if(parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.ListBoxItem();
		}

		#endregion
	}
}
