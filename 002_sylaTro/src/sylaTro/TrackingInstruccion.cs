/*
 * Holds one tracking instruction's note, its type and two bool flags.
 */
namespace sylaTro
{
    public class TrackingInstruccion
    {
        public string TrackingInstruccionNota { get; set; }
        public string TrackingInstruccionTipoID { get; set; }
        public bool trackinginstrucciones { get; set; }
        public string coInstruccionTipoNombre { get; set; }
        public bool coInstruccionTiposSalida { get; set; }
    }
}
