/*
 * Builds binding metadata for ListPickerFlyout. The object with the number 28 is created or
 * reused, MetadataBuilder_323.Build runs on it, the activator is attached only if the object was
 * created here, and then members are registered. SelectedItems is the single plain property and is
 * read-only through these accessors. The item source, templates, selection index, item, value,
 * value path and mode come from the flyout's dependency-property fields.
 */
using System.Collections.Generic;
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
using Windows.UI.Xaml.Controls;

namespace Brarano
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal static class MetadataBuilder_372
	{
		#region Windows.UI.Xaml.Controls.ListPickerFlyout

		internal static Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			// The number passed with the type (28) differs from this class's own numbering, so the
			// two are not to be taken as matching.
			var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(28, typeof(Windows.UI.Xaml.Controls.ListPickerFlyout));

			MetadataBuilder_323.Build(bindableType);
			if(parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}

			bindableType.AddProperty("SelectedItems", typeof(global::System.Collections.Generic.IList<object>), GetSelectedItems, null);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ListPickerFlyout.DisplayMemberPathProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ListPickerFlyout.ItemTemplateProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ListPickerFlyout.ItemsSourceProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ListPickerFlyout.SelectedIndexProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ListPickerFlyout.SelectedItemProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ListPickerFlyout.SelectedValuePathProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ListPickerFlyout.SelectedValueProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ListPickerFlyout.SelectionModeProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.ListPickerFlyout();
		}

		/// <summary>
		/// Uses the same cast pattern as the ListBox builder: the collection is exposed as
		/// IList&lt;object&gt;, and a value that does not implement that interface throws
		/// InvalidCastException.
		/// </summary>
		private static object GetSelectedItems(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return (global::System.Collections.Generic.IList<object>)((global::Windows.UI.Xaml.Controls.ListPickerFlyout)instance).SelectedItems;
		}

		#endregion
	}
}
