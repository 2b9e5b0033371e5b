// Stand-in for Android.Views.IViewParent (Android host API).
namespace Android.Views
{
    public partial interface IViewParent
    {
    }
}
