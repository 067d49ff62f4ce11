/*
 * Processes one scanned tracking number on the packing form. It either rejects the scan with a
 * message and a sound, or appends the package's rows to the container being packed. The scan is
 * first rewritten by company and carrier rules, because the guide lookup matches the package text
 * exactly, and only then is it resolved to a guide record. The guide then passes an ordered chain
 * of checks: category, content, cargo transfer, route, container, service, prepaid billing,
 * retention and daily client limits. The first failing check ends the scan. Accepted rows go into
 * lpcontenedores, which is also published as Log.ldcontenedores so later scans' limit checks see
 * it; lEscaneados is rewritten to a backup file, matching entries leave Log.lPaquetesPendientes,
 * and the running weight in sePeso grows.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Log;
using JsonSerializer = Newtonsoft.Json.JsonSerializer;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using Newtonsoft.Json;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraBars.Docking;
using RestSharp;
using DevExpress.Data.Linq;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Layout;
using Point = System.Drawing.Point;
using System.Net.NetworkInformation;
using Azure.AI.FormRecognizer.Models;
using DevExpress.Utils;
using sylaTro;
using DevExpress.XtraGrid.Views.Tile;
using System.Runtime.CompilerServices;
using DevExpress.Utils.Menu;
using ralteniaReportes;
using DevExpress.DataAccess.Native.ObjectBinding;
using DevExpress.XtraReports.Design;
using DevExpress.Pdf;
using DevExpress.Printing.ExportHelpers;
using Utilities;


namespace sylaTro
{
    public partial class coEmpaque : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Takes the raw scanner text and returns nothing. Its effects reach only form labels and
        /// grids, the shared lists and the backup file. Every outcome writes lError and plays a
        /// sound from the folder named by the fb_media parameter when that file exists.
        /// </summary>
        public void EscanearTracking(string tbTracking)
        {
            // UK receives the raw scan before any rewriting, while CostaRica and Zippy below run
            // after the optional guide substitution.
            UK(tbTracking);
            // When the company parameter GetGuiabyTracking is "1", the scanned value is swapped
            // for what GetGuiabyTracking returns before any other rule sees it. The prepaid check
            // and every rewrite step below therefore work on the substituted value.
            if (Log.Utilidades.ParametroValor(Log.CompaniaID, "GetGuiabyTracking") == "1")
            {
                tbTracking = GetGuiabyTracking(tbTracking);
            }

            // These run on every scan ahead of the suffix rules; Zippy in particular runs before
            // zippyApi.ZippyApi is read to decide on an extra suffix.
            CostaRica();
            Zippy();
            // Placeholder record, replaced by the lookup result once the tracking is long enough;
            // it is never read on the short-tracking path.
            guias guia = new guias();
            // Path of the sound chosen for the outcome; each branch builds it from the fb_media
            // folder and plays it only if the file exists.
            string tSon = string.Empty;

            // Computed from the scan before carrier trimming and suffixes are applied, and kept as
            // text. Later only the value "0" matters, where it combines with the guide's PrePago
            // flag to hold prepaid packages.
            string prepago = Util.PrePagoFActurada(tbTracking, Log).ToString();

            // Runs before the lookup; entries in Log.lPaquetesPendientes are later removed one at
            // a time as matching packages are accepted.
            validarPendientes();
            // Starts as permitted and is cleared only inside the daily-limit block, so when that
            // block is skipped the package is always added.
            bool permitirporFOb = true;
            string valCat = "";

            // EditValue is null when no category is chosen; valCat then stays empty for the
            // comparison below.
            if (cbCategoria.EditValue != null)
            {
                valCat = cbCategoria.EditValue.ToString();
            }


            // Carrier normalization runs only when the selected category equals the CategoriaP
            // parameter and CategoriaPrint is "1"; otherwise the scan goes straight to the company
            // suffix rules.
            if ((Log.Utilidades.ParametroValor(
                     Log.CompaniaID, "CategoriaP") ==
                 valCat) && (Log.Utilidades.ParametroValor(Log.CompaniaID, "CategoriaPrint") == "1"))
            {
                var TrackingVal = new TrackingValidator();
                // Both sides are upper-cased, so the carrier name matches regardless of case.
                // Carriers other than USPS, DHL and Fedex skip trimming and go straight to
                // TrackingGuia. Each trim reads the RecortarTracking parameter, which must exist
                // in lparametros; otherwise FirstOrDefault yields null and the property access
                // throws.
                var transportista = TrackingVal.Transportistagetbytracking(tbTracking).ToUpper();

                if (transportista.ToUpper() == "USPS".ToUpper())
                {
                    tbTracking = TrackingVal.GetTrackingNumber(tbTracking, Carrier.USPS,
                        lparametros.FirstOrDefault(x => x.ParametroID == "RecortarTracking").ParametroValor);
                }

                if (transportista.ToUpper() == "DHL".ToUpper())
                {
                    tbTracking = TrackingVal.GetTrackingNumber(tbTracking, Carrier.DHL,
                        lparametros.FirstOrDefault(x => x.ParametroID == "RecortarTracking").ParametroValor);
                }

                if (transportista.ToUpper() == "Fedex".ToUpper())
                {
                    tbTracking = TrackingVal.GetTrackingNumber(tbTracking, Carrier.Fedex,
                        lparametros.FirstOrDefault(x => x.ParametroID == "RecortarTracking").ParametroValor);
                }

                // Applied after any carrier trim, so TrackingGuia receives the shortened number
                // whenever one of the three carriers matched.
                tbTracking = Log.Utilidades.TrackingGuia(tbTracking, Log);
            }


            // For company 25 a 12-character scan gets the package suffix "0001", e.g.
            // "ABCDEFGHIJKL" becomes "ABCDEFGHIJKL0001".
            if (Log.CompaniaID == "25")
            {
                if (tbTracking.Length == 12)
                {
                    tbTracking += "0001";
                }
            }

            // The same 12-character rule applies to scans containing PTY in any case. The
            // company-25 rule has already made such a scan 16 characters long, so the two rules
            // never both add the suffix to one scan.
            if (tbTracking.ToUpper().Contains("PTY"))
            {
                if (tbTracking.Length == 12)
                {
                    tbTracking += "0001";
                }
            }

            // After all rewrites, anything under 10 characters is rejected as unidentified. Every
            // rejection below follows the same pattern: build the sound path, show the upper-cased
            // message, play only if the file exists, then clear the tracking.
            if (tbTracking.Length < 10)
            {
                tSon = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";
                lError.Text = "No Identificado".ToUpper();
                var player = new System.Media.SoundPlayer(tSon);
                if (System.IO.File.Exists(tSon))
                {
                    player.Play();
                }

                tbTracking = string.Empty;
            }
            else
            {
                // Runs only on scans of 10 or more characters, which is what makes the
                // two-character Substring below safe.
                var amz = Log.Utilidades.ParametroValor(Log.CompaniaID, "CambiarTracking");
                if (amz == "1")
                {
                    // A scan starting with "00" and at least 18 long has its first four characters
                    // moved after the next 14. Example: "001234567890123456" gives
                    // "34567890123456" + "0012" = "345678901234560012". Any characters past
                    // position 18 are dropped.
                    if (tbTracking.Substring(0,2)=="00" && tbTracking.Length >= 18)
                    {
                        tbTracking = tbTracking.Substring(4, 14) + tbTracking.Substring(0, 4);
                    }
                }

                // Each of these three flags appends its own "0001" independently of the others,
                // unlike the 12-character rules above, which check the length first.
                if (zippyApi.ZippyApi == "1")
                {
                    tbTracking += "0001";
                }

                if (Log.Utilidades.ParametroValor(Log.CompaniaID, "UK") == "1")
                {
                    tbTracking += "0001";
                }

                if (Log.Utilidades.ParametroValor(Log.CompaniaID, "CostaRica") == "1")
                {
                    tbTracking += "0001";
                }

                // The guide is searched in both the current company and the alternate company
                // returned here, so a package registered under either one is found.
                string IDMMIA = Log.Utilidades.GetCompaniaAlterna(Log, Log.CompaniaID, Log.token);
                // The filter is assembled as an expression in which char(39) produces each
                // apostrophe. Apostrophes in the tracking are therefore quadrupled rather than
                // doubled, to survive the extra level of quoting. It matches P.Paquete exactly,
                // which is why all rewriting and suffixing must happen first.
                guia = Log.Utilidades.GetGuiaDato(Log,
                    "'G.CompaniaID in(' + char(39) + '" + Log.CompaniaID + "' + char(39) + ',' + char(39) + '" + IDMMIA +
                    "' + char(39) +') and P.Paquete='+ char(39) + '" + tbTracking.Replace("'", "''''") + "' + char(39)");
                // Decides whether the daily-limit checks run at all; set from the guide's Palerta
                // field.
                bool hasPallets = false;

                // A null guide number means no package matched the rewritten tracking in either
                // company.
                if (guia.guia == null)
                {
                    tSon = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";
                    lError.Text = "No Identificado".ToUpper();
                    var player = new System.Media.SoundPlayer(tSon);
                    if (System.IO.File.Exists(tSon))
                    {
                        player.Play();
                    }

                    tbTracking = string.Empty;
                }
                else
                {
                    // Only the exact text "0" means no alert; any other value, including null,
                    // turns the limit checks on.
                    if (guia.Palerta == "0")
                    {
                        hasPallets = false;
                    }
                    else
                    {
                        hasPallets = true;
                    }

                    // Null when the editor's value is not a string. Spaces are removed, so a
                    // selection such as "A, B" becomes "A,B" before the containment test.
                    string cat = ((cbCategoria.EditValue) as string)?.Trim().TrimEnd().TrimStart().Replace(" ", "");

                    // An empty category is contained in any string and would always pass the check
                    // below. A single space cannot occur in the space-stripped selection, so
                    // uncategorized packages fail when ckCategoria is checked.
                    if (guia.Categoria == "")
                    {
                        guia.Categoria = " ";
                    }

                    
                        // The guide's category must appear inside the selected text; e.g.
                        // selection "A,B" accepts category "B". The check is skipped entirely when
                        // ckCategoria is unchecked, and the rejection sound is looked up in
                        // lSonidos by action name.
                        if ((!(cat ?? "").Contains(guia.Categoria)) && (ckCategoria.Checked))
                        {
                            tSon = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\" +
                                   lSonidos.FirstOrDefault(x => x.Accion == "Categoria").Nombre;
                            lError.Text = "Categoria Incorrecta".ToUpper();
                            var player = new System.Media.SoundPlayer(tSon);
                            if (System.IO.File.Exists(tSon))
                            {
                                player.Play();
                            }

                            tbTracking = string.Empty;
                        }
                        else
                        {
                            // A package with null or empty content is rejected before any route,
                            // service or billing rule is considered.
                            if (string.IsNullOrEmpty(guia.Contenido))
                            {
                                tSon = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\" +
                                       lSonidos.FirstOrDefault(x => x.Accion == "Contenido").Nombre;
                                lError.Text = "SIN Contenido".ToUpper();
                                var player = new System.Media.SoundPlayer(tSon);
                                if (System.IO.File.Exists(tSon))
                                {
                                    player.Play();
                                }

                                tbTracking = string.Empty;
                            }
                            else
                            {
                                // Categories containing the PasaraCarga parameter value are
                                // diverted to cargo instead of being packed here.
                                if (guia.Categoria.Contains(Log.Utilidades.ParametroValor(Log.CompaniaID, "PasaraCarga")))
                                {
                                    tSon = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor +
                                           "\\" + lSonidos.FirstOrDefault(x => x.Accion == "PasaraCarga").Nombre;
                                    lError.Text = "PASAR A CARGA".ToUpper();
                                    var player = new System.Media.SoundPlayer(tSon);
                                    if (System.IO.File.Exists(tSon))
                                    {
                                        player.Play();
                                    }

                                    tbTracking = string.Empty;
                                }
                                else
                                {
                                    // The guide's route must equal the selected route when
                                    // ckDestino is checked. A non-string selection yields null and
                                    // so rejects every guide that has a route.
                                    if ((guia.idruta != cbRutas.EditValue as string) && ckDestino.Checked)
                                    {
                                        tSon = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor +
                                               "\\Error.wav";
                                        lError.Text = "Ruta Incorrecta".ToUpper();
                                        var player = new System.Media.SoundPlayer(tSon);
                                        if (System.IO.File.Exists(tSon))
                                        {
                                            player.Play();
                                        }

                                        tbTracking = string.Empty;
                                    }
                                    else
                                    {
                                        // Any ContenedorID other than "0" means the package
                                        // already sits in a container; the message names its
                                        // number and who added it. Here the sound is found with
                                        // First, so an "Embarcado" entry must exist in lSonidos or
                                        // the call throws.
                                        if (guia.ContenedorID != "0" || guia.ContenedorID == "")
                                        {
                                            tSon = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media")
                                                .ParametroValor + "\\" +
                                                   lSonidos.First(x => x.Accion == "Embarcado").Nombre;
                                            lError.Text = "PAQUETE EMPACADO EN LA VALIJA #:".ToUpper() +
                                                          guia.numeroec +
                                                          "Agreado Por  " + guia.ContenedorAgregadoPor;
                                            var player = new System.Media.SoundPlayer(tSon);
                                            if (System.IO.File.Exists(tSon))
                                            {
                                                player.Play();
                                            }

                                            tbTracking = string.Empty;
                                        }
                                        else
                                        {
                                            // When ckServicioControl is checked, the service must
                                            // match the selected service. Guides whose number
                                            // contains "DP01-" bypass this check.
                                            if ((guia.idservicio != cbServicios.EditValue as string) && ckServicioControl.Checked && !guia.guia.Contains("DP01-"))
                                            {
                                                tSon = lparametros
                                                           .FirstOrDefault(x => x.ParametroID == "fb_media")
                                                           .ParametroValor + "\\Error.wav";
                                                lError.Text = "Servicio Incorrecto".ToUpper();
                                                var player = new System.Media.SoundPlayer(tSon);
                                                if (System.IO.File.Exists(tSon))
                                                {
                                                    player.Play();
                                                }

                                                tbTracking = string.Empty;
                                            }
                                            else
                                            {
                                                // A guide flagged prepaid ("1") is held when the
                                                // billing check near the start of the method
                                                // returned "0".
                                                if ((prepago == "0") && (guia.PrePago == "1"))
                                                {
                                                    tSon = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media")
                                                           .ParametroValor + "\\Retenido.wav";
                                                    lError.Text = "!!!Paquete Prepago sin Facturar!!!".ToUpper();
                                                    var player = new System.Media.SoundPlayer(tSon);
                                                    if (System.IO.File.Exists(tSon))
                                                    {
                                                        player.Play();
                                                    }

                                                    tbTracking = string.Empty;
                                                }
                                                else
                                                {
                                                    //Retener o Categorias Automaticas.

                                                    if ((guia.Retener == "1" | guia.Retener == "True") &
                                                        !((cbCategoria.EditValue as string) ?? "").Contains(guia.Categoria))
                                                    {
                                                        // Reached when Retener is "1" or "True" and the
                                                        // selected category does not contain the guide's
                                                        // category; the non-short-circuit operators evaluate
                                                        // both sides. The sound is the cargo one, or else
                                                        // the lSonidos entry named after the first
                                                        // comma-separated category ("B,C" picks "B"). That
                                                        // entry must exist or .Nombre throws.
                                                        if (guia.Categoria.Contains(Log.Utilidades.ParametroValor(
                                                            Log.CompaniaID, "PasaraCarga")))
                                                        {
                                                            tSon = lparametros
                                                                       .FirstOrDefault(x => x.ParametroID == "fb_media")
                                                                       .ParametroValor + "\\" + lSonidos
                                                                       .FirstOrDefault(x =>
                                                                           x.Accion == "PasaraCarga").Nombre;
                                                        }
                                                        else
                                                        {
                                                            tSon = lparametros
                                                                .FirstOrDefault(x => x.ParametroID == "fb_media")
                                                                .ParametroValor + "\\" + lSonidos
                                                                .FirstOrDefault(x =>
                                                                    x.Accion ==
                                                                    guia.Categoria.Split(new char[] { ',' })[0])
                                                                .Nombre;
                                                        }

                                                        lError.Text = "!!!Retenido!!!".ToUpper();
                                                        var player = new System.Media.SoundPlayer(tSon);
                                                        if (System.IO.File.Exists(tSon))
                                                        {
                                                            player.Play();
                                                        }

                                                        tbTracking = string.Empty;
                                                    }
                                                    else
                                                    {
                                                        // Weight comes from the database function
                                                        // f_PaquetePeso for the final tracking, read from
                                                        // the first cell of the first row, and must parse as
                                                        // a double. It is computed before the limit checks
                                                        // so every add path can use it.
                                                        double lpeso = double.Parse(
                                                            Log.Utilidades.ExecSqlDirect(Log.token, "V",
                                                                "Select [dbo].[f_PaquetePeso]('" + Log.CompaniaID +
                                                                "','" + tbTracking.Replace("'", "''") + "')", "01").Tables[0].Rows[0][0]
                                                                .ToString());
                                                        // Default result, replaced by the stored procedure's
                                                        // result when the limit checks run; the over-limit
                                                        // message reads it.
                                                        AlertaDigitados AsyncCheckdigitados = new AlertaDigitados();

                                                        //Check Alertas
                                                        if (((lparametros.FirstOrDefault(x => x.ParametroID == "ECAlertasActivas").ParametroValor == "1" & hasPallets)))
                                                        {
                                                            double lfob = 0;
                                                            
                                                            if (Log.ldcontenedores != null)
                                                                lfob = Log.ldcontenedores
                                                                    .Where(x => x.ClienteID == guia.idcliente).Sum(x => x.FOB);

                                                            // Treats a missing shared list as empty, so the
                                                            // counts below start at zero on the first scan.
                                                            var lcontenedores = Log.ldcontenedores ?? new List<contenedores>();
                                                            int count = lcontenedores
                                                                .Where(x => x.ClienteID == guia.idcliente).Count();

                                                            // countby counts the distinct guide IDs already in
                                                            // the container across all clients, plus one when
                                                            // this guide is new. Example: IDs "10","10","12"
                                                            // give 2; a new guide "15" makes it 3, while a
                                                            // repeat of "12" keeps it at 2.
                                                            var lguia = lcontenedores.Select(row => row.ID).Distinct();
                                                            
                                                            int countby = ((from row in lcontenedores select row.ID).Distinct()).Count();
                                                            if (!lguia.Contains(guia.idguia))
                                                            {
                                                                countby += 1;
                                                            }

                                                            // Thresholds come from FobAlerta, PesoAlerta and
                                                            // AlertaCanPaq. Each must exist in lparametros and
                                                            // parse, or the scan throws before anything is
                                                            // added. The incoming FOB is the guide's declared
                                                            // insurance value.
                                                            double fobToCheck =
                                                                double.Parse(lparametros
                                                                    .FirstOrDefault(x => x.ParametroID == "FobAlerta")
                                                                    .ParametroValor);
                                                            double fobincoming = double.Parse(guia.SeguroValorDeclardo);

                                                            double pesoToCheck =
                                                                double.Parse(lparametros
                                                                    .FirstOrDefault(x => x.ParametroID == "PesoAlerta")
                                                                    .ParametroValor);

                                                            int cantToCheck = int.Parse(lparametros
                                                                .FirstOrDefault(x => x.ParametroID == "AlertaCanPaq")
                                                                .ParametroValor);
                                                            
                                                            // Fetches the client's totals for the selected
                                                            // shipment as text fields Cantidad, FOB and Peso,
                                                            // which are parsed below. cbEmbarque must have a
                                                            // value or ToString throws. The returned quantity
                                                            // then replaces the local container count.
                                                            AsyncCheckdigitados = Log.Utilidades.Sp_GetDigitadosClientesDiaEC(guia.idcliente, guia.suplidorid,
                                                                    Log, cbEmbarque.EditValue.ToString());
                                                            count = int.Parse(AsyncCheckdigitados.Cantidad);

                                                            // Personal clients over the package-count threshold
                                                            // are blocked unless ckFOBPermitir is checked.
                                                            // Example: AlertaCanPaq "3" and Cantidad "4" block
                                                            // the scan.
                                                            if ((int.Parse(AsyncCheckdigitados.Cantidad) > cantToCheck)
                                                                && (guia.ClienteCategoria.ToUpper() == "Personal".ToUpper() && !ckFOBPermitir.Checked))
                                                            {
                                                                permitirporFOb = false;
                                                            }


                                                            // When the client already has packages and this one
                                                            // pushes FOB past the limit, countby is forced to 2
                                                            // so the next test's countby > 1 condition holds.
                                                            // Example: stored FOB 80, incoming 30 and limit 100
                                                            // give 110 > 100.
                                                            if ((double.Parse(AsyncCheckdigitados.Cantidad) > 0) && ((double.Parse(AsyncCheckdigitados.FOB) + fobincoming) > fobToCheck))
                                                            {
                                                                countby = 2;
                                                            }

                                                            // Blocks Personal clients over the FOB limit and
                                                            // stores the combined FOB, so the rejection message
                                                            // shows the total including this package.
                                                            if (((double.Parse(AsyncCheckdigitados.FOB) + fobincoming) > fobToCheck)
                                                                && guia.ClienteCategoria.ToUpper() == "Personal".ToUpper() && !ckFOBPermitir.Checked
                                                                && (countby > 1))
                                                            {
                                                                permitirporFOb = false;
                                                                AsyncCheckdigitados.FOB = (double.Parse(AsyncCheckdigitados.FOB) + fobincoming).ToString();
                                                            }

                                                            if (double.Parse(AsyncCheckdigitados.Cantidad) > 0)
                                                            {
                                                                countby = 2;
                                                            }

                                                            if (countby == 0)
                                                            {
                                                                permitirporFOb = true;
                                                            }
                                                            else
                                                            {
                                                                AsyncCheckdigitados.Cantidad = AsyncCheckdigitados.Cantidad + count.ToString();
                                                            }

                                                            // The weight test compares the stored total only;
                                                            // the incoming package weight is not added. It runs
                                                            // last, so no later step in this block can restore
                                                            // permission.
                                                            if ((double.Parse(AsyncCheckdigitados.Peso) > pesoToCheck)
                                                                && (guia.ClienteCategoria.ToUpper() == "Personal".ToUpper() && !ckFOBPermitir.Checked))
                                                            {
                                                                permitirporFOb = false;
                                                            }
                                                        }

                                                        // A cleared flag skips adding and falls through to
                                                        // the over-limit message.
                                                        if (permitirporFOb)
                                                        {
                                                            // With Cajas set, the package is expanded into one
                                                            // row per box found in coCajas. No rows means
                                                            // nothing is added and no sound plays.
                                                            if (Cajas)
                                                            {
                                                                string query =
                                                                    "select * From [dbo].[coCajas] where Paquete='" +
                                                                    tbTracking.Replace("'", "''") +
                                                                    "'";
                                                                int count = 0;
                                                                DataSet dt = new DataSet();
                                                                dt = Log.Utilidades.ExecSqlDirect(Log.token, "V", query,
                                                                    Log.CompaniaID);
                                                                if (Log.Utilidades.GetRowData(dt))
                                                                {
                                                                    // The loop covers every row returned for the package
                                                                    // once GetRowData reports data.
                                                                    count = Convert.ToInt32(dt.Tables[0].Rows.Count);
                                                                    for (int i = 0; i <= count - 1; i++)
                                                                    {
                                                                        // Cont is the list size before the add, giving a
                                                                        // zero-based position; e.g. three existing rows make
                                                                        // this one "3". Box rows carry ID "0", and each box
                                                                        // gets the guide's full declared FOB.
                                                                        lRec = new contenedores();
                                                                        lRec.Cont =
                                                                            lpcontenedores.Count.ToString();
                                                                        lRec.Paquete =
                                                                            dt.Tables[0].Rows[i]["CajaNo"].ToString();
                                                                        lRec.ClienteID = guia.idcliente;
                                                                        lRec.FOB = double.Parse(guia
                                                                            .SeguroValorDeclardo);
                                                                        lRec.Peso = double.Parse(dt.Tables[0]
                                                                            .Rows[i]["Peso"].ToString());
                                                                        lRec.Contenido = dt.Tables[0]
                                                                            .Rows[i]["Contenido"].ToString();
                                                                        lcontenido.Text = dt.Tables[0]
                                                                            .Rows[i]["Contenido"].ToString();
                                                                        lRec.Paq = "";
                                                                        lRec.ID = "0";
                                                                        lpcontenedores.Add(lRec);

                                                                        // Shares the same list object, so the next scan's
                                                                        // limit checks see everything added so far.
                                                                        Log.ldcontenedores = lpcontenedores;


                                                                        // The tracking is recorded once per box, and the
                                                                        // whole list is written to the backup file each
                                                                        // time, replacing its previous contents.
                                                                        lEscaneados.Add(tbTracking);
                                                                        // fb_rootD is joined by plain concatenation, so it
                                                                        // is expected to end with a path separator.
                                                                        string fileback =
                                                                            ConfigurationSettings.AppSettings[
                                                                                "fb_rootD"] +
                                                                            @"Backup\" + filenames;
                                                                        if (!System.IO.Directory.Exists(
                                                                            ConfigurationSettings.AppSettings[
                                                                                "fb_rootD"] + @"Backup\"))
                                                                        {
                                                                            System.IO.Directory.CreateDirectory(
                                                                                ConfigurationSettings.AppSettings[
                                                                                    "fb_rootD"] +
                                                                                @"Backup\");
                                                                        }

                                                                        System.IO.File.WriteAllLines(fileback,
                                                                            lEscaneados.ToArray());

                                                                        lPaquetes.Text =
                                                                            lpcontenedores.Count.ToString();
                                                                        gridControl1.DataSource =
                                                                            lpcontenedores;
                                                                        gridControl1.RefreshDataSource();

                                                                        tSon =
                                                                            lparametros.FirstOrDefault(x =>
                                                                                x.ParametroID == "fb_media").ParametroValor +
                                                                            "\\" + "Procesado.wav";
                                                                        // Guides with more than one package play the PAQM
                                                                        // sound instead of the plain processed sound;
                                                                        // Paquetes must parse as a number.
                                                                        if (double.Parse(guia.Paquetes) > 1)
                                                                        {
                                                                            tSon = lparametros.FirstOrDefault(x =>
                                                                                x.ParametroID == "fb_media").ParametroValor +
                                                                                "\\" + lSonidos.FirstOrDefault(x =>
                                                                                    x.Accion == "PAQM").Nombre;
                                                                        }

                                                                        lError.Text = "!!!PROCESADO!!!".ToUpper();
                                                                        var player2 = new System.Media.SoundPlayer(tSon);
                                                                        if (System.IO.File.Exists(tSon))
                                                                        {
                                                                            player2.Play();
                                                                        }


                                                                        // Removes one pending entry per accepted row: the
                                                                        // first whose Paquete equals the tracking.
                                                                        if (Log.lPaquetesPendientes != null)
                                                                        {
                                                                            if ((from t in Log.lPaquetesPendientes
                                                                                        where t.Paquete.ToString() == tbTracking
                                                                                        select t).Count() > 0)
                                                                            {
                                                                                Log.lPaquetesPendientes.Remove(Log.lPaquetesPendientes
                                                                                    .First(x =>
                                                                                        x.Paquete ==
                                                                                        tbTracking));
                                                                            }
                                                                        }

                                                                        // The pending grid is rebound and refreshed after
                                                                        // every accepted row, so removals show immediately.
                                                                        gridControl2.DataSource =
                                                                            Log.lPaquetesPendientes;
                                                                        gridControl2.RefreshDataSource();


                                                                    }

                                                                    // The package weight from f_PaquetePeso is added
                                                                    // once after the loop, not per box; a null total
                                                                    // counts as 0.
                                                                    sePeso.EditValue =
                                                                        (double.Parse(sePeso.EditValue == null
                                                                             ? "0"
                                                                             : sePeso.EditValue.ToString()) +
                                                                         lpeso)
                                                                        .ToString();
                                                                    LpESO.Text = sePeso.EditValue.ToString();
                                                                    tbTracking = string.Empty;
                                                                }

                                                            }
                                                            else
                                                            {
                                                                // With checkEdit1 checked, the scan stands for a
                                                                // whole guide. The last four characters are cut off
                                                                // and every package of that guide is added. Example:
                                                                // "ABCDEFGHIJKL0001" looks up guide "ABCDEFGHIJKL".
                                                                if (checkEdit1.Checked)
                                                                {
                                                                    string query =
                                                                         "select  P.* from COGuias G with(nolock) inner join " +
                                                                        " COGuiasPaquetes P with(nolock) on P.CompaniaID=G.CompaniaID " +
                                                                        "and P.OficinaID=G.OficinaID and P.GuiaID = G.TransaccionID " +
                                                                        "where G.CompaniaID='" +
                                                                        Log.CompaniaID + "' and G.Guia ='" +
                                                                        tbTracking.Substring(0, tbTracking.Length -
                                                                            4).Replace("'", "''") +
                                                                        "'";

                                                                    int count = 0;
                                                                    DataSet dt = new DataSet();
                                                                    dt = Log.Utilidades.ExecSqlDirect(Log.token, "V",
                                                                        query,
                                                                        Log.CompaniaID);
                                                                    if (Log.Utilidades.GetRowData(dt))
                                                                    {
                                                                        count = Convert.ToInt32(dt.Tables[0].Rows.Count);
                                                                        for (int i = 0; i <= count - 1; i++)
                                                                        {
                                                                            // Rows take package, description, sequence reference
                                                                            // and guide ID from the query; each row again gets
                                                                            // the guide's full declared FOB.
                                                                            lRec = new contenedores();
                                                                            lRec.Cont = lpcontenedores.Count.ToString();
                                                                            lRec.Paquete =
                                                                                dt.Tables[0].Rows[i]["Paquete"].ToString();
                                                                            lRec.FOB = double.Parse(guia
                                                                                .SeguroValorDeclardo);
                                                                            lRec.Peso = double.Parse(dt.Tables[0]
                                                                                .Rows[i]["Peso"].ToString());
                                                                            lRec.Contenido = dt.Tables[0]
                                                                                .Rows[i]["Descripcion"].ToString();
                                                                            lcontenido.Text = dt.Tables[0]
                                                                                .Rows[i]["Descripcion"].ToString();
                                                                            lRec.Paq = dt.Tables[0].Rows[i]
                                                                                ["ReferenciaSec"].ToString();
                                                                            lRec.ID = dt.Tables[0].Rows[i]
                                                                                ["GuiaID"].ToString();
                                                                            lpcontenedores.Add(lRec);

                                                                            Log.ldcontenedores = lpcontenedores;


                                                                            lEscaneados.Add(tbTracking);
                                                                            string fileback =
                                                                                ConfigurationSettings.AppSettings[
                                                                                    "fb_rootD"] +
                                                                                @"Backup\" + filenames;
                                                                            if (!System.IO.Directory.Exists(
                                                                                ConfigurationSettings.AppSettings[
                                                                                    "fb_rootD"] + @"Backup\"))
                                                                            {
                                                                                System.IO.Directory.CreateDirectory(
                                                                                    ConfigurationSettings.AppSettings[
                                                                                        "fb_rootD"] +
                                                                                    @"Backup\");
                                                                            }

                                                                            System.IO.File.WriteAllLines(fileback,
                                                                                lEscaneados.ToArray());

                                                                            lPaquetes.Text =
                                                                                lpcontenedores.Count.ToString();
                                                                            gridControl1.DataSource =
                                                                                lpcontenedores;
                                                                            gridControl1.RefreshDataSource();

                                                                            // This path always plays the plain processed sound,
                                                                            // without the multi-package variant.
                                                                            tSon =
                                                                                lparametros.FirstOrDefault(x =>
                                                                                    x.ParametroID == "fb_media")
                                                                                    .ParametroValor +
                                                                                "\\" + "Procesado.wav";


                                                                            lError.Text = "!!!PROCESADO!!!".ToUpper();
                                                                            var player2 =
                                                                                new System.Media.SoundPlayer(tSon);
                                                                            if (System.IO.File.Exists(tSon))
                                                                            {
                                                                                player2.Play();
                                                                            }


                                                                            if (Log.lPaquetesPendientes != null)
                                                                            {
                                                                                if ((from t in
                                                                                            Log.lPaquetesPendientes
                                                                                    where t.Paquete.ToString() ==
                                                                                          tbTracking
                                                                                    select t).Count() > 0)
                                                                                {
                                                                                    Log.lPaquetesPendientes.Remove(Log
                                                                                        .lPaquetesPendientes.First(x =>
                                                                                            x.Paquete ==
                                                                                            tbTracking));
                                                                                }
                                                                            }

                                                                            gridControl2.DataSource =
                                                                                Log.lPaquetesPendientes;
                                                                            gridControl2.RefreshDataSource();


                                                                            // Here weight is summed per package row from the
                                                                            // query rather than taken from f_PaquetePeso.
                                                                            sePeso.EditValue =
                                                                                (double.Parse(sePeso.EditValue == null
                                                                                     ? "0"
                                                                                     : sePeso.EditValue.ToString()) +
                                                                                 lRec.Peso)
                                                                                .ToString();
                                                                            LpESO.Text = sePeso.EditValue.ToString();
                                                                        }

                                                                        // Cleared only when the guide had rows; an empty
                                                                        // result leaves the scan unprocessed and shows no
                                                                        // message.
                                                                        tbTracking = string.Empty;
                                                                    }

                                                                }
                                                                else
                                                                {
                                                                    // Default path: a single row built from the guide
                                                                    // record, carrying the f_PaquetePeso weight and the
                                                                    // guide ID used by the distinct count in later
                                                                    // scans.
                                                                    lRec = new contenedores();
                                                                    lRec.Cont = lpcontenedores.Count.ToString();
                                                                    lRec.Paquete = tbTracking;
                                                                    lRec.ClienteID = guia.idcliente;
                                                                    lRec.FOB = double.Parse(guia
                                                                        .SeguroValorDeclardo);
                                                                    lRec.Peso = lpeso;
                                                                    lRec.Paq = guia.Paq;
                                                                    lRec.ID = guia.idguia;
                                                                    lRec.Contenido = guia.Contenido;
                                                                    lcontenido.Text = guia.Contenido;
                                                                    lpcontenedores.Add(lRec);

                                                                    Log.ldcontenedores = lpcontenedores;


                                                                    lEscaneados.Add(tbTracking);
                                                                    string fileback =
                                                                        ConfigurationSettings.AppSettings["fb_rootD"] +
                                                                        @"Backup\" + filenames;
                                                                    if (!System.IO.Directory.Exists(
                                                                        ConfigurationSettings.AppSettings[
                                                                            "fb_rootD"] + @"Backup\"))
                                                                    {
                                                                        System.IO.Directory.CreateDirectory(
                                                                            ConfigurationSettings.AppSettings[
                                                                                "fb_rootD"] + @"Backup\");
                                                                    }

                                                                    System.IO.File.WriteAllLines(fileback,
                                                                        lEscaneados.ToArray());

                                                                    // The label shows the new row count, and
                                                                    // RefreshDataSource makes the added row appear in
                                                                    // the grid bound to the same list.
                                                                    lPaquetes.Text = lpcontenedores.Count.ToString();
                                                                    gridControl1.DataSource = lpcontenedores;
                                                                    gridControl1.RefreshDataSource();

                                                                    tSon =
                                                                        lparametros.FirstOrDefault(x =>
                                                                            x.ParametroID == "fb_media").ParametroValor +
                                                                        "\\" + "Procesado.wav";
                                                                    // Same multi-package sound rule as the box path:
                                                                    // Paquetes must parse as a number.
                                                                    if (double.Parse(guia.Paquetes) > 1)
                                                                    {
                                                                        tSon = lparametros.FirstOrDefault(x =>
                                                                            x.ParametroID == "fb_media").ParametroValor +
                                                                            "\\" + lSonidos.FirstOrDefault(x =>
                                                                                x.Accion == "PAQM").Nombre;
                                                                    }

                                                                    lError.Text = "!!!PROCESADO!!!".ToUpper();
                                                                    var player = new System.Media.SoundPlayer(tSon);
                                                                    if (System.IO.File.Exists(tSon))
                                                                    {
                                                                        player.Play();
                                                                    }


                                                                    if (Log.lPaquetesPendientes != null)
                                                                    {
                                                                        if ((from t in Log.lPaquetesPendientes
                                                                                    where t.Paquete.ToString() == tbTracking
                                                                                    select t).Count() > 0)
                                                                        {
                                                                            Log.lPaquetesPendientes.Remove(Log
                                                                                .lPaquetesPendientes.First(x =>
                                                                                    x.Paquete ==
                                                                                    tbTracking));
                                                                        }
                                                                    }

                                                                    gridControl2.DataSource =
                                                                        Log.lPaquetesPendientes;
                                                                    gridControl2.RefreshDataSource();


                                                                    sePeso.EditValue =
                                                                        (double.Parse(sePeso.EditValue == null
                                                                             ? "0"
                                                                             : sePeso.EditValue.ToString()) + lpeso)
                                                                        .ToString();
                                                                    LpESO.Text = sePeso.EditValue.ToString();
                                                                    tbTracking = string.Empty;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Reached only when a limit test cleared
                                                            // permitirporFOb. The trailing ToUpper applies to
                                                            // the Peso text alone, not to the whole message.
                                                            tSon = lparametros
                                                                       .FirstOrDefault(x => x.ParametroID == "fb_media")
                                                                       .ParametroValor + "\\" +
                                                                   lSonidos.FirstOrDefault(x => x.Accion == "FOB")
                                                                       .Nombre;
                                                            lError.Text =
                                                                "Clientes Excede los Limites Permitido Por Dia. Cantidad: " +
                                                                AsyncCheckdigitados.Cantidad + " FOb: " +
                                                                AsyncCheckdigitados.FOB + " Peso: " +
                                                                AsyncCheckdigitados.Peso
                                                                    .ToUpper();
                                                            var player = new System.Media.SoundPlayer(tSon);
                                                            if (System.IO.File.Exists(tSon))
                                                            {
                                                                player.Play();
                                                            }

                                                            tbTracking = string.Empty;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                }


                // Runs whenever the tracking had at least 10 characters, whatever the lookup
                // outcome; short scans leave the popup as it is.
                popupContainerControl1.Hide();
            }
        }
    }
}
