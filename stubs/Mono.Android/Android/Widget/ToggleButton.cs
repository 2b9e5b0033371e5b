// Stand-in for Android.Widget.ToggleButton (Android host API).
namespace Android.Widget
{
    public partial class ToggleButton : Android.Widget.CompoundButton
    {
        public ToggleButton(Android.Content.Context context) : base(context) { }
        public ToggleButton(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
