// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Xaml.Controls types the binding metadata names.
namespace Windows.UI.Xaml.Controls
{
	public class IconElement : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	/// <summary>
	/// Control declares nothing here, while in UWP it carries Template, Foreground, Background,
	/// Padding, IsEnabled and the other control properties, so none of these exist on any control
	/// in this stub.
	/// </summary>
	public class Control : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	/// <summary>
	/// ContentControl has no Content or ContentTemplate property in this stub, unlike UWP, and
	/// every subclass below inherits that gap.
	/// </summary>
	public class ContentControl : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class Panel : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	public class ToggleMenuFlyoutItem : global::Windows.UI.Xaml.Controls.MenuFlyoutItem
	{
		/// <summary>
		/// IsChecked is registered with type object here, where UWP uses bool.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsCheckedProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsChecked", typeof(object), typeof(ToggleMenuFlyoutItem), null);
	}

	public class MenuFlyoutItem : global::Windows.UI.Xaml.Controls.MenuFlyoutItemBase
	{
		/// <summary>
		/// Command is registered as object here rather than ICommand, Text as object rather than
		/// string, and Icon as object rather than IconElement, as UWP types them.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty CommandParameterProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("CommandParameter", typeof(object), typeof(MenuFlyoutItem), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty CommandProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Command", typeof(object), typeof(MenuFlyoutItem), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty TextProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Text", typeof(object), typeof(MenuFlyoutItem), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IconProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Icon", typeof(object), typeof(MenuFlyoutItem), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty KeyboardAcceleratorTextOverrideProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("KeyboardAcceleratorTextOverride", typeof(object), typeof(MenuFlyoutItem), null);
		/// <summary>
		/// TemplateSettings has a public setter here and nothing fills it, so it stays null unless
		/// assigned; in UWP it is read-only and supplied by the control.
		/// </summary>
		public global::Windows.UI.Xaml.Controls.Primitives.MenuFlyoutItemTemplateSettings TemplateSettings { get; set; }
	}

	public class MenuFlyoutItemBase : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class ListViewItem : global::Windows.UI.Xaml.Controls.Primitives.SelectorItem
	{
	}

	public class ListView : global::Windows.UI.Xaml.Controls.ListViewBase
	{
	}

	public class ListViewBase : global::Windows.UI.Xaml.Controls.Primitives.Selector
	{
	}

	/// <summary>
	/// ItemsControl has no Items, ItemsSource or ItemTemplate here, unlike UWP.
	/// </summary>
	public class ItemsControl : global::Windows.UI.Xaml.Controls.Control
	{
	}

	/// <summary>
	/// Slider has no Value, Minimum or Maximum here; in UWP those come from RangeBase, which is
	/// also empty in this stub.
	/// </summary>
	public class Slider : global::Windows.UI.Xaml.Controls.Primitives.RangeBase
	{
	}

	/// <summary>
	/// Grid has no RowDefinitions, ColumnDefinitions or Row and Column attached properties in this
	/// stub, all of which UWP provides.
	/// </summary>
	public class Grid : global::Windows.UI.Xaml.Controls.Panel
	{
	}

	public class ContentPresenter : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	public class NativePage : global::Uno.UI.BaseActivity
	{
	}

	public class AppBar : global::Windows.UI.Xaml.Controls.ContentControl
	{
		/// <summary>
		/// IsOpen and IsSticky are bool in UWP and ClosedDisplayMode is an enum there, but here
		/// every one of these is registered as object.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsStickyProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsSticky", typeof(object), typeof(AppBar), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsOpenProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsOpen", typeof(object), typeof(AppBar), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ClosedDisplayModeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ClosedDisplayMode", typeof(object), typeof(AppBar), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty LightDismissOverlayModeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("LightDismissOverlayMode", typeof(object), typeof(AppBar), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty TemplateSettingsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("TemplateSettings", typeof(object), typeof(AppBar), null);
	}

	public class AppBarButton : global::Windows.UI.Xaml.Controls.Button
	{
		/// <summary>
		/// Label is a string and Icon an IconElement in UWP, and IsInOverflow is read-only there;
		/// here all of them are object-typed and registered with the same call as the settable
		/// ones.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty TemplateSettingsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("TemplateSettings", typeof(object), typeof(AppBarButton), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty LabelProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Label", typeof(object), typeof(AppBarButton), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IconProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Icon", typeof(object), typeof(AppBarButton), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsInOverflowProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsInOverflow", typeof(object), typeof(AppBarButton), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty LabelPositionProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("LabelPosition", typeof(object), typeof(AppBarButton), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsCompactProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsCompact", typeof(object), typeof(AppBarButton), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty DynamicOverflowOrderProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("DynamicOverflowOrder", typeof(object), typeof(AppBarButton), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty KeyboardAcceleratorTextOverrideProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("KeyboardAcceleratorTextOverride", typeof(object), typeof(AppBarButton), null);
	}

	public class Button : global::Windows.UI.Xaml.Controls.Primitives.ButtonBase
	{
		/// <summary>
		/// Flyout is registered as object here, while UWP types it as FlyoutBase.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty FlyoutProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Flyout", typeof(object), typeof(Button), null);
	}

	public class AppBarElementContainer : global::Windows.UI.Xaml.Controls.ContentControl
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsCompactProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsCompact", typeof(object), typeof(AppBarElementContainer), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty DynamicOverflowOrderProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("DynamicOverflowOrder", typeof(object), typeof(AppBarElementContainer), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsInOverflowProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsInOverflow", typeof(object), typeof(AppBarElementContainer), null);
	}

	public class AppBarSeparator : global::Windows.UI.Xaml.Controls.Control
	{
		/// <summary>
		/// IsCompact is bool and DynamicOverflowOrder is int in UWP, and IsInOverflow is read-only
		/// there; here all three are object registrations made like settable ones.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsCompactProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsCompact", typeof(object), typeof(AppBarSeparator), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty DynamicOverflowOrderProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("DynamicOverflowOrder", typeof(object), typeof(AppBarSeparator), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsInOverflowProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsInOverflow", typeof(object), typeof(AppBarSeparator), null);
	}

	public class AppBarToggleButton : global::Windows.UI.Xaml.Controls.Primitives.ToggleButton
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty TemplateSettingsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("TemplateSettings", typeof(object), typeof(AppBarToggleButton), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty LabelProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Label", typeof(object), typeof(AppBarToggleButton), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IconProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Icon", typeof(object), typeof(AppBarToggleButton), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsInOverflowProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsInOverflow", typeof(object), typeof(AppBarToggleButton), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty LabelPositionProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("LabelPosition", typeof(object), typeof(AppBarToggleButton), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsCompactProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsCompact", typeof(object), typeof(AppBarToggleButton), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty DynamicOverflowOrderProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("DynamicOverflowOrder", typeof(object), typeof(AppBarToggleButton), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty KeyboardAcceleratorTextOverrideProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("KeyboardAcceleratorTextOverride", typeof(object), typeof(AppBarToggleButton), null);
	}

	/// <summary>
	/// AutoSuggestBox has no Text, QuerySubmitted or TextChanged members here, unlike UWP.
	/// </summary>
	public class AutoSuggestBox : global::Windows.UI.Xaml.Controls.ItemsControl
	{
	}

	public class AutoSuggestBoxQuerySubmittedEventArgs : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class AutoSuggestBoxSuggestionChosenEventArgs : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class AutoSuggestBoxTextChangedEventArgs : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class BitmapIcon : global::Windows.UI.Xaml.Controls.IconElement
	{
	}

	public class BitmapIconSource : global::Windows.UI.Xaml.Controls.IconSource
	{
	}

	public class IconSource : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class Border : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	public class CalendarDatePicker : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class CalendarView : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class CalendarViewDayItem : global::Windows.UI.Xaml.Controls.CalendarViewBaseItem
	{
	}

	public class CalendarViewBaseItem : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class Canvas : global::Windows.UI.Xaml.Controls.Panel
	{
	}

	public class CaptureElement : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	public class CheckBox : global::Windows.UI.Xaml.Controls.Primitives.ToggleButton
	{
	}

	public class ColorPicker : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class ColumnDefinition : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class ComboBox : global::Windows.UI.Xaml.Controls.Primitives.Selector
	{
	}

	public class ComboBoxItem : global::Windows.UI.Xaml.Controls.Primitives.SelectorItem
	{
	}

	/// <summary>
	/// CommandBar inherits AppBar's registrations but has no PrimaryCommands or SecondaryCommands
	/// collections here, unlike UWP.
	/// </summary>
	public class CommandBar : global::Windows.UI.Xaml.Controls.AppBar
	{
	}

	public class CommandBarFlyout : global::Windows.UI.Xaml.Controls.Primitives.FlyoutBase
	{
	}

	public class CommandBarOverflowPresenter : global::Windows.UI.Xaml.Controls.ItemsControl
	{
	}

	public class ContentDialog : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class ControlTemplate : global::Windows.UI.Xaml.FrameworkTemplate
	{
	}

	public class DatePickedEventArgs : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class DatePicker : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class DatePickerFlyout : global::Windows.UI.Xaml.Controls.Primitives.PickerFlyoutBase
	{
	}

	public class DatePickerFlyoutItem : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class DatePickerFlyoutPresenter : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class DropDownButton : global::Windows.UI.Xaml.Controls.Button
	{
	}

	public class DropDownButtonAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ButtonAutomationPeer
	{
	}

	public class FlipView : global::Windows.UI.Xaml.Controls.Primitives.Selector
	{
	}

	public class FlipViewItem : global::Windows.UI.Xaml.Controls.Primitives.SelectorItem
	{
	}

	public class Flyout : global::Windows.UI.Xaml.Controls.Primitives.FlyoutBase
	{
	}

	public class FlyoutPresenter : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class FontIcon : global::Windows.UI.Xaml.Controls.IconElement
	{
	}

	public class FontIconSource : global::Windows.UI.Xaml.Controls.IconSource
	{
	}

	/// <summary>
	/// Frame has no Navigate, GoBack or BackStack here, unlike UWP.
	/// </summary>
	public class Frame : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class GridView : global::Windows.UI.Xaml.Controls.ListViewBase
	{
	}

	public class GridViewHeaderItem : global::Windows.UI.Xaml.Controls.ListViewBaseHeaderItem
	{
	}

	public class ListViewBaseHeaderItem : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class GridViewItem : global::Windows.UI.Xaml.Controls.Primitives.SelectorItem
	{
	}

	public class GroupItem : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class HandwritingView : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class Hub : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class HubSection : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class HyperlinkButton : global::Windows.UI.Xaml.Controls.Primitives.ButtonBase
	{
	}

	public class IconSourceElement : global::Windows.UI.Xaml.Controls.IconElement
	{
	}

	public class Image : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	public class InkCanvas : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	public class InkToolbar : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class InkToolbarBallpointPenButton : global::Windows.UI.Xaml.Controls.InkToolbarPenButton
	{
	}

	public class InkToolbarPenButton : global::Windows.UI.Xaml.Controls.InkToolbarToolButton
	{
	}

	public class InkToolbarToolButton : global::Windows.UI.Xaml.Controls.RadioButton
	{
	}

	public class RadioButton : global::Windows.UI.Xaml.Controls.Primitives.ToggleButton
	{
	}

	public class InkToolbarCustomPen : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class InkToolbarCustomPenButton : global::Windows.UI.Xaml.Controls.InkToolbarPenButton
	{
	}

	public class InkToolbarCustomToggleButton : global::Windows.UI.Xaml.Controls.InkToolbarToggleButton
	{
	}

	public class InkToolbarToggleButton : global::Windows.UI.Xaml.Controls.CheckBox
	{
	}

	public class InkToolbarCustomToolButton : global::Windows.UI.Xaml.Controls.InkToolbarToolButton
	{
	}

	public class InkToolbarEraserButton : global::Windows.UI.Xaml.Controls.InkToolbarToolButton
	{
	}

	public class InkToolbarFlyoutItem : global::Windows.UI.Xaml.Controls.Primitives.ButtonBase
	{
	}

	public class InkToolbarHighlighterButton : global::Windows.UI.Xaml.Controls.InkToolbarPenButton
	{
	}

	public class InkToolbarMenuButton : global::Windows.UI.Xaml.Controls.Primitives.ToggleButton
	{
	}

	public class InkToolbarPencilButton : global::Windows.UI.Xaml.Controls.InkToolbarPenButton
	{
	}

	public class InkToolbarPenConfigurationControl : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class InkToolbarRulerButton : global::Windows.UI.Xaml.Controls.InkToolbarToggleButton
	{
	}

	public class InkToolbarStencilButton : global::Windows.UI.Xaml.Controls.InkToolbarMenuButton
	{
	}

	public class ItemsPanelTemplate : global::Windows.UI.Xaml.FrameworkTemplate
	{
	}

	public class ItemsPickedEventArgs : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class ItemsPresenter : global::Windows.UI.Xaml.FrameworkElement
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty HeaderProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Header", typeof(object), typeof(ItemsPresenter), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty HeaderTemplateProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("HeaderTemplate", typeof(object), typeof(ItemsPresenter), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty HeaderTransitionsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("HeaderTransitions", typeof(object), typeof(ItemsPresenter), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty FooterProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Footer", typeof(object), typeof(ItemsPresenter), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty FooterTemplateProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("FooterTemplate", typeof(object), typeof(ItemsPresenter), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty FooterTransitionsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("FooterTransitions", typeof(object), typeof(ItemsPresenter), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PaddingProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Padding", typeof(object), typeof(ItemsPresenter), null);
		/// <summary>
		/// AreHorizontalSnapPointsRegular and AreVerticalSnapPointsRegular have public setters here
		/// and stay false unless assigned, whereas in UWP they are read-only and report the
		/// presenter's layout.
		/// </summary>
		public bool AreHorizontalSnapPointsRegular { get; set; }
		public bool AreVerticalSnapPointsRegular { get; set; }
		public bool ShouldUseMinSize { get; set; }
	}

	public class ItemsStackPanel : global::Windows.UI.Xaml.Controls.Panel
	{
		/// <summary>
		/// Orientation is registered as object here, where UWP uses the Orientation enum, and
		/// CacheLength is a double in UWP.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty AreStickyGroupHeadersEnabledProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("AreStickyGroupHeadersEnabled", typeof(object), typeof(ItemsStackPanel), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty GroupHeaderPlacementProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("GroupHeaderPlacement", typeof(object), typeof(ItemsStackPanel), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty GroupPaddingProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("GroupPadding", typeof(object), typeof(ItemsStackPanel), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty OrientationProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Orientation", typeof(object), typeof(ItemsStackPanel), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty CacheLengthProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("CacheLength", typeof(object), typeof(ItemsStackPanel), null);
		public global::Windows.UI.Xaml.Controls.ItemsUpdatingScrollMode ItemsUpdatingScrollMode { get; set; }
		public global::Windows.UI.Xaml.Controls.PanelScrollingDirection ScrollingDirection { get; set; }
		/// <summary>
		/// The visible and cache indices are plain settable ints that nothing in the stub updates,
		/// so they read 0 unless assigned; in UWP they are read-only and the panel computes them
		/// during layout.
		/// </summary>
		public int FirstVisibleIndex { get; set; }
		public int LastVisibleIndex { get; set; }
		public int FirstCacheIndex { get; set; }
		public int LastCacheIndex { get; set; }
	}

	public class ItemsWrapGrid : global::Windows.UI.Xaml.Controls.Panel
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty AreStickyGroupHeadersEnabledProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("AreStickyGroupHeadersEnabled", typeof(object), typeof(ItemsWrapGrid), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty GroupHeaderPlacementProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("GroupHeaderPlacement", typeof(object), typeof(ItemsWrapGrid), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty GroupPaddingProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("GroupPadding", typeof(object), typeof(ItemsWrapGrid), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ItemHeightProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ItemHeight", typeof(object), typeof(ItemsWrapGrid), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ItemWidthProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ItemWidth", typeof(object), typeof(ItemsWrapGrid), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty OrientationProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Orientation", typeof(object), typeof(ItemsWrapGrid), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty MaximumRowsOrColumnsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("MaximumRowsOrColumns", typeof(object), typeof(ItemsWrapGrid), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty CacheLengthProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("CacheLength", typeof(object), typeof(ItemsWrapGrid), null);
		public global::Windows.UI.Xaml.Controls.PanelScrollingDirection ScrollingDirection { get; set; }
		/// <summary>
		/// As on ItemsStackPanel, these indices are settable and never computed here, unlike the
		/// read-only, layout-driven values in UWP.
		/// </summary>
		public int FirstVisibleIndex { get; set; }
		public int LastVisibleIndex { get; set; }
		public int FirstCacheIndex { get; set; }
		public int LastCacheIndex { get; set; }
	}

	public class ListBox : global::Windows.UI.Xaml.Controls.Primitives.Selector
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty SelectionModeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("SelectionMode", typeof(object), typeof(ListBox), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty SingleSelectionFollowsFocusProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("SingleSelectionFollowsFocus", typeof(object), typeof(ListBox), null);
		/// <summary>
		/// SelectedItems is a settable list that starts empty for each instance and has no link to
		/// selection; UWP exposes it read-only and keeps it in step with the selected items.
		/// </summary>
		public global::System.Collections.Generic.IList<object> SelectedItems { get; set; } = new global::System.Collections.Generic.List<object>();
	}

	public class ListBoxItem : global::Windows.UI.Xaml.Controls.Primitives.SelectorItem
	{
	}

	public class ListPickerFlyout : global::Windows.UI.Xaml.Controls.Primitives.PickerFlyoutBase
	{
		/// <summary>
		/// In UWP, SelectedIndex is int, SelectionMode is an enum, and DisplayMemberPath and
		/// SelectedValuePath are strings; here every one of these is registered as object.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty DisplayMemberPathProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("DisplayMemberPath", typeof(object), typeof(ListPickerFlyout), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ItemTemplateProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ItemTemplate", typeof(object), typeof(ListPickerFlyout), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ItemsSourceProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ItemsSource", typeof(object), typeof(ListPickerFlyout), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty SelectedIndexProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("SelectedIndex", typeof(object), typeof(ListPickerFlyout), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty SelectedItemProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("SelectedItem", typeof(object), typeof(ListPickerFlyout), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty SelectedValuePathProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("SelectedValuePath", typeof(object), typeof(ListPickerFlyout), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty SelectedValueProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("SelectedValue", typeof(object), typeof(ListPickerFlyout), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty SelectionModeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("SelectionMode", typeof(object), typeof(ListPickerFlyout), null);
		/// <summary>
		/// As on ListBox, SelectedItems starts as a new empty list, can be replaced through its
		/// setter and has no link to selection, whereas UWP exposes it read-only.
		/// </summary>
		public global::System.Collections.Generic.IList<object> SelectedItems { get; set; } = new global::System.Collections.Generic.List<object>();
	}

	public class ListPickerFlyoutPresenter : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class ListViewHeaderItem : global::Windows.UI.Xaml.Controls.ListViewBaseHeaderItem
	{
	}

	public class MediaElement : global::Windows.UI.Xaml.FrameworkElement
	{
		/// <summary>
		/// Every MediaElement property is registered as object here, and state-reporting ones such
		/// as CurrentState, NaturalDuration, BufferingProgress and DownloadProgress are registered
		/// the same way as settable ones; in UWP those are read-only and updated during playback.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty DownloadProgressOffsetProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("DownloadProgressOffset", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty SourceProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Source", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty Stereo3DVideoPackingModeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Stereo3DVideoPackingMode", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty Stereo3DVideoRenderModeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Stereo3DVideoRenderMode", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ActualStereo3DVideoPackingModeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ActualStereo3DVideoPackingMode", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty AspectRatioHeightProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("AspectRatioHeight", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty AspectRatioWidthProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("AspectRatioWidth", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty AudioCategoryProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("AudioCategory", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty AudioDeviceTypeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("AudioDeviceType", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty AudioStreamCountProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("AudioStreamCount", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty AudioStreamIndexProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("AudioStreamIndex", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty AutoPlayProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("AutoPlay", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty BalanceProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Balance", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty BufferingProgressProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("BufferingProgress", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty CanPauseProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("CanPause", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty CanSeekProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("CanSeek", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty CurrentStateProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("CurrentState", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty DefaultPlaybackRateProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("DefaultPlaybackRate", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty VolumeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Volume", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty DownloadProgressProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("DownloadProgress", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsAudioOnlyProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsAudioOnly", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsLoopingProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsLooping", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsMutedProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsMuted", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsStereo3DVideoProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsStereo3DVideo", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty NaturalDurationProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("NaturalDuration", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty NaturalVideoHeightProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("NaturalVideoHeight", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty NaturalVideoWidthProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("NaturalVideoWidth", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PlayToSourceProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("PlayToSource", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PlaybackRateProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("PlaybackRate", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PositionProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Position", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PosterSourceProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("PosterSource", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ProtectionManagerProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ProtectionManager", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty RealTimePlaybackProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("RealTimePlayback", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsFullWindowProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsFullWindow", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PlayToPreferredSourceUriProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("PlayToPreferredSourceUri", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty StretchProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Stretch", typeof(object), typeof(MediaElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty AreTransportControlsEnabledProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("AreTransportControlsEnabled", typeof(object), typeof(MediaElement), null);
		/// <summary>
		/// Markers has a setter here and starts as a new empty collection for each instance,
		/// whereas UWP exposes it read-only.
		/// </summary>
		public global::Windows.UI.Xaml.Media.TimelineMarkerCollection Markers { get; set; } = new global::Windows.UI.Xaml.Media.TimelineMarkerCollection();
		public global::Windows.UI.Xaml.Controls.MediaTransportControls TransportControls { get; set; }
	}

	public class MediaPlayerElement : global::Windows.UI.Xaml.Controls.Control
	{
		/// <summary>
		/// Source is registered as object here; in UWP it is an IMediaPlaybackSource, and
		/// MediaPlayer is typed as MediaPlayer.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty SourceProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Source", typeof(object), typeof(MediaPlayerElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PosterSourceProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("PosterSource", typeof(object), typeof(MediaPlayerElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty AutoPlayProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("AutoPlay", typeof(object), typeof(MediaPlayerElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsFullWindowProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsFullWindow", typeof(object), typeof(MediaPlayerElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty MediaPlayerProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("MediaPlayer", typeof(object), typeof(MediaPlayerElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty AreTransportControlsEnabledProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("AreTransportControlsEnabled", typeof(object), typeof(MediaPlayerElement), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty StretchProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Stretch", typeof(object), typeof(MediaPlayerElement), null);
		public global::Windows.UI.Xaml.Controls.MediaTransportControls TransportControls { get; set; }
	}

	public class MediaPlayerPresenter : global::Windows.UI.Xaml.Controls.Border
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty MediaPlayerProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("MediaPlayer", typeof(object), typeof(MediaPlayerPresenter), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty StretchProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Stretch", typeof(object), typeof(MediaPlayerPresenter), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsFullWindowProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsFullWindow", typeof(object), typeof(MediaPlayerPresenter), null);
	}

	public class MediaTransportControls : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class MenuBar : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class MenuBarItem : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class MenuBarItemFlyout : global::Windows.UI.Xaml.Controls.MenuFlyout
	{
	}

	public class MenuFlyout : global::Windows.UI.Xaml.Controls.Primitives.FlyoutBase
	{
	}

	public class MenuFlyoutPresenter : global::Windows.UI.Xaml.Controls.ItemsControl
	{
	}

	public class MenuFlyoutSeparator : global::Windows.UI.Xaml.Controls.MenuFlyoutItemBase
	{
	}

	public class MenuFlyoutSubItem : global::Windows.UI.Xaml.Controls.MenuFlyoutItemBase
	{
	}

	/// <summary>
	/// NavigationView has no MenuItems, SelectedItem or PaneDisplayMode here, unlike UWP.
	/// </summary>
	public class NavigationView : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class NavigationViewItem : global::Windows.UI.Xaml.Controls.NavigationViewItemBase
	{
	}

	public class NavigationViewItemBase : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class NavigationViewItemHeader : global::Windows.UI.Xaml.Controls.NavigationViewItemBase
	{
	}

	public class NavigationViewItemSeparator : global::Windows.UI.Xaml.Controls.NavigationViewItemBase
	{
	}

	public class NavigationViewList : global::Windows.UI.Xaml.Controls.ListView
	{
	}

	public class NavigationViewTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	/// <summary>
	/// Page has no Frame, NavigationCacheMode or OnNavigatedTo here, unlike UWP.
	/// </summary>
	public class Page : global::Windows.UI.Xaml.Controls.UserControl
	{
	}

	public class UserControl : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class ParallaxView : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	public class PasswordBox : global::Windows.UI.Xaml.Controls.TextBox
	{
	}

	/// <summary>
	/// TextBox has no Text, SelectionStart or TextChanged members in this stub, unlike UWP, and
	/// PasswordBox inherits this empty body.
	/// </summary>
	public class TextBox : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class PathIcon : global::Windows.UI.Xaml.Controls.IconElement
	{
	}

	public class PathIconSource : global::Windows.UI.Xaml.Controls.IconSource
	{
	}

	public class PersonPicture : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class PickerConfirmedEventArgs : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class PickerFlyoutPresenter : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class Pivot : global::Windows.UI.Xaml.Controls.ItemsControl
	{
	}

	public class PivotItem : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class ProgressBar : global::Windows.UI.Xaml.Controls.Primitives.RangeBase
	{
	}

	public class ProgressRing : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class RatingControl : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class RatingItemFontInfo : global::Windows.UI.Xaml.Controls.RatingItemInfo
	{
	}

	public class RatingItemInfo : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class RatingItemImageInfo : global::Windows.UI.Xaml.Controls.RatingItemInfo
	{
	}

	public class RefreshContainer : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class RefreshVisualizer : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class RelativePanel : global::Windows.UI.Xaml.Controls.Panel
	{
	}

	public class RichTextBlock : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	public class RichTextBlockOverflow : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	public class RowDefinition : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class ScrollContentPresenter : global::Windows.UI.Xaml.Controls.ContentPresenter
	{
	}

	/// <summary>
	/// ScrollViewer has no offsets, ChangeView method or attached scrolling properties here, unlike
	/// UWP.
	/// </summary>
	public class ScrollViewer : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class SearchBox : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class SemanticZoom : global::Windows.UI.Xaml.Controls.Control
	{
		/// <summary>
		/// IsZoomedInViewActive and CanChangeViews are bool in UWP, and ZoomedInView and
		/// ZoomedOutView are ISemanticZoomInformation; here all of them are registered as object.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty CanChangeViewsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("CanChangeViews", typeof(object), typeof(SemanticZoom), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsZoomOutButtonEnabledProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsZoomOutButtonEnabled", typeof(object), typeof(SemanticZoom), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsZoomedInViewActiveProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsZoomedInViewActive", typeof(object), typeof(SemanticZoom), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ZoomedInViewProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ZoomedInView", typeof(object), typeof(SemanticZoom), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ZoomedOutViewProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ZoomedOutView", typeof(object), typeof(SemanticZoom), null);
	}

	public class SettingsFlyout : global::Windows.UI.Xaml.Controls.ContentControl
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty HeaderBackgroundProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("HeaderBackground", typeof(object), typeof(SettingsFlyout), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty HeaderForegroundProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("HeaderForeground", typeof(object), typeof(SettingsFlyout), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IconSourceProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IconSource", typeof(object), typeof(SettingsFlyout), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty TitleProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Title", typeof(object), typeof(SettingsFlyout), null);
		/// <summary>
		/// TemplateSettings has a setter here and stays null unless assigned, whereas in UWP it is
		/// read-only and provided by the flyout.
		/// </summary>
		public global::Windows.UI.Xaml.Controls.Primitives.SettingsFlyoutTemplateSettings TemplateSettings { get; set; }
	}

	public class SplitButton : global::Windows.UI.Xaml.Controls.ContentControl
	{
		/// <summary>
		/// Command is registered as object here rather than ICommand, and Flyout as object rather
		/// than FlyoutBase.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty CommandParameterProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("CommandParameter", typeof(object), typeof(SplitButton), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty CommandProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Command", typeof(object), typeof(SplitButton), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty FlyoutProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Flyout", typeof(object), typeof(SplitButton), null);
	}

	public class SplitButtonAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
		/// <summary>
		/// ExpandCollapseState is a settable auto-property that starts as Collapsed, the enum's
		/// first value, 0; in UWP it is read-only and follows whether the flyout is open.
		/// </summary>
		public global::Windows.UI.Xaml.Automation.ExpandCollapseState ExpandCollapseState { get; set; }
	}

	public class SplitView : global::Windows.UI.Xaml.Controls.Control
	{
		/// <summary>
		/// In UWP, IsPaneOpen is bool, OpenPaneLength and CompactPaneLength are double, and
		/// DisplayMode and PanePlacement are enums; here every one of them is registered as object.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty LightDismissOverlayModeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("LightDismissOverlayMode", typeof(object), typeof(SplitView), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty CompactPaneLengthProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("CompactPaneLength", typeof(object), typeof(SplitView), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ContentProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Content", typeof(object), typeof(SplitView), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PaneProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Pane", typeof(object), typeof(SplitView), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty DisplayModeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("DisplayMode", typeof(object), typeof(SplitView), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsPaneOpenProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsPaneOpen", typeof(object), typeof(SplitView), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty OpenPaneLengthProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("OpenPaneLength", typeof(object), typeof(SplitView), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PaneBackgroundProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("PaneBackground", typeof(object), typeof(SplitView), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PanePlacementProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("PanePlacement", typeof(object), typeof(SplitView), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty TemplateSettingsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("TemplateSettings", typeof(object), typeof(SplitView), null);
	}

	public class StackPanel : global::Windows.UI.Xaml.Controls.Panel
	{
		/// <summary>
		/// Orientation and Spacing are registered as object here, while UWP types them as the
		/// Orientation enum and double.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty BackgroundSizingProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("BackgroundSizing", typeof(object), typeof(StackPanel), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty BorderBrushProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("BorderBrush", typeof(object), typeof(StackPanel), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty BorderThicknessProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("BorderThickness", typeof(object), typeof(StackPanel), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PaddingProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Padding", typeof(object), typeof(StackPanel), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty CornerRadiusProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("CornerRadius", typeof(object), typeof(StackPanel), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty OrientationProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Orientation", typeof(object), typeof(StackPanel), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty SpacingProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Spacing", typeof(object), typeof(StackPanel), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty AreScrollSnapPointsRegularProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("AreScrollSnapPointsRegular", typeof(object), typeof(StackPanel), null);
		/// <summary>
		/// These two flags are settable here and stay false unless assigned; in UWP they are
		/// read-only and reported by the panel, separate from the settable
		/// AreScrollSnapPointsRegular registered above.
		/// </summary>
		public bool AreHorizontalSnapPointsRegular { get; set; }
		public bool AreVerticalSnapPointsRegular { get; set; }
	}

	public class SwapChainBackgroundPanel : global::Windows.UI.Xaml.Controls.Grid
	{
	}

	public class SwapChainPanel : global::Windows.UI.Xaml.Controls.Grid
	{
		/// <summary>
		/// CompositionScaleX and CompositionScaleY are read-only floats in UWP that report the
		/// rendering scale; here they are registered as object in the same way as settable
		/// properties.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty CompositionScaleXProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("CompositionScaleX", typeof(object), typeof(SwapChainPanel), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty CompositionScaleYProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("CompositionScaleY", typeof(object), typeof(SwapChainPanel), null);
	}

	public class SwipeControl : global::Windows.UI.Xaml.Controls.ContentControl
	{
		/// <summary>
		/// LeftItems, RightItems, TopItems and BottomItems are typed as SwipeItems in UWP; here
		/// they accept any object.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty BottomItemsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("BottomItems", typeof(object), typeof(SwipeControl), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty LeftItemsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("LeftItems", typeof(object), typeof(SwipeControl), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty RightItemsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("RightItems", typeof(object), typeof(SwipeControl), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty TopItemsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("TopItems", typeof(object), typeof(SwipeControl), null);
	}

	public class SwipeItem : global::Windows.UI.Xaml.DependencyObject
	{
		/// <summary>
		/// In UWP, Command is ICommand, Text is string and IconSource is IconSource; here all of
		/// them are object.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty BackgroundProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Background", typeof(object), typeof(SwipeItem), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty BehaviorOnInvokedProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("BehaviorOnInvoked", typeof(object), typeof(SwipeItem), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty CommandProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Command", typeof(object), typeof(SwipeItem), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty CommandParameterProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("CommandParameter", typeof(object), typeof(SwipeItem), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ForegroundProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Foreground", typeof(object), typeof(SwipeItem), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IconSourceProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IconSource", typeof(object), typeof(SwipeItem), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty TextProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Text", typeof(object), typeof(SwipeItem), null);
	}

	public class SwipeItems : global::Windows.UI.Xaml.DependencyObject
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty ModeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Mode", typeof(object), typeof(SwipeItems), null);
		/// <summary>
		/// SwipeItems stores no items in this stub, and Size, Count and IsReadOnly are independent
		/// settable values that start at 0, 0 and false; the UWP class is a collection of SwipeItem
		/// whose size follows its contents.
		/// </summary>
		public uint Size { get; set; }
		public int Count { get; set; }
		public bool IsReadOnly { get; set; }
	}

	public class SymbolIcon : global::Windows.UI.Xaml.Controls.IconElement
	{
		/// <summary>
		/// Symbol is registered as object here, where UWP uses the Symbol enum.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty SymbolProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Symbol", typeof(object), typeof(SymbolIcon), null);
	}

	public class SymbolIconSource : global::Windows.UI.Xaml.Controls.IconSource
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty SymbolProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Symbol", typeof(object), typeof(SymbolIconSource), null);
	}

	public class TextBlock : global::Windows.UI.Xaml.FrameworkElement
	{
		/// <summary>
		/// Every TextBlock property is registered as object here; in UWP, Text is string, FontSize
		/// and LineHeight are double, MaxLines is int, and TextWrapping, TextTrimming and
		/// TextAlignment are enums. IsTextTrimmed and SelectedText are read-only in UWP but are
		/// registered like the rest here.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty FontStretchProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("FontStretch", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty SelectedTextProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("SelectedText", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsColorFontEnabledProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsColorFontEnabled", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty OpticalMarginAlignmentProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("OpticalMarginAlignment", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty SelectionHighlightColorProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("SelectionHighlightColor", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty TextLineBoundsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("TextLineBounds", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty TextReadingOrderProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("TextReadingOrder", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsTextScaleFactorEnabledProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsTextScaleFactorEnabled", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsTextTrimmedProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsTextTrimmed", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty SelectionFlyoutProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("SelectionFlyout", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty FontStyleProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("FontStyle", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty TextWrappingProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("TextWrapping", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty FontWeightProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("FontWeight", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty TextProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Text", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty FontFamilyProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("FontFamily", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty FontSizeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("FontSize", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty MaxLinesProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("MaxLines", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty TextTrimmingProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("TextTrimming", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ForegroundProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Foreground", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsTextSelectionEnabledProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsTextSelectionEnabled", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty TextAlignmentProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("TextAlignment", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty HorizontalTextAlignmentProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("HorizontalTextAlignment", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty LineHeightProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("LineHeight", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty LineStackingStrategyProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("LineStackingStrategy", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty PaddingProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Padding", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty CharacterSpacingProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("CharacterSpacing", typeof(object), typeof(TextBlock), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty TextDecorationsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("TextDecorations", typeof(object), typeof(TextBlock), null);
		/// <summary>
		/// The selection and content pointers and BaselineOffset are settable auto-properties that
		/// nothing here computes, so they stay null and 0; UWP exposes them read-only and derives
		/// them from the text and the selection.
		/// </summary>
		public global::Windows.UI.Xaml.Documents.TextPointer SelectionEnd { get; set; }
		public global::Windows.UI.Xaml.Documents.TextPointer SelectionStart { get; set; }
		public double BaselineOffset { get; set; }
		public global::Windows.UI.Xaml.Documents.TextPointer ContentEnd { get; set; }
		public global::Windows.UI.Xaml.Documents.TextPointer ContentStart { get; set; }
		/// <summary>
		/// TextHighlighters and Inlines start as new empty collections for each instance and can be
		/// replaced through their setters; in UWP both are read-only, and Inlines holds the
		/// displayed text runs.
		/// </summary>
		public global::System.Collections.Generic.IList<global::Windows.UI.Xaml.Documents.TextHighlighter> TextHighlighters { get; set; } = new global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.TextHighlighter>();
		public global::Windows.UI.Xaml.Documents.InlineCollection Inlines { get; set; } = new global::Windows.UI.Xaml.Documents.InlineCollection();
	}

	public class TextCommandBarFlyout : global::Windows.UI.Xaml.Controls.CommandBarFlyout
	{
	}

	public class TimePickedEventArgs : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class TimePicker : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class TimePickerFlyout : global::Windows.UI.Xaml.Controls.Primitives.PickerFlyoutBase
	{
	}

	public class TimePickerFlyoutPresenter : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class ToggleSplitButton : global::Windows.UI.Xaml.Controls.SplitButton
	{
	}

	public class ToggleSplitButtonAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	/// <summary>
	/// ToggleSwitch has no IsOn, Header or Toggled event here, unlike UWP.
	/// </summary>
	public class ToggleSwitch : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class ToolTip : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	/// <summary>
	/// TreeView has no RootNodes, SelectedNodes or Expand and Collapse methods here, unlike UWP.
	/// </summary>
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

	/// <summary>
	/// TreeViewNode has no Content, Children, Parent or IsExpanded members here, unlike UWP.
	/// </summary>
	public class TreeViewNode : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class TwoPaneView : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class VariableSizedWrapGrid : global::Windows.UI.Xaml.Controls.Panel
	{
	}

	public class Viewbox : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	public class VirtualizingPanel : global::Windows.UI.Xaml.Controls.Panel
	{
	}

	public class VirtualizingStackPanel : global::Windows.UI.Xaml.Controls.Primitives.OrientedVirtualizingPanel
	{
	}

	/// <summary>
	/// WebView has no Source property or Navigate method here, unlike UWP.
	/// </summary>
	public class WebView : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class WebViewBrush : global::Windows.UI.Xaml.Media.TileBrush
	{
	}

	public class WrapGrid : global::Windows.UI.Xaml.Controls.Primitives.OrientedVirtualizingPanel
	{
	}

	public class AnimatedVisualPlayer : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	public class ImplicitTextBlock : global::Windows.UI.Xaml.Controls.TextBlock
	{
	}

	public class DatePickerSelector : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class ListViewBaseScrollContentPresenter : global::Windows.UI.Xaml.Controls.ContentPresenter
	{
	}

	public class NativeListViewBase : global::Uno.UI.UnoRecyclerView
	{
		public NativeListViewBase(global::Android.Content.Context context) : base(context) { }
	}

	public class PersonPictureTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class NativePivotPresenter : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	public class NativePopupBase : global::Windows.UI.Xaml.Controls.Primitives.Popup
	{
	}

	public class TimePickerSelector : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class WrapPanel : global::Windows.UI.Xaml.Controls.Panel
	{
	}

	public class BindableButtonEx : global::Uno.UI.Controls.BindableButton
	{
		public BindableButtonEx(global::Android.Content.Context context) : base(context) { }
	}

	public class NativeDatePickerFlyout : global::Windows.UI.Xaml.Controls.DatePickerFlyout
	{
	}

	public class NativeFlipView : global::Windows.UI.Xaml.Controls.NativePagedView
	{
		public NativeFlipView(global::Android.Content.Context context) : base(context) { }
	}

	public class NativePagedView : global::AndroidX.ViewPager.Widget.ViewPager
	{
		public NativePagedView(global::Android.Content.Context context) : base(context) { }
	}

	public enum ItemsUpdatingScrollMode { KeepItemsInView, KeepScrollOffset, KeepLastItemInView }

	public enum PanelScrollingDirection { None, Forward, Backward }
}
