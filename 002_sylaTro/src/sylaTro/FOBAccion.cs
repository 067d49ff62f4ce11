/*
 * Holds one FOBAccion record; every field, including Valor, Desde and Hasta, is a plain string
 * with no parsing or checks.
 */
namespace sylaTro
{
    public class FOBAccion
    {


        public string FOBAccionID { get; set; }
        public string FOBAccionNombre { get; set; }
        public string Valor { get; set; }
        public string Desde { get; set; }
        public string Hasta { get; set; }
        public string CategoriaID { get; set; }
        public string Estatus { get; set; }

      
    }
}
