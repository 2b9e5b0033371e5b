// Stand-in for Android.App.Activity (Android host API): the launcher in stubs/ runs its life cycle.
namespace Android.App
{
    public partial class Activity : Android.Content.Context
    {
    }
}
