// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Xaml.Automation.Peers types the binding metadata names.
namespace Windows.UI.Xaml.Automation.Peers
{
	/// <summary>
	/// Empty, with only a parameterless constructor, whereas the UWP peer is created for an owner
	/// element, exposes it as Owner, and offers FromElement and CreatePeerForElement.
	/// </summary>
	public class FrameworkElementAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.AutomationPeer
	{
	}

	public class AutomationPeer : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class ListViewItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class ItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.AutomationPeer
	{
	}

	public class ListViewAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ListViewBaseAutomationPeer
	{
	}

	public class ListViewBaseAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.SelectorAutomationPeer
	{
	}

	public class SelectorAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ItemsControlAutomationPeer
	{
	}

	public class ItemsControlAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class AppBarAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class AppBarButtonAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ButtonAutomationPeer
	{
	}

	public class ButtonAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ButtonBaseAutomationPeer
	{
	}

	public class ButtonBaseAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class AppBarToggleButtonAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ToggleButtonAutomationPeer
	{
	}

	public class ToggleButtonAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ButtonBaseAutomationPeer
	{
	}

	public class AutomationPeerAnnotation : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class AutoSuggestBoxAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class CalendarDatePickerAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class CaptureElementAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class CheckBoxAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ToggleButtonAutomationPeer
	{
	}

	public class ColorPickerSliderAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.SliderAutomationPeer
	{
	}

	public class SliderAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer
	{
	}

	/// <summary>
	/// Settable stored properties starting at false and 0, whereas UWP reads these from the owner
	/// RangeBase through get-only IRangeValueProvider members and changes Value through SetValue.
	/// </summary>
	public class RangeBaseAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
		public bool IsReadOnly { get; set; }
		public double LargeChange { get; set; }
		public double Maximum { get; set; }
		public double Minimum { get; set; }
		public double SmallChange { get; set; }
		public double Value { get; set; }
	}

	public class ColorSpectrumAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class ComboBoxAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.SelectorAutomationPeer
	{
		/// <summary>
		/// UWP implements IExpandCollapseProvider, IValueProvider and IWindowProvider with get-only
		/// members and methods such as Expand and SetValue, but here these are settable properties
		/// with no methods.
		/// </summary>
		public global::Windows.UI.Xaml.Automation.ExpandCollapseState ExpandCollapseState { get; set; }
		public bool IsReadOnly { get; set; }
		public string Value { get; set; }
		public global::Windows.UI.Xaml.Automation.WindowInteractionState InteractionState { get; set; }
		public bool IsModal { get; set; }
		public bool IsTopmost { get; set; }
		public bool Maximizable { get; set; }
		public bool Minimizable { get; set; }
		public global::Windows.UI.Xaml.Automation.WindowVisualState VisualState { get; set; }
	}

	public class ComboBoxItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class ComboBoxItemDataAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.SelectorItemAutomationPeer
	{
	}

	public class SelectorItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ItemAutomationPeer
	{
		/// <summary>
		/// In UWP, ISelectionItemProvider gives IsSelected and SelectionContainer read-only from
		/// the owner and adds Select, AddToSelection and RemoveFromSelection, but here they are
		/// plain settable properties.
		/// </summary>
		public bool IsSelected { get; set; }
		public global::Windows.UI.Xaml.Automation.Provider.IRawElementProviderSimple SelectionContainer { get; set; }
	}

	public class DatePickerAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class DatePickerFlyoutPresenterAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class FlipViewAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.SelectorAutomationPeer
	{
	}

	public class FlipViewItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class FlipViewItemDataAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.SelectorItemAutomationPeer
	{
	}

	public class FlyoutPresenterAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class GridViewAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ListViewBaseAutomationPeer
	{
	}

	public class GridViewHeaderItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ListViewBaseHeaderItemAutomationPeer
	{
	}

	public class ListViewBaseHeaderItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class GridViewItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class GridViewItemDataAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.SelectorItemAutomationPeer
	{
	}

	public class GroupItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class HubAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class HubSectionAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class HyperlinkButtonAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ButtonBaseAutomationPeer
	{
	}

	public class ImageAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class InkToolbarAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class ListBoxAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.SelectorAutomationPeer
	{
	}

	public class ListBoxItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class ListBoxItemDataAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.SelectorItemAutomationPeer
	{
	}

	public class ListPickerFlyoutPresenterAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class ListViewHeaderItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ListViewBaseHeaderItemAutomationPeer
	{
	}

	public class ListViewItemDataAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.SelectorItemAutomationPeer
	{
	}

	public class LoopingSelectorAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class LoopingSelectorItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class LoopingSelectorItemDataAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ItemAutomationPeer
	{
	}

	public class MapControlAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class MediaElementAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class MediaPlayerElementAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class MediaTransportControlsAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class MenuBarAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class MenuBarItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class MenuFlyoutItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class MenuFlyoutPresenterAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ItemsControlAutomationPeer
	{
	}

	public class NavigationViewItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ListViewItemAutomationPeer
	{
	}

	public class PasswordBoxAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class PersonPictureAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class PickerFlyoutPresenterAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class PivotAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ItemsControlAutomationPeer
	{
	}

	public class PivotItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class PivotItemDataAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ItemAutomationPeer
	{
	}

	public class ProgressBarAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer
	{
	}

	public class ProgressRingAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class RadioButtonAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ToggleButtonAutomationPeer
	{
		/// <summary>
		/// Same as SelectorItemAutomationPeer: settable properties and no selection methods.
		/// </summary>
		public bool IsSelected { get; set; }
		public global::Windows.UI.Xaml.Automation.Provider.IRawElementProviderSimple SelectionContainer { get; set; }
	}

	public class RatingControlAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class RepeatButtonAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ButtonBaseAutomationPeer
	{
	}

	public class RichEditBoxAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class RichTextBlockAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class RichTextBlockOverflowAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class ScrollBarAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer
	{
	}

	public class ScrollViewerAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
		/// <summary>
		/// UWP's IScrollProvider members are get-only values from the owning ScrollViewer, plus
		/// Scroll and SetScrollPercent, but here these are settable fields starting at 0 and false.
		/// </summary>
		public double HorizontalScrollPercent { get; set; }
		public double HorizontalViewSize { get; set; }
		public bool HorizontallyScrollable { get; set; }
		public double VerticalScrollPercent { get; set; }
		public double VerticalViewSize { get; set; }
		public bool VerticallyScrollable { get; set; }
	}

	public class SearchBoxAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class SemanticZoomAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
		/// <summary>
		/// ToggleState is get-only under IToggleProvider in UWP, which also has Toggle, but here it
		/// is settable and starts at the enum's zero value.
		/// </summary>
		public global::Windows.UI.Xaml.Automation.ToggleState ToggleState { get; set; }
	}

	public class SettingsFlyoutAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class TextBlockAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class TextBoxAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class ThumbAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class TimePickerAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class TimePickerFlyoutPresenterAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class ToggleMenuFlyoutItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
		public global::Windows.UI.Xaml.Automation.ToggleState ToggleState { get; set; }
	}

	public class ToggleSwitchAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
		public global::Windows.UI.Xaml.Automation.ToggleState ToggleState { get; set; }
	}

	public class TreeViewItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ListViewItemAutomationPeer
	{
		/// <summary>
		/// ExpandCollapseState is get-only under IExpandCollapseProvider in UWP, alongside Expand
		/// and Collapse, but here it is settable and has no methods.
		/// </summary>
		public global::Windows.UI.Xaml.Automation.ExpandCollapseState ExpandCollapseState { get; set; }
	}

	public class TreeViewListAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.SelectorAutomationPeer
	{
	}
}
