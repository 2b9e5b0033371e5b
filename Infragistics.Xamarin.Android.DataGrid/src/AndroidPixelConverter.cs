/*
 * Converts a density-independent pixel count into physical pixels from the system display metrics,
 * truncating the result to an int.
 */
using Android.Util;

namespace Infragistics.Controls.Grids
{
	internal class AndroidPixelConverter : IPlatformPixelConverter
	{
		public int DevicePixelsToPixel(int pixels)
		{
            return (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, pixels, Android.Content.Res.Resources.System.DisplayMetrics);
        }		
	}
}
