// Stand-in for Android.Print.PrintDocumentInfo (Android host API): what a print adapter's layout reports.
namespace Android.Print
{
    public partial class PrintDocumentInfo : Java.Lang.Object
    {
        public const int PageCountUnknown = -1;

        PrintDocumentInfo(string name, PrintContentType contentType, int pageCount) { Name = name; ContentType = contentType; PageCount = pageCount; }

        public string Name { get; }

        public PrintContentType ContentType { get; }

        public int PageCount { get; }

        public partial class Builder : Java.Lang.Object
        {
            readonly string name;
            PrintContentType contentType = PrintContentType.Document;
            int pageCount = PageCountUnknown;

            public Builder(string name)
            {
                if (string.IsNullOrEmpty(name)) throw new Java.Lang.IllegalArgumentException("name cannot be empty");
                this.name = name;
            }

            public Builder SetContentType(PrintContentType type) { contentType = type; return this; }

            /// <summary>
            /// The count is stored unchecked, while Android throws IllegalArgumentException for a
            /// negative count other than PageCountUnknown.
            /// </summary>
            public Builder SetPageCount(int pageCount) { this.pageCount = pageCount; return this; }

            public PrintDocumentInfo Build() => new PrintDocumentInfo(name, contentType, pageCount);
        }
    }
}
