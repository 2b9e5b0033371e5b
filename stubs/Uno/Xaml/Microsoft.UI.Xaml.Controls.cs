// Stand-in for Uno Platform's binding/XAML types: the Microsoft.UI.Xaml.Controls types the binding metadata names.
namespace Microsoft.UI.Xaml.Controls
{
	public class AnimatedIcon : global::Windows.UI.Xaml.Controls.IconElement
	{
	}

	public class ColorPicker : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class Expander : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class ExpanderAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class ExpanderTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class AnimatedIconSource : global::Microsoft.UI.Xaml.Controls.IconSource
	{
	}

	public class IconSource : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class BitmapIconSource : global::Microsoft.UI.Xaml.Controls.IconSource
	{
	}

	public class FontIconSource : global::Microsoft.UI.Xaml.Controls.IconSource
	{
	}

	public class ImageIconSource : global::Microsoft.UI.Xaml.Controls.IconSource
	{
	}

	public class PathIconSource : global::Microsoft.UI.Xaml.Controls.IconSource
	{
	}

	public class SymbolIconSource : global::Microsoft.UI.Xaml.Controls.IconSource
	{
	}

	public class ImageIcon : global::Windows.UI.Xaml.Controls.IconElement
	{
	}

	public class InfoBadge : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class InfoBadgeTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class InfoBar : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class InfoBarTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class LayoutPanel : global::Windows.UI.Xaml.Controls.Panel
	{
	}

	public class NavigationView : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class NavigationViewItem : global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase
	{
	}

	public class NavigationViewItemBase : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class NavigationViewItemHeader : global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase
	{
	}

	public class NavigationViewItemSeparator : global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase
	{
	}

	public class NavigationViewTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class NumberBox : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class NumberBoxAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class PagerControl : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class PagerControlTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class ProgressBar : global::Windows.UI.Xaml.Controls.Primitives.RangeBase
	{
	}

	/// <summary>
	/// Derives straight from AutomationPeer. Its range values are settable stored properties that
	/// start at false and 0 and keep whatever is assigned, whereas WinUI's IRangeValueProvider
	/// members are get-only, are read from the owner control, and change through SetValue.
	/// </summary>
	public class ProgressBarAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.AutomationPeer
	{
		public bool IsReadOnly { get; set; }
		public double Value { get; set; }
		public double SmallChange { get; set; }
		public double LargeChange { get; set; }
		public double Minimum { get; set; }
		public double Maximum { get; set; }
	}

	public class ProgressBarTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
		/// <summary>
		/// Each property in this class is registered with type object and a null default, and
		/// GetValue returns that default until SetValue runs, so an unset position reads as null
		/// rather than a typed value computed by the ProgressBar as in WinUI.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty ContainerAnimationStartPositionProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ContainerAnimationStartPosition", typeof(object), typeof(ProgressBarTemplateSettings), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ContainerAnimationEndPositionProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ContainerAnimationEndPosition", typeof(object), typeof(ProgressBarTemplateSettings), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ContainerAnimationStartPosition2Property
			= global::Windows.UI.Xaml.DependencyProperty.Register("ContainerAnimationStartPosition2", typeof(object), typeof(ProgressBarTemplateSettings), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ContainerAnimationEndPosition2Property
			= global::Windows.UI.Xaml.DependencyProperty.Register("ContainerAnimationEndPosition2", typeof(object), typeof(ProgressBarTemplateSettings), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ContainerAnimationMidPositionProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ContainerAnimationMidPosition", typeof(object), typeof(ProgressBarTemplateSettings), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IndicatorLengthDeltaProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IndicatorLengthDelta", typeof(object), typeof(ProgressBarTemplateSettings), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ClipRectProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ClipRect", typeof(object), typeof(ProgressBarTemplateSettings), null);
	}

	public class ProgressRing : global::Windows.UI.Xaml.Controls.Control
	{
		/// <summary>
		/// Type object and a null default again, so an unset IsActive reads as null rather than a
		/// bool, and Value, Minimum and Maximum read as null rather than doubles as in WinUI.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty DeterminateSourceProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("DeterminateSource", typeof(object), typeof(ProgressRing), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IndeterminateSourceProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IndeterminateSource", typeof(object), typeof(ProgressRing), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsActiveProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsActive", typeof(object), typeof(ProgressRing), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsIndeterminateProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsIndeterminate", typeof(object), typeof(ProgressRing), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ValueProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Value", typeof(object), typeof(ProgressRing), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty MaximumProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Maximum", typeof(object), typeof(ProgressRing), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty MinimumProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Minimum", typeof(object), typeof(ProgressRing), null);
	}

	public class ProgressRingAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.AutomationPeer
	{
	}

	public class RadioButtons : global::Windows.UI.Xaml.Controls.Control
	{
		/// <summary>
		/// MaxColumns and SelectedIndex are int in WinUI, but here they read as null when unset, as
		/// does every property registered in this class.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty HeaderProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Header", typeof(object), typeof(RadioButtons), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty HeaderTemplateProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("HeaderTemplate", typeof(object), typeof(RadioButtons), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ItemsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Items", typeof(object), typeof(RadioButtons), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ItemsSourceProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ItemsSource", typeof(object), typeof(RadioButtons), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ItemTemplateProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ItemTemplate", typeof(object), typeof(RadioButtons), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty MaxColumnsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("MaxColumns", typeof(object), typeof(RadioButtons), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty SelectedIndexProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("SelectedIndex", typeof(object), typeof(RadioButtons), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty SelectedItemProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("SelectedItem", typeof(object), typeof(RadioButtons), null);
	}

	public class RadioMenuFlyoutItem : global::Windows.UI.Xaml.Controls.ToggleMenuFlyoutItem
	{
		/// <summary>
		/// WinUI declares AreCheckStatesEnabled as an attached property, but here it is a plain
		/// registration, and an unset IsChecked reads as null rather than false.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty AreCheckStatesEnabledProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("AreCheckStatesEnabled", typeof(object), typeof(RadioMenuFlyoutItem), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty GroupNameProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("GroupName", typeof(object), typeof(RadioMenuFlyoutItem), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsCheckedProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsChecked", typeof(object), typeof(RadioMenuFlyoutItem), null);
	}

	/// <summary>
	/// In WinUI, Value is a double and MaxRating an int, but here an unset Value or MaxRating reads
	/// as null.
	/// </summary>
	public class RatingControl : global::Windows.UI.Xaml.Controls.Control
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty CaptionProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Caption", typeof(object), typeof(RatingControl), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty InitialSetValueProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("InitialSetValue", typeof(object), typeof(RatingControl), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsClearEnabledProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsClearEnabled", typeof(object), typeof(RatingControl), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsReadOnlyProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsReadOnly", typeof(object), typeof(RatingControl), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ItemInfoProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ItemInfo", typeof(object), typeof(RatingControl), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty MaxRatingProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("MaxRating", typeof(object), typeof(RatingControl), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PlaceholderValueProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("PlaceholderValue", typeof(object), typeof(RatingControl), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ValueProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Value", typeof(object), typeof(RatingControl), null);
	}

	public class RatingItemFontInfo : global::Microsoft.UI.Xaml.Controls.RatingItemInfo
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty DisabledGlyphProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("DisabledGlyph", typeof(object), typeof(RatingItemFontInfo), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty GlyphProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Glyph", typeof(object), typeof(RatingItemFontInfo), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PlaceholderGlyphProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("PlaceholderGlyph", typeof(object), typeof(RatingItemFontInfo), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PointerOverGlyphProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("PointerOverGlyph", typeof(object), typeof(RatingItemFontInfo), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PointerOverPlaceholderGlyphProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("PointerOverPlaceholderGlyph", typeof(object), typeof(RatingItemFontInfo), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty UnsetGlyphProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("UnsetGlyph", typeof(object), typeof(RatingItemFontInfo), null);
	}

	public class RatingItemInfo : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class RatingItemImageInfo : global::Microsoft.UI.Xaml.Controls.RatingItemInfo
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty DisabledImageProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("DisabledImage", typeof(object), typeof(RatingItemImageInfo), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ImageProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Image", typeof(object), typeof(RatingItemImageInfo), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PlaceholderImageProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("PlaceholderImage", typeof(object), typeof(RatingItemImageInfo), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PointerOverImageProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("PointerOverImage", typeof(object), typeof(RatingItemImageInfo), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PointerOverPlaceholderImageProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("PointerOverPlaceholderImage", typeof(object), typeof(RatingItemImageInfo), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty UnsetImageProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("UnsetImage", typeof(object), typeof(RatingItemImageInfo), null);
	}

	public class FlowLayout : global::Microsoft.UI.Xaml.Controls.VirtualizingLayout
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty LineAlignmentProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("LineAlignment", typeof(object), typeof(FlowLayout), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty MinColumnSpacingProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("MinColumnSpacing", typeof(object), typeof(FlowLayout), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty MinRowSpacingProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("MinRowSpacing", typeof(object), typeof(FlowLayout), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty OrientationProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Orientation", typeof(object), typeof(FlowLayout), null);
	}

	public class VirtualizingLayout : global::Microsoft.UI.Xaml.Controls.Layout
	{
	}

	public class Layout : global::Windows.UI.Xaml.DependencyObject
	{
	}

	/// <summary>
	/// Derives from FrameworkElement, whereas the WinUI ItemsRepeater is a Panel. ItemsSourceView
	/// here is a settable field not tied to ItemsSourceProperty, while in WinUI it is get-only and
	/// built from ItemsSource.
	/// </summary>
	public class ItemsRepeater : global::Windows.UI.Xaml.FrameworkElement
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty ItemsSourceProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ItemsSource", typeof(object), typeof(ItemsRepeater), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ItemTemplateProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ItemTemplate", typeof(object), typeof(ItemsRepeater), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty LayoutProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Layout", typeof(object), typeof(ItemsRepeater), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty AnimatorProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Animator", typeof(object), typeof(ItemsRepeater), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty HorizontalCacheLengthProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("HorizontalCacheLength", typeof(object), typeof(ItemsRepeater), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty VerticalCacheLengthProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("VerticalCacheLength", typeof(object), typeof(ItemsRepeater), null);
		public global::Microsoft.UI.Xaml.Controls.ItemsSourceView ItemsSourceView { get; set; }
	}

	public class ItemsRepeaterScrollHost : global::Windows.UI.Xaml.FrameworkElement
	{
		/// <summary>
		/// CurrentAnchor is get-only in WinUI and reports the element the host chose as scroll
		/// anchor, but here it is a settable field that stays null until assigned.
		/// </summary>
		public global::Windows.UI.Xaml.UIElement CurrentAnchor { get; set; }
		public global::Windows.UI.Xaml.Controls.ScrollViewer ScrollViewer { get; set; }
	}

	public class NonVirtualizingLayout : global::Microsoft.UI.Xaml.Controls.Layout
	{
	}

	public class StackLayout : global::Microsoft.UI.Xaml.Controls.VirtualizingLayout
	{
	}

	public class UniformGridLayout : global::Microsoft.UI.Xaml.Controls.VirtualizingLayout
	{
	}

	public class SplitButton : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class ToggleSplitButton : global::Microsoft.UI.Xaml.Controls.SplitButton
	{
	}

	public class TabView : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class TabViewItem : global::Windows.UI.Xaml.Controls.ListViewItem
	{
	}

	public class TabViewItemTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class TreeView : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class TreeViewItem : global::Windows.UI.Xaml.Controls.ListViewItem
	{
	}

	public class TreeViewItemTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class TreeViewList : global::Windows.UI.Xaml.Controls.ListView
	{
	}

	public class TreeViewNode : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class TwoPaneView : global::Windows.UI.Xaml.Controls.Control
	{
	}

	/// <summary>
	/// Empty, whereas the WinUI ItemsSourceView wraps a source collection and exposes Count and
	/// GetAt.
	/// </summary>
	public class ItemsSourceView
	{
	}
}
