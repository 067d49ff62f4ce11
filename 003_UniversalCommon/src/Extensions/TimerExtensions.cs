/*
 * Deprecated extension that restarts a System.Timers.Timer by stopping it and then starting it
 * again.
 */
using System;

namespace Universal.Common.Extensions
{
    [Obsolete("Use the equivalent in the base namespace.")]
    public static class TimerExtensions
    {
        [Obsolete("Use the equivalent in the base namespace.")]
        public static void Restart(this System.Timers.Timer Timer)
        {
            Timer.Stop();
            Timer.Start();
        }
    }
}
