/*
 * Reads a label image from disk, has an Azure Document Intelligence classifier pick the carrier
 * type, then runs the extractor model mapped to that type in the configuration and copies six
 * named fields into a ResultadoEtiqueta. ProcesarImagenAsync drives the whole path: file check,
 * classification, model lookup, field extraction, then the weight, content and packaging supplied
 * by the caller. One DocumentIntelligenceClient built in the constructor serves both service
 * calls. The packaging guess relies on the extracted fields and raw JSON already being set.
 */
using Azure;
using Azure.AI.DocumentIntelligence;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Servicio para etiquetas de transportistas.
/// </summary>
public sealed class MelsaroOcrService
{
    /// <summary>
    /// Built once in the constructor from the configured endpoint and key; both the classify and
    /// analyze calls go through it.
    /// </summary>
    private readonly DocumentIntelligenceClient _client;
    private readonly ConfiguracionModelos _configuracion;

    public MelsaroOcrService(ConfiguracionModelos configuracion)
    {
        _configuracion = configuracion ?? throw new ArgumentNullException(nameof(configuracion));

        // Endpoint and key are checked before the client is built, so a blank value fails here
        // with a message naming the missing setting.
        if (string.IsNullOrWhiteSpace(configuracion.Endpoint))
        {
            throw new ArgumentException("El endpoint de Azure es obligatorio.");
        }

        if (string.IsNullOrWhiteSpace(configuracion.ApiKey))
        {
            throw new ArgumentException("La API Key de Azure es obligatoria.");
        }

        _client = new DocumentIntelligenceClient(
            new Uri(configuracion.Endpoint),
            new AzureKeyCredential(configuracion.ApiKey));
    }

    /// <summary>
    /// Peso, contenido and empaque are not read from the image but copied onto the result after
    /// extraction. A null contenido becomes an empty string, and a blank empaque falls back to the
    /// keyword guess in DeterminarEmpaque.
    /// </summary>
    public async Task<ResultadoEtiqueta> ProcesarImagenAsync(
        string rutaImagen,
        decimal? peso = null,
        string contenido = null,
        string empaque = null,
        CancellationToken cancellationToken = default)
    {
        ValidarArchivo(rutaImagen);

        // The file is read on a thread-pool task. The token only prevents the task from starting
        // and does not stop a read already in progress.
        byte[] imagen = await Task.Run(() => File.ReadAllBytes(rutaImagen), cancellationToken);

        // 1. Primero clasificamos a qué tipo pertenece
        ResultadoClasificacion clasificacion = await ClasificarAsync(imagen, cancellationToken);

        // The classifier's document type is used directly as the dictionary key, so the names in
        // Modelos must match the classifier's type names. An unmapped type is an error, with no
        // fallback model.
        if (!_configuracion.Modelos.TryGetValue(clasificacion.TipoDocumento, out ModeloTransportista modelo))
        {
            throw new InvalidOperationException(
                $"El clasificador identificó '{clasificacion.TipoDocumento}', pero no existe un extractor configurado para ese transportista.");
        }

        // 2. Luego extraemos los campos con el modelo específico
        ResultadoEtiqueta resultado = await ExtraerCamposAsync(imagen, modelo.ExtractorModelId, cancellationToken);

        resultado.Transportista = clasificacion.TipoDocumento;
        resultado.CompaniaId = modelo.CompaniaId;
        resultado.ConfianzaClase = clasificacion.Confianza;

        resultado.Peso = peso;
        resultado.Contenido = contenido?.Trim() ?? string.Empty;
        // This must run after ExtraerCamposAsync, because DeterminarEmpaque scans Nombre,
        // Direccion, Postal and JsonOcr, which are all set there.
        resultado.Empaque = !string.IsNullOrWhiteSpace(empaque)
            ? empaque.Trim()
            : DeterminarEmpaque(resultado);

        return resultado;
    }

    private async Task<ResultadoClasificacion> ClasificarAsync(
        byte[] imagen,
        CancellationToken cancellationToken)
    {
        BinaryData contenido = BinaryData.FromBytes(imagen);

        var opciones = new ClassifyDocumentOptions(
            _configuracion.ClassifierId,
            contenido);

        // WaitUntil.Completed makes the await cover the whole long-running operation, so
        // operacion.Value is ready on the next line.
        Operation<AnalyzeResult> operacion = await _client.ClassifyDocumentAsync(
            WaitUntil.Completed,
            opciones,
            cancellationToken);

        AnalyzeResult resultado = operacion.Value;

        // When several documents come back, the one with the highest confidence wins. An empty
        // list gives null and throws below.
        AnalyzedDocument documento = resultado.Documents
            .OrderByDescending(x => x.Confidence)
            .FirstOrDefault();

        if (documento == null)
        {
            throw new InvalidOperationException("Azure no pudo clasificar la imagen.");
        }

        if (string.IsNullOrWhiteSpace(documento.DocumentType))
        {
            throw new InvalidOperationException(
                "Azure no devolvió el tipo de transportista.");
        }

        return new ResultadoClasificacion
        {
            TipoDocumento = documento.DocumentType,
            Confianza = documento.Confidence
        };
    }

    private async Task<ResultadoEtiqueta> ExtraerCamposAsync(
        byte[] imagen,
        string modelId,
        CancellationToken cancellationToken)
    {
        BinaryData contenido = BinaryData.FromBytes(imagen);

        Operation<AnalyzeResult> operacion = await _client.AnalyzeDocumentAsync(
            WaitUntil.Completed,
            modelId,
            contenido,
            cancellationToken: cancellationToken);

        AnalyzeResult analyzeResult = operacion.Value;

        // Unlike classification, this takes the first extracted document without ranking by
        // confidence.
        AnalyzedDocument documento = analyzeResult.Documents.FirstOrDefault();

        if (documento == null)
        {
            throw new InvalidOperationException(
                $"El modelo '{modelId}' no extrajo ningún documento.");
        }

        var resultado = new ResultadoEtiqueta();

        // Each name must match the extractor's field name as written. A field the model did not
        // return is skipped and later reads as an empty string.
        AgregarCampo(documento, resultado, "NOMBRE");
        AgregarCampo(documento, resultado, "DIRECCION");
        AgregarCampo(documento, resultado, "CODIGO");
        AgregarCampo(documento, resultado, "TRACKING");
        AgregarCampo(documento, resultado, "POSTAL");
        AgregarCampo(documento, resultado, "tracking2");

        resultado.Nombre = ObtenerValor(resultado, "NOMBRE");
        resultado.Direccion = ObtenerValor(resultado, "DIRECCION");
        resultado.Codigo = ObtenerValor(resultado, "CODIGO");
        // Both tracking values keep only letters and digits and are upper-cased, so "1z 999-aa1"
        // becomes "1Z999AA1".
        resultado.Tracking = LimpiarTracking(ObtenerValor(resultado, "TRACKING"));
        resultado.Tracking2 = LimpiarTracking(ObtenerValor(resultado, "tracking2"));
        resultado.Postal = ObtenerValor(resultado, "POSTAL");

        // Only the main tracking field's confidence is lifted to the top level; it is 0 when the
        // field is missing.
        resultado.ConfianzaTracking = ObtenerConfianza(resultado, "TRACKING");

        // JsonOcr holds the model id, the full recognized text and the per-field values, and it is
        // also the text DeterminarEmpaque searches for packaging words.
        resultado.JsonOcr = System.Text.Json.JsonSerializer.Serialize(new
        {
            ModelId = modelId,
            analyzeResult.Content,
            Campos = resultado.Campos
        });

        return resultado;
    }

    private static void AgregarCampo(
        AnalyzedDocument documento,
        ResultadoEtiqueta resultado,
        string nombreCampo)
    {
        // Missing or null fields are skipped, so Campos holds only fields the model returned. A
        // field without a confidence is recorded with 0.
        if (!documento.Fields.TryGetValue(nombreCampo, out DocumentField campo) || campo == null)
        {
            return;
        }

        string texto = ObtenerContenidoCampo(campo);

        resultado.Campos[nombreCampo] = new CampoOcr
        {
            Nombre = nombreCampo,
            Valor = texto,
            Confianza = campo.Confidence ?? 0f
        };
    }

    private static string ObtenerContenidoCampo(DocumentField campo)
    {
        // The recognized text span is preferred. The typed string value is a fallback for string
        // fields only, and any other field type yields an empty string.
        if (!string.IsNullOrWhiteSpace(campo.Content))
        {
            return campo.Content.Trim();
        }

        if (campo.FieldType == DocumentFieldType.String && campo.ValueString != null)
        {
            return campo.ValueString.Trim();
        }

        return string.Empty;
    }

    private static string ObtenerValor(ResultadoEtiqueta resultado, string nombreCampo)
    {
        return resultado.Campos.TryGetValue(nombreCampo, out CampoOcr campo)
            ? campo.Valor
            : string.Empty;
    }

    private static float ObtenerConfianza(ResultadoEtiqueta resultado, string nombreCampo)
    {
        return resultado.Campos.TryGetValue(nombreCampo, out CampoOcr campo)
            ? campo.Confianza
            : 0f;
    }

    private static string LimpiarTracking(string valor)
    {
        if (string.IsNullOrWhiteSpace(valor))
            return string.Empty;

        return new string(valor
            .Where(char.IsLetterOrDigit)
            .ToArray())
            .ToUpperInvariant();
    }

    /// <summary>
    /// Commas become dots and every other non-digit is dropped, so "2,5 kg" becomes "2.5" and
    /// parses to 2.5, while "1.234,5" becomes "1.234.5" and returns null.
    /// </summary>
    private static decimal? ConvertirPeso(string valor)
    {
        if (string.IsNullOrWhiteSpace(valor))
            return null;

        string normalizado = new string(valor
            .Replace(',', '.')
            .Where(c => char.IsDigit(c) || c == '.')
            .ToArray());

        if (decimal.TryParse(
            normalizado,
            NumberStyles.Number,
            CultureInfo.InvariantCulture,
            out decimal peso))
        {
            return peso;
        }

        return null;
    }

    private static string DeterminarEmpaque(ResultadoEtiqueta resultado)
    {
        // The checks run in a fixed order with plain substring matching, so text containing both
        // "POLY BAG" and "BOX" yields "Bolsa", and "BOXES" counts as BOX.
        string texto = string.Join(" ",
            resultado.Nombre,
            resultado.Direccion,
            resultado.Postal,
            resultado.JsonOcr)
            .ToUpperInvariant();

        if (texto.Contains("POLY MAILER") ||
            texto.Contains("POLYBAG") ||
            texto.Contains("POLY BAG"))
            return "Bolsa";

        if (texto.Contains("ENVELOPE") ||
            texto.Contains("DOCUMENTS") ||
            texto.Contains("SOBRE"))
            return "Sobre";

        if (texto.Contains("BOX") ||
            texto.Contains("CARTON") ||
            texto.Contains("CAJA"))
            return "Caja";

        if (texto.Contains("TUBE") ||
            texto.Contains("TUBO"))
            return "Tubo";

        return "No determinado";
    }

    /// <summary>
    /// Builds an anonymous object for serialization that mirrors the result's properties plus the
    /// full recognized text passed in.
    /// </summary>
    private static object CrearResumenJson(
        ResultadoEtiqueta resultado,
        string textoCompleto)
    {
        return new
        {
            Transportista = resultado.Transportista,
            CompaniaId = resultado.CompaniaId,
            Nombre = resultado.Nombre,
            Direccion = resultado.Direccion,
            Codigo = resultado.Codigo,
            Tracking = resultado.Tracking,
            Tracking2 = resultado.Tracking2,
            Postal = resultado.Postal,
            Peso = resultado.Peso,
            Contenido = resultado.Contenido,
            Empaque = resultado.Empaque,
            ConfianzaClase = resultado.ConfianzaClase,
            ConfianzaTracking = resultado.ConfianzaTracking,
            Campos = resultado.Campos,
            TextoCompleto = textoCompleto
        };
    }

    private static void ValidarArchivo(string rutaImagen)
    {
        if (string.IsNullOrWhiteSpace(rutaImagen))
            throw new ArgumentException("Debe indicar una imagen.", nameof(rutaImagen));

        if (!File.Exists(rutaImagen))
            throw new FileNotFoundException("La imagen no existe.", rutaImagen);

        // The extension is lower-cased before lookup, so ".PNG" is accepted. A path with no
        // extension gives an empty string and is rejected.
        string extension = Path.GetExtension(rutaImagen).ToLowerInvariant();

        string[] extensionesPermitidas =
        {
            ".jpg",
            ".jpeg",
            ".png",
            ".bmp",
            ".tif",
            ".tiff",
            ".pdf"
        };

        if (!extensionesPermitidas.Contains(extension))
        {
            throw new InvalidOperationException(
                $"El formato '{extension}' no está permitido.");
        }
    }

    /// <summary>
    /// Carries the winning document type and its confidence from ClasificarAsync back to
    /// ProcesarImagenAsync.
    /// </summary>
    private sealed class ResultadoClasificacion
    {
        public string TipoDocumento { get; set; } = string.Empty;
        public float Confianza { get; set; }
    }
}
