using System.Data;
using System.Windows.Forms;

namespace sylaTro
{
    /// <summary>
    /// Supplier search shown in a flyout. The caller passes a T-SQL expression that yields the
    /// WHERE text (built with char(39) quotes); the matching Suplidores are listed and the chosen
    /// one goes back through the host's ChageDatasSuplidores.
    /// </summary>
    public class UcsSuplidores : ucBusqueda
    {
        Form fs;

        public UcsSuplidores(Acceso s, string filtro, Form f) : base(s, null, null)
        {
            fs = f;
            this.Size = new System.Drawing.Size(700, 450);
            Listar("select SuplidorID, SuplidorNombre, RNC, Telefono, Direccion, CategoriaID from Suplidores with(nolock)", filtro, " order by SuplidorNombre");
        }

        protected override void Seleccionar(DataRow r)
        {
            Clientes c = new Clientes();
            c.Idcliente = r["SuplidorID"].ToString();
            c.ClienteNombre = r["SuplidorNombre"].ToString().ToUpper();
            c.Identificacion = r["RNC"].ToString();
            c.Telefono = r["Telefono"].ToString();
            c.Direccion = r["Direccion"].ToString();
            c.Categoria = r["CategoriaID"].ToString();
            Cerrar();
            switch (fs)
            {
                case Form1 f: f.ChageDatasSuplidores(c); break;
                case dxDigitacion f: f.ChageDatasSuplidores(c); break;
                case dxWarehouse f: f.ChageDatasSuplidores(c); break;
                case coEmbarque f: f.ChageDatasSuplidores(c); break;
            }
        }
    }
}
