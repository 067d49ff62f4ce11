/*
 * Runs OCR on a label image through MelsaroOcrService. It then stores the result with
 * OcrMelsaRoRepository only when both Tracking and Codigo came back non-blank. The result is
 * returned in every case, so callers get the OCR output even when nothing was saved.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

public sealed class ProcesadorEtiquetaService
{
    private readonly MelsaroOcrService _ocr;
    private readonly OcrMelsaRoRepository _repository;

    public ProcesadorEtiquetaService(
        MelsaroOcrService ocr,
        OcrMelsaRoRepository repository)
    {
        _ocr = ocr;
        _repository = repository;
    }

    public async Task<ResultadoEtiqueta> ProcesarYGuardarAsync(
        string rutaImagen,
        decimal peso = 0m,
        string contenido = "",
        string empaque = "",
        CancellationToken cancellationToken = default(CancellationToken))
    {
        var resultado = await _ocr.ProcesarImagenAsync(
            rutaImagen,
            peso,
            contenido,
            empaque,
            cancellationToken);

        // The ID returned by the save is discarded. A failed insert returns 0 and leaves
        // resultado.Id unchanged, so check Id to learn whether the row was stored.
        if (!string.IsNullOrWhiteSpace(resultado.Tracking) && !string.IsNullOrWhiteSpace(resultado.Codigo))
        {
            await _repository.GuardarAsync(resultado, cancellationToken);
        }

        return resultado;
    }
}
