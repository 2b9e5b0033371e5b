// Stand-in for AndroidX.Core.App.ComponentActivity (Android host API).
namespace AndroidX.Core.App
{
    public partial class ComponentActivity : Android.App.Activity
    {
    }
}
