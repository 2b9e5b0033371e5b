// Stand-in for Android.Util.DisplayMetrics (Android host API): a landscape tablet screen of 1280 x 800 pixels at density 1.
namespace Android.Util
{
    public partial class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; } = 1280;

        public int HeightPixels { get; set; } = 800;

        public float Density { get; set; } = 1f;

        public float ScaledDensity { get; set; } = 1f;

        public int DensityDpi { get; set; } = 160;

        public float Xdpi { get; set; } = 160f;

        public float Ydpi { get; set; } = 160f;
    }
}
