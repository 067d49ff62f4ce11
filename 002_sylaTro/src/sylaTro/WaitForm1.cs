using System.Drawing;
using System.Windows.Forms;

namespace sylaTro
{
    /// <summary>
    /// Small borderless "please wait" window shown on top while a long task runs; callers Show()
    /// and Hide() it.
    /// </summary>
    public class WaitForm1 : Form
    {
        public WaitForm1()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(260, 70);
            Controls.Add(new Label
            {
                Text = "Por favor espere...\nCargando...",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(SystemFonts.MessageBoxFont.FontFamily, 10f)
            });
        }
    }
}
