/*
 * Describes one package line, including trackings, pieces, description, weight and dimensions.
 * Volume and FOB are doubles, while weight and dimensions stay text. stackable is the only bool.
 */
namespace sylaTro
{
    public class Paquetes
    {
        public string comentario { get; set; }
        public string envase { get; set; }
        public string idguia { get; set; }
        public string Tracking { get; set; }
        public string Tracking2 { get; set; }
        public string P3 { get; set; }
        public string Piezas { get; set; }
        public string descripcion { get; set; }
        public string Peso { get; set; }
        /// <summary>
        /// Peso and PesoR are two separate weight strings. Neither is derived from the other here.
        /// </summary>
        public string PesoR { get; set; }
        public string Largo { get; set; }
        public string Ancho { get; set; }
        public string Alto { get; set; }
        /// <summary>
        /// Volume is stored as given and is not computed from Largo, Ancho and Alto.
        /// </summary>
        public double Volumen { get; set; }
        public double FOB { get; set; }
        public string idguiaPaquetes { get; set; }
        public string Paquete { get; set; }
        public string PaqueteNO { get; set; }
        public bool stackable { get; set; }
        public string EmpaqueTipo { get; set; }
    }

}
