/*
 * Wraps a set of database lookups, mail sending, report printing and exporting, OCR client
 * detection and configuration decryption behind one partial helper class. Most office, claim,
 * container, category and template lookups go through ExecSql, which passes straight to
 * ExecSqlDirect; that method opens a new connection per call from the decrypted ConnNET setting.
 * Mass-mail settings are read through ExecSqlMail, whose connection string comes from
 * ParametroValor for the company, and SendEmail combines several of those reads into one SMTP send
 * followed by a log insert. Label printing needs its steps in order: printReport fills a
 * LocalReport, Export renders its pages into m_streams, then Print walks those pages through
 * PrintPage using m_currentPageIndex.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Speech.Synthesis;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using sylaTro.wsQUATAVIO;
using sylaTro.coReclamaciones;
using Newtonsoft.Json;
using System.Net.Http;
using RestSharp;
using System.Text;
using VozNoti;
using System.Speech.Recognition;
using Azure.AI.FormRecognizer.DocumentAnalysis;
using Azure.AI.FormRecognizer;
using Azure;
using Google.Api.Gax.Grpc;
using Google.Cloud.Vision.V1;
using OCRClientes;
using ralteniaOcrReciving;

namespace sylaTro
{
    public partial class Util
    {
        /// <summary>
        /// Zero-based index of the next rendered page that PrintPage will draw; Print resets it to
        /// 0 before each print job and each PrintPage call advances it by one.
        /// </summary>
        private int m_currentPageIndex;
        /// <summary>
        /// Holds one in-memory EMF stream per rendered label page, in page order; Export replaces
        /// the list before each render and CreateStream appends to it.
        /// </summary>
        private IList<Stream> m_streams { get; set; }

        private static SqlParameter ParametroSql(string nombre, string valor)
        {
            return new SqlParameter(nombre, valor ?? string.Empty);
        }

        /// <summary>
        /// Returns the ProductoManejo value of the first matching office row as text, or an empty
        /// string when the query gives no table or no row; it keeps its result in a local DataSet
        /// instead of assigning ds.
        /// </summary>
        public string GetOficinaManejo(string OficinaID, string compania)
        {
            string retorna = "";
            string sql;
            sql = "select ProductoManejo from [siOficinas] where OficinaID=@OficinaID and CompaniaId=@CompaniaID";
            DataSet dscbCompac = ExecSql(TokenID, "V", sql, "01", new SqlParameter[] { ParametroSql("@OficinaID", OficinaID), ParametroSql("@CompaniaID", compania) });
            if (dscbCompac.Tables.Count > 0)
            {
                if (dscbCompac.Tables[0].Rows.Count > 0)
                {
                    retorna = dscbCompac.Tables[0].Rows[0][0].ToString();
                }
            }
            return retorna;
        }
        /// <summary>
        /// Calls the f_ValidarPolitica scalar function and returns true only when its single cell
        /// is the string "1"; the policy ID is sent with a trailing space appended. Because of the
        /// "as string" cast, a non-string cell, such as an int 1, becomes null and yields false,
        /// and so does any other text.
        /// </summary>
        public bool ValidarPolitica(Acceso Log, string UsuarioID, string PoliticaID)
        {
            bool retorna = false;
            string sql = "select [dbo].[f_ValidarPolitica](@PoliticaID,@UsuarioID,@CompaniaID)";
            ds = ExecSql(TokenID, "V", sql, "01", new SqlParameter[] { ParametroSql("@PoliticaID", PoliticaID + " "), ParametroSql("@UsuarioID", UsuarioID), ParametroSql("@CompaniaID", Convert.ToString(Log.CompaniaID)) });
            if (GetRowData(ds))
            {
                if (ds.Tables[0].Rows[0][0] as string == "1")
                {
                    retorna = true;
                }
            }
            return retorna;
        }
        /// <summary>
        /// Returns "1" when the company has at least one claim whose NumeroPadre equals either the
        /// guide number or the tracking value and whose status is not ANULADA, DECLINADA or
        /// RESUELTA, otherwise "0". For example, a single RESUELTA claim for the guide is filtered
        /// out, so the result stays "0".
        /// </summary>
        public string GetReclamacionGuia(string Numero, string CompaniaID, string ttracking)
        {
            string retorna = "0";
            string sql;
            sql = "select 1 as del from hdReclamaciones with(nolock) where CompaniaID=@CompaniaID and NumeroPadre in(@Numero,@Tracking) and Estatus not in('ANULADA','DECLINADA','RESUELTA')";
            ds = ExecSql(TokenID, "V", sql, "01", new SqlParameter[] { ParametroSql("@CompaniaID", CompaniaID), ParametroSql("@Numero", Numero), ParametroSql("@Tracking", ttracking) });
            if (GetRowCount(ds) > 0)
            {
                // The del column is the constant 1 from the SELECT, so this reads "1" whatever row
                // matched.
                retorna = ds.Tables[0].Rows[0]["del"].ToString();
            }

            return retorna;
        }

        /// <summary>
        /// Returns 1 when the shipment detail holds a row for this company, office, number and
        /// container, otherwise 0; the int.Parse only ever sees the constant 1 that the query
        /// selects.
        /// </summary>
        public int validarContenedorEnDetalle(string CompaniaID, string OFicinaID, string Numero, string conte)
        {
            int retorna = 0;
            string sql = "select 1 from coEmbarqueDetalles where CompaniaID=@CompaniaID and OFicinaID=@OficinaID and Numero=@Numero and ContenedorID=@ContenedorID";
            DataSet dscbCompac = ExecSql(TokenID, "V", sql, "01", new SqlParameter[] { ParametroSql("@CompaniaID", CompaniaID), ParametroSql("@OficinaID", OFicinaID), ParametroSql("@Numero", Numero), ParametroSql("@ContenedorID", conte) });
            if (GetRowData(dscbCompac))
            {
                retorna = int.Parse(dscbCompac.Tables[0].Rows[0][0].ToString());
            }
            return retorna;
        }
        /// <summary>
        /// Runs the OCR client finder on one image file and returns its recognised text with the
        /// detected client code appended. A new PackageClientFinderService is built for each call
        /// from the endpoint, key, client list and analysis client, and the call blocks until the
        /// asynchronous processing finishes.
        /// </summary>
        public string RunOCR(
            string path,
            string CompaniaID,
            List<clientes> lclientes,
            DocumentAnalysisClient documentAnalysisClient,
            string _azureEndpoint,
            string _azureKey)
        {
            string extractedText = "";
            string clienteID = "";

            var client = new PackageClientFinderService(
                _azureEndpoint,
                _azureKey,
                lclientes,
                documentAnalysisClient
            );

            try
            {
                // Reading Result blocks the calling thread until the task ends, and a failure
                // inside the task comes out wrapped in an AggregateException.
                var result = client.ProcesarImagenVisionAsync(path, "1200 Sample Rd").Result;

                if (result.Success)
                {
                    // Diagnostic output only goes to the console; a match fills clienteID from the
                    // detected raw code, while a miss still keeps the raw text.
                    Console.WriteLine("Cliente encontrado");
                    Console.WriteLine("Codigo cliente: " + result.DetectedRawCode);
                    Console.WriteLine("Tipo match: " + result.MatchType);
                    Console.WriteLine("Nombre detectado: " + result.ReceiverName);
                    Console.WriteLine("Direccion detectada: " + result.PossibleAddress);

                    clienteID = result.DetectedRawCode;
                    extractedText = result.RawText;
                }
                else
                {
                    extractedText = result.RawText;
                    Console.WriteLine("No encontrado");
                    Console.WriteLine(result.Message);
                }
            }
            catch (Exception ex)
            {
                // Unwraps the AggregateException from Result so callers see the message of the
                // real failure, with that failure kept as the inner exception.
                var original = ex.InnerException ?? ex;
                throw new Exception(original.Message, original);
            }
            
            // The suffix is always appended, so a miss still ends in "{ClienteID:}"; for raw text
            // "ABC" and code "X1" the result is "ABC{ClienteID:X1}".
            return extractedText + "{ClienteID:" + clienteID + "}";
        }
        /// <summary>
        /// Bulk-inserts every row of the first table of Valores1 into TableNameDestino over a
        /// connection built from ConnNET, decrypted by the one-argument DescriptarDirecto. It
        /// returns "Correcto" on success or the exception message on failure, and closes the
        /// connection on both paths.
        /// </summary>
        public string BulkCopyWSDS(string TokenID, String columna, string columnaDest, DataSet Valores1, string TableNameDestino, String CompaniaID)
        {
            string retorna = "";
            string conn = Util.DescriptarDirecto(System.Configuration.ConfigurationSettings.AppSettings["ConnNET"]);

            SqlConnection connection = new SqlConnection(conn);
            using (SqlBulkCopy bulk = new SqlBulkCopy(connection))
            {
                try
                {
                    connection.Open();
                    bulk.DestinationTableName = TableNameDestino;

                    for (int x = 0; x < Valores1.Tables[0].Columns.Count; x++)
                    {
                        // Each source column is mapped to a destination column of the same name,
                        // so the destination table must have a column named like each source
                        // column or WriteToServer fails and its message is returned.
                        bulk.ColumnMappings.Add(Valores1.Tables[0].Columns[x].ColumnName, Valores1.Tables[0].Columns[x].ColumnName);
                    }

                    // Rows are sent 1000 per batch, so 2500 rows go to the server as batches of
                    // 1000, 1000 and 500.
                    bulk.BatchSize = 1000;
                    bulk.WriteToServer(Valores1.Tables[0]); retorna = "Correcto"; connection.Close();
                }
                catch (Exception bu) { retorna = bu.Message; connection.Close(); };
            }
            return retorna;
        }

        /// <summary>
        /// Returns "1" when the office's UseSMTP is 1 and "0" for any other value, NULL included,
        /// because of the CASE; it returns an empty string only when no office row matches.
        /// </summary>
        public string GetOficinaUseSMTP(string OficinaID, string compania)
        {

            string retorna = "";
            string sql;

            sql = "select case when UseSMTP=1 then '1' else '0' end from [siOficinas] with(nolock) where OficinaID=@OficinaID and CompaniaID=@CompaniaID";
            ds = ExecSqlDirect(TokenID, "V", sql, "01", new SqlParameter[] { ParametroSql("@OficinaID", OficinaID), ParametroSql("@CompaniaID", compania) });

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    retorna = ds.Tables[0].Rows[0][0].ToString();
                }
            }

            return retorna;
        }
        /// <summary>
        /// Converts the BDespachoMia cell through its text: a bit column reads as "True" or
        /// "False", which bool.Parse accepts, while a NULL cell gives an empty string and
        /// bool.Parse throws a FormatException. With no matching office it returns false.
        /// </summary>
        public bool GetOficinaBDespachoMia(string OficinaID, string compania)
        {
            bool retorna = false;
            string sql;

            sql = "select BDespachoMia from [siOficinas] with(nolock) where OficinaID=@OficinaID and CompaniaID=@CompaniaID";
            ds = ExecSqlDirect(TokenID, "V", sql, "01", new SqlParameter[] { ParametroSql("@OficinaID", OficinaID), ParametroSql("@CompaniaID", compania) });

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    retorna = bool.Parse(ds.Tables[0].Rows[0][0].ToString());
                }
            }

            return retorna;
        }
        /// <summary>
        /// Returns the office's ZonaID as text, or an empty string when the office is not found.
        /// </summary>
        public string GetOficinaZonaID(string OficinaID, string compania)
        {

            string retorna = "";
            string sql;

            sql = "select ZonaID from [siOficinas] with(nolock) where OficinaID=@OficinaID and CompaniaID=@CompaniaID";
            ds = ExecSqlDirect(TokenID, "V", sql, "01", new SqlParameter[] { ParametroSql("@OficinaID", OficinaID), ParametroSql("@CompaniaID", compania) });

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    retorna = ds.Tables[0].Rows[0][0].ToString();
                }
            }

            return retorna;
        }

        /// <summary>
        /// Returns the office's TipoID as text, or an empty string when the office is not found.
        /// </summary>
        public string GetOficinaTIpo(string OficinaID, string compania)
        {

            string retorna = "";
            string sql;

            sql = "select TipoID from [siOficinas] with(nolock) where OficinaID=@OficinaID and CompaniaID=@CompaniaID";
            ds = ExecSqlDirect(TokenID, "V", sql, "01", new SqlParameter[] { ParametroSql("@OficinaID", OficinaID), ParametroSql("@CompaniaID", compania) });

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    retorna = ds.Tables[0].Rows[0][0].ToString();
                }
            }

            return retorna;
        }

        /// <summary>
        /// Returns UseSMTP as raw text, unlike GetOficinaUseSMTP: a bit column gives "True" or
        /// "False" and a NULL gives an empty string.
        /// </summary>
        public string getOficinaSmtp(string OficinaID, string compania)
        {
            string retorna = "";
            string sql;
            sql = "select UseSMTP from [siOficinas] with(nolock) where OficinaID=@OficinaID and CompaniaID=@CompaniaID";
            ds = ExecSqlDirect(TokenID, "V", sql, "01", new SqlParameter[] { ParametroSql("@OficinaID", OficinaID), ParametroSql("@CompaniaID", compania) });
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    retorna = ds.Tables[0].Rows[0][0].ToString();
                }
            }
            return retorna;
        }

        /// <summary>
        /// Returns the name of the category whose ID equals ProductoID, but only while its status
        /// is 'Activo'; an inactive or missing category gives an empty string.
        /// </summary>
        public string condicionNombre(string ProductoID)
        {
            string retorna = "";
            string sql;
            sql = "Select CategoriaNombre from Categoria with(nolock) where CategoriaID=@CategoriaID and Estatus='Activo'";
            ds = ExecSqlDirect(TokenID, "V", sql, "01", new SqlParameter[] { ParametroSql("@CategoriaID", ProductoID) });
            if (GetRowData(ds))
            {
                retorna = ds.Tables[0].Rows[0][0].ToString();
            }
            return retorna;
        }

        /// <summary>
        /// Speaks a message with the second installed voice from Voz.VoiceInstall, after stripping
        /// the " Name:          " label from that entry; fewer than two entries in the list makes
        /// the index throw.
        /// </summary>
        static void Men(string m)
        {
            List<string> vozInstaladas = Voz.VoiceInstall();

            // Parámetros
            Voz.voice = vozInstaladas[1].Replace(" Name:          ", ""); // Voz
            Voz.Rate = 0;
            Voz.Notificar(m);
        }
        /// <summary>
        /// Queues the speech on the thread pool and returns at once, so the caller does not wait;
        /// an exception thrown by Men stays inside the returned task, which is not awaited.
        /// </summary>
        public static void SendBackgroud(string mensaje)
        {
            Task.Run(() => Men(mensaje));
        }

        public System.Data.DataSet ExecSqlDirect(string TokenID, string Acceso, string SQL, string CompaniaID)
        {
            return ExecSqlDirect(TokenID, Acceso, SQL, CompaniaID, null);
        }

        /// <summary>
        /// Runs one SQL statement on a new connection that is disposed when the call ends, with a
        /// 600-second command timeout. For "V" every result set the statement returns is filled
        /// into the DataSet. For "E", "M" and "A" it runs ExecuteNonQuery and returns a new one-row
        /// table whose Resultado column reports success when at least one row was affected. Any
        /// other Acceso code still executes the statement and returns the empty DataSet. TokenID
        /// and CompaniaID are not read here.
        /// </summary>
        public System.Data.DataSet ExecSqlDirect(string TokenID, string Acceso, string SQL, string CompaniaID, SqlParameter[] parametros)
        {
            /* Acceso = V= Query Data, M= Update, A= Insert, E= Delete*/

            DataSet ds = new DataSet();

            // Uses the two-argument DescriptarDirecto, so the decrypted connection string is
            // cached after the first non-empty result.
            string Conn = Util.DescriptarDirecto(null, System.Configuration.ConfigurationSettings.AppSettings["ConnNET"]);
            using (SqlConnection conn = new SqlConnection(Conn))
            {
                conn.Open();

                using (SqlCommand cmd = new SqlCommand(SQL, conn))
                {
                    cmd.CommandTimeout = 600;
                    if (parametros != null)
                    {
                        // A SqlParameter can belong to only one command's collection, so each call
                        // needs freshly created parameters, as the callers here build new arrays
                        // each time.
                        cmd.Parameters.AddRange(parametros);
                    }
                    if (Acceso == "V")
                    {

                        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                        {
                            da.Fill(ds);
                        }
                    }
                    else
                    {
                        // a is the affected row count; a statement running with SET NOCOUNT ON
                        // reports -1, which falls into the error branches below. For example, an
                        // UPDATE touching 3 rows gives "Modificando", and one touching 0 rows
                        // gives "Error no se Actualizaron los Datos".
                        int a = cmd.ExecuteNonQuery();
                        /*Eliminar*/
                        if (Acceso == "E" && a > 0)
                        {
                            DataSet dsResult = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow r = dt.NewRow();
                            r["Resultado"] = "Eliminado";
                            dt.Rows.Add(r);
                            dsResult.Tables.Add(dt);
                            return dsResult;
                        }
                        else if (Acceso == "E" && a <= 0)
                        {
                            DataSet dsResult = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow r = dt.NewRow();
                            r["Resultado"] = "Error en Procesar la Solicitud";
                            dt.Rows.Add(r);
                            dsResult.Tables.Add(dt);
                            return dsResult;
                        }

                        /*Actualizar*/
                        if (Acceso == "M" && a > 0)
                        {
                            DataSet dsResult = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow r = dt.NewRow();
                            r["Resultado"] = "Modificando";
                            dt.Rows.Add(r);
                            dsResult.Tables.Add(dt);
                            return dsResult;
                        }
                        else if (Acceso == "M" && a <= 0)
                        {
                            DataSet dsResult = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow r = dt.NewRow();
                            r["Resultado"] = "Error no se Actualizaron los Datos";
                            dt.Rows.Add(r);
                            dsResult.Tables.Add(dt);
                            return dsResult;
                        }

                        /*Insetar*/
                        if (Acceso == "A" && a > 0)
                        {
                            DataSet dsResult = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow r = dt.NewRow();
                            r["Resultado"] = "Agregado";
                            dt.Rows.Add(r);
                            dsResult.Tables.Add(dt);
                            return dsResult;
                        }
                        else if (Acceso == "A" && a <= 0)
                        {
                            DataSet dsResult = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow r = dt.NewRow();
                            r["Resultado"] = "Error Agregando Datos";
                            dt.Rows.Add(r);
                            dsResult.Tables.Add(dt);
                            return dsResult;
                        }
                    }
                }
            }

            // Reached for "V" and for any Acceso code other than E, M or A.
            return ds;
        }
        public System.Data.DataSet ExecSqlMail(string TokenID, string Acceso, string SQL, string CompaniaID)
        {
            return ExecSqlMail(TokenID, Acceso, SQL, CompaniaID, null);
        }

        /// <summary>
        /// Same Acceso handling and result tables as ExecSqlDirect, but the connection string comes
        /// from ParametroValor for CompaniaID and the "MasivoConMail" key, so here CompaniaID picks
        /// the database.
        /// </summary>
        private System.Data.DataSet ExecSqlMail(string TokenID, string Acceso, string SQL, string CompaniaID, SqlParameter[] parametros)
        {
            /* Acceso = V= Query Data, M= Update, A= Insert, E= Delete*/

            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(ParametroValor(CompaniaID, "MasivoConMail")))
            {
                conn.Open();

                using (SqlCommand cmd = new SqlCommand(SQL, conn))
                {
                    cmd.CommandTimeout = 600;
                    if (parametros != null)
                    {
                        cmd.Parameters.AddRange(parametros);
                    }
                    if (Acceso == "V")
                    {

                        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                        {
                            da.Fill(ds);
                        }
                    }
                    else
                    {
                        int a = cmd.ExecuteNonQuery();
                        /*Eliminar*/
                        if (Acceso == "E" && a > 0)
                        {
                            DataSet dsResult = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow r = dt.NewRow();
                            r["Resultado"] = "Eliminado";
                            dt.Rows.Add(r);
                            dsResult.Tables.Add(dt);
                            return dsResult;
                        }
                        else if (Acceso == "E" && a <= 0)
                        {
                            DataSet dsResult = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow r = dt.NewRow();
                            r["Resultado"] = "Error en Procesar la Solicitud";
                            dt.Rows.Add(r);
                            dsResult.Tables.Add(dt);
                            return dsResult;
                        }

                        /*Actualizar*/
                        if (Acceso == "M" && a > 0)
                        {
                            DataSet dsResult = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow r = dt.NewRow();
                            r["Resultado"] = "Modificando";
                            dt.Rows.Add(r);
                            dsResult.Tables.Add(dt);
                            return dsResult;
                        }
                        else if (Acceso == "M" && a <= 0)
                        {
                            DataSet dsResult = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow r = dt.NewRow();
                            r["Resultado"] = "Error no se Actualizaron los Datos";
                            dt.Rows.Add(r);
                            dsResult.Tables.Add(dt);
                            return dsResult;
                        }

                        /*Insetar*/
                        if (Acceso == "A" && a > 0)
                        {
                            DataSet dsResult = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow r = dt.NewRow();
                            r["Resultado"] = "Agregado";
                            dt.Rows.Add(r);
                            dsResult.Tables.Add(dt);
                            return dsResult;
                        }
                        else if (Acceso == "A" && a <= 0)
                        {
                            DataSet dsResult = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow r = dt.NewRow();
                            r["Resultado"] = "Error Agregando Datos";
                            dt.Rows.Add(r);
                            dsResult.Tables.Add(dt);
                            return dsResult;
                        }
                    }
                }
            }

            return ds;
        }
        /// <summary>
        /// Reads the SMTP host for the company from MasivoConfig through the mail connection;
        /// CompaniasID goes in the TokenID position, and an empty string comes back when no row is
        /// found. The other MasivoSmtp readers below follow the same pattern, each with its own
        /// query and connection.
        /// </summary>
        public string MasivoSmtp(string CompaniaID)
        {
            string retorna = "";
            string sql;

            sql = "Select smtp from MasivoConfig where CompaniaID = @CompaniaID";
            ds = ExecSqlMail(CompaniasID, "V", sql, CompaniaID, new SqlParameter[] { ParametroSql("@CompaniaID", CompaniaID) });
            if (GetRowData(ds))
            {
                retorna = ds.Tables[0].Rows[0][0].ToString();
            }
            return retorna;
        }
        /// <summary>
        /// Returns the OficinaID of the first office with the given TipoID; the query has no ORDER
        /// BY, so with several matching offices which one comes first is not fixed.
        /// </summary>
        public string GetMiami(string TipoID, string compania)
        {
            string retorna = "";
            string sql;

            sql = "select  OficinaID from [siOficinas] where TipoID=@TipoID and CompaniaId=@CompaniaID";
            ds = ExecSqlDirect(TokenID, "V", sql, "01", new SqlParameter[] { ParametroSql("@TipoID", TipoID), ParametroSql("@CompaniaID", compania) });

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    retorna = ds.Tables[0].Rows[0][0].ToString();
                }
            }

            return retorna;
        }
        /// <summary>
        /// Reads the SMTP user name for the company from MasivoConfig, or an empty string when no
        /// row is found.
        /// </summary>
        public string MasivoSmtpUser(string CompaniaID)
        {
            string retorna = "";
            string sql;
            sql = "Select smtp_User from MasivoConfig where CompaniaID = @CompaniaID";
            ds = ExecSqlMail(CompaniasID, "V", sql, CompaniaID, new SqlParameter[] { ParametroSql("@CompaniaID", CompaniaID) });
            if (GetRowData(ds))
            {
                retorna = ds.Tables[0].Rows[0][0].ToString();
            }
            return retorna;
        }
        /// <summary>
        /// Reads the SMTP password column for the company, or an empty string when no row is found.
        /// </summary>
        public string MasivoSmtpPass(string CompaniaID)
        {
            string retorna = "";
            string sql;
            sql = "Select smtp_Pass from MasivoConfig where CompaniaID = @CompaniaID";
            ds = ExecSqlMail(CompaniasID, "V", sql, CompaniaID, new SqlParameter[] { ParametroSql("@CompaniaID", CompaniaID) });
            if (GetRowData(ds))
            {
                retorna = ds.Tables[0].Rows[0][0].ToString();
            }
            return retorna;
        }
        /// <summary>
        /// Reads the smtp_Port column as text; SendEmail does not call it.
        /// </summary>
        public string MasivoSmtpPort(string CompaniaID)
        {
            string retorna = "";
            string sql;
            sql = "Select smtp_Port from MasivoConfig where CompaniaID = @CompaniaID";
            ds = ExecSqlMail(CompaniasID, "V", sql, CompaniaID, new SqlParameter[] { ParametroSql("@CompaniaID", CompaniaID) });
            if (GetRowData(ds))
            {
                retorna = ds.Tables[0].Rows[0][0].ToString();
            }
            return retorna;
        }
        /// <summary>
        /// Returns the SSL column as text; SendEmail passes it to bool.Parse, so it must read
        /// "True" or "False".
        /// </summary>
        public string MasivoSmtpSSL(string CompaniaID)
        {
            string retorna = "";
            string sql;

            sql = "Select SSL from MasivoConfig where CompaniaID = @CompaniaID";
            ds = ExecSqlMail(CompaniasID, "V", sql, CompaniaID, new SqlParameter[] { ParametroSql("@CompaniaID", CompaniaID) });
            if (GetRowData(ds))
            {
                retorna = ds.Tables[0].Rows[0][0].ToString();
            }
            return retorna;
        }
        /// <summary>
        /// Reads the sender address that SendEmail places in the From field.
        /// </summary>
        public string MasivoSmtpFrom(string CompaniaID)
        {
            string retorna = "";
            string sql;
            sql = "Select Smtp_From from MasivoConfig where CompaniaID = @CompaniaID";
            ds = ExecSqlMail(CompaniasID, "V", sql, CompaniaID, new SqlParameter[] { ParametroSql("@CompaniaID", CompaniaID) });
            if (GetRowData(ds))
            {
                retorna = ds.Tables[0].Rows[0][0].ToString();
            }
            return retorna;
        }

        /// <summary>
        /// Reads the subject prefix that SendEmail puts before the caller's subject.
        /// </summary>
        public string MasivoSmtpSmtp_Tema(string CompaniaID)
        {
            string retorna = "";
            string sql;

            sql = "Select Smtp_Tema from MasivoConfig where CompaniaID = @CompaniaID";
            ds = ExecSqlMail(CompaniasID, "V", sql, CompaniaID, new SqlParameter[] { ParametroSql("@CompaniaID", CompaniaID) });
            if (GetRowData(ds))
            {
                retorna = ds.Tables[0].Rows[0][0].ToString();
            }
            return retorna;
        }

        /// <summary>
        /// Sends one HTML mail to Para using the company's MasivoConfig settings, then records the
        /// send in CorreoLogs. It returns null when EmailValido rejects Para, and an empty string
        /// otherwise, including when an SmtpException is caught. Six settings are read with six
        /// separate queries before the message is built, and the port is fixed at 2525.
        /// </summary>
        private string SendEmail(string TokenID, string De, string Para, string Cc, string BCc, string Cuerpo, bool Html, string Adjuntos, string Comando, string CompaniaIDs, string MasivoID, string temaSub, string numero)
        {
            string retorna = null;
            try
            {
                if (EmailValido(Para))
                {
                    retorna = "";

                    string smtp = MasivoSmtp(CompaniaIDs);
                    string puerto = "2525";

                    string fromemail = MasivoSmtpFrom(CompaniaIDs);
                    string usr = MasivoSmtpUser(CompaniaIDs);
                    string tema = MasivoSmtpSmtp_Tema(CompaniaIDs);
                    // An empty or non-boolean SSL value makes bool.Parse throw a FormatException,
                    // which the SmtpException catch does not handle, so it reaches the caller.
                    bool ssl = bool.Parse(MasivoSmtpSSL(CompaniaIDs));
                    string pass = MasivoSmtpPass(CompaniaIDs);

                    // The subject is the configured prefix, a dash, then the caller's subject:
                    // prefix "Aviso" and subject "Factura" give "Aviso-Factura".
                    temaSub = tema + "-" + temaSub;

                    MailMessage message = new MailMessage();
                    SmtpClient smtpClient = new SmtpClient();
                    smtpClient.Credentials = new NetworkCredential(usr, pass);
                    smtpClient.Host = smtp;
                    smtpClient.Port = Convert.ToInt32(puerto);

                    if (ssl == true)
                    {
                        smtpClient.EnableSsl = true;
                    }
                    else
                    {
                        smtpClient.EnableSsl = false;
                    }

                    message.To.Add(Convert.ToString(Para));//Add where message to be sent
                    message.From = new MailAddress(fromemail);
                    message.Subject = temaSub;

                    message.SubjectEncoding = System.Text.Encoding.UTF8;
                    message.Body = Cuerpo;
                    message.BodyEncoding = System.Text.Encoding.UTF8;
                    message.Priority = MailPriority.Normal;
                    message.IsBodyHtml = true;
                    smtpClient.Send(message);
                    // The log insert runs only after Send returns, so a failed send writes no row;
                    // the two SQL parts are joined with no space, leaving ")Values(" adjacent.
                    string sqlMail = "INSERT INTO [dbo].[CorreoLogs]([Email] ,[Cuerpo] ,[Estatus] ,[Fecha] ,[Enviado])";
                    sqlMail = sqlMail + "Values(@Email,@Cuerpo,'Enviado',getdate(),1)";
                    ExecSql(TokenID, "A", sqlMail, CompaniaIDs, new SqlParameter[] { ParametroSql("@Email", Para), ParametroSql("@Cuerpo", Cuerpo) });
                }
            }
            catch (System.Net.Mail.SmtpException)
            {
            }

            return retorna;
        }

        /// <summary>
        /// Prints a label for a single guide: the stored procedure gets the same value for
        /// GuiaDesde and GuiaHasta, its first table feeds etiquetas.rdl under the "DataSet1" source
        /// name, Export renders the pages and Print sends them to the printer named in
        /// Log.cbPrintName. The source name must match the dataset name inside the report
        /// definition or the report cannot bind its data.
        /// </summary>
        public void printReport(Acceso Log, string guias)
        {
            string sqlsp = "exec [dbo].[sp_coRepPaquetesEtiqueta] @CompaniaID,@OficinaID,@GuiaDesde,@GuiaHasta";

            DataSet dsData = ExecSqlDirect(Log.token, "V", sqlsp, Log.CompaniaID, new SqlParameter[] { ParametroSql("@CompaniaID", Convert.ToString(Log.CompaniaID)), ParametroSql("@OficinaID", Convert.ToString(Log.OficinaID)), ParametroSql("@GuiaDesde", guias), ParametroSql("@GuiaHasta", guias) });

            System.Drawing.Printing.PrinterSettings ps = new System.Drawing.Printing.PrinterSettings();
            ps.PrinterName = Log.cbPrintName;

            LocalReport lr = new LocalReport();
            string path = Path.Combine(ConfigurationSettings.AppSettings["fb_rootDX"], "etiquetas.rdl");

            lr.ReportPath = path;

            lr.DataSources.Add(new ReportDataSource("DataSet1", dsData.Tables[0]));

            lr.Refresh();

            Export(lr);

            Print(Log.cbPrintName);
        }

        /// <summary>
        /// Render callback that LocalReport calls once per page; each page gets a new MemoryStream
        /// stored in m_streams, and the name, extension, encoding and MIME type arguments are not
        /// used.
        /// </summary>
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            Stream fs = new MemoryStream();
            m_streams.Add(fs);
            return fs;
        }

        /// <summary>
        /// Renders the report as EMF pages sized 4 by 3 inches with no margins into m_streams, then
        /// rewinds each stream to position 0 so PrintPage can read every page from its start.
        /// </summary>
        private void Export(LocalReport report)
        {
            string deviceInfo =
        @"<DeviceInfo>
                <OutputFormat>EMF</OutputFormat>
                <PageWidth>4in</PageWidth>
                <PageHeight>3in</PageHeight>
                <MarginTop>0in</MarginTop>
                <MarginLeft>0in</MarginLeft>
                <MarginRight>0in</MarginRight>
                <MarginBottom>0in</MarginBottom>
            </DeviceInfo>";

            m_streams = new List<Stream>();
            Warning[] warnings;
            report.Render("Image", deviceInfo, CreateStream, out warnings);
            foreach (Stream stream in m_streams)
                stream.Position = 0;
        }

        /// <summary>
        /// Draws one rendered page per PrintPage event: it builds a Metafile from the current
        /// stream, moves the target rectangle back by the printer's hard margins so the image
        /// starts at the physical paper edge, paints it white and draws the page. With 2 pages, the
        /// first call moves the index from 0 to 1 and sets HasMorePages to true; the second moves
        /// it to 2 and ends the job.
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);

            Rectangle adj = new Rectangle(ev.PageBounds.Left - (int)ev.PageSettings.HardMarginX,
                ev.PageBounds.Top - (int)ev.PageSettings.HardMarginY, ev.PageBounds.Width,
                ev.PageBounds.Height);
            ev.Graphics.FillRectangle(Brushes.White, adj);
            ev.Graphics.DrawImage(pageImage, adj);

            m_currentPageIndex++;
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }

        /// <summary>
        /// Throws when Export has produced no pages or when the named printer is not valid;
        /// otherwise it resets the page index to 0 so the job starts at the first page and runs the
        /// print job, which raises PrintPage once per page.
        /// </summary>
        private void Print(string pn)
        {
            if (m_streams == null || m_streams.Count == 0)
                throw new Exception("Error: no stream to print.");

            PrintDocument printDoc = new PrintDocument();
            printDoc.PrinterSettings.PrinterName = pn;
            if (!printDoc.PrinterSettings.IsValid)
            {
                throw new Exception("Error: cannot find the default printer.");
            }
            else
            {
                printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
                m_currentPageIndex = 0;
                printDoc.Print();
            }
        }

        public System.Data.DataSet ExecSql(string TokenID, string Acceso, string SQL, String CompaniaID)
        {
            return ExecSql(TokenID, Acceso, SQL, CompaniaID, null);
        }

        /// <summary>
        /// Adds nothing beyond ExecSqlDirect; the first new DataSet is replaced by the returned
        /// one.
        /// </summary>
        private System.Data.DataSet ExecSql(string TokenID, string Acceso, string SQL, String CompaniaID, SqlParameter[] parametros)
        {
            DataSet ds = new DataSet();

            ds = ExecSqlDirect(TokenID, Acceso, SQL, CompaniaID, parametros);

            return ds;
        }

        /// <summary>
        /// Runs ExecSqlDirect without parameters and returns its DataSet unchanged.
        /// </summary>
        public System.Data.DataSet RepEtiqueta(string TokenID, string Acceso, string SQL, String CompaniaID)
        {
            DataSet ds = new DataSet();

            ds = ExecSqlDirect(TokenID, Acceso, SQL, CompaniaID);

            return ds;
        }

        /// <summary>
        /// Company used as the filter by TemplateMail and TemplateMailTema, and passed as the
        /// TokenID argument in the MasivoSmtp readers.
        /// </summary>
        public String CompaniasID { get; set; }

        /// <summary>
        /// Returns the body of the mail template with this ID for CompaniasID, or an empty string
        /// when none exists; an empty token is passed to ExecSql.
        /// </summary>
        public string TemplateMail(string ID)
        {
            string retorna = "";
            string sql;

            sql = "select cuerpo from MailTemplate where CompaniaID=@CompaniaID and MailTemplateID=@MailTemplateID";
            string token = "";
            DataSet dscbCompany = new DataSet();
            dscbCompany = ExecSql(token, "V", sql, "01", new SqlParameter[] { ParametroSql("@CompaniaID", CompaniasID), ParametroSql("@MailTemplateID", ID) });
            if (GetRowData(dscbCompany))
            {
                retorna = dscbCompany.Tables[0].Rows[0][0].ToString();
            }
            return retorna;
        }
        /// <summary>
        /// Returns the subject (Tema) of the mail template with this ID for CompaniasID, or an
        /// empty string when none exists.
        /// </summary>
        public string TemplateMailTema(string ID)
        {
            string retorna = "";
            string sql;

            sql = "select Tema from MailTemplate where CompaniaID=@CompaniaID and MailTemplateID=@MailTemplateID";
            string token = "";
            DataSet dscbCompany = new DataSet();
            dscbCompany = ExecSql(token, "V", sql, "01", new SqlParameter[] { ParametroSql("@CompaniaID", CompaniasID), ParametroSql("@MailTemplateID", ID) });
            if (GetRowData(dscbCompany))
            {
                retorna = dscbCompany.Tables[0].Rows[0][0].ToString();
            }
            return retorna;
        }
        /// <summary>
        /// Expects a Dictionary&lt;string,string&gt; holding the keys TokenID, De, Para, Cc, BCc,
        /// Tema, Cuerpo, Html, Adjuntos, CompaniaID, Comando and ssl, and forwards it to SendEmail
        /// with Tema as the subject. A missing key, an unparseable boolean or any other exception
        /// is caught here and not reported, so the caller gets no result.
        /// </summary>
        public void EnviarEmail(Object listValue)
        {
            try
            {
                if (listValue != null)
                {
                    Dictionary<string, string> dicEmail = (Dictionary<string, string>)listValue;
                    String TokenID = dicEmail["TokenID"].ToString();
                    String De = dicEmail["De"].ToString();
                    String Para = dicEmail["Para"].ToString();
                    String Cc = dicEmail["Cc"].ToString();
                    String BCc = dicEmail["BCc"].ToString();
                    String Tema = dicEmail["Tema"].ToString();
                    String Cuerpo = dicEmail["Cuerpo"].ToString();
                    Boolean Html = Boolean.Parse(dicEmail["Html"].ToString());
                    String Adjuntos = dicEmail["Adjuntos"].ToString();
                    String CompaniaID = dicEmail["CompaniaID"].ToString();
                    String Comando = dicEmail["Comando"].ToString();
                    Boolean ssl = Boolean.Parse(dicEmail["ssl"].ToString());
                    String result = null;

                    result = SendEmail(TokenID, De, Para, Cc, BCc, Cuerpo, Html, Adjuntos, Comando, CompaniaID, "", Tema, "");
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Decrypts a value with the f_DesencriptarContrasenia database function called through the
        /// wsQUATAVIO web service, returning the first cell or an empty string; unlike the
        /// two-argument overload it caches nothing, so every call is a service round trip.
        /// </summary>
        public static string DescriptarDirecto(string valor)
        {
            string passWord = "YOUR_SERVICE_TOKEN";

            wsQUATAVIO.ServiceSoapClient wsQUATAVIO = new wsQUATAVIO.ServiceSoapClient();
            string retorna = "";
            DataSet dsCierre = new DataSet();

            dsCierre = wsQUATAVIO.ExecSql(passWord, "V", "select[dbo].[f_DesencriptarContrasenia](" + valor + ")", "01");
            if (GetRowDatas(dsCierre))
            {
                retorna = dsCierre.Tables[0].Rows[0][0].ToString();
            }

            return retorna;

        }
        /// <summary>
        /// Decrypts a configuration value and caches the result by its encrypted text. Null or
        /// whitespace input returns an empty string without any work, and a cached value is
        /// returned before any decryption runs.
        /// </summary>
        public static string DescriptarDirecto(Acceso Log, string valor)
        {
            if (string.IsNullOrWhiteSpace(valor))
                return string.Empty;

            // Si ya está en el cache, devolver directo
            string cached;
            if (_cacheDescriptado.TryGetValue(valor, out cached))
                return cached;

            string retorna = string.Empty;

            // Only the presence of the Directo key is checked, not its value, so any value selects
            // local AES decryption instead of the web service.
            if (ConfigurationManager.AppSettings["Directo"] != null)
            {
                cifrarAES.palabraPaso = "YOUR_AES_PASSPHRASE";
                cifrarAES.valorRGBSalt = "YOUR_AES_SALT";

                retorna = cifrarAES.descifrarTextoAES(valor, "MD5", 100, "YOUR_AES_IV_HERE", 256);
            }
            else
            {
                wsQUATAVIO.ServiceSoapClient wsQUATAVIO = new wsQUATAVIO.ServiceSoapClient();

                string sanitizadovalor = valor.Replace("'", "''");
                string sqlCon = "SELECT dbo.f_DesencriptarContrasenia(" + sanitizadovalor + ")";

                DataSet dsCierre = wsQUATAVIO.ExecSql("YOUR_SERVICE_TOKEN", "V", sqlCon, "01");
                if (GetRowDatas(dsCierre))
                {
                    retorna = Convert.ToString(dsCierre.Tables[0].Rows[0][0]);
                }
            }

            // Only non-empty results are cached, so a failed decryption is tried again on the next
            // call; TryAdd leaves the first stored value when two threads add the same key.
            if (!string.IsNullOrEmpty(retorna))
            {
                _cacheDescriptado.TryAdd(valor, retorna);
            }

            return retorna;
        }

        /// <summary>
        /// Exports a Crystal report to a file named with a new GUID under fb_root's rep\Export
        /// folder and returns the path built as fb_root + "/rep/Export/" + file name. Parametros is
        /// split on '|' and each piece is assigned to the report parameter at the same position, so
        /// "01|A|B" sets parameter 0 to "01", 1 to "A" and 2 to "B". Only the first database table
        /// gets the decrypted server, user, password and database settings.
        /// </summary>
        public string ImprimirPDF(Acceso Log, string name, string FormatoArchivo, string Parametros, string Comando)
        {
            string retorna = "";
            string[] valores = Parametros.Split('|');
            string rutaExport = Path.Combine(ConfigurationManager.AppSettings["fb_root"], "rep\\Export//");
            string rutaReporte = Path.Combine(ConfigurationManager.AppSettings["fb_root"] + "rep", name);

            CrystalDecisions.CrystalReports.Engine.ReportDocument reporte = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            reporte.Load(rutaReporte);

            CrystalDecisions.Shared.TableLogOnInfo logOnInfo = reporte.Database.Tables[0].LogOnInfo;
            logOnInfo.ConnectionInfo.ServerName = Descriptar(Log, ConfigurationManager.AppSettings["fb_WebCR"]);
            logOnInfo.ConnectionInfo.UserID = Descriptar(Log, ConfigurationManager.AppSettings["fb_UserID"]);
            logOnInfo.ConnectionInfo.Password = Descriptar(Log, ConfigurationManager.AppSettings["fb_UserPass"]);
            logOnInfo.ConnectionInfo.DatabaseName = Descriptar(Log, ConfigurationManager.AppSettings["fb_UserDB"]);
            reporte.Database.Tables[0].ApplyLogOnInfo(logOnInfo);

            for (int i = 0; i < valores.Length; i++)
            {
                reporte.SetParameterValue(i, valores[i]);
            }

            reporte.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperLetter;
            reporte.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;

            CrystalDecisions.Shared.ExportOptions opciones = reporte.ExportOptions;
            opciones.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;

            // "PDF" gives a .pdf file, "W" a Word .Doc and "E" an .xls file; with any other code
            // the file name stays empty and the export format is left as the report already has
            // it.
            string archivo = "";
            if (FormatoArchivo == "PDF")
            {
                opciones.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                archivo = Guid.NewGuid().ToString() + ".pdf";
            }
            else if (FormatoArchivo == "W")
            {
                opciones.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.WordForWindows;
                archivo = Guid.NewGuid().ToString() + ".Doc";
            }
            else if (FormatoArchivo == "E")
            {
                opciones.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.Excel;
                archivo = Guid.NewGuid().ToString() + ".xls";
            }

            CrystalDecisions.Shared.DiskFileDestinationOptions destino = new CrystalDecisions.Shared.DiskFileDestinationOptions();
            destino.DiskFileName = Path.Combine(rutaExport, archivo);
            opciones.DestinationOptions = destino;

            // The report is closed and disposed right after the export, so the same ReportDocument
            // cannot be exported again.
            reporte.Export();
            reporte.Close();
            reporte.Dispose();

            retorna = ConfigurationManager.AppSettings["fb_root"] + "/rep/Export/" + archivo;
            return retorna;
        }
    }
}
