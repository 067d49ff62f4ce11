/*
 * Describes one attachment record. Despite its name, url holds raw bytes as byte[], with the file
 * extension stored separately in FileExt.
 */
namespace sylaTro
{
    public class tbAdjuntos
    {
        public string AdjuntoID { get; set; }
        public string ClienteID { get; set; }
        public string CompaniaID { get; set; }
        public byte[] url { get; set; }
        public string FileExt { get; set; }
        public string Descripcion { get; set; }
        public string ObjetoID { get; set; }
        /// <summary>
        /// The date appears twice as text, once in FechaISO and once in Fecha, and nothing here
        /// keeps the two in sync.
        /// </summary>
        public string FechaISO { get; set; }
        public string Fecha { get; set; }
    }
}
