// Stands for the grid vendor's easing functions and frame-tick contract used by the grid's animations.
using System;

namespace Infragistics.Core
{
    /// <summary>Ease-in-out curves over progress 0..1.</summary>
    public static class EasingFunctions
    {
        public static double CubicEase(double t)
        {
            if (t < 0.5)
                return 4 * t * t * t;
            double f = 2 * t - 2;
            return 0.5 * f * f * f + 1;
        }

        public static double CircleEase(double t)
        {
            if (t < 0.5)
                return 0.5 * (1 - Math.Sqrt(1 - 4 * t * t));
            double f = 2 * t - 2;
            return 0.5 * (Math.Sqrt(Math.Max(0, 1 - f * f)) + 1);
        }

        public static double ExponentialEase(double t)
        {
            if (t <= 0)
                return 0;
            if (t >= 1)
                return 1;
            if (t < 0.5)
                return 0.5 * Math.Pow(2, 20 * t - 10);
            return 1 - 0.5 * Math.Pow(2, -20 * t + 10);
        }
    }

    /// <summary>
    /// A source of animation frames. SetupTicking registers a tick action and returns its id;
    /// each RequestFrame(id) leads to one later call of that action; TeardownTicking(id) drops it.
    /// </summary>
    public interface ITickProvider
    {
        int SetupTicking(Action tick);

        void RequestFrame(int tickId);

        void TeardownTicking(int tickId);
    }
}
