// Stand-in for Android.Widget.EditText (Android host API): a text view the user types into.
namespace Android.Widget
{
    public partial class EditText : TextView
    {
        public EditText(Android.Content.Context context) : base(context) { }

        public EditText(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
