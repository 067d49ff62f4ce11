/*
 * Holds the outcome of one OCR pass over a label: the extracted text fields, weight, two
 * confidence scores, the raw OCR JSON and a map of fields by name. String properties start empty
 * rather than null.
 */
using System;
using System.Collections.Generic;

public sealed class ResultadoEtiqueta
{
    /// <summary>
    /// Stays null until OcrMelsaRoRepository inserts the row and assigns the new identity.
    /// </summary>
    public int? Id { get; set; }
    public int? CompaniaId { get; set; }

    public string Transportista { get; set; } = string.Empty;

    public string Nombre { get; set; } = string.Empty;
    public string Direccion { get; set; } = string.Empty;

    public string Codigo { get; set; } = string.Empty;

    public string Tracking { get; set; } = string.Empty;

    /// <summary>
    /// When non-empty, this replaces Tracking in the repository's Trackings column.
    /// </summary>
    public string Tracking2 { get; set; } = string.Empty;

    public string Postal { get; set; } = string.Empty;

    public decimal? Peso { get; set; }

    public string Contenido { get; set; } = string.Empty;

    public string Empaque { get; set; } = string.Empty;

    /// <summary>
    /// Both confidences are stored as decimal(8,6), so only values below 100 fit.
    /// </summary>
    public float ConfianzaClase { get; set; }

    public float ConfianzaTracking { get; set; }

    public string JsonOcr { get; set; } = string.Empty;

    public Dictionary<string, CampoOcr> Campos { get; set; }

    /// <summary>
    /// Campos keys are case-insensitive, so "Nombre" and "nombre" refer to the same entry.
    /// </summary>
    public ResultadoEtiqueta()
    {
        Campos = new Dictionary<string, CampoOcr>(
            StringComparer.OrdinalIgnoreCase);
    }
}

public sealed class CampoOcr
{
    public string Nombre { get; set; } = string.Empty;

    public string Valor { get; set; } = string.Empty;

    public float Confianza { get; set; }
}
