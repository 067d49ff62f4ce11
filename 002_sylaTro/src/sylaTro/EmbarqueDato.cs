/*
 * Declares three data holders for shipment work. Embarque carries a shipment header,
 * contenedoresDelete carries a package/company pair, and contenedorES carries a single container
 * identifier. None of them has behaviour, so their meaning comes entirely from the code that fills
 * them.
 */
namespace sylaTro
{
    public class Embarque
    {
        public string CompaniaID { get; set; }
        public string OficinaID { get; set; }
        public string FECHA_ARRIBO { get; set; }
        public string TransaccionID { get; set; }
        public string Numero { get; set; }
        public string REFERENCIA { get; set; }
        public string NUMERO_DOCUMENTO_MASTER { get; set; }
        public string TRANSPORTISTA { get; set; }
        public string USUARIO { get; set; }
        public string PAIS_EMBARQUE { get; set; }
        public string PUERTO_EMBARQUE { get; set; }
        public string PAIS_DESTINO { get; set; }
        public string PUERTO_DESTINO { get; set; }
        /// <summary>
        /// Dates, counts, volume, weight and FOB value are kept as text here, so sorting or
        /// arithmetic on them needs an explicit parse first.
        /// </summary>
        public string FECHA_DOCUMENTO { get; set; }
        public string EMBARCADOR { get; set; }
        public string SUPLIDOR { get; set; }
        public string AGENTE { get; set; }
        public string CONSIGNATARIO { get; set; }
        public string NOTIFICAR { get; set; }
        public string CANTIDAD_BULTOS { get; set; }
        public string VOLUMEN { get; set; }
        public string PESO_LIBRAS { get; set; }
        public string VALOR_FOB { get; set; }
        public string Estatus { get; set; }
        public string TipoMov { get; set; }
        /// <summary>
        /// This is the only non-string member of Embarque. It defaults to false when a caller never
        /// sets it.
        /// </summary>
        public bool Replicar { get; set; }
    }
    /// <summary>
    /// Holds only two strings, a package identifier and a company identifier.
    /// </summary>
    public class contenedoresDelete
    {
        public string Paquete { get; set; }
        public string CompaniaID { get; set; }

    }
    public class contenedorES
    {
        public string Contenedor { get; set; }
    }
}
