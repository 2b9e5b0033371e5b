// Stand-in for Uno Platform's binding/XAML types: the resource classes of Uno.UI, its Fluent themes and its toolkit.
// They register their library's XAML styles and dictionaries; the stand-in ships no XAML
// resources, so there is nothing to register and the calls return at once.
namespace Uno.UI
{
	public sealed class GlobalStaticResources
	{
		public static void Initialize() { }
		public static void RegisterDefaultStyles() { }
		public static void RegisterResourceDictionariesBySource() { }
	}
}

namespace Uno.UI.FluentTheme
{
	public sealed class GlobalStaticResources
	{
		public static void Initialize() { }
		public static void RegisterDefaultStyles() { }
		public static void RegisterResourceDictionariesBySource() { }
	}
}

namespace Uno.UI.FluentTheme.v1
{
	public sealed class GlobalStaticResources
	{
		public static void Initialize() { }
		public static void RegisterDefaultStyles() { }
		public static void RegisterResourceDictionariesBySource() { }
	}
}

namespace Uno.UI.FluentTheme.v2
{
	public sealed class GlobalStaticResources
	{
		public static void Initialize() { }
		public static void RegisterDefaultStyles() { }
		public static void RegisterResourceDictionariesBySource() { }
	}
}

namespace Uno.UI.Toolkit
{
	public sealed class GlobalStaticResources
	{
		public static void Initialize() { }
		public static void RegisterDefaultStyles() { }
		public static void RegisterResourceDictionariesBySource() { }
	}
}
