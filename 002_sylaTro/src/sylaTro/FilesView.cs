using System.Drawing;
using System.Windows.Forms;

namespace sylaTro
{
    /// <summary>
    /// Plain window that callers fill with a viewer control (PDF, document, sheet or picture)
    /// sized to its client area, then Show().
    /// </summary>
    public class FilesView : Form
    {
        public FilesView()
        {
            Text = "Archivo";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(900, 700);
        }
    }
}
