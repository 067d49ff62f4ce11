/*
 * Plain data holder for a client record with public setters and no validation. Every property is a
 * string except Etiqueta, a bool that defaults to false.
 */
using System;

namespace sylaTro
{
    public class Clientes
    {
        public string Idcliente { get; set; }
        public string Categoria { get; set; }
        public string idruta { get; set; }
        public string idServicio { get; set; }
        public string ClienteNombre { get; set; }
        public string Identificacion { get; set; }
        public string IdentificacionTipo { get; set; }
        public string Email { get; set; }
        public string Telefono { get; set; }
        public string Numero { get; set; }
        public string Direccion { get; set; }
        public string Condicion { get; set; }
        public string Dependiente { get; set; }
        public Boolean Etiqueta { get; set; }
    }
}
