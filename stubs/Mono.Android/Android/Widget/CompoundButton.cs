// Stand-in for Android.Widget.CompoundButton (Android host API).
namespace Android.Widget
{
    public abstract partial class CompoundButton : Android.Widget.Button
    {
        public CompoundButton(Android.Content.Context context) : base(context) { }
        public CompoundButton(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
