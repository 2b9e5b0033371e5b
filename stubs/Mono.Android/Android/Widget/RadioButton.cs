// Stand-in for Android.Widget.RadioButton (Android host API).
namespace Android.Widget
{
    public partial class RadioButton : Android.Widget.CompoundButton
    {
        public RadioButton(Android.Content.Context context) : base(context) { }
        public RadioButton(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
