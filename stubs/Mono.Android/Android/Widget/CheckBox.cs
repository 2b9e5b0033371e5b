// Stand-in for Android.Widget.CheckBox (Android host API).
namespace Android.Widget
{
    public partial class CheckBox : Android.Widget.CompoundButton
    {
        public CheckBox(Android.Content.Context context) : base(context) { }
        public CheckBox(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
