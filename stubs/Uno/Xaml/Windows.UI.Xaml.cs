// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Xaml types the binding metadata names.
namespace Windows.UI.Xaml
{
	public class FrameworkElement : global::Windows.UI.Xaml.UIElement
	{
	}

	public class UIElement : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class AdaptiveTrigger : global::Windows.UI.Xaml.StateTriggerBase
	{
	}

	public class StateTriggerBase : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class DataTemplate : global::Windows.UI.Xaml.FrameworkTemplate
	{
	}

	public class FrameworkTemplate : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class DependencyObjectCollection : global::Windows.UI.Xaml.DependencyObjectCollectionBase
	{
	}

	public class DependencyObjectCollectionBase : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class EventTrigger : global::Windows.UI.Xaml.TriggerBase
	{
	}

	public class TriggerBase : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class PropertyPath : global::Windows.UI.Xaml.DependencyObject
	{
	}

	/// <summary>
	/// Empty here; the real Setter has Property, Target and Value.
	/// </summary>
	public class Setter : global::Windows.UI.Xaml.SetterBase
	{
	}

	public class SetterBase : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class SetterBaseCollection : global::Windows.UI.Xaml.DependencyObjectCollection
	{
	}

	public class StateTrigger : global::Windows.UI.Xaml.StateTriggerBase
	{
	}

	/// <summary>
	/// Empty here, unlike the real Style with TargetType, BasedOn and Setters.
	/// </summary>
	public class Style : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class TriggerAction : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class VisualState : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class VisualStateGroup : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class VisualStateManager : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class VisualTransition : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class AttachedDependencyObject : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class ElementStub : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	public class ApplicationActivity : global::Uno.UI.BaseActivity
	{
	}
}
