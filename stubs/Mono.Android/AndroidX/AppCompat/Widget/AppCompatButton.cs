// Stand-in for AndroidX.AppCompat.Widget.AppCompatButton (Android host API).
namespace AndroidX.AppCompat.Widget
{
    public partial class AppCompatButton : Android.Widget.Button
    {
        public AppCompatButton(Android.Content.Context context) : base(context) { }
        public AppCompatButton(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
