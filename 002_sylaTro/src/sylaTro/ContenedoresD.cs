/*
 * Holds one container record as plain string properties with no logic of its own. Weight,
 * quantity, dimensions and the document date are all text, so any parsing, unit handling or
 * validation is left to the code that fills or reads an instance.
 */
namespace sylaTro
{
    public class ContenedoresD
    {
        public string CompaniaID { get; set; }
        public string OficinaID { get; set; }
        public string TransaccionID { get; set; }
        public string Numero { get; set; }
        public string DestinoID { get; set; }
        public string Peso { get; set; }
        public string Tipo { get; set; }
        public string Sello1 { get; set; }
        public string Sello2 { get; set; }
        public string Cantidad { get; set; }
        public string TransaccionESID { get; set; }
        public string OficinaESID { get; set; }
        /// <summary>
        /// The Transaccion…ID and Oficina…ID properties come in four suffix groups (ES, EE, TS,
        /// TE). Each group pairs a transaction with an office, but every property is set on its own
        /// and nothing here keeps a pair consistent.
        /// </summary>
        public string TransaccionEEID { get; set; }
        public string OficinaEEID { get; set; }
        public string TransaccionTSID { get; set; }
        public string OficinaTSID { get; set; }
        public string TransaccionTEID { get; set; }
        public string OficinaTEID { get; set; }
        public string FECHA_DOCUMENTO { get; set; }
        public string Ancho { get; set; }
        public string Alto { get; set; }
        public string Largo { get; set; }
        public string Master { get; set; }
        /// <summary>
        /// Like every other member, this is a free string. An unset value stays null, not empty.
        /// </summary>
        public string CategoriaID { get; set; }


    }
}
