// Stand-in for Android.Print.PageRange (Android host API).
namespace Android.Print
{
    public partial class PageRange : Java.Lang.Object
    {
        public static readonly PageRange AllPages = new PageRange(0, int.MaxValue);

        /// <summary>
        /// There are no checks here, while Android throws IllegalArgumentException when start or
        /// end is negative or start is greater than end.
        /// </summary>
        public PageRange(int start, int end) { Start = start; End = end; }

        public int Start { get; }

        public int End { get; }
    }
}
