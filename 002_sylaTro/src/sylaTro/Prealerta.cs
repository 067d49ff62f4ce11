/*
 * Holds a pre-alert for an expected package: tracking, delivery route and date, customer,
 * supplier, FOB, invoice text, an attachment link and audit fields. All of them are strings.
 */
namespace sylaTro

{
    public class PreAlerta
    {
        public string Tracking { get; set; }
        public string ViaEntrega { get; set; }
        public string FechaEntrega { get; set; }
        public string IdCompania { get; set; }
        public string IdCliente { get; set; }
        public string Descripcion { get; set; }
        public string Suplidor { get; set; }
        public string FOB { get; set; }
        public string FacturaTexto { get; set; }
        public string Comentario { get; set; }
        public string LinkAnexo { get; set; }
        public string AgregadoEn { get; set; }
        public string AgregadoPor { get; set; }
        public string Servicio { get; set; }
    }

}
