// Stand-in for Android.Graphics.Paint (Android host API): only named by a using alias of the generated binding code.
namespace Android.Graphics
{
    public partial class Paint : Java.Lang.Object
    {
    }
}
