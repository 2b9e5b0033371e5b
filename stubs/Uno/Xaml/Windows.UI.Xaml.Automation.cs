// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Xaml.Automation types the binding metadata names.
namespace Windows.UI.Xaml.Automation
{
	public class AutomationAnnotation : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public enum ExpandCollapseState { Collapsed, Expanded, PartiallyExpanded, LeafNode }

	public enum ToggleState { Off, On, Indeterminate }

	public enum WindowInteractionState { Running, Closing, ReadyForUserInteraction, BlockedByModalWindow, NotResponding }

	public enum WindowVisualState { Normal, Maximized, Minimized }
}
