using System.Data;

namespace sylaTro
{
    /// <summary>
    /// Lists the office's bags (coContenedores) matching the typed number or seal. Opened from
    /// coEmpaque, the chosen bag is loaded into that screen (GetValijas); opened on its own, the
    /// chosen bag's packages are shown below.
    /// </summary>
    public partial class ucValijas : ucBusqueda
    {
        coEmpaque fs;

        public ucValijas(Acceso s, string filtro) : base(s, "Valija / Sello", filtro)
        {
            simpleButton2.Text = "Cerrar";
            AgregarDetalle("Ver Paquetes");
            Cargar();
        }

        public ucValijas(Acceso s, string filtro, coEmpaque f) : base(s, "Valija / Sello", filtro)
        {
            fs = f;
            simpleButton1.Text = "Seleccionar";
            simpleButton2.Text = "Cerrar";
            Cargar();
        }

        protected override void Cargar()
        {
            Listar("select top 500 TransaccionID, Numero, Sello1, Sello2, Tipo, DestinoID, dbo.f_coembarqueNumero(CompaniaID,OficinaESID,TransaccionESID) as Master,"
                + " dbo.f_ContenedorPaqueteCant(CompaniaID,Numero) as Cantidad, dbo.f_ContenedorPaquetePeso(CompaniaID,Numero) as Peso, FECHA_DOCUMENTO"
                + " from coContenedores with(nolock) where CompaniaID=@CompaniaID and OficinaID=@OficinaID and (Numero like @Buscar or Sello1 like @Buscar or Sello2 like @Buscar)"
                + " order by TransaccionID desc");
        }

        protected override object Detalle(DataRow r)
        {
            return Log.Utilidades.GetValijas(Log, r["TransaccionID"].ToString());
        }

        protected override void Seleccionar(DataRow r)
        {
            ContenedoresD c = Log.Utilidades.GetValija(Log, r["TransaccionID"].ToString());
            Cerrar();
            fs.GetValijas(c);
        }
    }
}
