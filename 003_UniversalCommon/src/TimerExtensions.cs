/*
 * Restarts a System.Timers.Timer by stopping it and then starting it again.
 */
namespace Universal.Common
{
    
    public static class TimerExtensions
    {

        public static void Restart(this System.Timers.Timer Timer)
        {

            Timer.Stop();
            Timer.Start();

        }

    }

}
