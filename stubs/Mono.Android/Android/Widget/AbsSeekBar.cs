// Stand-in for Android.Widget.AbsSeekBar (Android host API).
namespace Android.Widget
{
    public abstract partial class AbsSeekBar : Android.Widget.ProgressBar
    {
        public AbsSeekBar(Android.Content.Context context) : base(context) { }
        public AbsSeekBar(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
