/*
 * Links OCR reading of a package photo to client lookup and spoken announcements, and records
 * scanned packages into containers keyed by a seal number. RunOCR works on a background task,
 * passes the photo path to Util.RunOCR and hands any non-empty text to buscarcodigo. buscarcodigo
 * either takes a given client code or searches the text for a known ID, fills bCliente through
 * Invoke when off the UI thread, loads the client with ChangeDatas and speaks a company or zone
 * name. ScanAndSave relies on the cached sellos, which tbEmpaque_Leave resets, to decide between
 * creating a coContenedores row and reusing an existing container. Other handlers reprint tickets,
 * show claims, open a lookup flyout and create a tracking entry on Ctrl+T.
 */
using RestSharp;

namespace sylaTro
{
    using Azure;
    using Azure.AI.FormRecognizer;
    using Azure.AI.FormRecognizer.DocumentAnalysis;
    using global::ralteniaOcrReciving;
    using DevExpress.XtraBars.Docking2010;
    using DevExpress.XtraBars.Docking2010.Customization;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraGrid.Columns;
    using Google.Cloud.Vision.V1;
    using HidLibrary;
    using Microsoft.CognitiveServices.Speech;
    using Motorola.Snapi;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using OneSignal.RestAPIv3.Client;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.Collections.ObjectModel;
    using sylaTro.CordobaSearch;

    public partial class Form1 : XtraForm
    {
        private void bSuplidorNombre_KeyDown_1(object sender, KeyEventArgs e)
        {
        }

        private void barButtonItem17_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// The caller returns at once; OCR and the client match run on a thread-pool thread, so
        /// buscarcodigo has to marshal its UI updates itself.
        /// </summary>
        private void RunOCR(string fototrackingactuals, string clients)
        {
            Task.Run(() =>
            {
                Thread.CurrentThread.IsBackground = true;

                string input = "";
                Util RunActions = new Util();
                // An empty photo path skips OCR, which leaves input empty so nothing further runs.
                if (fototrackingactuals != "")
                {
                    // The OCR API version comes from the company parameter OcrApiVersion; the
                    // client list and the Azure document client, endpoint and key are passed
                    // through unchanged.
                    input = RunActions.RunOCR(
                        fototrackingactuals,
                        RunActions.ParametroValor(
                            Log.CompaniaID,
                            "OcrApiVersion"),
                        lclientes,
                        _documentClient,
                        _azureEndpoint,
                        _azureKey);
                }

                if (input != "")
                {
                    buscarcodigo(input, clients);
                }
            });
        }

        /// <summary>
        /// Has two paths: a non-empty clients value is used as the client code and the OCR text is
        /// not searched, otherwise the text is scanned for a known ID; either path can load the
        /// client into the form and speak a name.
        /// </summary>
        public void buscarcodigo(string input, string clients)
        {
            if (clients != "")
            {
                // When called from the OCR worker, Invoke runs the assignment on the UI thread and
                // blocks until it is done.
                if (bCliente.InvokeRequired)
                {
                    bCliente.Invoke(new MethodInvoker(() =>
                    {
                        bCliente.Text = clients;
                    }));
                }
                else
                {
                    bCliente.Text = clients;
                }

                Clientes cf = new Clientes();

                var id = LenCliente(clients);

                var consolidate = PL("ClienteLikeFinal") == "1" ? true : false;
                var punt = PL("ClienteLikeFinal0") == "1" ? true : false;

                cf = Log.Utilidades.GetClientesV1(id, Log, "");

                // Only a found client (Idcliente set) that is not dependent (Dependiente "0" or
                // null) is loaded; ChangeDatas runs on whatever thread called this method.
                if (cf.Idcliente != null && (cf.Dependiente == "0" || cf.Dependiente == null))
                {
                    ChangeDatas(cf);
                }

                string espanol = "";

                var synt = new System.Speech.Synthesis.SpeechSynthesizer();

                ReadOnlyCollection<System.Speech.Synthesis.InstalledVoice> voices = synt.GetInstalledVoices();
                // The loop keeps overwriting espanol, so with several es-ES voices installed the
                // last one listed is used.
                foreach (var installedVoice in voices)
                {
                    if (installedVoice.VoiceInfo.Culture.Name == "es-ES")
                    {
                        espanol = installedVoice.VoiceInfo.Name;
                    }
                }

                // The hints pick a male adult voice first; a Spanish voice found above then
                // overrides that choice.
                synt.SelectVoiceByHints(System.Speech.Synthesis.VoiceGender.Male, System.Speech.Synthesis.VoiceAge.Adult);

                if (espanol != "")
                {
                    synt.SelectVoice(espanol);
                }

                // Volume 100 is the top of the 0–100 range and rate 0 is normal speed on the -10
                // to 10 scale.
                synt.Volume = 100;
                synt.Rate = 0;

                // The client's company name is spoken unless the client's route gives a non-empty
                // office-zone value, which is spoken instead.
                string cdd = Log.Utilidades.ClienteCompania(clients, clients);
                var compaaniNa = Log.Utilidades.CompaniaNombre(cdd);
                var idruta = Log.Utilidades.ClienteIDIdruta(clients, cdd);
                var orinz = Log.Utilidades.GetOficinaZonaID(idruta, cdd);
                if (orinz != "")
                {
                    compaaniNa = orinz;
                }

                // SpeakAsync queues the speech and returns, so the method ends before the audio
                // does.
                synt.SpeakAsync(compaaniNa);
                return;
            }

            List<clientesocr> clientesList = new List<clientesocr>();

            string cliente = "";
            string clienteID = "";
            // Matching is by substring in list order, so an ID "12" matches text "X1234" and the
            // first listed hit wins.
            foreach (var item in lclientes)
            {
                if (input.Contains(item.ID))
                {
                    cliente = item.ID;
                    clienteID = cliente;
                    break;
                }
            }

            // The tk values in listado are tried only when no lclientes ID was found.
            if (clienteID == "")
            {
                foreach (var itf in listado)
                {
                    if (input.Contains(itf.tk))
                    {
                        cliente = itf.tk;
                        clienteID = cliente;
                        break;
                    }
                }
            }

            // Same steps as the explicit-code path, except that the textbox is filled after the
            // client data is loaded.
            if (clienteID != "")
            {
                cliente = clienteID;
                Clientes cf = new Clientes();

                var id = LenCliente(clienteID);

                var consolidate = PL("ClienteLikeFinal") == "1" ? true : false;
                var punt = PL("ClienteLikeFinal0") == "1" ? true : false;

                cf = Log.Utilidades.GetClientesV1(id, Log, "");

                if (cf.Idcliente != null && (cf.Dependiente == "0" || cf.Dependiente == null))
                {
                    ChangeDatas(cf);
                }

                if (bCliente.InvokeRequired)
                {
                    bCliente.Invoke(new MethodInvoker(() =>
                    {
                        bCliente.Text = clienteID;
                    }));
                }
                else
                {
                    bCliente.Text = clienteID;
                }
                string espanol = "";

                var synt = new System.Speech.Synthesis.SpeechSynthesizer();

                ReadOnlyCollection<System.Speech.Synthesis.InstalledVoice> voices = synt.GetInstalledVoices();
                foreach (var installedVoice in voices)
                {
                    if (installedVoice.VoiceInfo.Culture.Name == "es-ES")
                    {
                        espanol = installedVoice.VoiceInfo.Name;
                    }
                }

                synt.SelectVoiceByHints(System.Speech.Synthesis.VoiceGender.Male, System.Speech.Synthesis.VoiceAge.Adult);

                if (espanol != "")
                {
                    synt.SelectVoice(espanol);
                }

                synt.Volume = 100;
                synt.Rate = 0;

                // cliente equals clienteID at this point, so both arguments are the matched ID.
                string ed = Log.Utilidades.ClienteCompania(clienteID, cliente);
                var compsNa = Log.Utilidades.CompaniaNombre(ed);
                var idruta = Log.Utilidades.ClienteIDIdruta(clienteID, ed);
                var orize = Log.Utilidades.GetOficinaZonaID(idruta, ed);
                if (orize != "")
                {
                    compsNa = orize;
                }

                synt.SpeakAsync(compsNa);
            }
            else
            {
                // With no match, parameter Defaultcodigo set to "1" puts DefaultcodigoNum in the
                // textbox, any other value clears it; nothing is spoken.
                if (PV("Defaultcodigo") == "1")
                {
                    if (bCliente.InvokeRequired)
                    {
                        bCliente.Invoke(new MethodInvoker(() =>
                        {
                            bCliente.Text = PV("DefaultcodigoNum");
                        }));
                    }
                    else
                    {
                        bCliente.Text = PV("DefaultcodigoNum");
                    }
                }
                else
                {
                    if (bCliente.InvokeRequired)
                    {
                        bCliente.Invoke(new MethodInvoker(() =>
                        {
                            bCliente.Text = "";
                        }));
                    }
                    else
                    {
                        bCliente.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Reprints the ticket for the current guide through AddTicketWR with company, office,
        /// guide and user, then shows the alert without inspecting the call's result.
        /// </summary>
        private void simpleButton27_Click(object sender, EventArgs e)
        {
            var reprintTicket = "exec AddTicketWR '" + Log.CompaniaID + "','" + Log.OficinaID +
                                            "','" + SqlValue(guiasc.guia) + "','" + Log.usuarioID +
                                               "'";
            Log.Utilidades.ExecSqlDirect(Log.token, "M", reprintTicket, Log.CompaniaID);

            Log.Utilidades.MostrarAlerta("Ticket Impresos", "se imprimio ticket");
        }

        private void barButtonItem18_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The text entered is handed to xNulo as is, with no check for an empty entry, and the
            // control opens as a flyout over this form.
            var info = XtraInputBox.Show("Buscar MIO", "Entre el Mio Nulo", "");

            xNulo unl = new xNulo(Log, info, this);

            FlyoutDialog.Show(this, unl);
        }

        private void tbTracking_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+T registers a package that has no tracking: a new TrK number becomes the
            // tracking, the carrier is set to OTROS, and a coRecepcionesTracking row with a CRT
            // transaction number is inserted with status Recibido.
            if (e.Control && e.KeyCode == Keys.T)
            {
                tbTracking.Text = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "TrK", true);
                cbTransportista.EditValue = "OTROS";
                var TransaccionIDuq = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "CRT", true);
                var columnName = "CompaniaID,OficinaID,TransaccionID,Tracking,TransportistaID,AgregadoPor,AgregadoEn,Estatus,Comentario";
                // AgregadoEn is the local short date string, so its format follows the current
                // culture.
                var data = "'" + Log.CompaniaID + "','" + Log.OficinaID + "','" + TransaccionIDuq + "','" + SqlValue(tbTracking.Text) + "','" + $"{SqlValue(cbTransportista.EditValue as string)}" + "','" + Log.usuarioID +
                           "','" + DateTime.Now.ToShortDateString() + "','Recibido','Recibido por Digitador'";
                var table = "coRecepcionesTracking";
                // A snapshot is taken only when both FotoAutomatica and FotoTKAutomatica are "1";
                // the photo goes into the shared lfotos list, not into the local fotoslist.
                if (PV("FotoAutomatica") == "1" && PV("FotoTKAutomatica") == "1")
                {
                    var fotopath = TakeSnapshot();

                    List<Fotos> fotoslist = new List<Fotos>();

                    // The ID is a GUID with its dashes removed, 32 hex characters.
                    Fotos refoto = new Fotos()
                    {
                        ID = Guid.NewGuid().ToString().Replace("-", ""),
                        Nombre = "Fotos",
                        Paths = fotopath
                    };

                    lfotos.Add(refoto);
                }

                Log.Utilidades.InsertData(columnName, data, table);
                // Once a supplier is set, focus goes to the client code or name depending on
                // ClienteFocus, compared case-insensitively with "Codigo"; otherwise SetEnter
                // handles the sender.
                if (!string.IsNullOrEmpty(bSuplidor.Text))
                {
                    if (PL("ClienteFocus").ToString().ToUpper() == "Codigo".ToString().ToUpper())
                    {
                        bCliente.Focus();
                    }
                    else
                    {
                        bClienteNombre.Focus();
                    }
                }
                else
                {
                    SetEnter(sender);
                }
            }
        }

        private void groupControl1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void barButtonItem19_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }


        /// <summary>
        /// Leaving the box with a different seal replaces the cached sellos with an empty
        /// ContenedoresD; ScanAndSave fetches the container again whenever the cached Sello1
        /// differs from the box text.
        /// </summary>
        private void tbEmpaque_Leave(object sender, EventArgs e)
        {
            if (sello != tbEmpaque.Text)
            {
                sellos = new ContenedoresD();
            }

            sello = tbEmpaque.Text;
        }

        /// <summary>
        /// Builds one coContenedoresDetalles row for a package and sends the DataSet by bulk copy;
        /// the query filtered on CompaniaID '-1' is what gives Tables[0] the table's columns, so
        /// NewRow has the right shape.
        /// </summary>
        private DataSet GuardarDetallePaq(string TransaccionID, string Paquete, string CompaniaID, string OficinaID)
        {
            DataSet DS = new DataSet();

            DS = Log.Utilidades.ExecSqlDirect("", "V", "Select * from coContenedoresDetalles "
                                                        + " where CompaniaID='-1'", CompaniaID);

            // Each detail row gets its own ContenedorID drawn from the TR sequence.
            string contenedorID = Log.Utilidades.ProximoNumero("",
                CompaniaID,
                OficinaID, "TR", true);
            //agregando al dataset

            DataRow oRow = DS.Tables[0].NewRow();
            oRow["CompaniaID"] = CompaniaID;
            oRow["OficinaID"] = OficinaID;
            oRow["TransaccionID"] = TransaccionID;
            oRow["ContenedorID"] = contenedorID;
            oRow["Paquete"] = Paquete;
            oRow["AgregadoEn"] = DateTime.Now.ToShortDateString();
            oRow["AgregadoPor"] = Log.usuarioID;
            DS.Tables[0].Rows.Add(oRow);

            Log.Utilidades.BulkCopyWSDS("", string.Empty, string.Empty, DS,
                "coContenedoresDetalles", "01");



            return DS;
        }

        /// <summary>
        /// Nothing happens while the seal box is empty.
        /// </summary>
        private void ScanAndSave(string Tracking)
        {
            if (tbEmpaque.Text != "")
            {
                var compania = Log.CompaniaID;
                var oficina = Log.OficinaID;
                // The lookup runs only when the cache holds another seal, so repeated scans under
                // one seal reuse the same container data.
                if (sellos.Sello1 != tbEmpaque.Text)
                {
                    sellos = Log.Utilidades.GetValijaPorSello(Log, tbEmpaque.Text);
                }


                // contenedor is empty when the lookup returned no Sello1; operacion is 1 whenever
                // Cantidad is set.
                string contenedor = sellos.Sello1 != null ? sellos.Sello1 : "";
                int operacion = sellos.Cantidad == null ? 0 : 1;

                //primero revisar si el sello existe
                if (contenedor == "")
                {
                    // A new container is created only when neither Sello1 nor Cantidad came back;
                    // with Cantidad set but no Sello1 the package goes into sellos.TransaccionID
                    // as in the found case.
                    if (operacion == 0)
                    {
                        var numero = "";
                        var destino = "DO.SDQ";
                        // Weight is the sePeso value, or 0 when it is null.
                        var peso = $"{sePeso.EditValue ?? 0}";
                        var fecha_documento = "";
                        var alto = "0";
                        var modalidad = Log.Utilidades.ParametroValor(compania, "NumeroXServicio");

                        var transaccionID = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, compania, oficina, "TD", true);

                        numero = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, compania, oficina, "COEP", true);

                        // If a container already carries the drawn COEP number, one more number is
                        // drawn; that second number is not checked again.
                        if (Log.Utilidades.GetValijaPorNumero(Log, numero).Numero != null)
                        {
                            if (Log.Utilidades.GetValijaPorNumero(Log, numero).Numero.ToString() == numero.ToString())
                            {
                                numero = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, compania, oficina, "COEP", true);
                            }
                        }


                        var columnasEmpaques = "CompaniaID,OficinaID,TransaccionID,Numero,DestinoID,Peso,Tipo,Sello1,Sello2,Cantidad,TransaccionESID,OficinaESID,TransaccionEEID,OficinaEEID,TransaccionTSID,OficinaTSID,TransaccionTEID,OficinaTEID,FECHA_DOCUMENTO,CategoriaID,Referencia,Alto,Largo,Ancho";

                        // Values follow columnasEmpaques position by position, with the seal as
                        // Sello1, "1" as Cantidad and the date as yyyy-MM-dd in invariant culture;
                        // adding a column means inserting its value at the same position.
                        var valoresEmpaques = "'" + Log.CompaniaID + "','" + Log.OficinaID + "','" + transaccionID + "','" + numero + "','" + destino + "','" + peso + "','" +
                                              fecha_documento + "','" + SqlValue(tbEmpaque.Text) + "','','1','" + alto + "','" + Log.OficinaID + "','','','','','','','"
                                              + DateTime.Now.Date.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "','','','0','0','0'";

                        var TablaEmpaques = "coContenedores";

                        Log.Utilidades.InsertData(columnasEmpaques, valoresEmpaques, TablaEmpaques);


                        // The status is updated first and the detail row added next; the totals
                        // procedure runs last, after the new detail row exists.
                        var StoreActualiarEstatus = "dbo.Sp_ActualiarEstatus '" +
                                        compania + "','" + SqlValue(Tracking) + "','" + oficina +
                                        "','Empaque','Empacado','" + transaccionID + "','" + Log.usuarioID +
                                           "'";
                        Log.Utilidades.ExecSqlDirect("", "M", StoreActualiarEstatus, "01");

                        var res = GuardarDetallePaq(transaccionID, Tracking, Log.CompaniaID, Log.OficinaID);


                        var StoreActualiaTotalesPaq = "[dbo].[sp_UpdateContenedorPaquetesEC] '" +
                                        transaccionID + "','" + compania +
                                           "'";
                        Log.Utilidades.ExecSqlDirect("", "M", StoreActualiaTotalesPaq, "01");
                    }
                    else
                    {
                        var StoreActualiarEstatus = "dbo.Sp_ActualiarEstatus '" +
                                        compania + "','" + SqlValue(Tracking) + "','" + oficina +
                                        "','Empaque','Empacado','" + sellos.TransaccionID + "','" + Log.usuarioID +
                                           "'";
                        Log.Utilidades.ExecSqlDirect("", "M", StoreActualiarEstatus, "01");

                        var res2 = GuardarDetallePaq(sellos.TransaccionID, Tracking, Log.CompaniaID, Log.OficinaID);

                        var StoreActualiaTotalesPaq = "[dbo].[sp_UpdateContenedorPaquetesEC] '" +
                                        sellos.TransaccionID + "','" + compania +
                                           "'";
                        Log.Utilidades.ExecSqlDirect("", "M", StoreActualiaTotalesPaq, "01");
                    }
                }
                else
                {
                    // Existing seal: the package joins the container's TransaccionID through the
                    // same three steps of status, detail row and totals.
                    var StoreActualiarEstatus = "dbo.Sp_ActualiarEstatus '" +
                                        compania + "','" + SqlValue(Tracking) + "','" + oficina +
                                        "','Empaque','Empacado','" + sellos.TransaccionID + "','" + Log.usuarioID +
                                           "'";
                    Log.Utilidades.ExecSqlDirect("", "M", StoreActualiarEstatus, "01");

                    var res2 = GuardarDetallePaq(sellos.TransaccionID, Tracking, Log.CompaniaID, Log.OficinaID);

                    var StoreActualiaTotalesPaq = "[dbo].[sp_UpdateContenedorPaquetesEC] '" +
                                        sellos.TransaccionID + "','" + compania +
                                           "'";
                    Log.Utilidades.ExecSqlDirect("", "M", StoreActualiaTotalesPaq, "01");
                }
            }
        }

        private void simpleButton28_Click(object sender, EventArgs e)
        {
            // Claims are looked up only when a guide is loaded; the flyout shows the first column
            // of the first row, and nothing opens when GetRowData returns false.
            if (guiasc.guia != null && guiasc.guia != string.Empty)
            {
                string text = "";
                string sqlReclamaciones = "exec Sp_HDGetReclamaciones '" + SqlValue(guiasc.idcompania) + "','" + SqlValue(guiasc.guia) + "','" + SqlValue(guiasc.Tracking) + "'";
                DataSet dataSet = Log.Utilidades.ExecSqlDirect("", "V", sqlReclamaciones, "01");
                if (Log.Utilidades.GetRowData(dataSet))
                {
                    text = dataSet.Tables[0].Rows[0][0].ToString();
                    ucReclamacionText content = new ucReclamacionText(text);
                    FlyoutDialog.Show(this, content);
                }
            }
        }

        private void ckTracking_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void Form1_Shown(object sender, EventArgs e)
        {
            string input = Util.Descriptar(this.Log, ConfigurationSettings.AppSettings["ConnNET"]);
            var forces = "EN-US";
        }

        private void tbTracking2_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the second tracking box moves focus to the client code.
            if (e.KeyCode == Keys.Return)
            {
                bCliente.Focus();
            }
        }

        private void labelControl25_Click(object sender, EventArgs e)
        {

        }

        private void tbEmpaque_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null, and concatenation turns it into an empty string.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Exceptions thrown while disposing components or the base form are caught and dropped, so
        /// closing the form does not throw from this method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {

                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch
            {

            }
        }
    }
}
