using System.Runtime.CompilerServices;
using Brarano;
using Microsoft.UI.Xaml.Controls;
using Uno.UI.DataBinding;
using Windows.UI.Xaml;
using Xunit;

namespace Brarano.Metadata.Tests
{
	public class MetadataTests
	{
		static MetadataTests()
		{
			RuntimeHelpers.RunModuleConstructor(typeof(BindableMetadataProvider).Module.ModuleHandle);
		}

		// The provider registered at load answers through Uno's entry point, caches what it
		// builds, and answers null for a name it does not list.
		[Fact]
		public void Lookup_by_full_name_through_BindableMetadata_is_cached_and_null_for_unknown_names()
		{
			var provider = Assert.IsType<BindableMetadataProvider>(BindableMetadata.Provider);

			var textBlock = provider.GetBindableTypeByFullName("Windows.UI.Xaml.Controls.TextBlock");
			Assert.Equal(typeof(Windows.UI.Xaml.Controls.TextBlock), textBlock.Type);
			Assert.Same(textBlock, provider.GetBindableTypeByFullName("Windows.UI.Xaml.Controls.TextBlock"));
			Assert.Same(textBlock, provider.GetBindableTypeByType(typeof(Windows.UI.Xaml.Controls.TextBlock)));

			// A type whose builder was not shipped: 106 (Grid).
			Assert.Equal(typeof(Windows.UI.Xaml.Controls.Grid), provider.GetBindableTypeByFullName("Windows.UI.Xaml.Controls.Grid").Type);

			Assert.Null(provider.GetBindableTypeByFullName("windows.ui.xaml.controls.textblock"));
			Assert.Null(provider.GetBindableTypeByFullName("Brarano.MainActivity"));
			Assert.Null(provider.GetBindableTypeByFullName(null));
		}

		// RadioMenuFlyoutItem's builder (066) takes ToggleMenuFlyoutItem (067), MenuFlyoutItem (068),
		// MenuFlyoutItemBase (069) and through the unshipped Control chain (030, 023, 024) the
		// DependencyObject members.
		[Fact]
		public void Builder_properties_read_and_write_an_instance_including_inherited_ones()
		{
			var metadata = BindableMetadata.Provider.GetBindableTypeByFullName("Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem");
			var item = Assert.IsType<RadioMenuFlyoutItem>(metadata.CreateInstance());

			var values = new (string Name, object Value)[] { ("GroupName", "lanes"), ("IsChecked", true), ("Text", "Brake test"), ("DataContext", new object()) };
			foreach (var (name, value) in values)
			{
				var property = metadata.GetProperty(name);
				property.Setter(item, value, null);
				Assert.Same(value, property.Getter(item, null));
				Assert.Same(value, item.GetValue(property.DependencyProperty));
			}
			Assert.Same(RadioMenuFlyoutItem.GroupNameProperty, metadata.GetProperty("GroupName").DependencyProperty);
			Assert.Same(Windows.UI.Xaml.Controls.MenuFlyoutItem.TextProperty, metadata.GetProperty("Text").DependencyProperty);
			Assert.Null(metadata.GetProperty("NoSuchProperty"));

			// A plain CLR member: read-only through binding, the store it reports was filled above.
			var storeInitialized = metadata.GetProperty("IsStoreInitialized");
			Assert.Null(storeInitialized.Setter);
			Assert.Equal(true, storeInitialized.Getter(item, null));

			// A CLR member with a setter (078).
			var hostMetadata = BindableMetadata.Provider.GetBindableTypeByFullName("Microsoft.UI.Xaml.Controls.ItemsRepeaterScrollHost");
			var host = (ItemsRepeaterScrollHost)hostMetadata.CreateInstance();
			var scrollViewer = new Windows.UI.Xaml.Controls.ScrollViewer();
			hostMetadata.GetProperty("ScrollViewer").Setter(host, scrollViewer, null);
			Assert.Same(scrollViewer, host.ScrollViewer);
			Assert.Same(scrollViewer, hostMetadata.GetProperty("ScrollViewer").Getter(host, null));

			// 622's Count setter ignores null and keeps the value.
			var keyFramesMetadata = BindableMetadata.Provider.GetBindableTypeByFullName("Windows.UI.Xaml.Media.Animation.ColorKeyFrameCollection");
			var keyFrames = (Windows.UI.Xaml.Media.Animation.ColorKeyFrameCollection)keyFramesMetadata.CreateInstance();
			keyFramesMetadata.GetProperty("Count").Setter(keyFrames, 3, null);
			keyFramesMetadata.GetProperty("Count").Setter(keyFrames, null, null);
			Assert.Equal(3, keyFrames.Count);
		}

		// Only the builder called without a parent adds an activator, so a derived type's metadata
		// creates the derived type; a type with none (069) creates nothing.
		[Fact]
		public void Activator_creates_the_looked_up_type()
		{
			var provider = BindableMetadata.Provider;

			Assert.IsType<Windows.UI.Xaml.Controls.Grid>(provider.GetBindableTypeByFullName("Windows.UI.Xaml.Controls.Grid").CreateInstance());
			Assert.IsType<Windows.UI.Xaml.Controls.Button>(provider.GetBindableTypeByFullName("Windows.UI.Xaml.Controls.Button").CreateInstance());
			Assert.IsType<Windows.UI.Xaml.Controls.ToggleMenuFlyoutItem>(provider.GetBindableTypeByFullName("Windows.UI.Xaml.Controls.ToggleMenuFlyoutItem").CreateInstance());
			Assert.Null(provider.GetBindableTypeByFullName("Windows.UI.Xaml.Controls.MenuFlyoutItemBase").CreateInstance());
		}
	}
}
