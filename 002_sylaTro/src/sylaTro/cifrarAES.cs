using System;

namespace sylaTro
{
    /// <summary>
    /// Local AES decryption of configuration values, used only when the "Directo" setting is
    /// present. The cipher itself is not part of this code base (see the README): decryption
    /// throws, so leave "Directo" unset and values are decrypted by the data service.
    /// </summary>
    public static class cifrarAES
    {
        public static string palabraPaso { get; set; }
        public static string valorRGBSalt { get; set; }

        public static string descifrarTextoAES(string textoCifrado, string algoritmoEncriptacionHASH, int iteraciones, string vectorInicial, int tamanoClave)
        {
            throw new NotSupportedException("Local AES decryption is not available; remove the 'Directo' setting.");
        }
    }
}
