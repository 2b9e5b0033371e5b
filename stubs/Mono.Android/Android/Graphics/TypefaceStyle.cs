// Stand-in for Android.Graphics.TypefaceStyle (Android host API).
namespace Android.Graphics
{
    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }
}
