/*
 * Declares three plain records: a receiving entry (delivery route plus tracking), a sound
 * configuration entry per company, object and action, and a container content row.
 */
namespace sylaTro
{
    public class Receivings
    {
        public string IdViaDeEntrega { get; set; }
        public string Tracking { get; set; }
    }
    public class Sonidos
    {
        public string ID { get; set; }
        public string Nombre { get; set; }
        public string CompaniaID { get; set; }
        public string Objeto { get; set; }
        public string Accion { get; set; }
        public string Estatus { get; set; }
    }
    /// <summary>
    /// Unlike most records here, Peso and FOB are doubles, so these values arrive already numeric.
    /// </summary>
    public class contenedores
    {
        public string Paquete { get; set; }
        public string ClienteID { get; set; }
        public double Peso { get; set; }
        public double FOB { get; set; }
        public string Contenido { get; set; }
        public string Paq { get; set; }
        public string ID { get; set; }
        public string Cont { get; set; }
    }
}
