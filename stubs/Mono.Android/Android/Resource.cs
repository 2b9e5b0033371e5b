// Stand-in for Android.Resource (Android host API): the platform's own resource ids the app names.
namespace Android
{
    public partial class Resource
    {
        public partial class Layout
        {
            public const int SimpleSpinnerItem = 17367048;

            public const int SimpleSpinnerDropDownItem = 17367049;
        }
    }
}
