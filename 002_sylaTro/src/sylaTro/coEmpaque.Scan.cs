/*
 * Processes one scanned tracking code for the packing form. The code is first rewritten according
 * to company parameters and the carrier. The matching guide is then looked up and checked in a
 * fixed order; the first failing check shows a message in lError, plays a sound and stops. If
 * every check passes, optional per-client daily limits are applied. The package is then added as
 * one or more rows to lpcontenedores, which Log.ldcontenedores shares so the limit checks on later
 * scans can see it, and a backup file, the grids, the pending list and the running weight are all
 * updated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using HidLibrary;
using System.IO;
using System.Data.OleDb;
using System.Text.Json;
using DevExpress.XtraGrid;
using DevExpress.XtraBars.Ribbon;
using System.Media;
using RestSharp;
using DevExpress.XtraPrinting;
using System.Configuration;
using DevExpress.XtraPdfViewer;
using System.Json;
using Microsoft.Azure.Management.ResourceManager.Fluent.Core;
using Azure;
using DevExpress.XtraLayout;
using System.Web.Script.Serialization;
using System.Data.SqlClient;
using System.Speech.Synthesis;
using DevExpress.XtraEditors.DXErrorProvider;
using Affixus.DefaultLog;
using Affixus.Common.Ssf;
using Newtonsoft.Json.Linq;
using Affixus.Common.Ssf.Impl;
using BarcodeLib;
using Microsoft.Reporting.WinForms;
using DevExpress.XtraRichEdit.Model.History;
using System.Runtime.Remoting.Contexts;
using sylaTro;
using WinSCP;
using SpreadsheetGear;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraSpreadsheet.Commands;
using Log = AppGlobals.LogGlobal;
using DevExpress.Xpo;
using Identity = Microsoft.Azure.Management.ResourceManager.Fluent.Core.Identity;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraDialogs;
using DevExpress.Export;
using DevExpress.Pdf;
using Microsoft.SharePoint;
using DevExpress.XtraReports.UI;
using System.Transactions;
using AppGlobals;
using System.Drawing.Printing;
using DevExpress.XtraRichEdit;
using System.Reflection.Emit;
using System.Collections.Immutable;

#pragma warning disable CA1416
namespace sylaTro
{
    public partial class coEmpaque : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Metodos

        /// <summary>
        /// Each branch ends by clearing tbTracking, but it is a by-value string parameter, so this
        /// only stops later steps in this method from reusing it and does not change the caller's
        /// text.
        /// </summary>
        public void Escanear(string tbTracking)
        {
            // UK receives the raw scan, before any parameter-driven rewriting below.
            UK(tbTracking);

            // When the company parameter is "1", the scan is swapped for the value
            // GetGuiabyTracking returns, and every later step works on that value.
            if(Log.Utilidades.ParametroValor(Log.CompaniaID, "GetGuiabyTracking")=="1")
            {
                tbTracking = GetGuiabyTracking(tbTracking);
            }
            CostaRica();
            Zippy();


            var guias = new guias();
            string sonido = string.Empty;
            // pendiente is read before validation and is only used by the prepaid check further
            // down, which treats "0" as not yet invoiced.
            string pendiente = Util.PrePagoFActurada(tbTracking, Log).ToString();
            validarPendientes();
            // Starts as true and is only set to false inside the daily-alert block, so if alerts
            // are off, the package is always added.
            bool FOBcliente = true;
            string Embarque = "";

            // Embarque stays empty when no category is selected, so the carrier branch below only
            // runs if the CategoriaP parameter matches that state.
            if ((object)cbCategoria.EditValue != null)
            {
                Embarque = ((object)cbCategoria.EditValue).ToString();
            }


            // Carrier trimming only happens when the selected category equals the CategoriaP
            // parameter and CategoriaPrint is "1".
            if (Log.Utilidades.ParametroValor(Log.CompaniaID, "CategoriaP") == Embarque && Log.Utilidades.ParametroValor(Log.CompaniaID, "CategoriaPrint") == "1")
            {
                TrackingValidator tr = new TrackingValidator();
                // CarrierID is already upper-cased, so each comparison below matches the
                // upper-cased carrier name.
                var CarrierID = tr.Transportistagetbytracking(tbTracking).ToUpper();

                if (CarrierID.ToUpper() == "USPS".ToUpper())
                {
                    // The RecortarTracking entry must exist in lparametros, because the
                    // FirstOrDefault result is dereferenced directly; the same holds for the DHL
                    // and Fedex branches.
                    tbTracking = tr.GetTrackingNumber(tbTracking, sylaTro.Carrier.USPS, lparametros.FirstOrDefault(x => x.ParametroID == "RecortarTracking").ParametroValor);
                }
                if (CarrierID.ToUpper() == "DHL".ToUpper())
                {
                    tbTracking = tr.GetTrackingNumber(tbTracking, sylaTro.Carrier.DHL, lparametros.FirstOrDefault(x => x.ParametroID == "RecortarTracking").ParametroValor);
                }

                if (CarrierID.ToUpper() == "Fedex".ToUpper())
                {
                    tbTracking = tr.GetTrackingNumber(tbTracking, sylaTro.Carrier.Fedex, lparametros.FirstOrDefault(x => x.ParametroID == "RecortarTracking").ParametroValor);
                }

                // TrackingGuia runs on every code in this branch, including when none of the three
                // carriers matched.
                tbTracking = Log.Utilidades.TrackingGuia(tbTracking, Log);
            }



            // For company 25, a 12-character code gets the package suffix "0001" and becomes 16
            // characters long.
            if (Log.CompaniaID == "25" )
            {
                if (tbTracking.Length == 12) // 12-8764994792
                {
                    tbTracking = tbTracking + "0001"; //12-8764994792-0001
                }
            }

            // The PTY rule repeats the length test, so a code already extended by the company-25
            // rule (16 characters) is not extended a second time.
            if (tbTracking.ToUpper().Contains("PTY"))
            {
                if (tbTracking.Length == 12) // 12-8764994792
                {
                    tbTracking = tbTracking + "0001"; //12-8764994792-0001
                }
            }


            // Codes shorter than 10 characters are rejected before any lookup, and the popup stays
            // open because its Hide call is in the else branch.
            if (tbTracking.Length < 10)
            {
                sonido = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";
                lError.Text = "No Identificado".ToUpper();

                // The sound plays asynchronously, and only if the file exists, so a missing sound
                // file just leaves the label message on screen.
                SoundPlayer simpleSound2 = new SoundPlayer(sonido);
                if (File.Exists(sonido))
                {
                    simpleSound2.Play();
                }
                ;
                tbTracking = string.Empty;
            }
            else
            {
                string CambiarTracking = Log.Utilidades.ParametroValor(Log.CompaniaID, "CambiarTracking");

                if (CambiarTracking == "1")
                {
                    // Example: "001234567890123456" (18 characters) has its first four characters
                    // moved to the end, giving "345678901234560012"; any characters after position
                    // 18 are dropped.
                    if (tbTracking.Substring(0, 2) == "00" && tbTracking.Length >= 18)
                    {
                        tbTracking = tbTracking.Substring(4, 14) + tbTracking.Substring(0, 4); //12-8764994792-0001
                    }

                }

                // Each of these three flags appends "0001" on its own, so when two of them are on,
                // the suffix is appended once for each.
                if (zippyApi.ZippyApi == "1")
                {
                    tbTracking = tbTracking + "0001"; //12-8764994792-0001
                }

                if (Log.Utilidades.ParametroValor(Log.CompaniaID, "UK") == "1")
                {
                    tbTracking = tbTracking + "0001"; //12-8764994792-0001
                }

                if (Log.Utilidades.ParametroValor(Log.CompaniaID, "CostaRica") == "1")
                {
                    tbTracking = tbTracking + "0001"; //12-8764994792-0001
                }


                // The guide is looked up in both the current company and its alternate company.
                string cominiaAlterna = Log.Utilidades.GetCompaniaAlterna(Log, Log.CompaniaID, Log.token);

                // The filter is passed as text that builds its quotes with char(39) concatenation,
                // so the tracking sits inside two levels of quoting and each single quote in it is
                // written as four.
                guias = Log.Utilidades.GetGuiaDato(Log, "'G.CompaniaID in(' + char(39) + '" + Log.CompaniaID + "' + char(39) + ',' + char(39) + '" + cominiaAlterna + "' + char(39) +') and P.Paquete='+ char(39) + '" + tbTracking.Replace("'", "''''") + "' + char(39)");

                bool Palerta = false;

                // A null guia means no package row matched in either company.
                if (guias.guia == null) //si no existe
                {
                    sonido = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";
                    lError.Text = "No Identificado".ToUpper();

                    SoundPlayer simpleSound2 = new SoundPlayer(sonido);
                    if (File.Exists(sonido))
                    {
                        simpleSound2.Play();
                    }
                    ;
                    tbTracking = string.Empty;
                }
                else
                {

                    // Only the exact value "0" disables alerts for this guide; any other value,
                    // including null, enables them.
                    if (guias.Palerta == "0")
                    {
                        Palerta = false;
                    }
                    else
                    {
                        Palerta = true;
                    }


                    // All spaces are removed from the selected categories so that the
                    // comma-separated list can be searched with Contains.
                    string Categorias = (cbCategoria.EditValue as string ?? "").Trim().TrimEnd().TrimStart().Replace(" ", "");

                    // An empty category would always be contained in any string, so it is replaced
                    // by a space, which the space-free Categorias never contains, and
                    // uncategorized packages then fail the category check when ckCategoria is on.
                    if (guias.Categoria == "")
                    {
                        guias.Categoria = " ";
                    }

                    // From here on, checks run in order and only the first one that fails acts:
                    // category, missing content, pass to cargo, route, already packed, service,
                    // prepaid not invoiced, retained.
                    if (!Categorias.Contains(guias.Categoria) && ckCategoria.Checked == true) //valida el campo de la categoria
                    {
                        sonido = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\" + lSonidos.FirstOrDefault(x => x.Accion == "Categoria").Nombre;
                        lError.Text = "Categoria Incorrecta".ToUpper();
                        SoundPlayer simpleSound2 = new SoundPlayer(sonido);
                        if (File.Exists(sonido))
                        {
                            simpleSound2.Play();
                        }
                        ;
                        tbTracking = string.Empty;
                    }
                    else if (string.IsNullOrEmpty(guias.Contenido))
                    {
                        sonido = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\" + lSonidos.FirstOrDefault(x => x.Accion == "Contenido").Nombre;
                        lError.Text = "SIN Contenido".ToUpper();
                        SoundPlayer simpleSound2 = new SoundPlayer(sonido);
                        if (File.Exists(sonido))
                        {
                            simpleSound2.Play();
                        }
                        ;

                        tbTracking = string.Empty;
                    }
                    else if (guias.Categoria.Contains(Log.Utilidades.ParametroValor(Log.CompaniaID, "PasaraCarga")))
                    {
                        sonido = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\" + lSonidos.FirstOrDefault(x => x.Accion == "PasaraCarga").Nombre;
                        lError.Text = "PASAR A CARGA".ToUpper();
                        SoundPlayer simpleSound2 = new SoundPlayer(sonido);
                        if (File.Exists(sonido))
                        {
                            simpleSound2.Play();
                        }
                        ;

                        tbTracking = string.Empty;
                    }
                    else if (guias.idruta != (cbRutas.EditValue as string) & ckDestino.Checked == true)
                    {
                        sonido = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";
                        lError.Text = "Ruta Incorrecta".ToUpper();
                        SoundPlayer simpleSound2 = new SoundPlayer(sonido);
                        if (File.Exists(sonido))
                        {
                            simpleSound2.Play();
                        }
                        ;
                        tbTracking = string.Empty;
                    }
                    else if (guias.ContenedorID != "0" || guias.ContenedorID == "")
                    {
                        sonido = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\" + lSonidos.First(x => x.Accion == "Embarcado").Nombre;
                        lError.Text = "PAQUETE EMPACADO EN LA VALIJA #:".ToUpper() + guias.numeroec + "Agreado Por  " + guias.ContenedorAgregadoPor;
                         SoundPlayer simpleSound2 = new SoundPlayer(sonido);
                        if (File.Exists(sonido))
                        {
                            simpleSound2.Play();
                        }
                        ;

                        tbTracking = string.Empty;
                    }
                    else if (guias.idservicio != (cbServicios.EditValue as string) & ckServicioControl.Checked == true & !guias.guia.Contains("DP01-"))
                    {
                        sonido = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";
                        lError.Text = "Servicio Incorrecto".ToUpper();
                        SoundPlayer simpleSound2 = new SoundPlayer(sonido);
                        if (File.Exists(sonido))
                        {
                            simpleSound2.Play();
                        }
                        ;
                        tbTracking = string.Empty;
                    }
                    else if (pendiente == "0" & guias.PrePago == "1")
                    {
                        sonido = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Retenido.wav";
                        lError.Text = "!!!Paquete Prepago sin Facturar!!!".ToUpper();
                        SoundPlayer simpleSound2 = new SoundPlayer(sonido);
                        if (File.Exists(sonido))
                        {
                            simpleSound2.Play();
                        }
                        ;

                        tbTracking = string.Empty;
                    }
                    else if ((guias.Retener == "1" | guias.Retener == "True") & !(cbCategoria.EditValue as string ?? "").Contains(guias.Categoria))
                    {

                        if (guias.Categoria.Contains(Log.Utilidades.ParametroValor(Log.CompaniaID, "PasaraCarga")))
                        {
                            sonido = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\" + lSonidos.FirstOrDefault(x => x.Accion == "PasaraCarga").Nombre;

                        }
                        else
                        {
                            // The sound is chosen by using the guide's first comma-separated
                            // category as the Accion key in lSonidos.
                            sonido = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\" + lSonidos.FirstOrDefault(x => x.Accion == guias.Categoria.Split(',')[0]).Nombre;
                        }
                        lError.Text = "!!!Retenido!!!".ToUpper();
                        SoundPlayer simpleSound2 = new SoundPlayer(sonido);
                        if (File.Exists(sonido))
                        {
                            simpleSound2.Play();
                        }
                        ;
                        tbTracking = string.Empty;
                    }
                    else
                    {
                        // Weight comes from the f_PaquetePeso scalar function, called with the
                        // final, suffixed tracking, and is read from the first cell of the first
                        // table.
                        double peso = double.Parse(Log.Utilidades.ExecSqlDirect(Log.token, "V", "Select [dbo].[f_PaquetePeso]('" + Log.CompaniaID + "','" + tbTracking.Replace("'", "''") + "')", "01").Tables[0].Rows[0][0].ToString());
                        AlertaDigitados alerta = new AlertaDigitados();
                        // Daily limits only apply when ECAlertasActivas is "1" and the guide has
                        // alerts enabled.
                        if (lparametros.FirstOrDefault(x => x.ParametroID == "ECAlertasActivas").ParametroValor == "1" & Palerta)
                        {
                            double fobacu = 0;
                            if (Log.ldcontenedores != null)
                            {
                                fobacu = Log.ldcontenedores.Where(x => x.ClienteID == guias.idcliente).Sum(x => x.FOB);
                            }

                            // contador is overwritten from the daily totals further down, so this
                            // count is not used by the limit checks.
                            int contador = Log.ldcontenedores?.Where(x => x.ClienteID == guias.idcliente).Count() ?? 0;
                            var idpaquetes = Log.ldcontenedores?.Select(row => row.ID).Distinct();
                            // Uniquiid counts the distinct guides already in the container list,
                            // plus this one if it is new. Example: rows for guides A, A and B give
                            // 2; scanning C gives 3; scanning A again gives 2; a null or empty
                            // list gives 1.
                            int Uniquiid = Log.ldcontenedores?.Select(row => row.ID).Distinct().Count() ?? 0;

                            if (idpaquetes == null || !(idpaquetes).Contains(guias.idguia))
                            {
                                Uniquiid++;
                            }

                            // The thresholds are parsed directly from parameters, so each entry
                            // must exist and hold a number.
                            double fob = double.Parse(lparametros.FirstOrDefault(x => x.ParametroID == "FobAlerta").ParametroValor);
                            double fobguia = double.Parse(guias.SeguroValorDeclardo);
                            double peso2 = double.Parse(lparametros.FirstOrDefault(x => x.ParametroID == "PesoAlerta").ParametroValor);
                            int cantidad = int.Parse(lparametros.FirstOrDefault(x => x.ParametroID == "AlertaCanPaq").ParametroValor);


                            // Gets this client's and supplier's totals for the day in the selected
                            // embarque; Cantidad, FOB and Peso come back as strings and are parsed
                            // below.
                            alerta = Log.Utilidades.Sp_GetDigitadosClientesDiaEC(guias.idcliente, guias.suplidorid, Log, cbEmbarque.EditValue.ToString());

                            contador = int.Parse(alerta.Cantidad);



                            // Clients in the Personal category are blocked once the day's count is
                            // above AlertaCanPaq, unless ckFOBPermitir is checked.
                            if (int.Parse(alerta.Cantidad) > cantidad && guias.ClienteCategoria.ToUpper() == "Personal".ToUpper() && ckFOBPermitir.Checked == false)
                            {
                                FOBcliente = false;
                            }

                            // Example: day FOB 150, this guide 60, FobAlerta 200: 210 > 200 blocks
                            // the package when Uniquiid > 1, and alerta.FOB becomes "210" for the
                            // message.
                            if ((double.Parse(alerta.FOB)) + fobguia > fob && guias.ClienteCategoria.ToUpper() == "Personal".ToUpper() && ckFOBPermitir.Checked == false && Uniquiid > 1)
                            {
                                FOBcliente = false;
                                alerta.FOB = (double.Parse(alerta.FOB) + fobguia).ToString();
                            }

                            // This runs after the FOB check, so setting Uniquiid here does not
                            // change that check's result.
                            if (double.Parse(alerta.Cantidad) > 0 && (double.Parse(alerta.FOB)) + fobguia > fob)
                            {
                                Uniquiid = 2;
                            }

                            if (Uniquiid == 0)
                            {
                                FOBcliente = true;
                            }
                            else
                            {
                                alerta.Cantidad = alerta.Cantidad + contador.ToString();
                            }


                            // The weight limit compares the day's total weight from alerta with
                            // PesoAlerta; the weight of the current package is not added.
                            if (double.Parse(alerta.Peso) > peso2 && guias.ClienteCategoria.ToUpper() == "Personal".ToUpper() && ckFOBPermitir.Checked == false)
                            {
                                FOBcliente = false;
                            }





                        }

                        

                        // Three insert modes: Cajas expands the package into its boxes, checkEdit1
                        // expands the guide into all its packages, and otherwise a single row is
                        // added.
                        if (FOBcliente)
                        {
                            if (Cajas)
                            {
                                // Each coCajas row for this package becomes its own row, with
                                // CajaNo as the package number and with the client, guide and
                                // declared value of the parent guide.
                                string sql = "select * From [dbo].[coCajas] where Paquete='" + tbTracking.Replace("'", "''") + "'";
                                int i = 0;

                                DataSet ds = new DataSet();
                                ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", sql, Log.CompaniaID);

                                // If no boxes are found, nothing is added, no message or sound is
                                // given, and the popup is still hidden.
                                if (Log.Utilidades.GetRowData(ds))
                                {
                                    i = ds.Tables[0].Rows.Count;
                                    for (int x = 0; x < i; x++)
                                    {
                                        lRec = new contenedores();

                                        // Cont takes the count before the Add, so it holds the
                                        // row's zero-based position.
                                        lRec.Cont = lpcontenedores.Count().ToString();
                                        lRec.Paquete = ds.Tables[0].Rows[x]["CajaNo"].ToString();
                                        lRec.Peso = double.Parse(ds.Tables[0].Rows[x]["Peso"].ToString());
                                        lRec.Contenido = ds.Tables[0].Rows[x]["Contenido"].ToString();
                                        lcontenido.Text = ds.Tables[0].Rows[x]["Contenido"].ToString();

                                        lRec.ClienteID = guias.idcliente;
                                        lRec.Paq = guias.Paq;
                                        lRec.ID = guias.idguia;
                                        lRec.FOB = double.Parse(guias.SeguroValorDeclardo);

                                        lpcontenedores.Add(lRec);
                                        // Log.ldcontenedores points to this same list, so the
                                        // alert totals on the next scan include this row.
                                        Log.ldcontenedores = lpcontenedores;

                                        // The scanned tracking is recorded once per added row, so
                                        // a package with three boxes appears three times in the
                                        // backup.
                                        lEscaneados.Add(tbTracking);
                                        string fileNameToBackUp = ConfigurationSettings.AppSettings["fb_rootD"] + "Backup\\" + filenames;

                                        if (!Directory.Exists(ConfigurationSettings.AppSettings["fb_rootD"] + "Backup\\"))
                                        {
                                            Directory.CreateDirectory(ConfigurationSettings.AppSettings["fb_rootD"] + "Backup\\");
                                        }


                                        // The backup file is rewritten in full from lEscaneados on
                                        // every added row, under fb_rootD\Backup\ with the name
                                        // taken from filenames.
                                        System.IO.File.WriteAllLines(fileNameToBackUp, lEscaneados);
                                        lPaquetes.Text = lpcontenedores.Count().ToString();
                                        gridControl1.DataSource = lpcontenedores;
                                        gridControl1.RefreshDataSource();


                                        sonido = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Procesado.wav";
                                        lError.Text = "!!!PROCESADO!!!".ToUpper();
                                        SoundPlayer simpleSound2 = new SoundPlayer(sonido);
                                        if (File.Exists(sonido))
                                        {
                                            simpleSound2.Play();
                                        }
                                        ;

                                        // Only the first pending entry with this tracking is
                                        // removed for each row added.
                                        if (Log.lPaquetesPendientes != null)
                                        {
                                            if (Log.lPaquetesPendientes.Where(x => x.Paquete.ToString() == tbTracking).Count() > 0)
                                            {
                                                Log.lPaquetesPendientes.Remove(Log.lPaquetesPendientes.First(x => x.Paquete == tbTracking));
                                            }

                                        }

                                        gridControl2.DataSource = Log.lPaquetesPendientes;
                                        gridControl2.RefreshDataSource();
                                    }
                                    // The running weight treats a null editor value as 0 and adds
                                    // the package weight once, not once per box.
                                    sePeso.EditValue = ((double.Parse((sePeso.EditValue == null ? "0" : sePeso.EditValue.ToString()))) + peso).ToString();
                                    LpESO.Text = sePeso.EditValue.ToString();
                                    tbTracking = string.Empty;
                                }



                            }
                            else if (checkEdit1.Checked == true)
                            {
                                // The last four characters (the package suffix) are dropped to get
                                // the guide number. Example: a 16-character code ending in "0001"
                                // looks up its first 12 characters, and every package of that
                                // guide is loaded.
                                string sql = "select  P.* from COGuias G with(nolock) inner join  COGuiasPaquetes P with(nolock) on P.CompaniaID=G.CompaniaID and P.OficinaID=G.OficinaID and P.GuiaID = G.TransaccionID where G.CompaniaID='" + Log.CompaniaID + "' and G.Guia ='" + tbTracking.Substring(0, tbTracking.Length - 4).Replace("'", "''") + "'";
                                int i = 0;

                                DataSet ds = new DataSet();
                                ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", sql, Log.CompaniaID);

                                if (Log.Utilidades.GetRowData(ds))
                                {
                                    i = ds.Tables[0].Rows.Count;
                                    for (int x = 0; x < i; x++)
                                    {
                                        lRec = new contenedores();

                                        lRec.Cont = lpcontenedores.Count().ToString();
                                        lRec.Paquete = ds.Tables[0].Rows[x]["Paquete"].ToString();
                                        lRec.Peso = double.Parse(ds.Tables[0].Rows[x]["Peso"].ToString());
                                        lRec.Contenido = ds.Tables[0].Rows[x]["Descripcion"].ToString();
                                        lcontenido.Text = ds.Tables[0].Rows[x]["Descripcion"].ToString();
                                        lRec.ClienteID = guias.idcliente;
                                        lRec.Paq = guias.Paq;
                                        lRec.FOB = double.Parse(guias.SeguroValorDeclardo);
                                        lRec.ID = guias.idguia;
                                        lpcontenedores.Add(lRec);
                                        Log.ldcontenedores = lpcontenedores;
                                        lEscaneados.Add(tbTracking);
                                        string fileNameToBackUp = ConfigurationSettings.AppSettings["fb_rootD"] + "Backup\\" + filenames;

                                        if (!Directory.Exists(ConfigurationSettings.AppSettings["fb_rootD"] + "Backup\\"))
                                        {
                                            Directory.CreateDirectory(ConfigurationSettings.AppSettings["fb_rootD"] + "Backup\\");
                                        }


                                        System.IO.File.WriteAllLines(fileNameToBackUp, lEscaneados);
                                        lPaquetes.Text = lpcontenedores.Count().ToString();
                                        gridControl1.DataSource = lpcontenedores;
                                        gridControl1.RefreshDataSource();


                                        sonido = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Procesado.wav";
                                        // Guides with more than one package play the PAQM sound in
                                        // place of the normal processed sound.
                                        if (double.Parse(guias.Paquetes) > 1)
                                        {
                                            sonido = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\" + lSonidos.FirstOrDefault(x => x.Accion == "PAQM").Nombre;
                                        }
                                        lError.Text = "!!!PROCESADO!!!".ToUpper();

                                        SoundPlayer simpleSound2 = new SoundPlayer(sonido);
                                        if (File.Exists(sonido))
                                        {
                                            simpleSound2.Play();
                                        }
                                        ;

                                        if (Log.lPaquetesPendientes != null)
                                        {
                                            if (Log.lPaquetesPendientes.Where(x => x.Paquete.ToString() == tbTracking).Count() > 0)
                                            {
                                                Log.lPaquetesPendientes.Remove(Log.lPaquetesPendientes.First(x => x.Paquete == tbTracking));
                                            }

                                        }

                                        gridControl2.DataSource = Log.lPaquetesPendientes;
                                        gridControl2.RefreshDataSource();
                                        // In this mode, the running weight grows by each package
                                        // row's own weight rather than by the weight of the
                                        // scanned package.
                                        sePeso.EditValue = ((double.Parse((sePeso.EditValue == null ? "0" : sePeso.EditValue.ToString()))) + lRec.Peso).ToString();
                                        LpESO.Text = sePeso.EditValue.ToString();
                                    }
                                    tbTracking = string.Empty;
                                }
                            }
                            else
                            {





                                // Single-package mode adds exactly one row, using the weight from
                                // f_PaquetePeso.
                                lRec = new contenedores();
                                lRec.Cont = lpcontenedores.Count().ToString();
                                lRec.Paquete = tbTracking;
                                lRec.Peso = peso;
                                lRec.ClienteID = guias.idcliente;
                                lRec.FOB = double.Parse(guias.SeguroValorDeclardo);
                                lRec.Contenido = guias.Contenido;
                                lcontenido.Text = guias.Contenido;
                                lRec.Paq = guias.Paq;
                                lRec.ID = guias.idguia;
                                lpcontenedores.Add(lRec);
                                Log.ldcontenedores = lpcontenedores;
                                lEscaneados.Add(tbTracking);

                                string fileNameToBackUp = ConfigurationSettings.AppSettings["fb_rootD"] + "Backup\\" + filenames;

                                if (!Directory.Exists(ConfigurationSettings.AppSettings["fb_rootD"] + "Backup\\"))
                                {
                                    Directory.CreateDirectory(ConfigurationSettings.AppSettings["fb_rootD"] + "Backup\\");
                                }


                                System.IO.File.WriteAllLines(fileNameToBackUp, lEscaneados);
                                lPaquetes.Text = lpcontenedores.Count().ToString();
                                gridControl1.DataSource = lpcontenedores;
                                gridControl1.RefreshDataSource();


                                sonido = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Procesado.wav";
                                if (double.Parse(guias.Paquetes) > 1)
                                {
                                    sonido = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\" + lSonidos.FirstOrDefault(x => x.Accion == "PAQM").Nombre;
                                }
                                lError.Text = "!!!PROCESADO!!!".ToUpper();
                                SoundPlayer simpleSound2 = new SoundPlayer(sonido);
                                if (File.Exists(sonido))
                                {
                                    simpleSound2.Play();
                                }
                                ;

                                if (Log.lPaquetesPendientes != null)
                                {
                                    if (Log.lPaquetesPendientes.Where(x => x.Paquete.ToString() == tbTracking).Count() > 0)
                                    {
                                        Log.lPaquetesPendientes.Remove(Log.lPaquetesPendientes.First(x => x.Paquete == tbTracking));
                                    }

                                }

                                gridControl2.DataSource = Log.lPaquetesPendientes;
                                gridControl2.RefreshDataSource();
                                sePeso.EditValue = ((double.Parse((sePeso.EditValue == null ? "0" : sePeso.EditValue.ToString()))) + peso).ToString();
                                LpESO.Text = sePeso.EditValue.ToString();
                                tbTracking = string.Empty;
                            }


                        }
                        else
                        {
                            // FOBcliente is only set to false inside the alert block, so alerta
                            // here always holds the values returned by
                            // Sp_GetDigitadosClientesDiaEC.
                            sonido = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\" + lSonidos.FirstOrDefault(x => x.Accion == "FOB").Nombre;
                            lError.Text = "Clientes Excede los Limites Permitido Por Dia. Cantidad: " + alerta.Cantidad + " FOb: " + alerta.FOB + " Peso: " + alerta.Peso.ToString().ToUpper();
                            SoundPlayer simpleSound2 = new SoundPlayer(sonido);
                            if (File.Exists(sonido))
                            {
                                simpleSound2.Play();
                            }
                            ;

                            tbTracking = string.Empty;
                        }

                    }
                  
                }

                // Runs after every outcome of the lookup and validation, whether the package was
                // added or rejected.
                popupContainerControl1.Hide();
            }
        }


        #endregion
    }
}
