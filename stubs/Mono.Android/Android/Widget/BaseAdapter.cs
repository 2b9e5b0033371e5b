// Stand-in for Android.Widget.BaseAdapter (Android host API).
namespace Android.Widget
{
    public abstract partial class BaseAdapter : Java.Lang.Object, ISpinnerAdapter
    {
        public abstract int Count { get; }

        public abstract object GetItem(int position);
    }
}
