// Stand-in for AndroidX.Activity.ComponentActivity (Android host API).
namespace AndroidX.Activity
{
    public partial class ComponentActivity : AndroidX.Core.App.ComponentActivity
    {
    }
}
