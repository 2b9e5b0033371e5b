// Stand-in for AndroidX.AppCompat.Widget.AppCompatCheckBox (Android host API).
namespace AndroidX.AppCompat.Widget
{
    public partial class AppCompatCheckBox : Android.Widget.CheckBox
    {
        public AppCompatCheckBox(Android.Content.Context context) : base(context) { }
        public AppCompatCheckBox(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
