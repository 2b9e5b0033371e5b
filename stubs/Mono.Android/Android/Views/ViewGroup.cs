// Stand-in for Android.Views.ViewGroup (Android host API): a view that holds children.
namespace Android.Views
{
    public partial class ViewGroup : View
    {
        public ViewGroup(Android.Content.Context context) : base(context) { }
    }
}
