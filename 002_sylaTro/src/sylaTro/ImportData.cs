/*
 * Holds one imported shipment row, with the invoice, shipper, consignee, pallet, piece and weight
 * totals and notes all kept as strings.
 */
namespace sylaTro
{
    public class ImportData
    {

        public string No_FACTURA { get; set; }
        public string SHIPPER { get; set; }
        public string code { get; set; }
        public string CONSIGNEE { get; set; }
        public string TOTAL_PALLETS { get; set; }
        public string TOTAL_PCS { get; set; }
        public string TOTAL_WEIGHT { get; set; }
        public string NOTAS { get; set; }
    }
}
