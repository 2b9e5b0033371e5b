// Stand-in for Xamarin.Essentials.Vibration (the device vibrator): there is none here, so a vibration only checks its length.
using System;

namespace Xamarin.Essentials
{
    public static class Vibration
    {
        public static void Vibrate() { Vibrate(TimeSpan.FromMilliseconds(500)); }

        public static void Vibrate(double duration) { Vibrate(TimeSpan.FromMilliseconds(duration)); }

        public static void Vibrate(TimeSpan duration)
        {
            if (duration < TimeSpan.Zero) throw new ArgumentOutOfRangeException(nameof(duration));
        }

        public static void Cancel() { }
    }
}
