/*
 * Inserts one ResultadoEtiqueta into dbo.OcrMelsaRo and returns the identity of the new row.
 * GuardarAsync opens a new connection on each call and binds every field as a typed, sized
 * parameter. Most of those values pass through DbValue so that blanks are stored as NULL. It reads
 * the OUTPUT INSERTED.ID value with ExecuteScalarAsync and writes it back onto the result's Id.
 * Every exception, including cancellation and a missing ID, is caught and reported as 0, so
 * callers must read 0 as "not saved".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Threading.Tasks;

public sealed class OcrMelsaRoRepository
{
    private readonly string _connectionString;

    /// <summary>
    /// Only null is rejected here; an empty or bad connection string fails later, when OpenAsync
    /// runs inside GuardarAsync, and so shows up as a 0 return.
    /// </summary>
    public OcrMelsaRoRepository(string connectionString)
    {
        if (connectionString == null)
        {
            throw new ArgumentNullException("connectionString");
        }

        _connectionString = connectionString;
    }

    public async Task<int> GuardarAsync(
        ResultadoEtiqueta resultado,
        CancellationToken cancellationToken = default(CancellationToken))
    {
        try
        {
            using (var connection = new SqlConnection(_connectionString))
            {
                await connection.OpenAsync(cancellationToken);

                // FechaOCR comes from the server's SYSUTCDATETIME(), so the timestamp is UTC on
                // the database clock, not the client's. OUTPUT INSERTED.ID makes the insert return
                // the new identity as its single scalar.
                const string sql = @"
INSERT INTO dbo.OcrMelsaRo
(
    CompaniaID,
    Tracking,
    Codigo,
    Trackings,
    OCR,
    Peso,
    Contenido,
    Empaque,
    Nombre,
    Direccion,
    Postal,
    Transportista,
    ConfianzaClase,
    ConfianzaTracking,
    FechaOCR
)
OUTPUT INSERTED.ID
VALUES
(
    @CompaniaID,
    @Tracking,
    @Codigo,
    @Trackings,
    @OCR,
    @Peso,
    @Contenido,
    @Empaque,
    @Nombre,
    @Direccion,
    @Postal,
    @Transportista,
    @ConfianzaClase,
    @ConfianzaTracking,
    SYSUTCDATETIME()
);";

                using (var command = new SqlCommand(sql, connection))
                {
                    command.Parameters.Add("@CompaniaID", SqlDbType.Int).Value = DbValue(resultado.CompaniaId);
                    command.Parameters.Add("@Tracking", SqlDbType.NVarChar, 100).Value = DbValue(resultado.Tracking);
                    command.Parameters.Add("@Codigo", SqlDbType.NVarChar, 100).Value = DbValue(resultado.Codigo);
                    // Trackings falls back to Tracking when Tracking2 is null or empty: Tracking
                    // "ABC" with Tracking2 "" stores "ABC". A whitespace-only Tracking2 is not
                    // empty, so it is chosen and DbValue then turns it into NULL.
                    command.Parameters.Add("@Trackings", SqlDbType.NVarChar, 250).Value = DbValue(
                        string.IsNullOrEmpty(resultado.Tracking2) ? resultado.Tracking : resultado.Tracking2);
                    // Size -1 maps to nvarchar(max), so the OCR JSON is not truncated by the
                    // parameter.
                    command.Parameters.Add("@OCR", SqlDbType.NVarChar, -1).Value = DbValue(resultado.JsonOcr);
                    // Weight is sent as decimal(18,4); a null Peso becomes NULL through DbValue.
                    var parametroPeso = command.Parameters.Add("@Peso", SqlDbType.Decimal);
                    parametroPeso.Precision = 18;
                    parametroPeso.Scale = 4;
                    parametroPeso.Value = DbValue(resultado.Peso);
                    command.Parameters.Add("@Contenido", SqlDbType.NVarChar, 500).Value = DbValue(resultado.Contenido);
                    command.Parameters.Add("@Empaque", SqlDbType.NVarChar, 50).Value = DbValue(resultado.Empaque);
                    command.Parameters.Add("@Nombre", SqlDbType.NVarChar, 300).Value = DbValue(resultado.Nombre);
                    command.Parameters.Add("@Direccion", SqlDbType.NVarChar, 500).Value = DbValue(resultado.Direccion);
                    command.Parameters.Add("@Postal", SqlDbType.NVarChar, 150).Value = DbValue(resultado.Postal);
                    command.Parameters.Add("@Transportista", SqlDbType.NVarChar, 100).Value = DbValue(resultado.Transportista);
                    // The confidences are floats that bypass DbValue, so they are never NULL.
                    // Precision 8 with scale 6 leaves two integer digits, so the largest value
                    // that fits is 99.999999.
                    var parametroClase = command.Parameters.Add("@ConfianzaClase", SqlDbType.Decimal);
                    parametroClase.Precision = 8;
                    parametroClase.Scale = 6;
                    parametroClase.Value = resultado.ConfianzaClase;
                    var parametroTracking = command.Parameters.Add("@ConfianzaTracking", SqlDbType.Decimal);
                    parametroTracking.Precision = 8;
                    parametroTracking.Scale = 6;
                    parametroTracking.Value = resultado.ConfianzaTracking;

                    var id = await command.ExecuteScalarAsync(cancellationToken);

                    // A missing ID throws, and the catch below turns that into a 0 return.
                    if (id == null || id == DBNull.Value)
                    {
                        throw new InvalidOperationException(
                            "SQL Server no devolvió el ID insertado.");
                    }

                    // Id is assigned only after a successful insert; on any failure the object's
                    // Id keeps its previous value.
                    resultado.Id = Convert.ToInt32(id);

                    return resultado.Id.Value;
                }
            }
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// Maps null, and any string that is empty or whitespace, to DBNull so the column gets NULL. An
    /// int? without a value boxes to null and also becomes DBNull. Every other value, including 0,
    /// passes through unchanged.
    /// </summary>
    private static object DbValue(object value)
    {
        if (value == null)
        {
            return DBNull.Value;
        }

        var text = value as string;

        if (text != null && string.IsNullOrWhiteSpace(text))
        {
            return DBNull.Value;
        }

        return value;
    }
}
