// Stand-in for Android.Graphics.Pdf.PdfDocument (Android host API): writes a valid PDF with one blank page per page started, of the asked sizes (nothing is drawn).
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Android.Graphics.Pdf
{
    public partial class PdfDocument : Java.Lang.Object
    {
        readonly List<PageInfo> pages = new List<PageInfo>();
        Page current;
        bool closed;

        public PdfDocument() { }

        public IList<PageInfo> Pages => pages.AsReadOnly();

        public Page StartPage(PageInfo pageInfo)
        {
            if (closed) throw new Java.Lang.IllegalStateException("document is closed!");
            if (current != null) throw new Java.Lang.IllegalStateException("Previous page not finished!");
            return current = new Page(pageInfo);
        }

        public void FinishPage(Page page)
        {
            // A null page throws IllegalStateException here, where Android's finishPage throws
            // IllegalArgumentException for null and keeps IllegalStateException for a page that is
            // not the current one.
            if (page == null || page != current) throw new Java.Lang.IllegalStateException("invalid page");
            pages.Add(page.Info);
            current = null;
        }

        public void WriteTo(System.IO.Stream output)
        {
            if (closed) throw new Java.Lang.IllegalStateException("document is closed!");
            if (current != null) throw new Java.Lang.IllegalStateException("Current page not finished!");
            var objects = new List<string>();
            var kids = new StringBuilder();
            for (int i = 0; i < pages.Count; i++) kids.Append(3 + 2 * i).Append(" 0 R ");
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add("<< /Type /Pages /Kids [" + kids.ToString().Trim() + "] /Count " + pages.Count + " >>");
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << >> /Contents {2} 0 R >>", pages[i].PageWidth, pages[i].PageHeight, 4 + 2 * i));
                objects.Add("<< /Length 0 >>\nstream\n\nendstream");
            }
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(Encoding.ASCII.GetByteCount(pdf.ToString()));
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = Encoding.ASCII.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (var offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            var bytes = Encoding.ASCII.GetBytes(pdf.ToString());
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }

        public void Close() { closed = true; current = null; }

        public partial class PageInfo : Java.Lang.Object
        {
            PageInfo(int width, int height, int number) { PageWidth = width; PageHeight = height; PageNumber = number; }

            public int PageWidth { get; }

            public int PageHeight { get; }

            public int PageNumber { get; }

            public partial class Builder : Java.Lang.Object
            {
                readonly int width, height, number;

                public Builder(int pageWidth, int pageHeight, int pageNumber)
                {
                    if (pageWidth <= 0 || pageHeight <= 0 || pageNumber < 0) throw new Java.Lang.IllegalArgumentException("page size and number must be positive");
                    width = pageWidth; height = pageHeight; number = pageNumber;
                }

                /// <summary>
                /// Android's PageInfo.Builder also offers SetContentRect, and its PageInfo reports
                /// a content rectangle; this stub keeps only the size and number.
                /// </summary>
                public PageInfo Create() => new PageInfo(width, height, number);
            }
        }

        public partial class Page : Java.Lang.Object
        {
            internal Page(PageInfo info)
            {
                Info = info;
                Canvas = new Canvas { Width = info.PageWidth, Height = info.PageHeight };
            }

            public PageInfo Info { get; }

            public Canvas Canvas { get; }
        }
    }
}
