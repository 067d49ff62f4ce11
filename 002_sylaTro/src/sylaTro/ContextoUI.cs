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
        // Mono's loop at times sleeps through the wake-up of a post from another thread (after a sound
        // has played): a timer makes it look at its queue again.
        readonly System.Windows.Forms.Timer despertar = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };

        /// <summary>Made on the UI thread.</summary>
        public ContextoUI() { control.CreateControl(); }

        public override void Post(SendOrPostCallback d, object state)
        {
            object target = (state as System.Delegate)?.Target;
            object maquina = target?.GetType().GetField("m_stateMachine", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(target);
            if (maquina != null && maquina.GetType().Assembly.GlobalAssemblyCache) ThreadPool.QueueUserWorkItem(_ => d(state));
            else control.BeginInvoke((MethodInvoker)(() => Ejecutar(d, state)));
        }

        // Under this context, also where Mono runs the callback under the poster's execution context.
        void Ejecutar(SendOrPostCallback d, object state)
        {
            var anterior = Current;
            SetSynchronizationContext(this);
            try { d(state); } finally { SetSynchronizationContext(anterior); }
        }

        public override void Send(SendOrPostCallback d, object state) => control.Invoke((MethodInvoker)(() => Ejecutar(d, state)));

        public override SynchronizationContext CreateCopy() => this;
    }
}
