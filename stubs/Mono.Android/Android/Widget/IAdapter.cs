// Stand-in for Android.Widget.IAdapter (Android host API).
namespace Android.Widget
{
    public partial interface IAdapter
    {
        int Count { get; }

        object GetItem(int position);
    }
}
