/*
 * Defines guias, a wide string-only record for a waybill and its packages, routing, hold status
 * and container assignment. It also defines guiasMod, a reduced shape that shares exactly four
 * members with guias (idguia, guia, query and idcompania). Every value is text, including weight,
 * volume and the hold flag, so conversions happen wherever these objects are used.
 */
namespace sylaTro
{
    public class guias
    {
        public string ClienteCategoria { get; set; }
        /// <summary>
        /// Paquetes and Paq are separate strings. Nothing in this class relates one to the other.
        /// </summary>
        public string Paquetes { get; set; }
        public string Paq { get; set; }
        public string idguia { get; set; }
        public string PrePago { get; set; }
        public string Transportista { get; set; }
        public string Palerta { get; set; }
        public string Categoria { get; set; }
        public string guia { get; set; }
        /// <summary>
        /// Stored as an arbitrary string like every other member. The class places no limits on its
        /// content.
        /// </summary>
        public string query { get; set; }
        public string idcompania { get; set; }
        public string idcliente { get; set; }
        public string suplidorid { get; set; }
        public string suplidorNombre { get; set; }
        public string SeguroValorDeclardo { get; set; }
        public string idruta { get; set; }
        public string idservicio { get; set; }
        /// <summary>
        /// Retener is text here, while Paquete elsewhere models the same concept as a bool. Values
        /// must be converted when moving between the two.
        /// </summary>
        public string Retener { get; set; }
        public string idrazon { get; set; }
        public string comentario { get; set; }
        public string numeroec { get; set; }
        public string ContenedorID { get; set; }
        public string peso { get; set; }
        public string Contenido { get; set; }
        public string equiponombre { get; set; }
        public string Volumen { get; set; }
        public string Tracking { get; set; }
        public string ProductoNombre { get; set; }
        public string RecibeNombre { get; set; }
        public string ContenedorAgregadoPor { get; set; }

    }
    /// <summary>
    /// Carries only the identifying and query fields of a guia, without any of the package or
    /// routing detail.
    /// </summary>
    public class guiasMod
    {
        public string idguia { get; set; }
        public string guia { get; set; }
        public string query { get; set; }
        public string idcompania { get; set; }

    }
}
