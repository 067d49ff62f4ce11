/*
 * Declares Rastreos and ZippyApiData as string-only holders. Rastreos is a tracking-grid row
 * holding date, number, customer, weight, FOB, master, status, hold, sender, location and colour
 * fields. ZippyApiData holds four strings named for the Zippy API.
 */
namespace sylaTro
{
    public class Rastreos
    {
        public string Fecha { get; set; }
        public string Numero { get; set; }
        public string ClienteID { get; set; }
        public string ClienteNombre { get; set; }
        public string Peso { get; set; }
        public string FOB { get; set; }
        public string Paquetes { get; set; }
        public string Master { get; set; }
        public string Estatus { get; set; }
        public string Adjuntos { get; set; }
        public string OficinaID { get; set; }
        public string IdRuta { get; set; }
        public string ProductoID { get; set; }
        /// <summary>
        /// Hold status is text here too, not a bool.
        /// </summary>
        public string Retener { get; set; }
        public string IdRazon { get; set; }
        public string FacturaComercial { get; set; }
        public string FacturaComercialNumero { get; set; }
        public string Comentario { get; set; }
        public string EnviaCodigo { get; set; }
        public string EnviaNombre { get; set; }
        public string Ubicacion { get; set; }
        public string Colores { get; set; }


    }
    /// <summary>
    /// Four independent strings. Nothing here combines ZippyApiRoot with ZippyApi or validates
    /// them.
    /// </summary>
    public class ZippyApiData
    {
        public string ZippyApi { get; set; }
        public string ZippyApiRoot { get; set; }
        public string ZippyApiAuth { get; set; }
        public string ZippyApiUser { get; set; }
    }
}
