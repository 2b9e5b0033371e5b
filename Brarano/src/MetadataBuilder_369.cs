/*
 * Builds binding metadata for ItemsWrapGrid in the same sequence as the ItemsStackPanel builder:
 * reuse or create the object with the number 354, call MetadataBuilder_048.Build on it, add the
 * activator only for a new object, then register members. All five plain properties, the scrolling
 * direction and the visible and cache indexes, have a null setter, so none of them can be written
 * through this path. Item size, orientation, the row or column limit, and the group and cache
 * settings come from ItemsWrapGrid's dependency-property fields.
 */
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
using Windows.UI.Xaml.Controls;

namespace Brarano
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal static class MetadataBuilder_369
	{
		#region Windows.UI.Xaml.Controls.ItemsWrapGrid

		internal static Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			// Build() reaches here with null and gets a new object. A caller's object is used as
			// is and keeps its own number and type.
			var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(354, typeof(Windows.UI.Xaml.Controls.ItemsWrapGrid));

			MetadataBuilder_048.Build(bindableType);
			if(parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}

			bindableType.AddProperty("ScrollingDirection", typeof(global::Windows.UI.Xaml.Controls.PanelScrollingDirection), GetScrollingDirection, null);
			bindableType.AddProperty("FirstVisibleIndex", typeof(int), GetFirstVisibleIndex, null);
			bindableType.AddProperty("LastVisibleIndex", typeof(int), GetLastVisibleIndex, null);
			bindableType.AddProperty("FirstCacheIndex", typeof(int), GetFirstCacheIndex, null);
			bindableType.AddProperty("LastCacheIndex", typeof(int), GetLastCacheIndex, null);
			// Dependency properties are registered from their static fields alone, with no
			// accessor delegates from this class.
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsWrapGrid.AreStickyGroupHeadersEnabledProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsWrapGrid.GroupHeaderPlacementProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsWrapGrid.GroupPaddingProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsWrapGrid.ItemHeightProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsWrapGrid.ItemWidthProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsWrapGrid.OrientationProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsWrapGrid.MaximumRowsOrColumnsProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsWrapGrid.CacheLengthProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.ItemsWrapGrid();
		}

		/// <summary>
		/// Each getter casts to ItemsWrapGrid. Passing an ItemsStackPanel here therefore throws
		/// InvalidCastException, even though both types expose the same member names.
		/// </summary>
		private static object GetScrollingDirection(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsWrapGrid)instance).ScrollingDirection;
		}

		/// <summary>
		/// Each index getter returns an int boxed as object, read from the grid at call time.
		/// </summary>
		private static object GetFirstVisibleIndex(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsWrapGrid)instance).FirstVisibleIndex;
		}

		private static object GetLastVisibleIndex(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsWrapGrid)instance).LastVisibleIndex;
		}

		private static object GetFirstCacheIndex(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsWrapGrid)instance).FirstCacheIndex;
		}

		private static object GetLastCacheIndex(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsWrapGrid)instance).LastCacheIndex;
		}

		#endregion
	}
}
