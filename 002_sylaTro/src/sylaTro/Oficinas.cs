/*
 * Stores an office's identifiers and its default parties and routing, all as strings.
 */
namespace sylaTro
{
    public class Oficinas
    {
        public string CompaniaID { get; set; }
        public string ClienteID { get; set; }
        public string OficinaID { get; set; }
        public string OficinaNombre { get; set; }
        public string Estatus { get; set; }
        public string SuplidorID { get; set; }
        public string EmbarcadorID { get; set; }
        public string ConsignatarioID { get; set; }
        public string RemitenteID { get; set; }
        public string AgenteID { get; set; }
        public string OficinaNC { get; set; }
        /// <summary>
        /// The E-prefixed IDs cover origin and destination country and port plus transport carrier.
        /// They are independent strings with no cross-checks.
        /// </summary>
        public string EpaisID { get; set; }
        public string EpuertoOrigenID { get; set; }
        public string EpaisDestinoID { get; set; }
        public string EpuertoDestinoID { get; set; }
        public string EtransportistaID { get; set; }
    }
}
