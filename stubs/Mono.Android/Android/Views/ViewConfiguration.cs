// Stand-in for Android.Views.ViewConfiguration (Android host API): the touch distances of a density-1 screen.
namespace Android.Views
{
    public partial class ViewConfiguration : Java.Lang.Object
    {
        ViewConfiguration(float density)
        {
            ScaledTouchSlop = (int)(8 * density + 0.5f);
            ScaledPagingTouchSlop = ScaledTouchSlop * 2;
        }

        public static ViewConfiguration Get(Android.Content.Context context)
        {
            float density = context?.Resources?.DisplayMetrics?.Density ?? 1f;
            return new ViewConfiguration(density);
        }

        /// <summary>The distance a touch can move before it counts as a drag.</summary>
        public int ScaledTouchSlop { get; }

        public int ScaledPagingTouchSlop { get; }
    }
}
