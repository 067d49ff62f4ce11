using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Text;

/// <summary>
/// Clase utilitaria para almacenar el log de llamadas a SolicitudesAirboxWSv2.
///
/// Uso típico:
///
/// AirboxApiLogger logger = new AirboxApiLogger();
///
/// logger.Guardar(
///     operacion: "GenerarGuia",
///     endpoint: endpoint,
///     metodoHttp: "PUT",
///     exitoso: true,
///     fechaInicio: fechaInicio,
///     fechaFin: fechaFin,
///     companiaID: companiaID,
///     oficinaID: oficinaID,
///     guia: guia,
///     estatus: "Enviado",
///     jsonEnviado: jsonEnviado,
///     respuesta: json,
///     httpStatusCode: (int)response.StatusCode,
///     httpReasonPhrase: response.ReasonPhrase
/// );
///
/// Antes de usarla debes poner en el Web.Config:
///
/// <connectionStrings>
///   <add name="ConnectionString"
///        connectionString="Data Source=SERVIDOR;Initial Catalog=BASE;Integrated Security=True"
///        providerName="System.Data.SqlClient" />
/// </connectionStrings>
///
/// Y crear la tabla AirboxApiLog mediante el script correspondiente.
/// </summary>
public class AirboxApiLogger
{
    /// <summary>
    /// Resolved once in the constructor, so every Guardar call reuses the same connection string.
    /// </summary>
    private readonly string _connectionString;

    public AirboxApiLogger(string connectionString = null)
    {
        // An explicit argument wins over the config entry; a missing "ConnectionString" entry
        // yields null and falls through to the check below.
        _connectionString = connectionString
            ?? ConfigurationManager.ConnectionStrings["ConnectionString"]?.ConnectionString;

        // Fails at construction rather than inside Guardar, because Guardar swallows every error
        // and would otherwise lose all logs silently.
        if (string.IsNullOrWhiteSpace(_connectionString))
        {
            throw new InvalidOperationException(
                "No se encontró la cadena de conexión ConnectionString."
            );
        }
    }

    /// <summary>
    /// Guarda un registro del log.
    ///
    /// Esta versión no lanza error al usuario si falla el log.
    /// Eso es importante porque un error de logging no debe impedir
    /// generar la guía Airbox ni crear la carga.
    /// </summary>
    public void Guardar(
        string operacion,
        string endpoint,
        string metodoHttp,
        bool exitoso,
        DateTime fechaInicio,
        DateTime fechaFin,
        string companiaID = null,
        string oficinaID = null,
        string guia = null,
        string estatus = null,
        string jsonEnviado = null,
        string respuesta = null,
        int? httpStatusCode = null,
        string httpReasonPhrase = null,
        Exception exception = null,
        string usuarioID = null
    )
    {
        try
        {
            // Negative when fechaFin precedes fechaInicio; no clamping is done. Example: 1.5 s
            // apart gives 1500.
            long duracionMilisegundos = Convert.ToInt64((fechaFin - fechaInicio).TotalMilliseconds);

            using (SqlConnection connection = new SqlConnection(_connectionString))
            using (SqlCommand command = new SqlCommand("dbo.sp_AirboxApiLog_Insertar", connection))
            {
                command.CommandType = CommandType.StoredProcedure;

                // Parameter names must match the stored procedure's signature exactly; renaming
                // one here breaks the insert, and the catch below hides that failure.
                AgregarParametro(command, "@CompaniaID", companiaID);
                AgregarParametro(command, "@OficinaID", oficinaID);

                AgregarParametro(command, "@Operacion", operacion);
                AgregarParametro(command, "@Endpoint", endpoint);
                AgregarParametro(command, "@MetodoHttp", metodoHttp);

                AgregarParametro(command, "@Guia", guia);
                AgregarParametro(command, "@Estatus", estatus);

                AgregarParametro(command, "@JsonEnviado", jsonEnviado);
                AgregarParametro(command, "@Respuesta", respuesta);

                AgregarParametro(command, "@HttpStatusCode", httpStatusCode);
                AgregarParametro(command, "@HttpReasonPhrase", httpReasonPhrase);

                AgregarParametro(command, "@Exitoso", exitoso);

                // Only the outermost exception goes into these three columns; the chain below it
                // is flattened into @InnerException.
                AgregarParametro(command, "@MensajeError", exception != null ? exception.Message : null);
                AgregarParametro(command, "@TipoExcepcion", exception?.GetType().FullName);
                AgregarParametro(command, "@StackTrace", exception != null ? exception.StackTrace : null);
                AgregarParametro(command, "@InnerException", ObtenerInnerExceptions(exception));

                AgregarParametro(command, "@DuracionMilisegundos", duracionMilisegundos);

                AgregarParametro(command, "@UsuarioID", usuarioID);
                // Machine and application name are taken from the process at log time, not passed
                // in by the caller.
                AgregarParametro(command, "@Equipo", Environment.MachineName);
                AgregarParametro(command, "@Aplicacion", AppDomain.CurrentDomain.FriendlyName);

                AgregarParametro(command, "@FechaInicio", fechaInicio);
                AgregarParametro(command, "@FechaFin", fechaFin);

                // Opened only after every parameter is built, so the connection is held just for
                // the insert itself.
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
        catch
        {
            /*
             * Importante:
             *
             * No se relanza la excepción.
             *
             * Si falla el log en base de datos, no debe afectar
             * el flujo principal de generar la guía Airbox.
             */
        }
    }

    /// <summary>
    /// AddWithValue infers the SQL type from the runtime value; DBNull stands in for null, since a
    /// null value would leave the parameter unsent.
    /// </summary>
    private static void AgregarParametro(SqlCommand cmd, string nombre, object valor)
    {
        cmd.Parameters.AddWithValue(nombre, valor ?? DBNull.Value);
    }

    /// <summary>
    /// Returns null when there is no exception and an empty string when the exception has no inner
    /// chain, so the two cases stay distinct in the table.
    /// </summary>
    private static string ObtenerInnerExceptions(Exception exception)
    {
        if (exception == null)
            return null;

        StringBuilder sb = new StringBuilder();

        Exception inner = exception.InnerException;

        // Walks the whole InnerException chain, outermost first, putting a separator line between
        // entries.
        while (inner != null)
        {
            if (sb.Length > 0)
            {
                sb.AppendLine();
                sb.AppendLine("------------------------------");
            }

            sb.AppendLine(inner.GetType().FullName);
            sb.AppendLine(inner.Message);
            sb.AppendLine(inner.StackTrace);

            inner = inner.InnerException;
        }

        return sb.ToString();
    }
}
