using System.Data;

namespace sylaTro
{
    /// <summary>
    /// Lists the office's returns (wrReturns) whose waybill, client code or client name matches
    /// the typed text. The chosen return goes to the returns screen as its guiasc (GetDataWR),
    /// which then loads it.
    /// </summary>
    public partial class ucReturns : ucBusqueda
    {
        returns fs;

        public ucReturns(Acceso s, string filtro, returns f) : base(s, "Guia / Cliente", filtro)
        {
            fs = f;
            simpleButton1.Text = "Seleccionar";
            Cargar();
        }

        protected override void Cargar()
        {
            Listar("select top 500 R.TransaccionID as idguia, R.Guia as guia, R.CompaniaID as idcompania, R.ClienteID as idcliente, C.ClienteNombre as RecibeNombre,"
                + " R.EnviaCodigo as suplidorid, R.EnviaNombre as suplidorNombre, R.ProductoID as idservicio, R.CategoriaID as Categoria, R.FOB as SeguroValorDeclardo,"
                + " R.TransportistaID as Transportista, R.Comentario as comentario, case when R.PrePago=1 then 'True' else 'False' end as PrePago, R.Fecha, R.EstatusID"
                + " from wrReturns R with(nolock) left join clientes C with(nolock) on C.CompaniaID=R.CompaniaID and C.ClienteID=R.ClienteID"
                + " where R.CompaniaID=@CompaniaID and R.OficinaID=@OficinaID and (R.Guia like @Buscar or R.ClienteID like @Buscar or C.ClienteNombre like @Buscar)"
                + " order by R.TransaccionID desc");
        }

        protected override void Seleccionar(DataRow r)
        {
            DataTable t = r.Table.Clone();
            t.ImportRow(r);
            guias g = Util.DatatableToClass<guias>(t)[0];
            Cerrar();
            fs.GetDataWR(g);
        }
    }
}
