// Stand-in for AndroidX.Core.View.GravityCompat (Android host API).
namespace AndroidX.Core.View
{
    public partial class GravityCompat
    {
        public const int Start = 8388611;

        public const int End = 8388613;
    }
}
