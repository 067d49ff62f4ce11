using System.Data;

namespace sylaTro
{
    /// <summary>
    /// Waybill search shown in a flyout: lists the office's coguias whose number, tracking or
    /// client matches the text, and hands the chosen one to Form1 through GetDataWR, which sets
    /// the guiasc the caller reads after the flyout closes.
    /// </summary>
    public class ucguias : ucBusqueda
    {
        Form1 fs;

        public ucguias(Acceso s, string texto, Form1 f) : base(s, "Guia / Tracking / Cliente", texto)
        {
            fs = f;
            Cargar();
        }

        protected override void Cargar()
        {
            Listar("select top 200 TransaccionID, Guia, Fecha, recibeCodigo as Cliente, RecibeNombre, EnviaNombre, Tracking, EstatusID from coguias with(nolock)"
                + " where CompaniaID=@CompaniaID and OficinaID=@OficinaID and (@Buscar='%%' or Guia like @Buscar or Tracking like @Buscar or recibeCodigo like @Buscar or RecibeNombre like @Buscar)"
                + " order by TransaccionID desc");
        }

        protected override void Seleccionar(DataRow r)
        {
            // GetGuiaDato takes the WHERE as an expression; the values sit inside two quoted
            // literals, so their quotes are doubled twice.
            guias g = Log.Utilidades.GetGuiaDato(Log, "'G.CompaniaID=' + char(39) + '" + Log.CompaniaID.Replace("'", "''''") + "' + char(39) + ' and G.OficinaID=' + char(39) + '"
                + Log.OficinaID.Replace("'", "''''") + "' + char(39) + ' and G.TransaccionID=' + char(39) + '" + r["TransaccionID"] + "' + char(39)");
            fs.GetDataWR(g);
            Cerrar();
        }
    }
}
