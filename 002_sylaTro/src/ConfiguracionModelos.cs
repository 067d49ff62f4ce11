/*
 * Holds plain settings: an endpoint, an API key, a classifier id and a table that maps a carrier
 * name to the company id and extractor model id used for it.
 */
using System;
using System.Collections.Generic;

public sealed class ConfiguracionModelos
{
    public string Endpoint { get; set; } = string.Empty;
    public string ApiKey { get; set; } = string.Empty;
    /// <summary>
    /// This default holds until a caller assigns another value.
    /// </summary>
    public string ClassifierId { get; set; } = "clasificador-transportistas";

    /// <summary>
    /// The comparer ignores case, so the lowercase "fedex" key still matches "FedEx" or "FEDEX".
    /// Assigning a new dictionary replaces the whole table, and that dictionary keeps whatever
    /// comparer it was built with.
    /// </summary>
    public Dictionary<string, ModeloTransportista> Modelos { get; set; } =
        new Dictionary<string, ModeloTransportista>(StringComparer.OrdinalIgnoreCase)
        {
            ["Amazon"] = new ModeloTransportista
            {
                CompaniaId = -10,
                ExtractorModelId = "DYROCR"
            },
            ["Farmasi"] = new ModeloTransportista
            {
                CompaniaId = -11,
                ExtractorModelId = "DYROCR"
            },
            ["fedex"] = new ModeloTransportista
            {
                CompaniaId = -12,
                ExtractorModelId = "DYROCR"
            },
            ["Gofo"] = new ModeloTransportista
            {
                CompaniaId = -13,
                ExtractorModelId = "DYROCR"
            },
            ["Speedx"] = new ModeloTransportista
            {
                CompaniaId = -16,
                ExtractorModelId = "DYROCR"
            },
            ["Swiftx"] = new ModeloTransportista
            {
                CompaniaId = -17,
                ExtractorModelId = "DYROCR"
            },
            ["UPS"] = new ModeloTransportista
            {
                CompaniaId = -18,
                ExtractorModelId = "DYROCR"
            },
            ["USPS"] = new ModeloTransportista
            {
                CompaniaId = -19,
                ExtractorModelId = "DYROCR"
            },
            ["Walmart"] = new ModeloTransportista
            {
                CompaniaId = -20,
                ExtractorModelId = "DYROCR"
            },
        };
}

/// <summary>
/// Pairs a company id with an extractor model id for one entry of Modelos.
/// </summary>
public sealed class ModeloTransportista
{
    public int CompaniaId { get; set; }
    public string ExtractorModelId { get; set; } = string.Empty;
}
