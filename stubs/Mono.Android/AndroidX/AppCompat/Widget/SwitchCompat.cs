// Stand-in for AndroidX.AppCompat.Widget.SwitchCompat (Android host API).
namespace AndroidX.AppCompat.Widget
{
    public partial class SwitchCompat : Android.Widget.CompoundButton
    {
        public SwitchCompat(Android.Content.Context context) : base(context) { }
        public SwitchCompat(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
