// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Xaml.Controls.Primitives types the binding metadata names.
namespace Windows.UI.Xaml.Controls.Primitives
{
	public class RangeBase : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class SelectorItem : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class Selector : global::Windows.UI.Xaml.Controls.ItemsControl
	{
	}

	public class ButtonBase : global::Windows.UI.Xaml.Controls.ContentControl
	{
		/// <summary>
		/// Each property here is registered with type object and no metadata, whereas in UWP
		/// Command is typed ICommand, ClickMode is the ClickMode enum, and IsPressed and
		/// IsPointerOver are bool, so the stub accepts a value of any type.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty CommandProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Command", typeof(object), typeof(ButtonBase), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty CommandParameterProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("CommandParameter", typeof(object), typeof(ButtonBase), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ClickModeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ClickMode", typeof(object), typeof(ButtonBase), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsPointerOverProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsPointerOver", typeof(object), typeof(ButtonBase), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsPressedProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsPressed", typeof(object), typeof(ButtonBase), null);
	}

	public class ToggleButton : global::Windows.UI.Xaml.Controls.Primitives.ButtonBase
	{
		/// <summary>
		/// IsChecked is registered as object here; in UWP it holds a nullable bool, and
		/// IsThreeState is a bool.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsCheckedProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsChecked", typeof(object), typeof(ToggleButton), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsThreeStateProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsThreeState", typeof(object), typeof(ToggleButton), null);
	}

	public class FlyoutBase : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class PickerFlyoutBase : global::Windows.UI.Xaml.Controls.Primitives.FlyoutBase
	{
	}

	public class OrientedVirtualizingPanel : global::Windows.UI.Xaml.Controls.VirtualizingPanel
	{
	}

	public class Popup : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	public class AppBarButtonTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class AppBarTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class AppBarToggleButtonTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class CalendarPanel : global::Windows.UI.Xaml.Controls.Panel
	{
	}

	public class CalendarViewTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class CarouselPanel : global::Windows.UI.Xaml.Controls.VirtualizingPanel
	{
	}

	public class ColorPickerSlider : global::Windows.UI.Xaml.Controls.Slider
	{
	}

	public class ColorSpectrum : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class ComboBoxTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class CommandBarFlyoutCommandBar : global::Windows.UI.Xaml.Controls.CommandBar
	{
	}

	public class CommandBarFlyoutCommandBarTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class CommandBarTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class GridViewItemPresenter : global::Windows.UI.Xaml.Controls.ContentPresenter
	{
	}

	public class GridViewItemTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	/// <summary>
	/// JumpListItemBackgroundConverter is a bare DependencyObject here, while in UWP it also
	/// implements IValueConverter, so this stub cannot act as a binding converter.
	/// </summary>
	public class JumpListItemBackgroundConverter : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class JumpListItemForegroundConverter : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class ListViewItemPresenter : global::Windows.UI.Xaml.Controls.ContentPresenter
	{
	}

	public class ListViewItemTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class LoopingSelector : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class LoopingSelectorItem : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class LoopingSelectorPanel : global::Windows.UI.Xaml.Controls.Canvas
	{
	}

	public class MenuFlyoutItemTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class MenuFlyoutPresenterTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class NavigationViewItemPresenter : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class PivotHeaderItem : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class PivotHeaderPanel : global::Windows.UI.Xaml.Controls.Canvas
	{
	}

	public class PivotPanel : global::Windows.UI.Xaml.Controls.Panel
	{
	}

	public class ProgressBarTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class ProgressRingTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class RepeatButton : global::Windows.UI.Xaml.Controls.Primitives.ButtonBase
	{
	}

	public class ScrollBar : global::Windows.UI.Xaml.Controls.Primitives.RangeBase
	{
	}

	public class SettingsFlyoutTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class SplitViewTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class Thumb : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class TickBar : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	public class ToggleSwitchTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class ToolTipTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class NativePopup : global::Windows.UI.Xaml.Controls.NativePopupBase
	{
	}
}
