// Stand-in for Android.Widget.SeekBar (Android host API).
namespace Android.Widget
{
    public partial class SeekBar : Android.Widget.AbsSeekBar
    {
        public SeekBar(Android.Content.Context context) : base(context) { }
        public SeekBar(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
