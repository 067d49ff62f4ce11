/// <summary>
/// Holds four settable strings: guia, casilleroAlias, and the recipient's name and address.
/// </summary>
public class AddLoteData
{
    public string guia { get; set; }

    public string casilleroAlias { get; set; }

    public string nombreDestinatario { get; set; }

    public string direccionDestinatario { get; set; }
}
