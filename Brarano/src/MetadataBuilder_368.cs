/*
 * Builds the binding metadata for ItemsStackPanel in the same sequence as the other builders:
 * reuse or create the object, call MetadataBuilder_048.Build on it, add the activator only if the
 * object was created here, then register members. ItemsUpdatingScrollMode is the one plain
 * property with a setter. The scrolling direction and the four visible and cache index properties
 * have null setters, so binding cannot write them. The rest come from ItemsStackPanel's
 * dependency-property fields.
 */
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
using Windows.UI.Xaml.Controls;

namespace Brarano
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal static class MetadataBuilder_368
	{
		#region Windows.UI.Xaml.Controls.ItemsStackPanel

		internal static Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			// The number 352 and the type are applied only when a new object is made. A caller's
			// object keeps whatever it was constructed with.
			var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(352, typeof(Windows.UI.Xaml.Controls.ItemsStackPanel));

			MetadataBuilder_048.Build(bindableType);
			if(parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}

			// This is the only entry in the class with a setter, so it is the only one binding can
			// write through these accessors.
			bindableType.AddProperty("ItemsUpdatingScrollMode", typeof(global::Windows.UI.Xaml.Controls.ItemsUpdatingScrollMode), GetItemsUpdatingScrollMode, SetItemsUpdatingScrollMode);
			bindableType.AddProperty("ScrollingDirection", typeof(global::Windows.UI.Xaml.Controls.PanelScrollingDirection), GetScrollingDirection, null);
			// Each index getter reads the current value from the panel at call time, and nothing
			// is stored in this class.
			bindableType.AddProperty("FirstVisibleIndex", typeof(int), GetFirstVisibleIndex, null);
			bindableType.AddProperty("LastVisibleIndex", typeof(int), GetLastVisibleIndex, null);
			bindableType.AddProperty("FirstCacheIndex", typeof(int), GetFirstCacheIndex, null);
			bindableType.AddProperty("LastCacheIndex", typeof(int), GetLastCacheIndex, null);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsStackPanel.AreStickyGroupHeadersEnabledProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsStackPanel.GroupHeaderPlacementProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsStackPanel.GroupPaddingProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsStackPanel.OrientationProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsStackPanel.CacheLengthProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.ItemsStackPanel();
		}

		/// <summary>
		/// Returns the enum boxed as object. The precedence argument is not used by this getter or
		/// by any other getter here.
		/// </summary>
		private static object GetItemsUpdatingScrollMode(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsStackPanel)instance).ItemsUpdatingScrollMode;
		}

		private static void SetItemsUpdatingScrollMode(object instance, object value, DependencyPropertyValuePrecedences? precedence)
		{
			// A null value is dropped without touching the panel, because unboxing null into the
			// enum would throw NullReferenceException. A value that cannot unbox to
			// ItemsUpdatingScrollMode still throws on the cast.
			if (value != null)
			{
				((global::Windows.UI.Xaml.Controls.ItemsStackPanel)instance).ItemsUpdatingScrollMode = (global::Windows.UI.Xaml.Controls.ItemsUpdatingScrollMode)value;
			}
		}

		private static object GetScrollingDirection(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsStackPanel)instance).ScrollingDirection;
		}

		private static object GetFirstVisibleIndex(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsStackPanel)instance).FirstVisibleIndex;
		}

		private static object GetLastVisibleIndex(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsStackPanel)instance).LastVisibleIndex;
		}

		private static object GetFirstCacheIndex(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsStackPanel)instance).FirstCacheIndex;
		}

		private static object GetLastCacheIndex(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsStackPanel)instance).LastCacheIndex;
		}

		#endregion
	}
}
