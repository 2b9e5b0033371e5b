// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Xaml.Documents types the binding metadata names.
namespace Windows.UI.Xaml.Documents
{
	public class Block : global::Windows.UI.Xaml.Documents.TextElement
	{
	}

	public class TextElement : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class BlockCollection : global::Windows.UI.Xaml.DependencyObjectCollection
	{
	}

	public class Bold : global::Windows.UI.Xaml.Documents.Span
	{
	}

	/// <summary>
	/// The platform Span exposes an Inlines collection; this stub declares none.
	/// </summary>
	public class Span : global::Windows.UI.Xaml.Documents.Inline
	{
	}

	public class Inline : global::Windows.UI.Xaml.Documents.TextElement
	{
	}

	public class ContactContentLinkProvider : global::Windows.UI.Xaml.Documents.ContentLinkProvider
	{
	}

	public class ContentLinkProvider : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class ContentLink : global::Windows.UI.Xaml.Documents.Inline
	{
	}

	public class Glyphs : global::Windows.UI.Xaml.FrameworkElement
	{
	}

	public class Hyperlink : global::Windows.UI.Xaml.Documents.Span
	{
	}

	public class InlineUIContainer : global::Windows.UI.Xaml.Documents.Inline
	{
	}

	public class Italic : global::Windows.UI.Xaml.Documents.Span
	{
	}

	public class LineBreak : global::Windows.UI.Xaml.Documents.Inline
	{
	}

	public class Paragraph : global::Windows.UI.Xaml.Documents.Block
	{
	}

	public class PlaceContentLinkProvider : global::Windows.UI.Xaml.Documents.ContentLinkProvider
	{
	}

	/// <summary>
	/// The platform Run carries a Text property; this stub declares none.
	/// </summary>
	public class Run : global::Windows.UI.Xaml.Documents.Inline
	{
	}

	public class TextHighlighterBase : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class Underline : global::Windows.UI.Xaml.Documents.Span
	{
	}

	public class InlineCollection
	{
	}

	public class TextHighlighter
	{
	}

	public class TextPointer
	{
	}
}
