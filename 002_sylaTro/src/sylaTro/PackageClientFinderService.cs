/*
 * The service runs the "prebuilt-read" document model on an image file and passes the recognised
 * text to Buscar. Buscar scans the text line by line for letter-and-digit tokens. Each token is
 * checked against the customer list, first by exact match and then with leading zeros adjusted.
 * The first token that matches fills the result, along with a receiver name taken from the same
 * line and an address line found through the warehouse street.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Azure;
using Azure.AI.FormRecognizer.DocumentAnalysis;
using ralteniaOcrReciving;

namespace sylaTro
{
    /// <summary>
    /// Reads a package label with the document reader and looks for a customer code of the given
    /// list in it: exact first, then with leading zeros adjusted (ClienteHelper).
    /// </summary>
    public class PackageClientFinderService
    {
        private readonly List<clientes> _clientes;
        private readonly DocumentAnalysisClient _client;

        public PackageClientFinderService(string endpoint, string key, List<clientes> lclientes, DocumentAnalysisClient documentAnalysisClient)
        {
            // A null list is replaced by an empty one, so no code ever matches and Buscar returns
            // the not-found result.
            _clientes = lclientes ?? new List<clientes>();
            // When a client is injected, endpoint and key are not used; otherwise both must be
            // valid, or building the Uri or credential fails here.
            _client = documentAnalysisClient ?? new DocumentAnalysisClient(new Uri(endpoint), new AzureKeyCredential(key));
        }

        public class Resultado
        {
            public bool Success { get; set; }
            public string DetectedRawCode { get; set; }
            public string MatchType { get; set; }
            public string ReceiverName { get; set; }
            public string PossibleAddress { get; set; }
            public string RawText { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// direccionBodega is the warehouse street printed on every label: the line holding it
        /// is the receiver's address.
        /// </summary>
        public async Task<Resultado> ProcesarImagenVisionAsync(string path, string direccionBodega)
        {
            string texto;
            using (var stream = File.OpenRead(path))
            {
                // WaitUntil.Completed makes the await return only after the analysis has finished,
                // so op.Value holds the full text; the stream is read during that call, which is
                // why the call sits inside the using block.
                AnalyzeDocumentOperation op = await _client.AnalyzeDocumentAsync(WaitUntil.Completed, "prebuilt-read", stream).ConfigureAwait(false);
                // Null content becomes empty text, so Buscar gets no lines and returns the
                // not-found result.
                texto = op.Value.Content ?? "";
            }
            return Buscar(texto, direccionBodega);
        }

        /// <summary>
        /// Looks at each word-with-digits of the text (e.g. "JA0020", "TIP 1000").
        /// </summary>
        public Resultado Buscar(string texto, string direccionBodega)
        {
            var r = new Resultado { RawText = texto, Message = "No se encontró código de cliente" };
            // Splitting on both '\r' and '\n' with RemoveEmptyEntries drops the empty pieces that
            // "\r\n" line ends would otherwise leave.
            string[] lineas = texto.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string linea in lineas)
            {
                // A match is 1–5 letters, an optional single space, then 1–7 digits, bounded by
                // word edges: "JA0020" and "TIP 1000" match, while "ABCDEF12" does not, because
                // six letters come before the digits.
                foreach (Match m in Regex.Matches(linea, @"\b[A-Za-z]{1,5} ?\d{1,7}\b"))
                {
                    clientes c = ClienteHelper.BuscarClienteExacto(m.Value, _clientes);
                    string tipo = "Exacto";
                    // tipo records which lookup found the customer: "Exacto", or "AjusteCeros"
                    // only when the exact lookup returned null.
                    if (c == null)
                    {
                        c = ClienteHelper.BuscarClienteConAjusteCeros(m.Value, _clientes);
                        tipo = "AjusteCeros";
                    }
                    if (c == null) continue;
                    // Every occurrence of the token is removed from the line, and the ends are
                    // trimmed of spaces, commas, dashes and colons, so "JA0020 - RECEPTOR" gives
                    // "RECEPTOR".
                    string nombre = linea.Replace(m.Value, "").Trim(' ', ',', '-', ':');
                    r.Success = true;
                    // The value stored is the customer's ID from the list, not the token as read,
                    // so a zero-adjusted match reports the list's form.
                    r.DetectedRawCode = c.ID;
                    r.MatchType = tipo;
                    // A line holding nothing but the code leaves an empty remainder, so the
                    // customer's stored Nombre is used instead.
                    r.ReceiverName = nombre.Length > 0 ? nombre : c.Nombre;
                    // Only the first space-separated word of the warehouse address is used: "Calle
                    // 5 Norte" gives "Calle". A null or empty address gives "" and no address is
                    // searched.
                    string calle = (direccionBodega ?? "").Split(' ').FirstOrDefault() ?? "";
                    // The address is the first line of the whole text that contains that word,
                    // which may be any line, including the code's own line.
                    r.PossibleAddress = calle.Length == 0 ? "" : lineas.FirstOrDefault(l => l.Contains(calle)) ?? "";
                    r.Message = "";
                    // The first matching token ends the search; later tokens and lines are not
                    // examined.
                    return r;
                }
            }
            // When nothing matches, Success stays false, the not-found message remains, and
            // RawText still carries the text for display.
            return r;
        }
    }
}
