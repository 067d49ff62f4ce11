using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace sylaTro
{
    /// <summary>
    /// The program's "please wait" window, shown on top while a long task runs; callers Show()
    /// and Hide() it.
    /// </summary>
    public class WaitForm1 : WaitForm
    {
        public WaitForm1()
        {
            Controls.Add(new ProgressPanel { Dock = DockStyle.Fill, Caption = "Por favor espere...", Description = "Cargando..." });
        }
    }
}
