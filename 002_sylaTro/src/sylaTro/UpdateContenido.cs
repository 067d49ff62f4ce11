using System;
using System.Windows.Forms;

namespace sylaTro
{
    // Written here because the first commit lacks it; only Courier's menu entry "ACTUALIZAR CONTENIDO" points
    // to it and no other code implies its contents, so it is a plain window that keeps the single-instance flag.
    public partial class UpdateContenido : DevExpress.XtraEditors.XtraForm
    {
        Acceso Log = new Acceso();

        public static bool Abierto { get; set; }

        public UpdateContenido(Acceso s)
        {
            Log = s;
            Abierto = true;
            this.Name = "UpdateContenido";
            this.Text = "ACTUALIZAR CONTENIDO";
            this.FormClosed += new FormClosedEventHandler(this.UpdateContenido_FormClosed);
        }

        private void UpdateContenido_FormClosed(object sender, FormClosedEventArgs e)
        {
            Abierto = false;
        }
    }
}
