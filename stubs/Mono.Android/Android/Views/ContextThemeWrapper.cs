// Stand-in for Android.Views.ContextThemeWrapper (Android host API).
namespace Android.Views
{
    public partial class ContextThemeWrapper : Android.Content.ContextWrapper
    {
    }
}
