using System.Data;

namespace sylaTro
{
    /// <summary>
    /// Lists the office's shipments (coEmbarque) matching the typed number or master. Opened from
    /// coEmbarque, the chosen shipment is loaded into that screen (GetValijas); opened on its own,
    /// the chosen shipment's bags are shown below.
    /// </summary>
    public partial class ucEmbarque : ucBusqueda
    {
        coEmbarque fs;

        public ucEmbarque(Acceso s, string filtro) : base(s, "Embarque / Master", filtro)
        {
            simpleButton2.Text = "Cerrar";
            AgregarDetalle("Ver Valijas");
            Cargar();
        }

        public ucEmbarque(Acceso s, string filtro, coEmbarque f) : base(s, "Embarque / Master", filtro)
        {
            fs = f;
            simpleButton1.Text = "Seleccionar";
            simpleButton2.Text = "Cerrar";
            Cargar();
        }

        protected override void Cargar()
        {
            Listar("select top 500 TransaccionID, Numero, NUMERO_DOCUMENTO_MASTER, FECHA_DOCUMENTO"
                + " from coEmbarque with(nolock) where CompaniaID=@CompaniaID and OficinaID=@OficinaID and (Numero like @Buscar or NUMERO_DOCUMENTO_MASTER like @Buscar)"
                + " order by TransaccionID desc");
        }

        protected override object Detalle(DataRow r)
        {
            return Log.Utilidades.GetValijasES(Log, r["TransaccionID"].ToString());
        }

        protected override void Seleccionar(DataRow r)
        {
            Embarque c = Log.Utilidades.GetEmbarque(Log, r["TransaccionID"].ToString())[0];
            Cerrar();
            fs.GetValijas(c);
        }
    }
}
