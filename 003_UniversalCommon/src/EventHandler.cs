/*
 * Generic event handler delegate whose handlers return a result to the raiser.
 */
namespace Universal.Common
{
    public delegate TResult EventHandler<TEventArgs, TResult>(object sender, TEventArgs eventArgs);
}
