// Stand-in for Android.Widget.Button (Android host API).
namespace Android.Widget
{
    public partial class Button : TextView
    {
        public Button(Android.Content.Context context) : base(context) { }

        public Button(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
