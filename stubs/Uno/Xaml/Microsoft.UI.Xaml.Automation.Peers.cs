// Stand-in for Uno Platform's binding/XAML types: the Microsoft.UI.Xaml.Automation.Peers types the binding metadata names.
namespace Microsoft.UI.Xaml.Automation.Peers
{
	/// <summary>
	/// The body is empty and there is only a parameterless constructor, whereas WinUI peers are
	/// built from their owner control and supply its automation behavior.
	/// </summary>
	public class InfoBarAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class NavigationViewAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class NavigationViewItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class PagerControlAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class RatingControlAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class RepeaterAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class SplitButtonAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class ToggleSplitButtonAutomationPeer : global::Microsoft.UI.Xaml.Automation.Peers.SplitButtonAutomationPeer
	{
	}

	public class TabViewAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.FrameworkElementAutomationPeer
	{
	}

	public class TabViewItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ListViewItemAutomationPeer
	{
	}

	public class TreeViewItemAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ListViewItemAutomationPeer
	{
	}

	public class TreeViewItemDataAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ItemAutomationPeer
	{
	}

	public class TreeViewListAutomationPeer : global::Windows.UI.Xaml.Automation.Peers.ListViewAutomationPeer
	{
	}
}
