using System.Data;
using System.Windows.Forms;

namespace sylaTro
{
    /// <summary>
    /// Client search shown in a flyout. The caller passes a T-SQL expression that yields the WHERE
    /// text (built with char(39) quotes, on the names idCliente, clienteNombre, idRuta, estatus,
    /// CompaniaID); the matching clientes are listed and the chosen one goes back through the
    /// host's ChangeDatas.
    /// </summary>
    public class ucClientes : ucBusqueda
    {
        Form fs;

        public ucClientes(Acceso s, string filtro, Form f) : base(s, null, null)
        {
            fs = f;
            this.Size = new System.Drawing.Size(700, 450);
            Listar("select idCliente, ClienteNombre, RNC, Telefono, Direccion, idRuta, idServicio, CategoriaID, Etiqueta, Dependiente from"
                + " (select ClienteID as idCliente, ClienteNombre, RNC, Telefono, Direccion, IdRuta as idRuta, ProductoID as idServicio, CategoriaID, Etiqueta, isnull(Dependiente,'0') as Dependiente, Estatus, CompaniaID from clientes with(nolock)) C",
                filtro, " order by ClienteNombre");
        }

        protected override void Seleccionar(DataRow r)
        {
            Clientes c = new Clientes();
            c.Idcliente = r["idCliente"].ToString();
            c.ClienteNombre = r["ClienteNombre"].ToString().ToUpper();
            c.Identificacion = r["RNC"].ToString();
            c.Telefono = r["Telefono"].ToString();
            c.Direccion = r["Direccion"].ToString();
            c.idruta = r["idRuta"].ToString();
            c.idServicio = r["idServicio"].ToString();
            c.Categoria = r["CategoriaID"].ToString();
            c.Etiqueta = r["Etiqueta"].ToString() == "1" || r["Etiqueta"].ToString().ToLower() == "true";
            c.Dependiente = r["Dependiente"].ToString();
            Cerrar();
            switch (fs)
            {
                case coEmbarque f: f.ChangeDatas(c); break;
                case coEmpaque f: f.ChangeDatas(c); break;
                case dxDigitacion f: f.ChangeDatas(c); break;
                case dxWarehouse f: f.ChangeDatas(c); break;
            }
        }
    }
}
