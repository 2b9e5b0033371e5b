// Stand-in for Android.Views.View and ViewGroup (Android host API): views keep their state.
namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        public View(Android.Content.Context context) { Context = context; }

        public Android.Content.Context Context { get; }
    }
}
