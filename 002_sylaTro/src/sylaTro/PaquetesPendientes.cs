/*
 * Holds one pending package's identifier, weight text and piece count.
 */
namespace sylaTro
{
    public class PaquetesPendientes
    {
      public string Paquete { get; set; }
      public string Peso { get; set; }
      public int Piezas { get; set; }
    }
}
