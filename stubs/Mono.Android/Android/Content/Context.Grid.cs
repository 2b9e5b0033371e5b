// Stand-in for Android.Content.Context (Android host API): the main looper, as the data grid's tick provider reads it.
namespace Android.Content
{
    public partial class Context
    {
        public virtual Android.OS.Looper MainLooper => Android.OS.Looper.MainLooper;
    }
}
