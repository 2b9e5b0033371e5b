// Stand-in for Android.Content.DialogButtonType (Android host API).
namespace Android.Content
{
    public enum DialogButtonType { Neutral = -3, Negative = -2, Positive = -1 }
}
