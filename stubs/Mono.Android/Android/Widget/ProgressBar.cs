// Stand-in for Android.Widget.ProgressBar (Android host API).
namespace Android.Widget
{
    public partial class ProgressBar : Android.Views.View
    {
        public ProgressBar(Android.Content.Context context) : base(context) { }
        public ProgressBar(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
