// Stand-in for Android.Widget.ISpinnerAdapter (Android host API).
namespace Android.Widget
{
    public partial interface ISpinnerAdapter : IAdapter
    {
    }
}
