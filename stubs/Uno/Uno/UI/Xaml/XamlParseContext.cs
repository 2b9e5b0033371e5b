// Stand-in for Uno Platform's binding/XAML types: the context a XAML assembly's resources are parsed in.
namespace Uno.UI.Xaml
{
	public class XamlParseContext
	{
		public string AssemblyName { get; set; }
	}
}
