/*
 * A plain data holder for one tracking record: company, branch, weight, description, FOB, client,
 * tracking number, user, sender, guides, carrier, dimensions and date.
 */
namespace sylaTro
{
    public class TrackingApilis
    {
        public string IdCompania
        {
            get;set;
        }

        public string IdSucursal
        {
            get; set;
        }

        /// <summary>
        /// Weight, FOB value, dimensions and date are all held as strings, so any parsing or
        /// formatting is left to the code that reads or fills them.
        /// </summary>
        public string TotalPeso
        {
            get; set;
        }
        public string Descripcion
        {
            get; set;
        }

        public string FOB
        {
            get; set;
        }
        public string ClienteID
        {
            get; set;
        }
        public string Tracking
        {
            get; set;
        }

        public string UsuarioID
        {
            get; set;
        }

        public string EnviaNombre
        {
            get; set;
        }
        public string Guias
        {
            get; set;
        }

        public string Transportista
        {
            get; set;
        }

        public string Dimensions
        {
            get; set;
        }

        public string Fecha
        {
            get; set;
        }
    }
}
