using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace sylaTro
{
    /// <summary>
    /// The UI thread's synchronization context, made for Mono: its HttpWebRequest continues its own
    /// awaits on the caller's context, and the program's synchronous WCF calls wait for them on the UI
    /// thread, for ever. The continuations of the framework's own async code go to the thread pool;
    /// every other callback runs on the UI thread, as WindowsFormsSynchronizationContext does.
    /// </summary>
    public sealed class ContextoUI : SynchronizationContext
    {
        readonly Control control = new Control();

        /// <summary>Made on the UI thread.</summary>
        public ContextoUI() { control.CreateControl(); }

        public override void Post(SendOrPostCallback d, object state)
        {
            object target = (state as System.Delegate)?.Target;
            object maquina = target?.GetType().GetField("m_stateMachine", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(target);
            if (maquina != null && maquina.GetType().Assembly.GlobalAssemblyCache) ThreadPool.QueueUserWorkItem(_ => d(state));
            else control.BeginInvoke(d, state);
        }

        public override void Send(SendOrPostCallback d, object state) => control.Invoke(d, state);

        public override SynchronizationContext CreateCopy() => this;
    }
}
