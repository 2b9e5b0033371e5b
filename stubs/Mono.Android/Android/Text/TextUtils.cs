// Stand-in for Android.Text.TextUtils (Android host API): the ellipsizing choices of a text view.
namespace Android.Text
{
    public partial class TextUtils : Java.Lang.Object
    {
        public sealed partial class TruncateAt : Java.Lang.Object
        {
            TruncateAt(string name) { Name = name; }

            public string Name { get; }

            public static readonly TruncateAt Start = new TruncateAt("START");
            public static readonly TruncateAt Middle = new TruncateAt("MIDDLE");
            public static readonly TruncateAt End = new TruncateAt("END");
            public static readonly TruncateAt Marquee = new TruncateAt("MARQUEE");

            public override string ToString() => Name;
        }

        public static bool IsEmpty(string str) => string.IsNullOrEmpty(str);
    }
}
