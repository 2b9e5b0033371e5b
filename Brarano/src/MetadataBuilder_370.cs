/*
 * Builds binding metadata for ListBox on top of MetadataBuilder_095.Build. It adds the activator
 * only for an object created here, then registers a read-only SelectedItems and two dependency
 * properties.
 */
using System.Collections.Generic;
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
using Windows.UI.Xaml.Controls;

namespace Brarano
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal static class MetadataBuilder_370
	{
		#region Windows.UI.Xaml.Controls.ListBox

		internal static Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(390, typeof(Windows.UI.Xaml.Controls.ListBox));

			MetadataBuilder_095.Build(bindableType);
			if(parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}

			// SelectedItems has no setter here, so binding can read the collection but cannot
			// replace it.
			bindableType.AddProperty("SelectedItems", typeof(global::System.Collections.Generic.IList<object>), GetSelectedItems, null);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ListBox.SelectionModeProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ListBox.SingleSelectionFollowsFocusProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.ListBox();
		}

		/// <summary>
		/// The explicit cast gives the value the IList&lt;object&gt; type it was registered with. A
		/// collection that does not implement that interface throws InvalidCastException.
		/// </summary>
		private static object GetSelectedItems(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return (global::System.Collections.Generic.IList<object>)((global::Windows.UI.Xaml.Controls.ListBox)instance).SelectedItems;
		}

		#endregion
	}
}
