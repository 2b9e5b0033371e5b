// Stand-in for Android.Graphics.Typeface (Android host API): a font family and style.
namespace Android.Graphics
{
    public partial class Typeface : Java.Lang.Object
    {
        Typeface(string familyName, TypefaceStyle style)
        {
            FamilyName = familyName;
            Style = style;
        }

        public static readonly Typeface Default = new Typeface("sans-serif", TypefaceStyle.Normal);

        public string FamilyName { get; }

        public TypefaceStyle Style { get; }

        public bool IsBold => (Style & TypefaceStyle.Bold) != 0;

        public bool IsItalic => (Style & TypefaceStyle.Italic) != 0;

        public static Typeface Create(string familyName, TypefaceStyle style) => new Typeface(string.IsNullOrEmpty(familyName) ? "sans-serif" : familyName, style);

        public static Typeface Create(Typeface family, TypefaceStyle style) => new Typeface(family?.FamilyName ?? "sans-serif", style);

        /// <summary>
        /// Each call here returns a new instance, while Android returns its shared default typeface
        /// for the style, so reference comparisons between results differ.
        /// </summary>
        public static Typeface DefaultFromStyle(TypefaceStyle style) => new Typeface("sans-serif", style);
    }
}
