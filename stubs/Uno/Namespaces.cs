// Stand-in for Uno Platform's binding/XAML types: namespaces the generated code imports but takes nothing from.
// A namespace exists for the compiler only while it holds a type, so each gets an empty one.
namespace Uno.Extensions { internal static class NamespaceMarker { } }
namespace Uno.Collections { internal static class NamespaceMarker { } }
namespace Uno.Foundation.Logging { internal static class NamespaceMarker { } }
namespace Uno.Foundation.Extensibility { internal static class NamespaceMarker { } }
namespace Uno.Logging { internal static class NamespaceMarker { } }
namespace Windows.UI.Text { internal static class NamespaceMarker { } }
