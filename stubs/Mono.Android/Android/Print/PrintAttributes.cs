// Stand-in for Android.Print.PrintAttributes (Android host API): the print settings; the host's printer takes the defaults.
namespace Android.Print
{
    public partial class PrintAttributes : Java.Lang.Object
    {
        PrintAttributes() { }

        public partial class Builder : Java.Lang.Object
        {
            public Builder() { }

            public PrintAttributes Build() => new PrintAttributes();
        }
    }
}
