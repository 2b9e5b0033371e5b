// Stand-in for Android.Content.ContextWrapper (Android host API).
namespace Android.Content
{
    public partial class ContextWrapper : Android.Content.Context
    {
    }
}
