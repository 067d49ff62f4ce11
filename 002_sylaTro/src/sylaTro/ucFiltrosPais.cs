using System.Data;

namespace sylaTro
{
    /// <summary>
    /// Country filter shown in a flyout: lists gePaises and hands the chosen country's id and
    /// name to Form1.SetPais.
    /// </summary>
    public class ucFiltrosPais : ucBusqueda
    {
        Form1 fs;

        public ucFiltrosPais(Acceso s, Form1 f) : base(s, null, null)
        {
            fs = f;
            this.Size = new System.Drawing.Size(400, 450);
            Listar(Log.Utilidades.GetPais(Log));
        }

        protected override void Seleccionar(DataRow r)
        {
            fs.SetPais(r["PaisID"].ToString(), r["PaisNombre"].ToString());
            Cerrar();
        }
    }
}
