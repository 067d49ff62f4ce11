/*
 * Groups seven record shapes: per-company parameters, container contents, seal and photo file
 * references, product lines for guides and for shipments, and bill-of-lading data. Every member is
 * a string, including prices, quantities, weights, dates and charges. Any numeric or date handling
 * therefore happens in the code that uses these types.
 */
namespace sylaTro
{
    /// <summary>
    /// A key/value setting scoped by company: ParametroID names the setting and ParametroValor
    /// holds its text value.
    /// </summary>
    public class Parametros
    {
        public string idcompania { get; set; }
        public string ParametroID { get; set; }
        public string ParametroValor { get; set; }
    }
    /// <summary>
    /// Records one package placed in one container, together with who added it and when. The Peso
    /// text is kept with the record.
    /// </summary>
    public class ContenedoresDetalles
    {
        public string CompaniaID { get; set; }
        public string contenido { get; set; }
        public string OficinaID { get; set; }
        public string TransaccionID { get; set; }
        public string ContenedorID { get; set; }
        public string Paquete { get; set; }
        public string AgregadoEn { get; set; }
        public string AgregadoPor { get; set; }
        public string Peso { get; set; }
    }

    /// <summary>
    /// Holds an ID, a name and a file path.
    /// </summary>
    public class sellosDatos
    {
        public string ID { get; set; }
        public string Nombre { get; set; }
        public string Paths { get; set; }
    }
    /// <summary>
    /// Has the same shape as sellosDatos plus a url, so a photo carries both a path and a url.
    /// </summary>
    public class Fotos
    {
        public string ID { get; set; }
        public string Nombre { get; set; }
        public string Paths { get; set; }
        public string url { get; set; }
    }
    /// <summary>
    /// A product line on a guide. It mirrors coEmbarqueProductos except that it is keyed by GuiaID
    /// and also carries a nombre.
    /// </summary>
    public class coGuiasProductos
    {
        public string CompaniaID { get; set; }
        public string OficinaID { get; set; }
        public string GuiaID { get; set; }
        public string productoID { get; set; }
        public string Cantidad { get; set; }
        public string nombre { get; set; }
        public string Comentario { get; set; }
        public string Precio { get; set; }
        public string AgregadoPor { get; set; }
        public string Agregadoen { get; set; }
    }

    /// <summary>
    /// A product line on a shipment, keyed by TransaccionID instead of GuiaID, with no nombre
    /// field.
    /// </summary>
    public class coEmbarqueProductos
    {
        public string CompaniaID { get; set; }
        public string OficinaID { get; set; }
        public string TransaccionID { get; set; }
        public string productoID { get; set; }
        public string Cantidad { get; set; }
        public string Comentario { get; set; }
        public string Precio { get; set; }
        public string AgregadoPor { get; set; }
        public string Agregadoen { get; set; }
    }
    /// <summary>
    /// Bill-of-lading fields for a shipment. Tarifa, Tax and every charge field are strings, and
    /// MonedaID is kept alongside them.
    /// </summary>
    public class coEmbarqueBillLadings
    {
        public string CompaniaID { get; set; }
        public string Handling { get; set; }
        public string OtherCharges { get; set; }
        /// <summary>
        /// Uses the same OFicinaID casing as EmbarqueDetalle. Name-based mapping must match it
        /// exactly.
        /// </summary>
        public string OFicinaID { get; set; }
        public string TransaccionID { get; set; }
        public string BookingNO { get; set; }
        public string BillNO { get; set; }
        public string Tarifa { get; set; }
        public string commodities { get; set; }
        public string ExporterReference { get; set; }
        public string Origen { get; set; }
        public string RoutingInstruccion { get; set; }
        public string PreCarriageby { get; set; }
        public string PlaceReceipbyCarriage { get; set; }
        public string vessel { get; set; }
        public string DescripcionD { get; set; }
        public string NotaDescripcion { get; set; }
        public string ValuationCharge { get; set; }
        public string OtherChargesDueAgent { get; set; }
        public string OtherChargesDueCarrier { get; set; }
        public string Tax { get; set; }
        public string FLIGHTDATE { get; set; }
        public string MonedaID { get; set; }
    }

}
