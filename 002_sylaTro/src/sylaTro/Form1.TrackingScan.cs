/*
 * Handles Enter in the tracking box and, depending on what was scanned, either reopens an existing
 * guide for editing or prepares a new package entry for a carrier tracking number. A value that
 * replacePrefijo accepts with the GuiaPrefijo setting is treated as a guide reference: the guide,
 * its client, route, service, reason and packages are loaded into the form and into
 * Log.ldPaquetes. Any other value is matched to a carrier and checked against processed, received
 * and pre-alert records. It may then be enriched with SizeLab dimensions, photos and OCR, after
 * which focus moves to the next field to fill. The local flags pasar and eEsCanc carry the outcome
 * to the closing automatic-snapshot step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.IO;
using System.Net;
using Twilio;
using Twilio.Rest.Api.V2010.Account;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using System.Drawing;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using com.onesignal.rest.v3.sampleapp.devexpress;
using DevExpress.XtraReports.UI;
using DevExpress.LookAndFeel;
using VozNotificacion;
using RestSharp;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid;
using System.Media;
using CrystalDecisions.CrystalReports.Engine;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using Motorola.Snapi;
using AxFiScnLib;
using VfdScn;
using SdkApi;
using zpl;
using System.Windows.Controls;
using Microsoft.CognitiveServices.Speech;
using Microsoft.CognitiveServices.Speech.Audio;
using System.ServiceModel;
using BarcodeLib;
using DevExpress.Printing.Core;
using DevExpress.XtraReports.Internal;
using DevExpress.XtraSplashScreen;
using DevExpress.LookAndFeel.DevExpress.LookAndFeel;
using DevExpress.LookAndFeel.Helpers;
using DevExpress.XtraBars.Docking2010.Customization;
using System.Collections.Concurrent;
using DevExpress.XtraSpellChecker.Parser;
using System.Configuration;



namespace sylaTro
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs on every key press but acts only on character 13, the carriage return sent by
        /// Enter. The form-level state it writes (OCR, Editando, guiasc-driven controls, lPre,
        /// lfotos, trackingleido, guardo, pathurprealerta, UsarMedidas) outlives this call, so
        /// changing the order of these assignments changes what the form holds afterwards.
        /// </summary>
        private void tbTracking_KeyUp_1(object sender, KeyPressEventArgs e)
        {
            // nuevoR stays 1 unless the carrier path replaces it with the
            // coInstruccionTiposEntrada result. A 0 there, outside the content-edit path, makes
            // the tracking box clear itself near the end.
            var nuevoR = 1;
            // pasar stays 1 only while no branch has stopped the scan. Every rejecting branch and
            // the guide-load branch set it to 0, which suppresses the automatic snapshot at the
            // end.
            var pasar = 1;
            // eEsCanc marks the content-edit path taken when TrackingContenido returns an empty
            // string. It sends focus to the content field, stops the box from being cleared for a
            // zero nuevoR, and blocks the automatic snapshot.
            var eEsCanc = false;
            // serror is reused as the path of whichever sound file the current branch wants to
            // play.
            string serror = string.Empty;
            // Error starts as a player with no file and is replaced by a player bound to serror in
            // each branch that plays a sound.
            SoundPlayer Error = new SoundPlayer();
            // Any key other than carriage return leaves the method without effect.
            if (e.KeyChar == 13)
            {

                #region Trackings
                // The N/A text is removed only from values longer than three characters, so the
                // bare placeholder N/A written by other branches survives. For example, "N/A1Z999"
                // becomes "1Z999", while "N/A" alone is kept.
                if (tbTracking.Text.Length > 3)
                {
                    if (tbTracking.Text.Contains("N/A"))
                    {
                        tbTracking.Text = tbTracking.Text.Replace("N/A", "");
                    }
                }

                // OCR is reset before any lookup, so the focus routing near the end sees false
                // unless something during this scan sets it.
                OCR = false;
                if (tbTracking.Text != "N/A" || !string.IsNullOrEmpty("TrackingN/A"))
                    if (replacePrefijo(tbTracking.Text, PL("GuiaPrefijo")) == true)
                    {
                        // A guide reference is refused while Log.ldPaquetes still holds packages,
                        // so the user has to save or cancel before loading another guide.
                        // Log.ldPaquetes is filled at the end of the load branch below, so a
                        // second guide scan straight after a load lands here.
                        if (Log.ldPaquetes.Count > 0)
                        {
                            pasar = 0;
                            // The warning sound path is the PL("fb_media") folder plus a fixed
                            // file name. Playback happens only if that file exists.
                            serror = PL("fb_media") + @"\Tic.wav";
                            lError.Text = "!!DEBE CANCELAR O GUARDAR PARA PODER EDITAR OTRO!!";
                            tbTracking.Text = string.Empty;
                            Error = new SoundPlayer(serror);
                            if (System.IO.File.Exists(serror))

                                if (System.IO.File.Exists(serror))
                                {
                                    Error.Play();
                                }
                        }
                        else
                        {

                            // pasar is cleared first because this path reopens a guide instead of
                            // adding a package, so it must not trigger the automatic snapshot.
                            pasar = 0;
                            // The last four characters are cut off before GetGuiabyReferenceEPS is
                            // called, so "ABC12345" is looked up as "ABC1". A value shorter than
                            // four characters makes Substring throw ArgumentOutOfRangeException.
                            // The returned text replaces the box content and is what the guide
                            // query below uses.
                            tbTracking.Text = GetGuiabyReferenceEPS(tbTracking.Text.Substring(0, tbTracking.Text.Length - 4));
                            // Editando is set before the load, so it stays true even when no guide
                            // is found. The wait form is closed after the found and not-found
                            // paths alike.
                            SplashScreenManager.ShowDefaultWaitForm("Espere", "Cargando los Datos");
                            Editando = true;
                            guias l = new guias();
                            // The filter is written as a T-SQL string expression that builds its
                            // quotes with char(39). Each single quote in the guide is therefore
                            // written four times: once doubled for the outer literal, and doubled
                            // again for the statement the expression produces.
                            l = Log.Utilidades.GetGuiaDato(Log, "'G.CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39) + ' and G.Guia='+ char(39) + '" + tbTracking.Text.Replace("'", "''''") + "' + char(39) ");
                            // GetDataWR receives the fetched guide. The following check reads
                            // guiasc rather than l, and only a non-empty guiasc.guia goes on to
                            // the detailed load.
                            GetDataWR(l);
                            if (guiasc.guia != null && guiasc.guia != String.Empty)
                            {
                                Editando = true;
                                // The header rows for guiasc.idguia, scoped to the current company
                                // and office, are kept in dtGuiasOld before any control is
                                // changed.
                                string strSQL = "select *  from  coguias where  companiaID='" + Log.CompaniaID + "' and OficinaID='" + Log.OficinaID + "' and TransaccionID='" + guiasc.idguia + "'";
                                dtGuiasOld = Log.Utilidades.ExecSqlDirect(Log.token, "V", strSQL, "01");


                                // The package rows of the same guide are kept in dtGuiasPaqOld,
                                // which together with dtGuiasOld holds the stored state as it was
                                // at load time.
                                string strSQLPack = "Select * from coguiaspaquetes where CompaniaID = '" + Log.CompaniaID + "' and OficinaID = '" + Log.OficinaID + "' and GuiaID = '" + guiasc.idguia + "'";
                                dtGuiasPaqOld = Log.Utilidades.ExecSqlDirect(Log.token, "V", strSQLPack, "01");
                                // The status bar shows the guide number that was loaded.
                                barStaticItem1.Caption = "Guia : " + guiasc.guia;

                                // Client fields are filled through ChangeDatas first, and the
                                // guide's own route, service, category and other values are
                                // written afterwards, so those stored values are the last ones
                                // applied.
                                Clientes c = Log.Utilidades.GetClientesV1(guiasc.idcliente, Log, "");
                                ChangeDatas(c);
                                // Route and service go from key to display text and back to key.
                                // If guiasc.idruta is not among the route entries, the ?. leaves
                                // Ruta null before the reverse lookup.
                                var Ruta = cbRutas.Properties.GetDisplayValueByKeyValue(guiasc.idruta)?.ToString();
                                cbRutas.EditValue = cbRutas.Properties.GetKeyValueByDisplayText(Ruta);
                                bool p = false;
                                // PrePago is stored as text. TryParse accepts "true" or "false" in
                                // any casing and leaves p false for anything else, so an empty
                                // value unchecks the box.
                                bool.TryParse(guiasc.PrePago, out p);
                                cePRePago.Checked = p;
                                var servicio = cbServicios.Properties.GetDisplayValueByKeyValue(guiasc.idservicio)?.ToString();
                                cbServicios.EditValue = cbServicios.Properties.GetKeyValueByDisplayText(servicio);
                                // The category list box mirrors the category editor's
                                // comma-separated display text, one row per part. "A,B" gives two
                                // rows, and an empty text gives a single empty row.
                                cbCategoria.SetEditValue(guiasc.Categoria);
                                listBoxControl1.Items.Clear();
                                foreach (string item in cbCategoria.Text.Split(','))
                                {
                                    listBoxControl1.Items.Add(item);
                                }
                                // Declared value, supplier code, carrier, comment and supplier
                                // name are copied straight from guiasc without lookup conversion.
                                seFOB.EditValue = guiasc.SeguroValorDeclardo;
                                bSuplidor.Text = guiasc.suplidorid;
                                // The reason editor is touched only when the guide has a reason
                                // key; otherwise it keeps its previous value.
                                if (guiasc.idrazon != string.Empty)
                                {
                                    Object o = cbRazon.Properties.GetDisplayValueByKeyValue(guiasc.idrazon);
                                    if (string.IsNullOrEmpty(o as string))
                                    {
                                        cbRazon.EditValue = cbRazon.Properties.GetKeyValueByDisplayText(o as string);
                                    }
                                    else
                                    {
                                        cbRazon.EditValue = guiasc.idrazon;
                                    }
                                }
                                cbTransportista.EditValue = guiasc.Transportista;
                                memoEdit1.Text = guiasc.comentario;
                                // bool.Parse throws FormatException when Retener's text is not a
                                // boolean literal, unlike the TryParse used for PrePago above.
                                ckREtener.Checked = bool.Parse(guiasc.Retener.ToString());
                                bSuplidorNombre.Text = guiasc.suplidorNombre;

                                // Filling Log.ldPaquetes here is what arms the guard at the top of
                                // this branch: later guide scans are refused until this list is
                                // empty again.
                                Log.ldPaquetes = Log.Utilidades.GetPaquetes(guiasc.idguia, Log, "");

                                // The package reference box is emptied and the grid is rebound to
                                // the new list and refreshed, so it shows only this guide's
                                // packages.
                                tbPaqReferencia.Text = "";
                                gridControl1.DataSource = Log.ldPaquetes;
                                gridControl1.RefreshDataSource();
                                // barStaticItem3 shows the guide number as well.
                                barStaticItem3.Caption = guiasc.guia;
                                // Showing barButtonItem8 and the second context-menu entry and
                                // setting estrackingtProcesado expose the actions for a loaded
                                // guide. contextMenuStrip1 must hold at least two items for the
                                // index to exist.
                                barButtonItem8.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                contextMenuStrip1.Items[1].Visible = true;
                                estrackingtProcesado = true;

                            }
                            // Closed on both outcomes of the guide check above.
                            SplashScreenManager.CloseForm();
                        }
                    }
                    else

                    {
                        // The instruction type found for this tracking is passed to
                        // coInstruccionTiposEntrada. Its result is read only at the end: zero
                        // clears the box, and any other value keeps the scan.
                        nuevoR = Log.Utilidades.coInstruccionTiposEntrada(Log.Utilidades.TrackingInstruccionTipoID(tbTracking.Text, Log), Log);
                        // TrackingValidator names the carrier from the tracking text, and the name
                        // is upper-cased before it is looked up by name.
                        TrackingValidator track = new TrackingValidator();
                        string transp = track.Transportistagetbytracking(tbTracking.Text).ToUpper();
                        // When ckTransportista is checked, the carrier the user picked is kept.
                        // Otherwise it is replaced by the ID found for the detected name, or by
                        // "OTROS" when the lookup returns an empty string.
                        if (!ckTransportista.Checked)
                        {
                            string transportistaID = Log.Utilidades.GetTranspostitabyName("05", transp, Log);
                            if (transportistaID == "")
                            {
                                cbTransportista.EditValue = "OTROS";
                            }
                            else
                            {
                                cbTransportista.EditValue = transportistaID;
                            }
                        }
                        // For the three carriers compared here, the raw scan is reduced to that
                        // carrier's tracking number, with PL("RecortarTracking") passed to
                        // GetTrackingNumber. The checks read the editor's display text, so they
                        // follow the carrier just chosen above. Any other carrier keeps the
                        // scanned text as it is.
                        if (cbTransportista.Text.ToString().ToUpper() == "USPS".ToUpper())
                        {
                            tbTracking.Text = track.GetTrackingNumber(tbTracking.Text, Carrier.USPS, PL("RecortarTracking"));
                        }
                        if (cbTransportista.Text.ToString().ToUpper() == "DHL".ToUpper())
                        {
                            tbTracking.Text = track.GetTrackingNumber(tbTracking.Text, Carrier.DHL, PL("RecortarTracking"));
                        }
                        if (cbTransportista.Text.ToString().ToUpper() == "Fedex".ToUpper())
                        {
                            tbTracking.Text = track.GetTrackingNumber(tbTracking.Text, Carrier.Fedex, PL("RecortarTracking"));
                        }
                        // An empty tracking, for example after trimming, skips every lookup and
                        // goes straight to the final step with nuevoR as computed above.
                        if (tbTracking.Text.Length > 0)
                        {
                            // TrackingProcesado returns a '|'-separated string. The first field is
                            // parsed as a flag, and anything unparsable counts as false. The
                            // second field is shown as the package when the flag is true, so a
                            // true answer must carry a second field.
                            string ca = Log.Utilidades.TrackingProcesado(tbTracking.Text, Log);
                            string[] resp = ca.Split('|');
                            bool r = false;
                            bool.TryParse(resp[0].ToString(), out r);
                            // TrackingContenido is checked before the processed flag is acted on.
                            // An empty result calls editar() and takes the content-edit path,
                            // which later focuses tbContenidoID and skips the snapshot.
                            var jox = Log.Utilidades.TrackingContenido(tbTracking.Text, Log);
                            if (jox == string.Empty && jox != "0")
                            {
                                pasar = 0;
                                editar();
                                eEsCanc = true;
                            }
                            else
                            {
                                // A processed tracking is rejected, with its package shown, unless
                                // ckfijarTracking is checked, in which case it is accepted again.
                                // On rejection the box is reset to the N/A placeholder ready for
                                // the next scan.
                                if ((r == true) && ckfijarTracking.Checked == false)
                                {
                                    pasar = 0;
                                    // The package number comes from the second field of the
                                    // TrackingProcesado answer.
                                    MessageBox.Show("Tracking Procesado Paquete :" + resp[1]);
                                    tbTracking.Text = "N/A";
                                    tbTracking.Focus();

                                }
                                else
                                {
                                    // When PL("TrackingRecibido") is "1", a tracking must already
                                    // have been received. A TrackingRecivido result equal to the
                                    // tracking lets it pass, and any other result rejects the
                                    // scan. Empty and N/A values are exempt from this check.
                                    string recving = Log.Utilidades.TrackingRecivido(tbTracking.Text, Log);
                                    if (recving != tbTracking.Text && PL("TrackingRecibido") == "1" && !(tbTracking.Text == "" || tbTracking.Text == "N/A"))
                                    {
                                        // The sound is picked from lSonidos by the action
                                        // "DarEntrada". With no match, the path ends in the media
                                        // folder plus '/', File.Exists is false, and nothing
                                        // plays.
                                        serror = PL("fb_media") + '/' + lSonidos.Where(x => x.Accion == "DarEntrada").FirstOrDefault()?.Nombre;
                                        if (System.IO.File.Exists(serror))
                                        {
                                            Error = new System.Media.SoundPlayer(serror);
                                            Error.Play();
                                        }
                                        // After the rejection the box gets the N/A placeholder,
                                        // and pasar 0 keeps the snapshot from being taken.
                                        MessageBox.Show("Debes Recibir el Tracking en la Pantalla de Reciving");
                                        tbTracking.Text = "N/A";
                                        tbTracking.Focus();
                                        pasar = 0;
                                    }
                                    else
                                    {

                                        // trackingtemp holds the tracking as it is before any
                                        // pre-alert replaces the box text below.
                                        string trackingtemp = tbTracking.Text;
                                        bool ins;
                                        // When PL("TrackingAutoReciving") is "1" and
                                        // TrackingExiste does not report the tracking, a receiving
                                        // row with status Recibido is inserted right here, so the
                                        // scan continues as though it had been received.
                                        if (PL("TrackingAutoReciving") == "1" && Log.Utilidades.TrackingExiste(trackingtemp, Log) != true)
                                        {
                                            // ProximoNumero supplies the next number of the CRT
                                            // series for this company and office, and the row
                                            // below uses it as TransaccionID.
                                            string newid = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "CRT", true);
                                            string fields_Recivg = "CompaniaID,OficinaID,TransaccionID,Tracking,TransportistaID,AgregadoPor,AgregadoEn,Estatus,Comentario";
                                            // The tracking and carrier have single quotes doubled
                                            // so they stay inside their SQL literals; for example,
                                            // O'B becomes O''B in the statement text. The date
                                            // comes from ToShortDateString, so its format follows
                                            // the current culture.
                                            string values_Recivg = "'" + Log.CompaniaID + "','" + Log.OficinaID + "','" + newid + "','" + tbTracking.Text.Replace("'", "''") + "','" + (cbTransportista.EditValue as string)?.Replace("'", "''") + "','" + Log.usuarioID + "'," +
                                    "'" + System.DateTime.Now.ToShortDateString() + "'," +
                                    "'Recibido',"
                                     + "'Recibido por Digitador'";
                                            string table_receiving = "coRecepcionesTracking";
                                            Log.Utilidades.InsertData(fields_Recivg, values_Recivg, table_receiving);

                                        }
                                        // ins records whether TrackingInstruccion reports an
                                        // instruction for this tracking. Both branches below read
                                        // it to play the instruction sound, set the label and
                                        // possibly open the dialog.
                                        ins = Log.Utilidades.TrackingInstruccion(tbTracking.Text, Log);
                                        // Trackings shorter than nine characters take this branch,
                                        // which always tries the carrier-linked supplier first.
                                        // Nine or more characters take the else branch, which
                                        // first requires an invoice printer and uses the supplier
                                        // lookup only as a fallback when there is no pre-alert.
                                        if (tbTracking.Text.Length < 9)
                                        {
                                            Clientes sss = new Clientes();
                                            // cbTransportista.EditValue must be non-null here
                                            // because ToString is called on it.
                                            string Suplidorid = Log.Utilidades.GetSuplidorTransportista(Log, cbTransportista.EditValue.ToString());
                                            if (!string.IsNullOrWhiteSpace(Suplidorid))
                                            {
                                                sss = Log.Utilidades.GetSuplidorbyID(Suplidorid, Log);
                                                ChageDatasSuplidores(sss);
                                                // Once a carrier-linked supplier is found, the
                                                // carrier editor switches to the entry displayed as
                                                // TBA, unless the user pinned the carrier with
                                                // ckTransportista.
                                                if (!ckTransportista.Checked)
                                                {
                                                    cbTransportista.EditValue = cbTransportista.Properties.GetKeyValueByDisplayText("TBA".ToUpper());
                                                }

                                            }
                                            else
                                            {
                                                // Without a carrier-linked supplier, text patterns
                                                // decide. "TBA" anywhere selects the supplier named
                                                // in the GetSuplidorNombre call, and "CN" in any
                                                // casing sets the supplier name to CHINA. A tracking
                                                // containing both gets that supplier and then the
                                                // CHINA name.
                                                if (tbTracking.Text.Contains("TBA"))
                                                {
                                                    sss = Log.Utilidades.GetSuplidorNombre("Amazon", Log);
                                                    ChageDatasSuplidores(sss);
                                                }
                                                if (tbTracking.Text.ToUpper().Contains("CN"))
                                                {
                                                    bSuplidorNombre.Text = "CHINA";
                                                }
                                            }
                                            //OCR 2
                                            if (PL("SizeLab") == "1" && tbTracking.Text != "N/A")
                                            {
                                                // When PL("SizeLab") is "1", dimensions, weight,
                                                // photos and an OCR image are fetched from the
                                                // dimensioner API with the stored user and password.
                                                // The tracking is sent Base64-encoded when
                                                // PL("SizeLabBase64") is "1".
                                                string User = PL("SizeLabUSer");
                                                string Pass = PL("SizeLabPass");
                                                SizeLabDimensionerAPI sizelabAPI = new SizeLabDimensionerAPI();
                                                sizelabAPI.SetToken(User, Pass);
                                                string trackingSizeLab = tbTracking.Text;
                                                if (PL("SizeLabBase64") == "1")
                                                {
                                                    trackingSizeLab = Util.Base64Encode(tbTracking.Text);
                                                }
                                                SizeLabs_ApiResponse.SizeLabsApiResponse res = sizelabAPI.GetData(trackingSizeLab);
                                                // A null Id means no record came back, and the form
                                                // is left untouched.
                                                if (res.Id != null)
                                                {
                                                    decimal decimalHeight = 0;
                                                    decimal decimalWidth = 0;
                                                    decimal decimalLength = 0;
                                                    // Each dimension is formatted and parsed again with
                                                    // the invariant culture and NumberStyles.Float, so a
                                                    // decimal point is read the same way on any machine.
                                                    // An unparsable value leaves 0.
                                                    decimal.TryParse(res.Height.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out decimalHeight);
                                                    decimal.TryParse(res.Width.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out decimalWidth);
                                                    decimal.TryParse(res.Length.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out decimalLength);
                                                    // Each dimension is multiplied by 0.0000393700787
                                                    // and rounded to two places. A raw value of 127000
                                                    // gives 4.99999999… and is shown as 5.00, and 0
                                                    // stays 0.
                                                    seAlto.EditValue = Math.Round(decimalHeight * 0.0000393700787M, 2);
                                                    seAncho.EditValue = Math.Round(decimalWidth * 0.0000393700787M, 2);
                                                    seLargo.EditValue = Math.Round(decimalLength * 0.0000393700787M, 2);
                                                    // Unlike the dimensions, weight goes through
                                                    // double.Parse, which uses the current culture and
                                                    // throws on null or non-numeric text. The rounded
                                                    // result is stored as a string.
                                                    sePeso.EditValue = System.Math.Round(double.Parse(res.Weight), 2).ToString();
                                                    //OCR
                                                    string Mailcode = "";
                                                    string PathImagen = "";
                                                    // When OCR data is present, its input image is
                                                    // downloaded to a dash-free GUID .jpg under the
                                                    // fb_rootD setting. The predicted recipient virtual
                                                    // mailbox becomes the mail code for RunOCR.
                                                    if (res.OcrData != null)
                                                    {
                                                        string LocalPath = "";
                                                        LocalPath = ConfigurationSettings.AppSettings["fb_rootD"] + Guid.NewGuid().ToString().Replace("-", "") + ".jpg";
                                                        Mailcode = res.OcrData.Predictions.Data.Predictions.RecipientVirtualMailbox;
                                                        PathImagen = download(res.OcrData.Predictions.Data.Input.ToString(), LocalPath);
                                                    }
                                                    //Fotos
                                                    ShoplineApiUrl1 = res.Photos.Length > 2 ? res.Photos[2].ToString() : "";
                                                    ShoplineApiUrl1 = res.Photos.Length > 1 ? res.Photos[1].ToString() : "";
                                                    // Every photo is downloaded to its own GUID-named
                                                    // .jpg under fb_rootD and appended to lfotos with
                                                    // its URL and a fresh ID. This method only ever adds
                                                    // to lfotos and never removes from it.
                                                    foreach (Uri uri in res.Photos)
                                                    {
                                                        string LocalPath = "";
                                                        LocalPath = ConfigurationSettings.AppSettings["fb_rootD"] + Guid.NewGuid().ToString().Replace("-", "") + ".jpg";
                                                        string DownloadPath = download(uri.ToString(), LocalPath);
                                                        Fotos foto = new Fotos();
                                                        foto.Paths = DownloadPath;
                                                        foto.Nombre = "Foto Paq";
                                                        foto.url = uri.ToString();
                                                        foto.ID = Guid.NewGuid().ToString();
                                                        lfotos.Add(foto);
                                                    }
                                                    // RunOCR is called whenever the record has an Id,
                                                    // even without OCR data, in which case both
                                                    // arguments are empty strings.
                                                    RunOCR(PathImagen, Mailcode);
                                                }
                                            }
                                            // getPreAlerta is queried with the current text. A
                                            // non-null Tracking on the result means a pre-alert
                                            // exists. Its supplier and client are applied after
                                            // the supplier lookup above, so they override it.
                                            lPre = Log.Utilidades.getPreAlerta(tbTracking.Text, Log);
                                            if (lPre.Tracking != null)
                                            {
                                                // The box takes the pre-alert's trimmed tracking, so
                                                // GetOCR, GetAvatar and GetTrackingAPI below receive
                                                // that spelling.
                                                tbTracking.Text = lPre.Tracking.Trim().TrimEnd().TrimStart();
                                                seFobs.EditValue = lPre.FOB;
                                                teDescripcion.Text = lPre.Descripcion;
                                                Clientes c = new Clientes();
                                                c = Log.Utilidades.GetClientesV(lPre.IdCliente, Log);
                                                sss = Log.Utilidades.GetSuplidorNombre(lPre.Suplidor, Log);
                                                ChageDatasSuplidores(sss);

                                                // The supplier is applied before the client.
                                                // cbEnvases then gets focus, but the focus routing
                                                // at the end of the method can still move it.
                                                ChangeDatas(c);
                                                cbEnvases.Focus();
                                                if (lPre.Servicio != "")
                                                {
                                                    // The pre-alert service key becomes display text, or
                                                    // an empty string when the key is unknown, and is
                                                    // then turned back into a key. UsarMedidas is
                                                    // refreshed from ProductoMedidas for the chosen
                                                    // service. The work is marshalled with Invoke when
                                                    // off the UI thread, and both branches do the same
                                                    // thing.
                                                    string ser = cbServicios.Properties.GetDisplayValueByKeyValue(lPre.Servicio) == null ? string.Empty : cbServicios.Properties.GetDisplayValueByKeyValue(lPre.Servicio).ToString();
                                                    if (cbServicios.InvokeRequired)
                                                    {
                                                        cbServicios.Invoke(new MethodInvoker(() =>
                                                        {
                                                            cbServicios.EditValue = cbServicios.Properties.GetKeyValueByDisplayText(ser);
                                                            if (cbServicios.EditValue != null)
                                                            {
                                                                UsarMedidas = Log.Utilidades.ProductoMedidas(Log.CompaniaID, cbServicios.EditValue.ToString());
                                                            }
                                                        }));
                                                    }
                                                    else
                                                    {
                                                        cbServicios.EditValue = cbServicios.Properties.GetKeyValueByDisplayText(ser);
                                                        if (cbServicios.EditValue != null)
                                                        {
                                                            UsarMedidas = Log.Utilidades.ProductoMedidas(Log.CompaniaID, cbServicios.EditValue.ToString());
                                                        }
                                                    }
                                                }

                                                // The attachment keeps its own extension, or .jpg
                                                // when the link has none. It is saved under a
                                                // Facturas folder below fb_rootD with a GUID name,
                                                // and pathurprealerta keeps that path.
                                                string ext = System.IO.Path.GetExtension(lPre.LinkAnexo);
                                                if (ext == "")
                                                {
                                                    ext = ".jpg";
                                                }
                                                pathurprealerta = ConfigurationSettings.AppSettings["fb_rootD"] + "Facturas\\" + System.Guid.NewGuid().ToString() + ext;
                                                // When PL("BottonPreAlerta") is "1", the attachment
                                                // is left to simpleButton1. Otherwise the button is
                                                // hidden and a non-empty link is downloaded in the
                                                // background, with Wb_DownloadFileCompleted attached
                                                // for completion.
                                                if (PL("BottonPreAlerta") == "1")
                                                {
                                                    simpleButton1.Visible = true;
                                                }
                                                else
                                                {
                                                    simpleButton1.Visible = false;
                                                    if (!string.IsNullOrEmpty(lPre.LinkAnexo))
                                                    {
                                                        WebClient wb = new WebClient();
                                                        wb.DownloadFileAsync(new System.Uri(lPre.LinkAnexo), pathurprealerta);
                                                        wb.DownloadFileCompleted += Wb_DownloadFileCompleted;
                                                    }

                                                }
                                            }
                                            // For a tracking with an instruction, the type ID
                                            // chooses the sound from lSonidos and the upper-cased
                                            // type name goes into lError. When
                                            // PL("MostarInstrucionDG") is "1", the Instrucciones
                                            // dialog also opens as a flyout over this form.
                                            if (ins)
                                            {
                                                string ff = Log.Utilidades.TrackingInstruccionNota(tbTracking.Text, Log);
                                                string sonido = Log.Utilidades.TrackingInstruccionTipoID(tbTracking.Text, Log);
                                                if (PL("MostarInstrucionDG") == "1")
                                                {
                                                    serror = PL("fb_media") + '/' + lSonidos.Where(x => x.Accion == sonido).FirstOrDefault()?.Nombre;
                                                    lError.Text = Log.Utilidades.coInstruccionTipoNombre(sonido, Log).ToUpper();
                                                    if (System.IO.File.Exists(serror))
                                                    {
                                                        Error = new System.Media.SoundPlayer(serror);
                                                        Error.Play();
                                                    }
                                                    // SoundPlayer.Play does not block, so the sound
                                                    // keeps playing while the flyout is shown.
                                                    Instrucciones ins1 = new Instrucciones(Log, tbTracking.Text, "", "", this);
                                                    FlyoutDialog.Show(this, ins1);

                                                }
                                                else
                                                {
                                                    serror = PL("fb_media") + '/' + lSonidos.Where(x => x.Accion == sonido).FirstOrDefault()?.Nombre;
                                                    lError.Text = Log.Utilidades.coInstruccionTipoNombre(sonido, Log).ToUpper();
                                                    if (System.IO.File.Exists(serror))
                                                    {
                                                        Error = new System.Media.SoundPlayer(serror);
                                                        Error.Play();
                                                    }
                                                }
                                            }
                                            // These three calls get the final box text, which may
                                            // already be the pre-alert's version of the tracking.
                                            GetOCR(tbTracking.Text);
                                            GetAvatar(tbTracking.Text);
                                            GetTrackingAPI(tbTracking.Text);
                                        }
                                        else
                                        {
                                            // For longer trackings an invoice printer name must be
                                            // set in Log.cbPrintNameFact. Without one, only the
                                            // message appears and every lookup in this branch is
                                            // skipped, but the carrier and focus checks below
                                            // still run.
                                            if ((Log.cbPrintNameFact == string.Empty || Log.cbPrintNameFact == null))
                                            {
                                                MessageBox.Show("Debe Seleccionar el Printer de Factura");
                                            }
                                            else
                                            {
                                                // The same SizeLab enrichment as in the
                                                // short-tracking branch: same parsing, rounding, OCR
                                                // download and photo collection.
                                                if (PL("SizeLab") == "1" && tbTracking.Text != "N/A")
                                                {
                                                    string User = PL("SizeLabUSer");
                                                    string Pass = PL("SizeLabPass");
                                                    SizeLabDimensionerAPI sizelabAPI = new SizeLabDimensionerAPI();
                                                    sizelabAPI.SetToken(User, Pass);
                                                    string trackingSizeLab = tbTracking.Text;
                                                    if (PL("SizeLabBase64") == "1")
                                                    {
                                                        trackingSizeLab = Util.Base64Encode(tbTracking.Text);
                                                    }
                                                    // As above, Base64 encoding of the tracking depends
                                                    // on PL("SizeLabBase64").
                                                    SizeLabs_ApiResponse.SizeLabsApiResponse res = sizelabAPI.GetData(trackingSizeLab);
                                                    if (res.Id != null)
                                                    {
                                                        decimal decimalHeight = 0;
                                                        decimal decimalWidth = 0;
                                                        decimal decimalLength = 0;
                                                        decimal.TryParse(res.Height.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out decimalHeight);
                                                        decimal.TryParse(res.Width.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out decimalWidth);
                                                        decimal.TryParse(res.Length.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out decimalLength);
                                                        seAlto.EditValue = Math.Round(decimalHeight * 0.0000393700787M, 2);
                                                        seAncho.EditValue = Math.Round(decimalWidth * 0.0000393700787M, 2);
                                                        seLargo.EditValue = Math.Round(decimalLength * 0.0000393700787M, 2);
                                                        sePeso.EditValue = System.Math.Round(double.Parse(res.Weight), 2).ToString();

                                                        //OCR
                                                        string Mailcode = "";
                                                        string PathImagen = "";
                                                        if (res.OcrData != null)
                                                        {
                                                            string LocalPath = "";
                                                            LocalPath = ConfigurationSettings.AppSettings["fb_rootD"] + Guid.NewGuid().ToString().Replace("-", "") + ".jpg";
                                                            Mailcode = res.OcrData.Predictions.Data.Predictions.RecipientVirtualMailbox;
                                                            // The OCR image path and mail code feed RunOCR below
                                                            // and stay empty when the record has no OCR data.
                                                            PathImagen = download(res.OcrData.Predictions.Data.Input.ToString(), LocalPath);
                                                        }
                                                        //Fotos
                                                        ShoplineApiUrl1 = res.Photos.Length > 2 ? res.Photos[2].ToString() : "";
                                                        ShoplineApiUrl1 = res.Photos.Length > 1 ? res.Photos[1].ToString() : "";
                                                        foreach (Uri uri in res.Photos)
                                                        {
                                                            string LocalPath = "";
                                                            LocalPath = ConfigurationSettings.AppSettings["fb_rootD"] + Guid.NewGuid().ToString().Replace("-", "") + ".jpg";
                                                            string DownloadPath = download(uri.ToString(), LocalPath);
                                                            Fotos foto = new Fotos();
                                                            foto.Paths = DownloadPath;
                                                            foto.Nombre = "Foto Paq";
                                                            foto.url = uri.ToString();
                                                            foto.ID = Guid.NewGuid().ToString();
                                                            lfotos.Add(foto);
                                                        }
                                                        RunOCR(PathImagen, Mailcode);
                                                    }
                                                }
                                                // Pre-alert values override the form here as well.
                                                // In this branch the carrier-linked supplier lookup
                                                // runs only when there is no pre-alert and bSuplidor
                                                // is still empty.
                                                lPre = Log.Utilidades.getPreAlerta(tbTracking.Text, Log);
                                                if (lPre.Tracking != null)
                                                {
                                                    tbTracking.Text = lPre.Tracking.Trim().TrimEnd().TrimStart();
                                                    seFobs.EditValue = lPre.FOB;
                                                    teDescripcion.Text = lPre.Descripcion;
                                                    Clientes c = new Clientes();
                                                    c = Log.Utilidades.GetClientesV(lPre.IdCliente, Log);
                                                    Clientes s = new Clientes();
                                                    s = Log.Utilidades.GetSuplidorNombre(lPre.Suplidor, Log);
                                                    ChageDatasSuplidores(s);
                                                    ChangeDatas(c);
                                                    cbEnvases.Focus();
                                                    if (lPre.Servicio != "")
                                                    {
                                                        string ser = cbServicios.Properties.GetDisplayValueByKeyValue(lPre.Servicio) == null ? string.Empty : cbServicios.Properties.GetDisplayValueByKeyValue(lPre.Servicio).ToString();
                                                        if (cbServicios.InvokeRequired)
                                                        {
                                                            cbServicios.Invoke(new MethodInvoker(() =>
                                                            {
                                                                cbServicios.EditValue = cbServicios.Properties.GetKeyValueByDisplayText(ser);
                                                                if (cbServicios.EditValue != null)
                                                                {
                                                                    UsarMedidas = Log.Utilidades.ProductoMedidas(Log.CompaniaID, cbServicios.EditValue.ToString());
                                                                }
                                                            }));
                                                        }
                                                        else
                                                        {
                                                            cbServicios.EditValue = cbServicios.Properties.GetKeyValueByDisplayText(ser);
                                                            if (cbServicios.EditValue != null)
                                                            {
                                                                UsarMedidas = Log.Utilidades.ProductoMedidas(Log.CompaniaID, cbServicios.EditValue.ToString());
                                                            }
                                                        }
                                                    }

                                                    string ext = System.IO.Path.GetExtension(lPre.LinkAnexo);
                                                    if (ext == "")
                                                    {
                                                        ext = ".jpg";
                                                    }
                                                    // As in the short branch, pathurprealerta gets a new
                                                    // GUID path even when there is no link to download.
                                                    pathurprealerta = ConfigurationSettings.AppSettings["fb_rootD"] + "Facturas\\" + System.Guid.NewGuid().ToString() + ext;
                                                    if (PL("BottonPreAlerta") == "1")
                                                    {
                                                        simpleButton1.Visible = true;
                                                    }
                                                    else
                                                    {
                                                        simpleButton1.Visible = false;
                                                        if (!string.IsNullOrEmpty(lPre.LinkAnexo))
                                                        {
                                                            WebClient wb = new WebClient();
                                                            wb.DownloadFileAsync(new System.Uri(lPre.LinkAnexo), pathurprealerta);
                                                            wb.DownloadFileCompleted += Wb_DownloadFileCompleted;
                                                        }

                                                    }
                                                }
                                                else
                                                {
                                                    // A supplier the user already entered is kept. The
                                                    // lookup runs only when bSuplidor's value is empty
                                                    // or not a string.
                                                    if (string.IsNullOrEmpty(bSuplidor.EditValue as string))
                                                    {
                                                        Clientes sss = new Clientes();
                                                        string Suplidorid = Log.Utilidades.GetSuplidorTransportista(Log, cbTransportista.EditValue.ToString());
                                                        if (!string.IsNullOrWhiteSpace(Suplidorid))
                                                        {
                                                            sss = Log.Utilidades.GetSuplidorbyID(Suplidorid, Log);
                                                            ChageDatasSuplidores(sss);
                                                        }
                                                        else
                                                        {
                                                            if (tbTracking.Text.Contains("TBA"))
                                                            {
                                                                sss = Log.Utilidades.GetSuplidorNombre("Amazon", Log);
                                                                ChageDatasSuplidores(sss);
                                                            }
                                                            if (tbTracking.Text.ToUpper().Contains("CN"))
                                                            {
                                                                bSuplidorNombre.Text = "CHINA";
                                                            }
                                                        }
                                                    }
                                                }
                                                // The same instruction feedback as in the short
                                                // branch, except that when PL("MostarInstrucionDG")
                                                // is "1", the sound and label are skipped for an
                                                // empty type ID while the dialog still opens.
                                                if (ins)
                                                {
                                                    string ff = Log.Utilidades.TrackingInstruccionNota(tbTracking.Text, Log);
                                                    string sonido = Log.Utilidades.TrackingInstruccionTipoID(tbTracking.Text, Log);
                                                    if (PL("MostarInstrucionDG") == "1")
                                                    {
                                                        if (sonido != "")
                                                        {
                                                            serror = PL("fb_media") + '/' + lSonidos.Where(x => x.Accion == sonido).FirstOrDefault()?.Nombre;
                                                            lError.Text = Log.Utilidades.coInstruccionTipoNombre(sonido, Log).ToUpper();
                                                            if (System.IO.File.Exists(serror))
                                                            {
                                                                Error = new System.Media.SoundPlayer(serror);
                                                                Error.Play();
                                                            }
                                                        }
                                                        Instrucciones ins1 = new Instrucciones(Log, tbTracking.Text, "", "", this);
                                                        FlyoutDialog.Show(this, ins1);

                                                    }
                                                    else
                                                    {
                                                        serror = PL("fb_media") + '/' + lSonidos.Where(x => x.Accion == sonido).FirstOrDefault()?.Nombre;
                                                        lError.Text = Log.Utilidades.coInstruccionTipoNombre(sonido, Log).ToUpper();
                                                        if (System.IO.File.Exists(serror))
                                                        {
                                                            Error = new System.Media.SoundPlayer(serror);
                                                            Error.Play();
                                                        }
                                                    }
                                                }
                                                GetOCR(tbTracking.Text);
                                                GetAvatar(tbTracking.Text);
                                                GetTrackingAPI(tbTracking.Text);
                                            }
                                            // A carrier value of "-1" or empty opens the carrier
                                            // list first. Otherwise focus moves to the next field:
                                            // content code or description when the grid already
                                            // has packages, and supplier or client otherwise,
                                            // depending on PL("SuplidorPrimero") and
                                            // PL("ClienteFocus").
                                            if (cbTransportista.EditValue as string == "-1" || string.IsNullOrEmpty((cbTransportista.EditValue as string)))
                                            {
                                                cbTransportista.Focus();
                                                cbTransportista.ShowPopup();
                                            }
                                            else
                                            {
                                                if (gridView1.RowCount > 0)
                                                {
                                                    // PL("coContenidos") "1" and PL("teDescripcion") "1"
                                                    // both lead to tbContenidoID. The description box
                                                    // gets focus only when neither is "1".
                                                    if (PL("coContenidos") == "1")
                                                    {
                                                        tbContenidoID.Focus();
                                                    }
                                                    else
                                                    {
                                                        if (PL("teDescripcion") == "1")
                                                        {
                                                            tbContenidoID.Focus();
                                                        }
                                                        else
                                                        {
                                                            teDescripcion.Focus();
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (PL("SuplidorPrimero") == "1")
                                                    {
                                                        // With PL("SuplidorPrimero") "1", the supplier name
                                                        // gets focus while a multi-package count above one
                                                        // is not yet matched by grid rows. For example,
                                                        // seCanM 3 with 1 row focuses the supplier, and with
                                                        // 3 rows focuses the description.
                                                        if (seCanM.Value > 1 && gridView1.RowCount < seCanM.Value)
                                                        {
                                                            bSuplidorNombre.Focus();
                                                        }
                                                        else
                                                        {
                                                            teDescripcion.Focus();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // PL("ClienteFocus") equal to "Codigo", ignoring
                                                        // case, selects the client code box; any other value
                                                        // selects the client name box.
                                                        if (PL("ClienteFocus").ToString().ToUpper() == "Codigo".ToString().ToUpper())
                                                        {
                                                            bCliente.Focus();
                                                        }
                                                        else
                                                        {
                                                            bClienteNombre.Focus();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // When PL("TrackingRecibido") is "1" and no carrier is set
                                        // yet, the carrier recorded for the tracking is used,
                                        // upper-cased. This runs after the focus decision above
                                        // and does not change it.
                                        if (PL("TrackingRecibido") == "1")
                                        {
                                            if (string.IsNullOrWhiteSpace(cbTransportista.EditValue as string))
                                            {
                                                string transportistaID = Log.Utilidades.TrackingTransportista(tbTracking.Text, Log);
                                                if (!string.IsNullOrEmpty(transportistaID))
                                                {
                                                    cbTransportista.EditValue = transportistaID.ToUpper();
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        // A zero nuevoR clears the box and keeps focus in it, unless the
                        // content-edit path ran. The check comes after all the lookups, so
                        // anything they wrote into the form remains.
                        if ((nuevoR == 0 && !eEsCanc))
                        {
                            tbTracking.Text = "";
                            tbTracking.Focus();
                        }
                        else
                        {
                            // guardo is reset for the new entry. When PL("PesoTracking") is "1",
                            // the scale is read unless the box holds the N/A placeholder.
                            guardo = false;
                            if (PL("PesoTracking") == "1" && tbTracking.Text != "N/A")
                                Leerbalanza();
                            // The content-edit path always goes to tbContenidoID. Otherwise the
                            // OCR flag chooses between the two focus orders below.
                            if (eEsCanc)
                            {
                                tbContenidoID.Focus();
                            }
                            else
                            {
                                if (!this.OCR)
                                {
                                    // Without OCR, existing grid rows send focus to content or
                                    // description. With an empty grid, a supplier code sends focus
                                    // to the client; with no supplier, SetEnter is called with the
                                    // sender.
                                    if (gridView1.RowCount > 0)
                                    {
                                        if (PL("coContenidos") == "1")
                                        {
                                            tbContenidoID.Focus();
                                        }
                                        else
                                        {
                                            if (PL("teDescripcion") == "1")
                                            {
                                                tbContenidoID.Focus();
                                            }
                                            else
                                            {
                                                teDescripcion.Focus();
                                            }
                                        }
                                    }
                                    else
                                    {

                                        if (!string.IsNullOrEmpty(this.bSuplidor.Text))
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
                                else
                                {

                                    // With OCR, a supplier without a client sends focus to the
                                    // client. Otherwise ckEnvases decides: unchecked goes to the
                                    // container list; checked with ceDescripcion goes to weight or
                                    // multi-count depending on ckCantMuli; checked without
                                    // ceDescripcion follows the content/description settings.
                                    if (!string.IsNullOrEmpty(this.bSuplidor.Text) && string.IsNullOrEmpty(this.bCliente.Text))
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
                                        if (this.ckEnvases.Checked)
                                        {

                                            if (ceDescripcion.Checked)
                                            {

                                                if (ckCantMuli.Checked)
                                                {
                                                    sePeso.Focus();
                                                }
                                                else
                                                {
                                                    seCanM.Focus();
                                                }
                                            }
                                            else
                                            {
                                                if (PL("coContenidos") == "1")
                                                {
                                                    tbContenidoID.Focus();
                                                }
                                                else
                                                {
                                                    if (PL("teDescripcion") == "1")
                                                    {
                                                        tbContenidoID.Focus();
                                                    }
                                                    else
                                                    {
                                                        teDescripcion.Focus();
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            cbEnvases.Focus();
                                        }
                                    }
                                }
                            }
                            // trackingleido is set only on this path, never when the box was
                            // cleared for a zero nuevoR.
                            trackingleido = true;
                        }



                    }
                else
                {
                    serror = PL("fb_media") + @"\Error.wav";
                    lError.Text = "Debe Completar tracking".ToUpper();
                    tbTracking.Focus();
                    ((TextEdit)sender).BorderStyle = BorderStyles.Simple;
                    ((TextEdit)sender).Properties.Appearance.BorderColor = Color.Red;
                    ((TextEdit)sender).SelectAll();
                    tbTracking.Text = "";
                    Error = new SoundPlayer(serror);
                    Error.Play();
                }



                #endregion
                // The automatic snapshot needs both PV("FotoAutomatica") and
                // PV("FotoTKAutomatica") equal to "1", pasar still 1 and no content-edit path. A
                // scan cleared for a zero nuevoR keeps pasar 1, so it still gets a snapshot.
                if (PV("FotoAutomatica") == "1")
                    if (PV("FotoTKAutomatica") == "1")
                        if (eEsCanc == false)
                            if (pasar == 1)
                            {
                                // The value returned by TakeSnapshot is stored as the photo path
                                // and appended to lfotos alongside any SizeLab photos. Its ID is a
                                // GUID without dashes, unlike the SizeLab photo IDs.
                                var foto = TakeSnapshot();
                                List<Fotos> lista = new List<Fotos>();
                                Fotos nuevaF = new Fotos();
                                nuevaF.ID = Guid.NewGuid().ToString().Replace("-", "");
                                nuevaF.Nombre = "Fotos";
                                nuevaF.Paths = foto;
                                lfotos.Add(nuevaF);
                            }
            }
        }
    }
}
