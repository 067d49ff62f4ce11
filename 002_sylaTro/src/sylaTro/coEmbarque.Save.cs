/*
 * Writes the shipment shown on the form to the database in one pass, either inserting a new header
 * or updating the loaded one. The header is written first under a transaction ID, and every later
 * step keys its rows on that same ID: unlinking removed bags, saving the detail, linking bags and
 * their packages, and rewriting the bill of lading and services. Par and Fecha turn the editors'
 * values into SQL parameters, with empty values sent as database nulls. Removed bags collect in
 * lpContenedoresDel between saves and are cleared once they have been unlinked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace sylaTro
{
    public partial class coEmbarque
    {
        /// <summary>
        /// Saves the shipment on screen. A new one takes its "COSE" number and a "TD" transaction and
        /// is inserted in coEmbarque; a loaded one (lEstatus "M") is updated. Its bags go to
        /// coEmbarqueDetalles and are linked to the shipment with their packages, bags taken off
        /// the grid are unlinked, and the bill of lading and the services are stored again.
        /// </summary>
        public void Guardar()
        {
            try
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowDefaultWaitForm("Espere", "Guardando los Datos");
                // Any status other than "M", including an empty one, is treated as a new shipment,
                // which draws fresh numbers and inserts a new row.
                bool nuevo = lEstatus.Text != "M";
                string TransaccionID = lTransaccionID.Text;
                if (nuevo)
                {
                    // The "TD" number becomes the key shared by all tables written below, while
                    // the "COSE" number goes into the status bar caption and is saved as Numero.
                    TransaccionID = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "TD", true);
                    barStaticItem1.Caption = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COSE", true);
                }

                // Used only by the update, so the key columns and AgregadoPor/AgregadoEn are never
                // overwritten and keep the values set by the insert.
                string campos = "Numero=@Numero, NUMERO_DOCUMENTO_MASTER=@Master, FECHA_DOCUMENTO=@FechaDocumento, FECHA_ARRIBO=@FechaArribo, TRANSPORTISTA=@Transportista, "
                    + "PAIS_EMBARQUE=@PaisEmbarque, PUERTO_EMBARQUE=@PuertoEmbarque, PAIS_DESTINO=@PaisDestino, PUERTO_DESTINO=@PuertoDestino, EMBARCADOR=@Embarcador, "
                    + "CONSIGNATARIO=@Consignatario, NOTIFICAR=@Notificar, CANTIDAD_BULTOS=@Bultos, REFERENCIA=@Referencia, Estatus=@Estatus, TipoMov=@TipoMov, USUARIO=@Usuario";
                string sql = nuevo
                    ? "insert into coEmbarque (CompaniaID, OficinaID, TransaccionID, Numero, NUMERO_DOCUMENTO_MASTER, FECHA_DOCUMENTO, FECHA_ARRIBO, TRANSPORTISTA, PAIS_EMBARQUE, PUERTO_EMBARQUE, PAIS_DESTINO, PUERTO_DESTINO, "
                      + "EMBARCADOR, CONSIGNATARIO, NOTIFICAR, CANTIDAD_BULTOS, REFERENCIA, Estatus, TipoMov, USUARIO, AgregadoPor, AgregadoEn) values (@CompaniaID, @OficinaID, @TransaccionID, @Numero, @Master, @FechaDocumento, "
                      + "@FechaArribo, @Transportista, @PaisEmbarque, @PuertoEmbarque, @PaisDestino, @PuertoDestino, @Embarcador, @Consignatario, @Notificar, @Bultos, @Referencia, @Estatus, @TipoMov, @Usuario, @Usuario, getdate())"
                    : "update coEmbarque set " + campos + " where CompaniaID=@CompaniaID and OficinaID=@OficinaID and TransaccionID=@TransaccionID";
                // FechaDocumento is sent as text. When Fecha returns a DateTime, the cast to
                // DateTime? succeeds and gives yyyy-MM-dd. When it returns DBNull, the cast gives
                // null, and Par turns that back into DBNull.Value.
                Log.Utilidades.ExecSqlDirect(Log.token, nuevo ? "A" : "M", sql, "01", new SqlParameter[] {
                    Par("@CompaniaID", Log.CompaniaID), Par("@OficinaID", Log.OficinaID), Par("@TransaccionID", TransaccionID),
                    Par("@Numero", barStaticItem1.Caption), Par("@Master", tbGuiaRuta.Text), Par("@FechaDocumento", (Fecha(dateEdit1.EditValue) as DateTime?)?.ToString("yyyy-MM-dd")),
                    Par("@FechaArribo", Fecha(dateEdit2.EditValue)), Par("@Transportista", cbTransportista.EditValue), Par("@PaisEmbarque", cbPaisOrigen.EditValue),
                    Par("@PuertoEmbarque", cbPuertoOrigen.EditValue), Par("@PaisDestino", cbPaisDestino.EditValue), Par("@PuertoDestino", cbPuertodestino.EditValue),
                    Par("@Embarcador", lEmbarcador.Text), Par("@Consignatario", lConsignatario.Text), Par("@Notificar", lNotificacion.Text),
                    Par("@Bultos", lvalijas.Text), Par("@Referencia", teReferencia1.Text), Par("@Estatus", cbEstatus.EditValue),
                    Par("@TipoMov", cbTipoMov.Text), Par("@Usuario", Log.usuarioID) });

                // Bags taken off the grid leave this shipment.
                foreach (contenedoresDelete d in lpContenedoresDel)
                {
                    // Each statement builds its own parameter array because a SqlParameter already
                    // added to one command's collection cannot be added to another.
                    SqlParameter[] pd = { Par("@CompaniaID", Log.CompaniaID), Par("@TransaccionID", TransaccionID), Par("@Numero", d.Paquete) };
                    Log.Utilidades.ExecSqlDirect(Log.token, "E", "delete from coEmbarqueDetalles where CompaniaID=@CompaniaID and TransaccionID=@TransaccionID and Numero=@Numero", "01", pd);
                    // Resets the bag's TransaccionESID to '0' and clears OficinaESID, but only if
                    // the bag still points at this shipment.
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", "update coContenedores set TransaccionESID='0', OficinaESID='' where CompaniaID=@CompaniaID and TransaccionESID=@TransaccionID and Numero=@Numero", "01",
                        new SqlParameter[] { Par("@CompaniaID", Log.CompaniaID), Par("@TransaccionID", TransaccionID), Par("@Numero", d.Paquete) });
                }
                // Cleared only after every removal has run. A second save therefore does not
                // repeat them, and if an exception is thrown before this line, the list is kept
                // for the next attempt.
                lpContenedoresDel.Clear();

                if (nuevo) GuardarDetalle(TransaccionID); else GuardarDetalleMod(TransaccionID);

                // Each bag, and the packages in it, now belong to the shipment.
                foreach (EmbarqueDetalle item in Log.LscontenedorES ?? new List<EmbarqueDetalle>())
                {
                    ContenedoresD c = Log.Utilidades.GetValijaPorNumero(Log, item.Numero);
                    // Bags whose lookup returns no TransaccionID are skipped, because the stored
                    // procedures need that ID as @Contenedor.
                    if (string.IsNullOrEmpty(c.TransaccionID)) continue;
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", "exec [dbo].[sp_UpdateContenedorTOES] @CompaniaID, @OficinaID, @Contenedor, @TransaccionID, @Numero", "01", new SqlParameter[] {
                        Par("@CompaniaID", Log.CompaniaID), Par("@OficinaID", Log.OficinaID), Par("@Contenedor", c.TransaccionID), Par("@TransaccionID", TransaccionID), Par("@Numero", item.Numero) });
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", "exec [dbo].[sp_UpdateContenedorPaquetesTOES] @Contenedor, @CompaniaID, @TransaccionID", "01", new SqlParameter[] {
                        Par("@Contenedor", c.TransaccionID), Par("@CompaniaID", Log.CompaniaID), Par("@TransaccionID", TransaccionID) });
                }

                // Bill of lading (ucBL) and services (Servicios, CBLTCON) are written again in full.
                SqlParameter[] pt = { Par("@CompaniaID", Log.CompaniaID), Par("@TransaccionID", TransaccionID) };
                // Reflection reads each property of coembarquebillLadings. Non-string properties
                // give null through "as string", so only non-empty string fields count. If all of
                // them are empty, the stored bill of lading is left untouched rather than deleted.
                if (typeof(coEmbarqueBillLadings).GetProperties().Any(x => !string.IsNullOrEmpty(x.GetValue(coembarquebillLadings, null) as string)))
                {
                    Log.Utilidades.ExecSqlDirect(Log.token, "E", "delete from coEmbarqueBillLading where CompaniaID=@CompaniaID and TransaccionID=@TransaccionID", "01", pt);
                    coembarquebillLadings.CompaniaID = Log.CompaniaID;
                    coembarquebillLadings.OFicinaID = Log.OficinaID;
                    coembarquebillLadings.TransaccionID = TransaccionID;
                    // The query is used for the table's column layout, so that ClassToDataRow adds
                    // rows whose columns match coEmbarqueBillLading before the bulk copy.
                    DataSet dsBL = Log.Utilidades.ExecSqlDirect(Log.token, "V", "select * from coEmbarqueBillLading where CompaniaID='-1'", "01");
                    DataTable tBL = dsBL.Tables[0];
                    Util.ClassToDataRow(ref tBL, coembarquebillLadings);
                    Log.ws.BulkCopyWSDS(Log.token, String.Empty, String.Empty, dsBL, "coEmbarqueBillLading", "01");
                }
                // Unlike the bill of lading, services are always deleted. An empty lGuiasProductos
                // therefore removes every stored service for the shipment.
                Log.Utilidades.ExecSqlDirect(Log.token, "E", "delete from coEmbarqueProductos where CompaniaID=@CompaniaID and TransaccionID=@TransaccionID", "01",
                    new SqlParameter[] { Par("@CompaniaID", Log.CompaniaID), Par("@TransaccionID", TransaccionID) });
                if (lGuiasProductos.Count > 0)
                {
                    DataSet dsP = Log.Utilidades.ExecSqlDirect(Log.token, "V", "select * from coEmbarqueProductos where CompaniaID='-1'", "01");
                    DataTable tP = dsP.Tables[0];
                    foreach (coGuiasProductos g in lGuiasProductos)
                    {
                        Util.ClassToDataRow(ref tP, new coEmbarqueProductos { CompaniaID = Log.CompaniaID, OficinaID = Log.OficinaID, TransaccionID = TransaccionID, productoID = g.productoID,
                            Cantidad = g.Cantidad, Comentario = g.Comentario, Precio = g.Precio, AgregadoPor = g.AgregadoPor ?? Log.usuarioID, Agregadoen = g.Agregadoen });
                        // Refers to the row ClassToDataRow has just added, which this indexing
                        // expects to be the last row of the table. A null name is stored as an
                        // empty string.
                        tP.Rows[tP.Rows.Count - 1]["ProductoNombre"] = g.nombre ?? "";
                    }
                    Log.ws.BulkCopyWSDS(Log.token, String.Empty, String.Empty, dsP, "coEmbarqueProductos", "01");
                }

                // The wait form is closed before the alert so it does not stay over the message.
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseDefaultSplashScreen();
                Log.Utilidades.MostrarAlerta("Datos Procesados", "Embarque " + barStaticItem1.Caption + " guardado");
                Limpiar();
            }
            catch (Exception ex)
            {
                // On failure the form is not cleared and the message appears in lError, so the
                // shipment stays on screen for another try.
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseDefaultSplashScreen();
                lError.Text = ex.Message;
            }
        }

        private static SqlParameter Par(string nombre, object valor)
        {
            // A SqlParameter whose Value is null is not sent to the server, so null is replaced by
            // DBNull.Value to store a real NULL.
            return new SqlParameter(nombre, valor ?? DBNull.Value);
        }

        /// <summary>
        /// The date of a date editor, which holds a DateTime or, for a loaded shipment, its text.
        /// FECHA_DOCUMENTO is stored as yyyy-MM-dd text, the form GetValijas reads for its lock.
        /// </summary>
        private static object Fecha(object valor)
        {
            // A DateTime value keeps only its date part, so a value carrying a time of day is
            // stored as midnight of that day.
            if (valor is DateTime d) return d.Date;
            // Other values are parsed as text using the current culture. A null editor value
            // becomes an empty string, which fails to parse and is returned as DBNull.Value, just
            // like any unreadable text.
            return DateTime.TryParse(Convert.ToString(valor), out d) ? (object)d.Date : DBNull.Value;
        }
    }
}
