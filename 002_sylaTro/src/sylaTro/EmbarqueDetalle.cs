/*
 * Describes one container line of a shipment, entirely as strings, with both Peso and PesoF stored
 * side by side as text.
 */
namespace sylaTro
{
    public class EmbarqueDetalle
    {
        public string CompaniaID { get; set; }
        /// <summary>
        /// The casing of OFicinaID differs from OficinaID in the other classes. Any name-based
        /// mapping must use this exact spelling.
        /// </summary>
        public string OFicinaID { get; set; }
        public string TransaccionID { get; set; }
        public string ContenedorID { get; set; }
        public string Numero { get; set; }
        public string Sello1 { get; set; }
        public string Sello2 { get; set; }
        public string Peso { get; set; }
        public string PesoF { get; set; }
        public string Tipo { get; set; }
        public string Cantidad { get; set; }
    }
}
