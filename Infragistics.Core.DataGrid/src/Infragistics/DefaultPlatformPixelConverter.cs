namespace Infragistics
{
    /// <summary>
    /// Converts device pixels to pixels one to one, returning the input unchanged.
    /// </summary>
    class DefaultPlatformPixelConverter : IPlatformPixelConverter
    {
        public int DevicePixelsToPixel(int pixels)
        {
            return pixels;
        }
    }
}
