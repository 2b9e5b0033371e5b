// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Composition types the binding metadata names.
namespace Windows.UI.Composition
{
	public class CompositionLight
	{
	}
}
