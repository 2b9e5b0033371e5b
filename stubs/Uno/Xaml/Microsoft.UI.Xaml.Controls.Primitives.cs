// Stand-in for Uno Platform's binding/XAML types: the Microsoft.UI.Xaml.Controls.Primitives types the binding metadata names.
namespace Microsoft.UI.Xaml.Controls.Primitives
{
	public class ColorPickerSlider : global::Windows.UI.Xaml.Controls.Slider
	{
	}

	public class ColorPickerSliderAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.SliderAutomationPeer
	{
	}

	public class ColorSpectrum : global::Windows.UI.Xaml.Controls.Control
	{
	}

	public class ColorSpectrumAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class InfoBarPanel : global::Windows.UI.Xaml.Controls.Panel
	{
	}

	public class MonochromaticOverlayPresenter : global::Windows.UI.Xaml.Controls.Grid
	{
	}

	public class NavigationViewItemPresenter : global::Windows.UI.Xaml.Controls.ContentControl
	{
	}

	public class NavigationViewItemPresenterTemplateSettings : global::Windows.UI.Xaml.DependencyObject
	{
	}

	/// <summary>
	/// Lacks IValueConverter, which the WinUI converter implements, so neither this type nor the
	/// next can serve as a binding Converter.
	/// </summary>
	public class CornerRadiusFilterConverter : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class CornerRadiusToThicknessConverter : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class ColumnMajorUniformToLargestGridLayout : global::Microsoft.UI.Xaml.Controls.NonVirtualizingLayout
	{
	}

	public class TabViewListView : global::Windows.UI.Xaml.Controls.ListView
	{
	}
}
