using System;
using System.Threading;
using System.Windows.Forms;

namespace sylaTro
{
    static class Program
    {
        /// <summary>
        /// The main window logs the user in (its constructor shows the login flyout) and opens every
        /// screen from its menu.
        /// </summary>
        [STAThread]
        static void Main()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new ContextoUI());
            Application.Run(new Courier(new Acceso()));
        }
    }
}
