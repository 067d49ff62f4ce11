/*
 * Processes the packing form's tracking box: pressing Enter normalizes the scanned code, may swap
 * it for a guide number, and then either adds the package or removes it from the current
 * container. Adding goes through duplicate and letter checks against Log.ldcontenedores before
 * handing off to Escanear. Removing updates the database, the lpcontenedores list, the
 * pending-package list, the CajasCount counter and the form's labels. The "ScanAndSave" parameter
 * picks between two removal paths, and radioGroup1 picks between adding and removing. PanamaTk
 * looks up package dimensions through SizeLabDimensionerAPI and registers a guide through a stored
 * procedure. EscanerBackup and validarPendientes reuse parts of the same logic on the same shared
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using Newtonsoft.Json;
using DevExpress.XtraEditors.Controls;
using System.Media;
using Newtonsoft.Json.Linq;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.IO.Ports;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Timers;
using DevExpress.XtraBars.Ribbon;
using BarcodeLib;
using BarcodeLib.BarcodeReader;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraSplashScreen;
using AxFISCANLib;
using Motorola.Snapi;
using RestSharp;
using DevExpress.Utils;
using DevExpress.XtraEditors.Filtering;
using System.Diagnostics.PerformanceData;
using SdkApi.Desktop.Helpers;
using Google.Api.Gax;

namespace sylaTro
{
    public partial class coEmpaque : DevExpress.XtraBars.Ribbon.RibbonForm
    {

        /// <summary>
        /// Registers a guide for the tracking in tbTracking and returns its weight as text. The
        /// weight and dimensions come from the dimensioner lookup when the "SizeLab" parameter is
        /// "1". Otherwise, or when the lookup returns no Id, zeros are sent for all four values.
        /// </summary>
        private string PanamaTk()
        {
            #region Obtener Peso
            // Zero is the default for every measurement, so the stored procedure always gets a
            // number even when the lookup is skipped.
            double theWeight = 0;
            decimal theHeight = 0, theWidth = 0, theLength = 0;
            Parametros parametroSizeLab = lparametros.FirstOrDefault(x => x.ParametroID == "SizeLab");
            // The "N/A" tracking text skips the lookup entirely.
            if (parametroSizeLab.ParametroValor == "1" && tbTracking.Text != "N/A")
            {
                string sizeLabUser = lparametros.FirstOrDefault(x => x.ParametroID == "SizeLabUSer").ParametroValor;
                string sizeLabPassword = lparametros.FirstOrDefault(x => x.ParametroID == "SizeLabPass").ParametroValor;
                SizeLabDimensionerAPI sizeLabAPI = new SizeLabDimensionerAPI();
                sizeLabAPI.SetToken(sizeLabUser, sizeLabPassword);
                string strTracking = tbTracking.Text;
                // When ckProcesar is checked, a trailing four-digit value from 1 to 999 is
                // stripped before the lookup. For example, "1234560002" ends in 2, so "123456" is
                // sent. "1234561000" is sent whole because 1000 is out of range, and so is a code
                // ending in "0000".
                if (ckProcesar.Checked)
                {
                    if (strTracking.Length >= 4)
                    {
                        string strLastFour = strTracking.Substring(strTracking.Length - 4);
                        int vCorirrlativo;
                        if (Int32.TryParse(strLastFour, out vCorirrlativo))
                        {
                            if (vCorirrlativo >= 1 && vCorirrlativo <= 999)
                            {
                                strTracking = strTracking.Substring(0, strTracking.Length - 4);
                            }
                        }
                    }

                }
                // The "SizeLabBase64" parameter makes the lookup key Base64-encoded, applied after
                // any suffix stripping.
                Parametros parametroBase64 = lparametros.FirstOrDefault(x => x.ParametroID == "SizeLabBase64");
                if (parametroBase64.ParametroValor =="1")
                {
                    strTracking = Util.Base64Encode(strTracking);
                }
                SizeLabs_ApiResponse.SizeLabsApiResponse response = sizeLabAPI.GetData(strTracking);
                // A null Id means nothing was found, so all values stay at zero.
                if (response.Id != null)
                {
                    decimal.TryParse(response.Height.ToString(),System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture ,out theHeight);
                    decimal.TryParse(response.Width.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out theWidth);
                    decimal.TryParse(response.Length.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out theLength);
                    // Each dimension is scaled by the same factor and rounded to two decimals. For
                    // example, 0.5 becomes 0.5 × 39.3700787 = 19.68503935, which rounds to 19.69.
                    // Values that fail to parse stay 0.
                    theHeight = Math.Round(theHeight * 39.3700787m, 2);
                    theWidth = Math.Round(theWidth * 39.3700787m, 2);  
                    theLength = Math.Round(theLength * 39.3700787m, 2);
                    // A missing weight is treated as "0" so that Double.Parse does not receive
                    // null.
                    if (response.Weight == null)
                    {
                        response.Weight = "0";
                    }
                    theWeight = Math.Round(Double.Parse(response.Weight), 2);
                }
            }
            #endregion

            #region BotarGuiaPanama

            // The customer number comes from the "DefaultcodigoNum" parameter, and its name is
            // looked up for the same company.
            string strNumeroCliente = Log.Utilidades.ParametroValor(Log.CompaniaID, "DefaultcodigoNum");
            string strNombreCliente = Log.Utilidades.ClienteNombre(Log.CompaniaID, strNumeroCliente);
            // The procedure arguments are positional and tab-separated. Single quotes are stripped
            // from the customer name and the tracking goes through SqlTexto, so neither breaks the
            // quoted literals. Weight comes first; length, width and height come last, in that
            // order.
            string strSentencia = "[dbo].[sp_AdicionarGuiaCostaRica] \t'"
                     + Log.CompaniaID + "',\t'"
                      + Log.OficinaID + "','PtyColoader',\t'"
                      + theWeight.ToString() + "',\t'1',\t'1',       \t'Accesorios',\t'15',\t'SP',\t'"
                      + strNumeroCliente + "',\t'"
                      + strNombreCliente.Replace("'", "") + "',\t'"
                      + SqlTexto(this.tbTracking.Text) + "',\t'"
                      + Log.usuarioID + "',\t'','','','"
                      + theLength.ToString() + "','"
                      + theWidth.ToString() + "','"
                      + theHeight.ToString() +
                      "'";

            Log.Utilidades.ExecSqlDirect(Log.token, "M", strSentencia, Log.CompaniaID);
            // "0001" is appended after the insert, so the box now holds the tracking with a
            // four-character package suffix.
            this.tbTracking.Text = this.tbTracking.Text + "0001";
            #endregion


            // The rounded double is converted to text.
            return theWeight.ToString();
        }

        /// <summary>
        /// Returns true as soon as any character is a Unicode letter, and false for a string of
        /// only digits, symbols or nothing at all.
        /// </summary>
        public bool WithRegEx(string stringToVerify) //send the string you want to verify
        {

            bool result = false;//set the bool false
            // The loop stops at the first letter, so later characters are never checked.
            for (int i = 0; i < stringToVerify.ToCharArray().Length; i++)//loop char by char all the string
            {
                char c = stringToVerify.ToCharArray()[i];//set the char c with current char 
                if (Char.IsLetter(c))//verify if in the current char there is a letter
                {
                    result = true;//of there is a letter your bool will be true
                    break;
                }

            }
            return result;

        }

        /// <summary>
        /// Only the Enter key triggers processing; every other key is ignored. Each step rewrites
        /// tbTracking.Text, and the steps run in a fixed order: spaces are removed, then the prefix
        /// is added, then the guide is looked up by tracking, then by EPS reference.
        /// </summary>
        private void tbTracking_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {

                // Every space is removed, including inner ones, so "XX 123 45" becomes "XX12345".
                this.tbTracking.Text = this.tbTracking.Text.Trim().TrimEnd().TrimStart().Replace(" ", "");
                // A prefix is added only when "GuiaPrefijo" holds a single value with no comma.
                // The code must not already contain it, ckProcesar must be unchecked and
                // "GetGuiabyTracking" must be "0". For example, prefix "XX" with scan "12345"
                // gives "XX12345".
                if (!Log.Utilidades.ParametroValor(Log.CompaniaID, "GuiaPrefijo").Contains(","))
                {
                    if (!this.tbTracking.Text.Contains(Log.Utilidades.ParametroValor(Log.CompaniaID, "GuiaPrefijo")) && ckProcesar.Checked == false && lparametros.FirstOrDefault(x => x.ParametroID == "GetGuiabyTracking").ParametroValor == "0")
                    {
                        this.tbTracking.Text = Log.Utilidades.ParametroValor(Log.CompaniaID, "GuiaPrefijo") + this.tbTracking.Text;
                    }
                }



                // When enabled, the scanned code is replaced by the guide returned for it, so the
                // checks below see the guide and not the raw scan.
                if (lparametros.FirstOrDefault(x => x.ParametroID == "GetGuiabyTracking").ParametroValor == "1")
                {

                    this.tbTracking.Text = GetGuiabyTracking(this.tbTracking.Text);
                }

                // This runs after the tracking lookup, so it can act on that lookup's result.
                if (lparametros.FirstOrDefault(x => x.ParametroID == "GetGuiabyReferenceEPS").ParametroValor == "1")
                {

                    this.tbTracking.Text = GetGuiabyReferenceEPS(this.tbTracking.Text);
                }

                string tracking = this.tbTracking.Text;

                // The null-conditional read means a missing "ScanAndSave" entry is handled as off
                // and falls to the else branch.
                if (lparametros.FirstOrDefault(x => x.ParametroID == "ScanAndSave")?.ParametroValor == "1")
                {
                    // Index 0 adds a package. Any other index removes the scanned package from the
                    // container.
                    if (radioGroup1.SelectedIndex == 0)
                    {
                        // A non-blank "EmbarqueObligatorio" value makes the manifest mandatory,
                        // and a non-blank "SelloObligatorio" value makes the seal mandatory.
                        // Nothing is scanned until both are satisfied.
                        if (!string.IsNullOrWhiteSpace(lparametros.FirstOrDefault(x => x.ParametroID == "EmbarqueObligatorio").ParametroValor) && this.cbEmbarque.EditValue == null)
                        {
                            Log.Utilidades.MostrarAlerta("DEBE SELECIONAR ", "DEBE SELECCIONAR EL MANIFIESTO");
                            this.cbEmbarque.ShowPopup();
                            this.cbEmbarque.Focus();
                        }
                        else if (!string.IsNullOrWhiteSpace(lparametros.FirstOrDefault(x => x.ParametroID == "SelloObligatorio").ParametroValor) && tbsello.Text == "")
                        {
                            Log.Utilidades.MostrarAlerta("DEBE SELECIONAR ", "DEBE DEBE DIGITAR EL SELLO");

                            this.tbsello.Focus();
                        }
                        else
                        {
                            if (Log.ldcontenedores != null)
                            {
                                // With "CambiarTracking" set and at least 18 characters, the first
                                // four characters move to the end. "ABCD12345678901234" becomes
                                // "12345678901234ABCD". Any characters past the eighteenth are
                                // dropped.
                                if (CambiarTracking == "1" && this.tbTracking.Text.Length >= 18)
                                {
                                    tracking = this.tbTracking.Text.Substring(4, 14) + this.tbTracking.Text.Substring(0, 4);
                                }
                                // A package already in the loaded container list is rejected and
                                // the box is cleared. The rearranged value is used for this
                                // comparison.
                                if (Log.ldcontenedores.Where(x => x.Paquete == tracking).Count() > 0)
                                {
                                    string ArchivoError = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav"; ;

                                    // An "Embarcado" entry in lSonidos replaces the default
                                    // Error.wav with its own file from the same media folder.
                                    if (lSonidos.FirstOrDefault(x => x.Accion == "Embarcado") != null)
                                    {
                                        ArchivoError = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\" + lSonidos.FirstOrDefault(x => x.Accion == "Embarcado").Nombre;
                                    }
                                    this.lError.Text = "!!Ya Registrado!!";

                                    tbTracking.Text = string.Empty;
                                    // The player is created regardless, but Play only runs when
                                    // the file exists, so a missing sound file stays silent.
                                    SoundPlayer s1 = new SoundPlayer(ArchivoError);
                                    if (System.IO.File.Exists(ArchivoError))
                                    {
                                        s1.Play();
                                    }


                                }
                                else if (WithRegEx(replacePrefijo(tracking, Log.Utilidades.ParametroValor(Log.CompaniaID, "GuiaPrefijo"))) == true && Log.Utilidades.ParametroValor(Log.CompaniaID, "GetGuiabyTracking") == "0" && Log.Utilidades.ParametroValor(Log.CompaniaID, "CategoriaPrint") == "0" && ckProcesar.Checked == false)
                                {
                                    // Codes that still contain letters after every configured
                                    // prefix is removed are rejected. This applies only when the
                                    // guide lookup, "CategoriaPrint" and ckProcesar are all off.
                                    string ArchivoError = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav"; ;
                                    this.lError.Text = "!!TRACKING CON LETRAS!!";
                                    tbTracking.Text = string.Empty;
                                    SoundPlayer s1 = new SoundPlayer(ArchivoError);
                                    if (System.IO.File.Exists(ArchivoError))
                                    {
                                        if (System.IO.File.Exists(ArchivoError)) { s1.Play(); }
                                    }
                                }
                                else
                                {
                                    // Escanear receives the box text, not the rearranged tracking,
                                    // which served only the checks above.
                                    Escanear(tbTracking.Text);

                                }

                            }
                            else
                            {
                                // With no container list loaded, no duplicate or letter check is
                                // possible, so the scan goes straight to Escanear.
                                Escanear(tbTracking.Text);
                            }
                        }
                    }
                    else
                    {
                        if (lparametros.FirstOrDefault(x => x.ParametroID == "GetGuiabyReferenceEPS").ParametroValor == "1")
                        {

                            tracking = GetGuiabyReferenceEPS(this.tbTracking.Text);
                        }

                        // The removal clears the container log rows for this package before the
                        // in-memory lists change.
                        Log.Utilidades.coContenedoresLogs(Log.CompaniaID, tracking, Log);
                        string sqlQuery = "delete  from coContenedoresLogs where CompaniaID='" + Log.CompaniaID + "' and paquete='" + SqlTexto(tracking) + "'";
                        Log.Utilidades.ExecSqlDirect(Log.token, "V", sqlQuery, "01");


                        string Paquete = tracking;
                        var seleccion = new contenedoresDelete() { Paquete = Paquete, CompaniaID = Log.CompaniaID };
                        // The package is recorded in lpContenedoresDel so that the deletion is
                        // known beyond this method.
                        lpContenedoresDel.Add(seleccion);

                        // Find returns null when the package is not listed, and List.Remove then
                        // just returns false, so an unknown package leaves the list as is.
                        lpcontenedores.Remove(lpcontenedores.Find(x => x.Paquete == Paquete));
                        // The box count drops by the package's piece count, read from its stored
                        // record.
                        CajasCount -= int.Parse(Log.Utilidades.GetPaquetebyPaquete(Paquete, Log)?.Piezas);

                        // Log.ldcontenedores and lpcontenedores end up as the same list, and grid
                        // one is rebound to it.
                        Log.ldcontenedores = lpcontenedores;
                        this.gridControl1.DataSource = Log.ldcontenedores;
                        this.gridControl1.RefreshDataSource();


                        DataSet ds = new DataSet();
                        // The pending list is replaced only when the query returns rows; otherwise
                        // the previous list is kept and filtered again.
                        ds = Log.Utilidades.GetPaquetesPendientes(Log);
                        if (Log.Utilidades.GetRowData(ds))
                        {
                            Log.lPaquetesPendientes = Util.DatatableToClass<PaquetesPendientes>(ds.Tables[0]).ToList();
                        }

                        // Packages still in the container are removed from the pending list, so
                        // the removed package shows as pending again.
                        foreach (var item in Log.ldcontenedores)
                        {
                            if (Log.lPaquetesPendientes.Where(x => x.Paquete.ToString() == item.Paquete.ToString()).Count() > 0)
                            {
                                Log.lPaquetesPendientes.Remove(Log.lPaquetesPendientes.First(x => x.Paquete == item.Paquete));
                            }
                        }


                        gridControl2.DataSource = Log.lPaquetesPendientes;
                        gridControl2.RefreshDataSource();
                        // The count is floored at zero so piece subtraction never shows a negative
                        // number.
                        if (CajasCount < 0) { CajasCount = 0; }
                        lbcajas.Text = CajasCount.ToString();
                        tbTracking.Text = "";
                        tbTracking.Focus();
                        string ArchivoFinal = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Procesado.wav";

                        SoundPlayer s2 = new SoundPlayer(ArchivoFinal);
                        if (System.IO.File.Exists(ArchivoFinal))
                        {
                            s2.Play();
                        }
                        // The package is reset to the "RecibidoMia" status with no shipment or
                        // container.
                        string strUpdateGuias = "update COGuiasPaquetes set EmbarqueSID='0',OficinaESID='', ContenedorID='0',OficinaECID='',EstatusID='RecibidoMia' where Paquete='" + SqlTexto(tracking) + "'";
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", strUpdateGuias, "01");
                        // The master guide is the package code without its last four characters.
                        // For example, "XX1234560001" updates guide "XX123456". Codes shorter than
                        // four characters cannot be split this way.
                        string strUpdateMaster = "update COGuias set EstatusID='RecibidoMia' where  Guia='" + SqlTexto(tracking.Substring(0, tracking.Length - 4)) + "'";
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", strUpdateMaster, "01");
                        // Only the "Empacado" status row is deleted; other status history for the
                        // package stays.
                        string strDeleteCOGuiasPaquetesEstatus = "delete  from COGuiasPaquetesEstatus where  Paquete='" + SqlTexto(tracking) + "' and EstatusID='Empacado'";
                        Log.Utilidades.ExecSqlDirect(Log.token, "E", strDeleteCOGuiasPaquetesEstatus, "01");
                        string strDeletecoContenedoresDetalles = "delete  from coContenedoresDetalles where   Paquete='" + SqlTexto(tracking) + "'";
                        Log.Utilidades.ExecSqlDirect(Log.token, "E", strDeletecoContenedoresDetalles, "01");
                        string peso = "0";
                        string cantidad = "1";
                        // Totals are read back for the current seal from GetValijaPorSello and
                        // copied to both weight labels and the package count.
                        if (lparametros.FirstOrDefault(x => x.ParametroID == "ScanAndSave")?.ParametroValor == "1")
                        {
                            ContenedoresD totales = Log.Utilidades.GetValijaPorSello(Log, tbsello.Text);
                            peso = totales.Peso;
                            cantidad = totales.Cantidad;
                            this.lPaquetes.Text = cantidad;
                            this.LpESO.Text = peso;

                            this.sePeso.Text = peso;


                        }
                        else
                        {
                            this.lPaquetes.Text = (int.Parse(this.lPaquetes.Text) - 1).ToString();
                            this.LpESO.Text = (int.Parse(this.LpESO.Text) - int.Parse(Log.Utilidades.GetPaquetebyPaquete(Paquete, Log).Peso)).ToString();
                            this.sePeso.Text = (int.Parse(this.sePeso.Text) - int.Parse(Log.Utilidades.GetPaquetebyPaquete(Paquete, Log).Peso)).ToString();
                        }

                    }
                }
                else
                {

                    // This is the same add logic as above, used when "ScanAndSave" is off.
                    if (radioGroup1.SelectedIndex == 0)
                    {
                        if (!string.IsNullOrWhiteSpace(lparametros.FirstOrDefault(x => x.ParametroID == "EmbarqueObligatorio").ParametroValor) && this.cbEmbarque.EditValue == null)
                        {
                            Log.Utilidades.MostrarAlerta("DEBE SELECIONAR ", "DEBE SELECCIONAR EL MANIFIESTO");
                            this.cbEmbarque.ShowPopup();
                            this.cbEmbarque.Focus();
                        }
                        else if (!string.IsNullOrWhiteSpace(lparametros.FirstOrDefault(x => x.ParametroID == "SelloObligatorio").ParametroValor) && tbsello.Text == "")
                        {
                            Log.Utilidades.MostrarAlerta("DEBE SELECIONAR ", "DEBE DEBE DIGITAR EL SELLO");
                            this.tbsello.Focus();
                        }
                        else
                        {
                            if (Log.ldcontenedores != null)
                            {
                                // The same 18-character rotation applies here, and again only for
                                // the duplicate and letter checks.
                                if (CambiarTracking == "1" && this.tbTracking.Text.Length >= 18)
                                {

                                    tracking = this.tbTracking.Text.Substring(4, 14) + this.tbTracking.Text.Substring(0, 4);
                                }
                                if (Log.ldcontenedores.Where(x => x.Paquete == tracking).Count() > 0)
                                {
                                    string ArchivoError = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav"; ;

                                    if (lSonidos.FirstOrDefault(x => x.Accion == "Embarcado") != null)
                                    {
                                        ArchivoError = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\" + lSonidos.FirstOrDefault(x => x.Accion == "Embarcado").Nombre;
                                    }
                                    this.lError.Text = "!!Ya Registrado!!";

                                    tbTracking.Text = string.Empty;
                                    SoundPlayer s1 = new SoundPlayer(ArchivoError);
                                    if (System.IO.File.Exists(ArchivoError))
                                    {
                                        s1.Play();
                                    }


                                }
                                else if (WithRegEx(replacePrefijo(tracking, Log.Utilidades.ParametroValor(Log.CompaniaID, "GuiaPrefijo"))) == true && Log.Utilidades.ParametroValor(Log.CompaniaID, "GetGuiabyTracking") == "0" && Log.Utilidades.ParametroValor(Log.CompaniaID, "CategoriaPrint") == "0" && ckProcesar.Checked == false)
                                {
                                    string ArchivoError = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav"; ;
                                    this.lError.Text = "!!TRACKING CON LETRAS!!";
                                    tbTracking.Text = string.Empty;
                                    SoundPlayer s1 = new SoundPlayer(ArchivoError);
                                    if (System.IO.File.Exists(ArchivoError))
                                    {
                                        if (System.IO.File.Exists(ArchivoError)) { s1.Play(); }
                                    }
                                }
                                else
                                {
                                    // As in the other branch, Escanear gets the box text rather
                                    // than the rotated value.
                                    Escanear(tbTracking.Text);

                                }

                            }
                            else
                            {
                                Escanear(tbTracking.Text);
                            }
                        }
                    }
                    else
                    {

                        if (lparametros.FirstOrDefault(x => x.ParametroID == "GetGuiabyReferenceEPS").ParametroValor == "1")
                        {

                            tracking = GetGuiabyReferenceEPS(this.tbTracking.Text);
                        }


                        // This removal clears only the container log and the ContenedorID. Unlike
                        // the "ScanAndSave" path, it leaves status, master guide and detail rows
                        // untouched.
                        string sqlQuery = "delete  from coContenedoresLogs where CompaniaID='" + Log.CompaniaID + "' and paquete='" + SqlTexto(tracking) + "'";
                        Log.Utilidades.ExecSqlDirect(Log.token, "V", sqlQuery, "01");

                        // A ContenedorID of zero detaches the package from its container in
                        // COGuiasPaquetes.
                        string sqlQuery1 = "update COGuiasPaquetes set ContenedorID=0 where CompaniaID='" + Log.CompaniaID + "' and paquete='" + SqlTexto(tracking) + "'";
                        Log.Utilidades.ExecSqlDirect(Log.token, "V", sqlQuery1, "01");

                        string Paquete = tracking;
                        var seleccion = new contenedoresDelete() { Paquete = Paquete, CompaniaID = Log.CompaniaID };
                        lpContenedoresDel.Add(seleccion);

                        // Find returns null for an unlisted package, and Remove then does nothing.
                        lpcontenedores.Remove(lpcontenedores.Find(x => x.Paquete == Paquete));
                        CajasCount -= int.Parse(Log.Utilidades.GetPaquetebyPaquete(Paquete, Log).Piezas);

                        Log.ldcontenedores = lpcontenedores;
                        this.gridControl1.DataSource = Log.ldcontenedores;
                        this.gridControl1.RefreshDataSource();


                        DataSet ds = new DataSet();
                        ds = Log.Utilidades.GetPaquetesPendientes(Log);
                        if (Log.Utilidades.GetRowData(ds))
                        {
                            Log.lPaquetesPendientes = Util.DatatableToClass<PaquetesPendientes>(ds.Tables[0]).ToList();
                        }

                        foreach (var item in Log.ldcontenedores)
                        {
                            if (Log.lPaquetesPendientes.Where(x => x.Paquete.ToString() == item.Paquete.ToString()).Count() > 0)
                            {
                                Log.lPaquetesPendientes.Remove(Log.lPaquetesPendientes.First(x => x.Paquete == item.Paquete));
                            }
                        }


                        gridControl2.DataSource = Log.lPaquetesPendientes;
                        gridControl2.RefreshDataSource();
                        // The package count, the total weight and the seal weight are recomputed
                        // from the remaining list rather than decremented.
                        this.lPaquetes.Text = (Log.ldcontenedores.Count()).ToString();
                        if (CajasCount < 0) { CajasCount = 0; }
                        lbcajas.Text = CajasCount.ToString();
                        // The weight is the sum of Peso over the remaining list, shown in both
                        // weight fields.
                        this.LpESO.Text = (Log.ldcontenedores.Sum(x => x.Peso)).ToString();

                        this.sePeso.Text = (Log.ldcontenedores.Sum(x => x.Peso)).ToString();
                        tbTracking.Text = "";
                        tbTracking.Focus();
                        string ArchivoFinal = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Procesado.wav";

                        SoundPlayer s2 = new SoundPlayer(ArchivoFinal);
                        if (System.IO.File.Exists(ArchivoFinal))
                        {
                            s2.Play();
                        }
                        // An audit row naming the package, seal, user and machine is written to
                        // the logs table after the removal.
                        Log.Utilidades.InsertData("Accion,Usuario,Pantalla,Registro,CompaniaID", "'Elmino','" + Log.usuarioID + "','ESCANEAR','Se Elimino  el PAQUETE : " + SqlTexto(tracking) + " del sello " + SqlTexto(tbsello.Text) + " en la PC NAME " + Environment.MachineName + "','" + Log.CompaniaID + "'", "logs");

                    }
                }
            }


        }

        /// <summary>
        /// Removes every occurrence of each comma-separated prefix anywhere in the tracking, not
        /// only at the start. For example, "XX12YY3" with "XX,YY" gives "123".
        /// </summary>
        private string replacePrefijo(string Tracking, string Prefijo)
        {
            string RpStrin = Tracking;
            string[] lprefijos = Prefijo.Split(',');
            foreach (var item in lprefijos)
            {
                // Prefixes are applied in list order, so a later prefix sees the text left by
                // earlier replacements.
                RpStrin = RpStrin.Replace(item, "");
            }


            return RpStrin;
        }

        /// <summary>
        /// Adds a tracking through the same duplicate check as the Enter handler. It skips the
        /// manifest and seal checks and the letter check. EscaneadoPr is set to "si" before
        /// anything else.
        /// </summary>
        public void EscanerBackup(string tracking)
        {
            EscaneadoPr = "si";
            tbTracking.Text = tracking;
            if (Log.ldcontenedores != null)
            {
                // This local reads "CambiarTracking" directly from lparametros, hiding the field
                // of the same name used by the Enter handler.
                string CambiarTracking = lparametros.FirstOrDefault(x => x.ParametroID == "CambiarTracking").ParametroValor;
                if (CambiarTracking == "1" && this.tbTracking.Text.Length >= 18)
                {

                    tracking = this.tbTracking.Text.Substring(4, 14) + this.tbTracking.Text.Substring(0, 4);
                }
                // A duplicate gets the same rejection sound and message as a manual scan, and
                // Escanear is not called.
                if (Log.ldcontenedores.Where(x => x.Paquete == tracking).Count() > 0)
                {
                    string ArchivoError = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav"; ;

                    if (lSonidos.FirstOrDefault(x => x.Accion == "Embarcado") != null)
                    {
                        ArchivoError = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\" + lSonidos.FirstOrDefault(x => x.Accion == "Embarcado").Nombre;
                    }
                    this.lError.Text = "!!Ya Registrado!!";

                    tbTracking.Text = string.Empty;
                    SoundPlayer s1 = new SoundPlayer(ArchivoError);
                    if (System.IO.File.Exists(ArchivoError))
                    {
                        s1.Play();
                    }


                }
                else { Escanear(tbTracking.Text); }







            }
            else
            {
                // With no container list loaded, the tracking goes straight to Escanear.
                Escanear(tbTracking.Text);
            }
        }
        /// <summary>
        /// Rebuilds the pending-package grid so that it leaves out everything already in the loaded
        /// container list. It does nothing when no list is loaded.
        /// </summary>
        private void validarPendientes()
        {
            if (Log.ldcontenedores != null)
            {
                DataSet ds = new DataSet();
                ds = Log.Utilidades.GetPaquetesPendientes(Log);
                // An empty query result keeps the previous pending list rather than clearing it.
                if (Log.Utilidades.GetRowData(ds))
                {
                    Log.lPaquetesPendientes = Util.DatatableToClass<PaquetesPendientes>(ds.Tables[0]).ToList();
                }

                foreach (var item in Log.ldcontenedores)
                {
                    // This null guard covers the case where no pending list has ever been loaded.
                    if (Log.lPaquetesPendientes != null)
                    {
                        // Only the first matching pending entry is removed for each container
                        // package.
                        if (Log.lPaquetesPendientes.Where(x => x.Paquete.ToString() == item.Paquete.ToString()).Count() > 0)
                        {
                            Log.lPaquetesPendientes.Remove(Log.lPaquetesPendientes.First(x => x.Paquete == item.Paquete));
                        }
                    }
                }

                this.gridControl2.DataSource = Log.lPaquetesPendientes;
                this.gridControl2.RefreshDataSource();
            }
        }


    }

}
