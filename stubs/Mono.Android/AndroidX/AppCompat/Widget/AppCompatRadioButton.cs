// Stand-in for AndroidX.AppCompat.Widget.AppCompatRadioButton (Android host API).
namespace AndroidX.AppCompat.Widget
{
    public partial class AppCompatRadioButton : Android.Widget.RadioButton
    {
        public AppCompatRadioButton(Android.Content.Context context) : base(context) { }
        public AppCompatRadioButton(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
