/*
 * Saves the packing container edited on this form. It rewrites the coContenedores row from the
 * form's controls, moves the container to another shipment when the chosen one changed, links or
 * unlinks packages, records their packed status and can print a label PDF produced by the wsPrint
 * service. Guardar picks one of three paths from lEstatus.Text and the ScanAndSave entry in
 * lparametros, and every path reads shared form state: EmbarqueOld, lpcontenedores,
 * lpContenedoresDel, zippyApi and Log. Within a path the order matters: the container row is
 * updated before shipment links, package links come before GuardarDetalle, and GuardarDetalle's
 * rows feed the per-package status calls. EscaparSql doubles the quotes in text that is spliced
 * into the SQL strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraSplashScreen;
using Newtonsoft.Json;
using SdkApi;
using SdkApi.Desktop;
using DevExpress.XtraPrinting;
using System.IO;
using sylaTro.wsPrint;
using static sylaTro.ZippyApi;
using static sylaTro.clsDatabase;
using DevExpress.XtraReports.UI;
using System.Security.Cryptography;
using DevExpress.XtraGrid;

namespace sylaTro
{
    public partial class coEmpaque : DevExpress.XtraBars.Ribbon.RibbonForm
    {

        /// <summary>
        /// Saves the current container. A p of 1 requests label printing on the ScanAndSave path
        /// and the modify path, while the scan-and-wait path always asks the user instead. Any
        /// exception from any step lands in the catch at the end, which closes the wait form and
        /// shows the message; this method does not undo statements already sent before the failure.
        /// </summary>
        public void Guardar(int p)
        {
            try
            {
                // The print tool and the web-service client are created once and shared by the
                // label printing below and by Guardarvalidacion, which receives both.
                PrintTool ptr = new PrintTool();
                var ws = new wsPrint.printSoapClient();
                // blRet stays true unless the seal check below finds the seal already saved; only
                // then is Limpiar skipped, so the user keeps the entered data.
                Boolean blRet=true;
                // The wait form shown here has to be closed on every exit, which is why both the
                // end of the try and the catch call CloseDefaultSplashScreen.
                DevExpress.XtraSplashScreen.SplashScreenManager
           .ShowDefaultWaitForm("Espere", "Guardando los Datos");
                // Any status other than "M" is treated as a new save; "M" goes to the modify
                // branch at the bottom.
                if (lEstatus.Text != "M")
                {
                    


                    // A ScanAndSave value of "1" selects this branch, which finalizes the
                    // container found by its seal. A missing parameter gives null through the ?.
                    // operator, so it falls to the scan-and-wait branch.
                    if (lparametros.FirstOrDefault(x => x.ParametroID == "ScanAndSave")?.ParametroValor == "1")
                    {
                        // The container is looked up by the first seal, and its TransaccionID goes
                        // into lTransaccionID, which the WHERE clause of the update below uses to
                        // pick the row.
                        ContenedoresD cnt2 = Log.Utilidades.GetValijaPorSello(Log, (tbsello.Text));
                        lTransaccionID.Text = cnt2.TransaccionID;
                        // A shipment combo with no selection yields an empty string, so
                        // TransaccionESID is stored as '' instead of failing on null.
                        var embarkid = cbEmbarque.EditValue == null ? "" : cbEmbarque.EditValue.ToString();
                        //hacemos update de la maleta.

                        ContenedoresD cnt = Log.Utilidades.GetValijaPorSello(Log, (tbsello.Text));
                        // Peso starts as the package weight total reported for the container's
                        // Numero, and the typed weight replaces it only when larger. For example,
                        // a total of "12.5" with sePeso at 15 gives "15", while a typed 10 keeps
                        // "12.5". decimal.Parse throws on a non-numeric total, which sends control
                        // to the catch.
                        string Peso = Log.Utilidades.ContenedorPaquetePeso(Log.CompaniaID, cnt.Numero,Log);
                        if(sePeso.Value> decimal.Parse(Peso))
                        {
                            Peso=sePeso.Value.ToString();
                        }
                        string valueCadena = "";
                        // The computed weight goes into the clause only when
                        // NoActualizarPesoContenedor is absent and ScanAndSave is "0". Inside this
                        // branch ScanAndSave is "1", so the condition is false and the typed
                        // sePeso value is written.
                        if(lparametros.FirstOrDefault(x => x.ParametroID == "NoActualizarPesoContenedor")==null && (lparametros.FirstOrDefault(x => x.ParametroID == "ScanAndSave")?.ParametroValor ?? "0") == "0")
                        {
                            // valueCadena carries its own trailing comma so it can sit in slot {0}
                            // ahead of Cantidad; an empty clause still leaves a valid SET list.
                            valueCadena = "Peso = '" + EscaparSql(Peso) + "',";
                        }
                        else
                        {
                            valueCadena = $"Peso = '{sePeso.Value}',";
                        }

                        // Cantidad comes from ContenedorPaquetecant for the same container Numero,
                        // not from the grid.
                        var Cantidad = Log.Utilidades.ContenedorPaquetecant(Log.CompaniaID, cnt.Numero,Log);
                        lTransaccionID.Text = cnt.TransaccionID;
                        // Slots {12}, {13} and {14} select the row by company, office and
                        // transaction. Slot {11} writes the current office as OficinaESID and {10}
                        // writes the chosen shipment as TransaccionESID. Control values pass
                        // through EscaparSql, so null controls become empty strings.
                        String xsql = String.Format("update coContenedores set {0} Cantidad='{1}',Tipo='{2}',Sello1='{3}',Sello2='{4}',DestinoID='{5}',Ancho='{6}', Largo='{7}', Alto='{8}' , CategoriaID='{9}',TransaccionESID='{10}',OficinaESID='{11}' where CompaniaID='{12}' and OficinaID='{13}' and TransaccionID='{14}' " +
                            "",
                            valueCadena,EscaparSql(Cantidad),
                            EscaparSql(cbEnvases.EditValue),
                            EscaparSql(tbsello.Text),
                            EscaparSql(tbsello2.Text),
                              EscaparSql(cbRutas.EditValue),
                            EscaparSql(seAncho.EditValue),
                            EscaparSql(seLargo.EditValue),
                            EscaparSql(seAlto.EditValue),
                            EscaparSql(cbCategoria.EditValue),
                            EscaparSql(embarkid), Log.OficinaID, Log.CompaniaID, 
                            Log.OficinaID,
                              EscaparSql(lTransaccionID.Text)

                            );

                        // The header update runs before any shipment relinking, so the row already
                        // carries the new TransaccionESID before the shipment detail is rebuilt.
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", xsql, "01");

                        // Both ids fall back to the form's values when the lookup returned nothing
                        // or an empty field.
                        var Transaccionid = cnt == null ? lTransaccionID.Text : cnt.TransaccionID == "" ? lTransaccionID.Text : cnt.TransaccionID;
                        string Containerid = cnt == null ? barStaticItem1.Caption : cnt.Numero == "" ? barStaticItem1.Caption : cnt.Numero;
                        // EmbarqueOld is the shipment remembered on the form, and this method
                        // resets it to "" after a save. On the next save with a chosen shipment,
                        // say embarkid "E7", the two differ and the relink runs; with EmbarqueOld
                        // null nothing runs.
                        if (EmbarqueOld != null)
                        {
                            if (EmbarqueOld != embarkid)
                            {
                                // The container's existing coembarquedetalles rows are removed by
                                // Numero, then sp_UpdateContenedorTOES is called with company,
                                // office, transaction, the new shipment and the container number.
                                string sql = "delete From coembarquedetalles where  CompaniaID='" + Log.CompaniaID + "' and OficinaID='" + Log.OficinaID + "' and Numero='" + EscaparSql(Containerid) + "' ";
                                Log.Utilidades.ExecSqlDirect(Log.token, "M", sql, "01");
                                string Preembarque = "exec [dbo].[sp_UpdateContenedorTOES] '" + Log.CompaniaID + "','" + Log.OficinaID + "','" + EscaparSql(lTransaccionID.Text) + "','" + EscaparSql(embarkid) + "','" + EscaparSql(cnt.Numero) + "'";
                                Log.Utilidades.ExecSqlDirect(Log.token, "M", Preembarque, "01");

                                // The header is written again after relinking, this time with Peso
                                // from the adjusted total instead of the valueCadena clause.
                                String xsql3 = String.Format("update coContenedores set Peso='{0}', Cantidad='{1}',Tipo='{2}',Sello1='{3}',Sello2='{4}',DestinoID='{5}',Ancho='{6}', Largo='{7}', Alto='{8}' , CategoriaID='{9}',TransaccionESID='{10}',OficinaESID='{11}' where CompaniaID='{12}' and OficinaID='{13}' and TransaccionID='{14}' " +
                                 "", EscaparSql(Peso), EscaparSql(Cantidad),
                                EscaparSql(cbEnvases.EditValue),
                                EscaparSql(tbsello.Text),
                                EscaparSql(tbsello2.Text),
                                  EscaparSql(cbRutas.EditValue),
                                EscaparSql(seAncho.EditValue),
                                EscaparSql(seLargo.EditValue),
                                EscaparSql(seAlto.EditValue),
                                EscaparSql(cbCategoria.EditValue),
                                EscaparSql(embarkid), Log.OficinaID, Log.CompaniaID,
                                Log.OficinaID,
                                  EscaparSql(lTransaccionID.Text)
                                );

                                // It uses the same company, office and transaction keys as the
                                // first update, so it overwrites the row just written.
                                Log.Utilidades.ExecSqlDirect(Log.token, "M", xsql3, "01");
                            }
                        }

                        // Label printing here needs both p equal to 1 and ImprimirEtiquetaEC equal
                        // to "1".
                        if (p == 1)
                        {
                            if (Log.Utilidades.ParametroValor(Log.CompaniaID, "ImprimirEtiquetaEC") == "1")
                            {
                                //Imprimir Etiqueta
                                try
                                {
                                    // The default is one copy; with PedircopiaEC "1" the user
                                    // types the count. An empty answer keeps 1. Text that is not
                                    // an integer makes int.Parse throw into the empty catch, so no
                                    // label prints but the save continues. Zero or a negative
                                    // count makes the loop print nothing.
                                    int resultImpresion = 1;
                                    if(Log.Utilidades.ParametroValor(Log.CompaniaID, "PedircopiaEC") == "1")
                                    {
                                        string resultStr = DevExpress.XtraEditors.XtraInputBox.Show("Cuantas Copias Requieres", "Imprimir Coopias", "1");
                                        if (resultStr != "")
                                        {
                                            resultImpresion = int.Parse(resultStr);
                                        }
                                        
                                    }

                                    string Format = "PDF";
                                    string Reporte = Log.Utilidades.ParametroValor(Log.CompaniaID, "RepEtiquetasEC");
                                    // The report parameter string joins company, office and
                                    // transaction with '|' and ends with a trailing '|', for
                                    // example "C1|O2|T300|".
                                    string param = Log.CompaniaID + "|" + Log.OficinaID + "|" + lTransaccionID.Text + "|";
                                    string[] parameters = param.Split('|');
                                    string PUrl = System.Configuration.ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";//app server url to export file
                                    // fb_root is concatenated directly, so its configured value
                                    // decides whether a separator comes before "rep".
                                    string PRoot = System.Configuration.ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";//server directory to save the export files
                                    string ReporRoot = System.Configuration.ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + Reporte;//server path of the report
                                    string PRef_WebCR = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_WebCR"]);//Referencia Crystal Reports
                                    string PDbUser = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserID"]);//App Decrypted User
                                    string PDbPssswd = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserPass"]);//App Decrypted password
                                    string PDbName = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserDB"]);//App Decrypted database
                                                                                                                                                

                                    // The string imprimirPDF returns is the source handed to
                                    // download. Only its file name is reused to build the local
                                    // target path under fb_rootD.
                                    string rr = ws.imprimirPDF(Reporte, Format, param, PUrl, ReporRoot, PRoot, PRef_WebCR, PDbUser, PDbPssswd, PDbName);
                                    string rootD = System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"] + Path.GetFileName(rr); ;
                                    // The path download returns is used as both file arguments of
                                    // printPDF.
                                    string printpdf = download(rr, rootD);
                                    string r = rr;
                                    for(int i2 = 0; i2 < resultImpresion; i2++)
                                    {
                                        // Each copy is a separate printPDF call to the printer
                                        // named by Log.cbPrintName.
                                        ptr.printPDF(Log.cbPrintName.ToString(), printpdf, printpdf);
                                    }
                                    
                                }
                                catch
                                {

                                }
                            }
                        }
                        // blRet is never set false on this branch, so the form is always cleared
                        // and EmbarqueOld reset to "".
                        if (blRet)
                        {
                            Limpiar();
                            EmbarqueOld = "";
                        } 

                    }
                    else //Scan and wait
                    {//Log de Empaque
                        // The grid is saved to a spreadsheet before anything else on this path.
                        // The name carries the time to the second on a 12-hour clock plus the tt
                        // AM/PM marker, so each save gets its own file unless two fall in the same
                        // second.
                        string filename = string.Format("backup-Empaque-{0:yyyy-MM-dd_hh-mm-ss-tt}.xls", DateTime.Now);
                        string file = System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"] + ("Backup\\") + filename; ;
                        // The Backup folder under fb_rootD is created on first use because
                        // ExportToXls writes into it.
                        if (!System.IO.Directory.Exists(System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"] +("Backup\\"))) { System.IO.Directory.CreateDirectory(System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"] + ("Backup\\")); }
                        // ExportToXls writes the rows gridControl1 currently shows.
                        gridControl1.ExportToXls(file);


                        // Both the label printer and the cbPrintNameFact printer must be set. If
                        // either is missing, nothing is written to the database, but blRet is
                        // still true, so Limpiar runs afterwards.
                        if (Log.cbPrintNameFact == string.Empty || Log.cbPrintNameFact == null || Log.cbPrintName == string.Empty || Log.cbPrintName == null)
                        {
                            MessageBox.Show("Debe Seleccionar el Printer");
                        }
                        else
                        {

                            if (lEstatus.Text != "M")
                            {
                                // A blank SinValidarSello, including null, turns on the
                                // duplicate-seal check; any non-blank value skips it.
                                if (string.IsNullOrWhiteSpace(Log.Utilidades.ParametroValor(Log.CompaniaID, "SinValidarSello")))
                                {
                                    ContenedoresD cnt2 = Log.Utilidades.GetValijaPorSello(Log, (tbsello.Text));
                                    if (cnt2 != null)
                                    {
                                        if (cnt2.Sello1 != null)
                                        { 
                                            // Only an exact match between the stored Sello1 and
                                            // the typed seal blocks the save. A container with no
                                            // Sello1 or a different seal goes on to
                                            // Guardarvalidacion with the shared print tool and
                                            // client.
                                            if (cnt2.Sello1 == tbsello.Text)
                                            {
                                                // Setting blRet to false makes the form keep its
                                                // data so the seal can be corrected.
                                                Log.Utilidades.MostrarAlerta("SELLO YA GUARDADO", "SELLO YA GUARDADO EN EL SISTEMA");
                                                blRet = false;
                                            }
                                            else
                                            {
                                                Guardarvalidacion(ptr,ws);
                                            }
                                        }
                                        else
                                        {
                                            Guardarvalidacion(ptr, ws);
                                        }
                                    }
                                    else
                                    {
                                        Guardarvalidacion(ptr, ws);
                                    }
                                }
                                else
                                {
                                    Guardarvalidacion(ptr,ws);
                                }
                            }
                            else
                            {
                                // This branch follows the same sequence as the modify path: header
                                // update, shipment relink, package links, detail rows and status
                                // calls. The weight comes straight from sePeso.Text when
                                // ScanAndSave is "0".
                                var embarkid = cbEmbarque.EditValue == null ? "" : cbEmbarque.EditValue.ToString();
                                var Peso = "";
                                var CantidadPaquetes = "";
                                if ((lparametros.FirstOrDefault(x => x.ParametroID == "ScanAndSave")?.ParametroValor ?? "0") == "0")
                                {
                                    Peso = sePeso.Text;
                                    // The package count is read by container number. With
                                    // ScanAndSave "0" that number is barStaticItem1.Caption;
                                    // otherwise it is the number of the container matched by seal.
                                    CantidadPaquetes = Log.Utilidades.ContenedorPaquetecant(Log.CompaniaID, barStaticItem1.Caption,Log);
                                }
                                else
                                {
                                    ContenedoresD cntdinitivo = Log.Utilidades.GetValijaPorSello(Log, (tbsello.Text));
                                    Peso = Log.Utilidades.ContenedorPaquetePeso(Log.CompaniaID, cntdinitivo.Numero, Log);
                                    CantidadPaquetes = Log.Utilidades.ContenedorPaquetecant(Log.CompaniaID, cntdinitivo.Numero,Log);
                                }


                                // This uses the same slot layout as the other header updates, here
                                // always with an explicit Peso value.
                                String xsql = String.Format("update coContenedores set Peso='{0}', Cantidad='{1}',Tipo='{2}',Sello1='{3}',Sello2='{4}',DestinoID='{5}',Ancho='{6}', Largo='{7}', Alto='{8}' , CategoriaID='{9}',TransaccionESID='{10}',OficinaESID='{11}' where CompaniaID='{12}' and OficinaID='{13}' and TransaccionID='{14}' " +
                                    "", EscaparSql(Peso),
                                        EscaparSql(CantidadPaquetes), EscaparSql(cbEnvases.EditValue),
                                        EscaparSql(tbsello.Text),
                                        EscaparSql(tbsello2.Text),
                                          EscaparSql(cbRutas.EditValue),
                                        EscaparSql(seAncho.EditValue),
                                        EscaparSql(seLargo.EditValue),
                                        EscaparSql(seAlto.EditValue),
                                        EscaparSql(cbCategoria.EditValue),
                                        EscaparSql(embarkid), Log.OficinaID, Log.CompaniaID,
                                        Log.OficinaID,
                                          EscaparSql(lTransaccionID.Text)

                                        );

                                Log.Utilidades.ExecSqlDirect(Log.token, "M", xsql, "01");

                                // The relink needs EmbarqueOld to be non-null and different from
                                // the selection. With EmbarqueOld "" and no selection, embarkid is
                                // also "", so nothing runs.
                                if (EmbarqueOld != null)
                                {
                                    if (EmbarqueOld != embarkid)
                                    {
                                        // The delete and the procedure here use
                                        // barStaticItem1.Caption as the container number, while
                                        // the ScanAndSave branch uses the number of the container
                                        // found by seal.
                                        string sql = "delete From coembarquedetalles where  CompaniaID='" + Log.CompaniaID + "' and OficinaID='" + Log.OficinaID + "' and Numero='" + EscaparSql(barStaticItem1.Caption) + "' ";
                                        Log.Utilidades.ExecSqlDirect(Log.token, "M", sql, "01");
                                        string Preembarque = "exec [dbo].[sp_UpdateContenedorTOES] '" + Log.CompaniaID + "','" + Log.OficinaID + "','" + EscaparSql(lTransaccionID.Text) + "','" + EscaparSql(embarkid) + "','" + EscaparSql(barStaticItem1.Caption) + "'";
                                        Log.Utilidades.ExecSqlDirect(Log.token, "M", Preembarque, "01");
                                    }
                                }


                                // The service name is taken from the combo's displayed text, not
                                // its value.
                                var servicio = cbServicios.Text.ToString();


                    
                                ZippyAPIJsonContainer zapijson = new ZippyAPIJsonContainer();
                                // The external container update runs only when zippyApi is loaded
                                // and its ZippyApi flag is "1". It uses the first origin and first
                                // destination returned, so an empty list makes the index throw
                                // into the catch.
                                if (zippyApi != null)
                                {
                                    if (zippyApi.ZippyApi == "1")
                                    { //sistema zippy esta habilitado actualizo la informacion del contenedor
                                        List<ZippyAPIJsondestinations> z = Log.Utilidades.Getdestinations(zippyApi);//extraigo la informacion del destino
                                        List<ZippyAPIJsonorigins> y = Log.Utilidades.GetOrigens(zippyApi);//extraigo la informacion de los origenes

                                        string hash = Log.Utilidades.ContainerHash(Log.CompaniaID, barStaticItem1.Caption);//extraigo el hash del container;
                                        // The last argument is the part of the shipment combo text
                                        // before the first '|', so "E7|Ruta" gives "E7". cbRutas
                                        // needs a value because its EditValue is converted with
                                        // ToString directly.
                                        Log.Utilidades.UpdateContainerZippy(zippyApi, hash, cbRutas.EditValue.ToString(), y[0].name, z[0].name, barStaticItem1.Caption, servicio, "0", cbEmbarque.Text.Split('|')[0]);



                                    }
                                }

                                // Packages removed from the container during editing are given
                                // back. Each package gets container "0", an empty office and
                                // status RecibidoMia, its guide gets RecibidoMia, and its Empacado
                                // status row and container detail row are deleted.
                                if (lpContenedoresDel.Count() > 0)
                                {
                                    foreach (contenedoresDelete item in lpContenedoresDel)
                                    {
                                        String ssql2 = "update COGuiasPaquetes set ContenedorID='0',OficinaECID='',EstatusID='RecibidoMia' where Paquete='" + EscaparSql(item.Paquete) + "'";
                                        Log.Utilidades.ExecSqlDirect(Log.token, "M", ssql2, "01");//Empacar

                                        // The guide number is the package code without its last
                                        // four characters, so "G12340001" gives "G1234". A code
                                        // shorter than four characters makes Substring throw.
                                        String ssql3 = "update COGuias set EstatusID='RecibidoMia' where  Guia='" + EscaparSql(item.Paquete.Substring(0, item.Paquete.Length - 4)) + "'";
                                        Log.Utilidades.ExecSqlDirect(Log.token, "M", ssql3, "01");//Guia Master

                                        String ssql4 = "delete  from COGuiasPaquetesEstatus where  Paquete='" + EscaparSql(item.Paquete) + "' and EstatusID='Empacado'";
                                        Log.Utilidades.ExecSqlDirect(Log.token, "E", ssql4, "01");//eliminar traza del empaquetado

                                        String ssql5 = "delete  from coContenedoresDetalles where   Paquete='" + EscaparSql(item.Paquete) + "' and TransaccionID='" + EscaparSql(lTransaccionID.Text) + "'";
                                        Log.Utilidades.ExecSqlDirect(Log.token, "E", ssql5, "01");//eliminar traza del embarque

                                    }
                                }
                                // The detail rows already stored for the transaction are copied
                                // into contenedores objects holding only Paquete, so they can be
                                // compared with lpcontenedores. The deletions above run first, so
                                // removed packages are no longer in this stored list.
                                List<contenedores> lpcontenedorTMP = new List<contenedores>();
                                List<ContenedoresDetalles> lparaquetesAnteriores = Log.Utilidades.GetValijas(Log, lTransaccionID.Text);

                                foreach (ContenedoresDetalles item in lparaquetesAnteriores)
                                {
                                    // lRec is a form-level field reused as scratch for each new
                                    // item; after the loop it refers to the last one.
                                    lRec = new contenedores();
                                    lRec.Paquete = item.Paquete;
                                    lpcontenedorTMP.Add(lRec);

                                }

                                // In this branch, package rows are pointed at the container and
                                // current office only when the shipment changed.
                                foreach (contenedores item in lpcontenedores)
                                {
                                    //diferencial                       
                                    if (EmbarqueOld != null)
                                    {
                                        if (EmbarqueOld != embarkid)
                                        {
                                            String ssql2 = "update COGuiasPaquetes set ContenedorID='" + EscaparSql(lTransaccionID.Text) + "',OficinaECID='" + Log.OficinaID + "' where CompaniaID='" + Log.CompaniaID + "' and Paquete='" + EscaparSql(item.Paquete) + "'";
                                            Log.Utilidades.ExecSqlDirect(Log.token, "M", ssql2, "01");
                                        }
                                    }

                                }


                                // The stored list and the in-memory list go to GetDiferencias, and
                                // its result is what GuardarDetalle writes for the transaction.
                                List < contenedores > difference = GetDiferencias(lpcontenedorTMP, lpcontenedores);

                                var ds = GuardarDetalle(lTransaccionID.Text, difference);
                                // sp_UpdateContenedorPaquetesEC is called after the detail rows
                                // are written, with the transaction first and the company second.
                                Log.Utilidades.ExecSqlDirect(Log.token, "M", "[dbo].[sp_UpdateContenedorPaquetesEC] '" + lTransaccionID.Text + "','" + Log.CompaniaID + "'", "01");

                                // Each row in the first table GuardarDetalle returns supplies
                                // company, package and AgregadoPor for one Sp_ActualiarEstatus
                                // call. That call also receives the fixed values Empaque and
                                // Empacado plus the transaction and office. An empty table means
                                // no status calls.
                                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                                {
                                    String ssql6 = "dbo.Sp_ActualiarEstatus '" + EscaparSql(ds.Tables[0].Rows[i]["CompaniaID"]) + "','" + EscaparSql(ds.Tables[0].Rows[i]["Paquete"]) + "','" + EscaparSql(ds.Tables[0].Rows[i]["AgregadoPor"]) + "','Empaque','Empacado','" + EscaparSql(lTransaccionID.Text) + "','" + Log.OficinaID + "'";
                                    Log.Utilidades.ExecSqlDirect(Log.token, "M", ssql6, "01");
                                }


                                //hilo para el CambiarTracking
                                var taskCambioTracking = Task.Factory.StartNew(() =>
                                {
                                    //ACtualizar guias en CambiarTracking
                                    String cambiaTracking = Log.Utilidades.ParametroValor(Log.CompaniaID, "CambiarTracking");
                                    // The tracking procedure runs on a background task that is not
                                    // awaited. The label prompt and Limpiar go ahead without
                                    // waiting for it, and an exception inside it does not reach
                                    // this method's catch.
                                    if (cambiaTracking == "1")
                                    {//cambiar tracking en guias
                                        String ssql2 = "[dbo].[SP_GuiasPaquetesECWC] '" + Log.CompaniaID + "','" + Log.OficinaID + "','" + lTransaccionID.Text + "' ";
                                        Log.Utilidades.ExecSqlDirect(Log.token, "M", ssql2, "01");
                                    }
                                });


                                // On this path the label question is always asked, regardless of p
                                // or ImprimirEtiquetaEC, and answering Yes prints exactly one
                                // copy.
                                var dialogResult = MessageBox.Show("Desea Imprimir la Etiqueta", "Imprimir", MessageBoxButtons.YesNo);
                                if(dialogResult == DialogResult.Yes)
                                {
                                    //Imprimir Etiqueta
                                    string Format = "PDF";
                                    string Reporte = Log.Utilidades.ParametroValor(Log.CompaniaID, "RepEtiquetasEC");
                                    string param = Log.CompaniaID + "|" + Log.OficinaID + "|" + lTransaccionID.Text + "|";
                                    string[] parameters = param.Split('|');
                                    string PUrl = System.Configuration.ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";//app server url to export file
                                    string PRoot = System.Configuration.ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";//server directory to save the export files
                                    string ReporRoot = System.Configuration.ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + Reporte;//server path of the report
                                    string PRef_WebCR = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_WebCR"]);//Referencia Crystal Reports
                                    string PDbUser = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserID"]);//App Decrypted User
                                    string PDbPssswd = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserPass"]);//App Decrypted password
                                    string PDbName = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserDB"]);//App Decrypted database
                        




                                    string rr = ws.imprimirPDF(Reporte, Format, param, PUrl, ReporRoot, PRoot, PRef_WebCR, PDbUser, PDbPssswd, PDbName);
                                    string rootD = System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"] + Path.GetFileName(rr); ;
                                    string printpdf = download(rr, rootD.Trim());
                                    string r = rr;
                                    ptr.printPDF(Log.cbPrintName.ToString(), printpdf, printpdf);
                                }
                            }
                        }
                        // blRet is false only after the duplicate-seal alert; in that case the
                        // form and EmbarqueOld are left as they were.
                        if (blRet)
                        {
                            Limpiar();
                            EmbarqueOld = "";
                        }
                    }
                }
                else
                {
                    // This is the modify path for status "M". The container found by the first
                    // seal supplies Numero when ScanAndSave is "1"; otherwise the number in
                    // barStaticItem1.Caption is used.
                    ContenedoresD cntdinitivo = Log.Utilidades.GetValijaPorSello(Log, (tbsello.Text));
                    var embarkid = cbEmbarque.EditValue == null ? "" : cbEmbarque.EditValue.ToString();
                    var Peso = "";
                    var CantidadPaquetes = "";
                    if ((lparametros.FirstOrDefault(x => x.ParametroID == "ScanAndSave")?.ParametroValor ?? "0") == "0")
                    {
                        // Here, unlike the new-save paths, both weight and count are always
                        // computed from the packages.
                        Peso = Log.Utilidades.ContenedorPaquetePeso(Log.CompaniaID, barStaticItem1.Caption, Log);
                        CantidadPaquetes = Log.Utilidades.ContenedorPaquetecant(Log.CompaniaID, barStaticItem1.Caption, Log);
                    }
                    else
                    {
                        Peso = Log.Utilidades.ContenedorPaquetePeso(Log.CompaniaID, cntdinitivo.Numero, Log);
                        CantidadPaquetes = Log.Utilidades.ContenedorPaquetecant(Log.CompaniaID, cntdinitivo.Numero, Log);
                    }

                    string valueCadena = "";
                    // With ScanAndSave "0" and no NoActualizarPesoContenedor entry, the computed
                    // weight is written. If that entry exists at all, whatever its value, or if
                    // ScanAndSave is "1", the typed sePeso value is written instead.
                    if (lparametros.FirstOrDefault(x => x.ParametroID == "NoActualizarPesoContenedor") == null && (lparametros.FirstOrDefault(x => x.ParametroID == "ScanAndSave")?.ParametroValor ?? "0") == "0")
                    {
                        valueCadena = "Peso = '" + EscaparSql(Peso) + "',";
                    }
                    else
                    {
                        valueCadena = $"Peso = '{sePeso.Value}',";
                    }

                    String xsql = String.Format("update coContenedores set {0} Cantidad='{1}',Tipo='{2}',Sello1='{3}',Sello2='{4}',DestinoID='{5}',Ancho='{6}', Largo='{7}', Alto='{8}' , CategoriaID='{9}',TransaccionESID='{10}',OficinaESID='{11}' where CompaniaID='{12}' and OficinaID='{13}' and TransaccionID='{14}' ",
                            valueCadena,
                            EscaparSql(CantidadPaquetes), EscaparSql(cbEnvases.EditValue),
                            EscaparSql(tbsello.Text),
                            EscaparSql(tbsello2.Text),
                            EscaparSql(cbRutas.EditValue),
                            EscaparSql(seAncho.EditValue),
                            EscaparSql(seLargo.EditValue),
                            EscaparSql(seAlto.EditValue),
                            EscaparSql(cbCategoria.EditValue),
                            EscaparSql(embarkid), Log.OficinaID, Log.CompaniaID,
                            Log.OficinaID,
                            EscaparSql(lTransaccionID.Text)
                            );

                    Log.Utilidades.ExecSqlDirect(Log.token, "M", xsql, "01");

                    // An empty EmbarqueOld counts as no previous shipment here, so this relink
                    // runs only when a shipment was remembered and differs. Transaccionid and
                    // Containerid fall back to the form when the seal lookup found nothing.
                    if (!string.IsNullOrWhiteSpace(EmbarqueOld))
                    {
                        var Transaccionid = cntdinitivo == null ? lTransaccionID.Text : cntdinitivo.TransaccionID == "" ? lTransaccionID.Text : cntdinitivo.TransaccionID;
                        string Containerid = cntdinitivo == null ? barStaticItem1.Caption : cntdinitivo.Numero == "" ? barStaticItem1.Caption : cntdinitivo.Numero;
                        if (EmbarqueOld != null)
                        {
                            if (EmbarqueOld != embarkid)
                            {
                                string sql = "delete From coembarquedetalles where  CompaniaID='" + Log.CompaniaID + "' and OficinaID='" + Log.OficinaID + "' and Numero='" + EscaparSql(Containerid) + "' ";
                                Log.Utilidades.ExecSqlDirect(Log.token, "M", sql, "01");
                                string Preembarque = "exec [dbo].[sp_UpdateContenedorTOES] '" + Log.CompaniaID + "','" + Log.OficinaID + "','" + EscaparSql(Transaccionid) + "','" + EscaparSql(embarkid) + "','" + EscaparSql(Containerid) + "'";
                                Log.Utilidades.ExecSqlDirect(Log.token, "M", Preembarque, "01");
                            }
                        }
                    }

                    // Whenever a shipment is selected, its detail is rebuilt with the form's
                    // container number and the selected value. When the shipment changed, the
                    // delete and the procedure therefore run once in the block above and again
                    // here.
                    if (cbEmbarque.EditValue != null)
                    {
                        string sql = "delete From coembarquedetalles where  CompaniaID='" + Log.CompaniaID + "' and OficinaID='" + Log.OficinaID + "' and Numero='" + EscaparSql(barStaticItem1.Caption) + "' ";
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", sql, "01");
                        string Preembarque = "exec [dbo].[sp_UpdateContenedorTOES] '" + Log.CompaniaID + "','" + Log.OficinaID + "','" + EscaparSql(lTransaccionID.Text) + "','" + EscaparSql(cbEmbarque.EditValue) + "','" + EscaparSql(barStaticItem1.Caption) + "'";
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", Preembarque, "01");
                    }

                    var servicio = cbServicios.Text.ToString();

                    ZippyAPIJsonContainer zapijson = new ZippyAPIJsonContainer();
                    if (zippyApi != null)
                    {
                        if (zippyApi.ZippyApi == "1")
                        { //sistema zippy esta habilitado actualizo la informacion del contenedor
                            List<ZippyAPIJsondestinations> z = Log.Utilidades.Getdestinations(zippyApi);//extraigo la informacion del destino
                            List<ZippyAPIJsonorigins> y = Log.Utilidades.GetOrigens(zippyApi);//extraigo la informacion de los origenes

                            string hash = Log.Utilidades.ContainerHash(Log.CompaniaID, barStaticItem1.Caption);//extraigo el hash del container;
                            Log.Utilidades.UpdateContainerZippy(zippyApi, hash, cbRutas.EditValue.ToString(), y[0].name, z[0].name, barStaticItem1.Caption, servicio, "0", cbEmbarque.Text.Split('|')[0]);
                        }
                    }

                    // Removed packages are given back exactly as in the scan-and-wait path, before
                    // the stored detail rows are read for comparison.
                    if (lpContenedoresDel.Count() > 0)
                    {
                        foreach (contenedoresDelete item in lpContenedoresDel)
                        {
                            String ssql2 = "update COGuiasPaquetes set ContenedorID='0',OficinaECID='',EstatusID='RecibidoMia' where Paquete='" + EscaparSql(item.Paquete) + "'";
                            Log.Utilidades.ExecSqlDirect(Log.token, "M", ssql2, "01");//Empacar

                            String ssql3 = "update COGuias set EstatusID='RecibidoMia' where  Guia='" + EscaparSql(item.Paquete.Substring(0, item.Paquete.Length - 4)) + "'";
                            Log.Utilidades.ExecSqlDirect(Log.token, "M", ssql3, "01");//Guia Master

                            String ssql4 = "delete  from COGuiasPaquetesEstatus where  Paquete='" + EscaparSql(item.Paquete) + "' and EstatusID='Empacado'";
                            Log.Utilidades.ExecSqlDirect(Log.token, "E", ssql4, "01");//eliminar traza del empaquetado

                            String ssql5 = "delete  from coContenedoresDetalles where   Paquete='" + EscaparSql(item.Paquete) + "' and TransaccionID='" + EscaparSql(lTransaccionID.Text) + "'";
                            Log.Utilidades.ExecSqlDirect(Log.token, "E", ssql5, "01");//eliminar traza del embarque
                        }
                    }
                    List<contenedores> lpcontenedorTMP = new List<contenedores>();
                    // GetValijas is read after the deletions and before GuardarDetalle, so the
                    // comparison sees the stored detail as it stands just before this save adds
                    // rows.
                    List<ContenedoresDetalles> lparaquetesAnteriores = Log.Utilidades.GetValijas(Log, lTransaccionID.Text);

                    foreach (ContenedoresDetalles item in lparaquetesAnteriores)
                    {
                        lRec = new contenedores();
                        lRec.Paquete = item.Paquete;
                        lpcontenedorTMP.Add(lRec);
                    }

                    // Here every package in lpcontenedores is pointed at the transaction and
                    // current office, whatever the shipment.
                    foreach (contenedores item in lpcontenedores)
                    {
                        String ssql2 = "update COGuiasPaquetes set ContenedorID='" + EscaparSql(lTransaccionID.Text) + "',OficinaECID='" + Log.OficinaID + "' where CompaniaID='" + Log.CompaniaID + "' and Paquete='" + EscaparSql(item.Paquete) + "'";
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", ssql2, "01");
                    }

                    List<contenedores> difference = GetDiferencias(lpcontenedorTMP, lpcontenedores);

                    var ds = GuardarDetalle(lTransaccionID.Text, difference);
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", "[dbo].[sp_UpdateContenedorPaquetesEC] '" + lTransaccionID.Text + "','" + Log.CompaniaID + "'", "01");

                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        String ssql6 = "dbo.Sp_ActualiarEstatus '" + EscaparSql(ds.Tables[0].Rows[i]["CompaniaID"]) + "','" + EscaparSql(ds.Tables[0].Rows[i]["Paquete"]) + "','" + EscaparSql(ds.Tables[0].Rows[i]["AgregadoPor"]) + "','Empaque','Empacado','" + EscaparSql(lTransaccionID.Text) + "','" + Log.OficinaID + "'";
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", ssql6, "01");
                    }

                    //ACtualizar guias en CambiarTracking
                    String cambiaTracking = Log.Utilidades.ParametroValor(Log.CompaniaID, "CambiarTracking");
                    // Unlike the scan-and-wait path, the tracking procedure runs synchronously
                    // here, so its failure goes to the catch.
                    if (cambiaTracking == "1")
                    {//cambiar tracking en guias
                        String ssql2 = "[dbo].[SP_GuiasPaquetesECWC] '" + Log.CompaniaID + "','" + Log.OficinaID + "','" + lTransaccionID.Text + "' ";
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", ssql2, "01");
                    }

                    // On this path p alone decides label printing; ImprimirEtiquetaEC is not
                    // checked and one copy is printed.
                    if (p == 1)
                    {
                        //Imprimir Etiqueta
                        string Format = "PDF";
                        string Reporte = Log.Utilidades.ParametroValor(Log.CompaniaID, "RepEtiquetasEC");
                        string param = Log.CompaniaID + "|" + Log.OficinaID + "|" + lTransaccionID.Text + "|";
                        string[] parameters = param.Split('|');
                        string PUrl = System.Configuration.ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";//app server url to export file
                        string PRoot = System.Configuration.ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";//server directory to save the export files
                        string ReporRoot = System.Configuration.ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + Reporte;//server path of the report
                        string PRef_WebCR = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_WebCR"]);//Referencia Crystal Reports
                        string PDbUser = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserID"]);//App Decrypted User
                        string PDbPssswd = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserPass"]);//App Decrypted password
                        string PDbName = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserDB"]);//App Decrypted database

                        string rr = ws.imprimirPDF(Reporte, Format, param, PUrl, ReporRoot, PRoot, PRef_WebCR, PDbUser, PDbPssswd, PDbName);
                        string rootD = System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"] + Path.GetFileName(rr);
                        string printpdf = download(rr, rootD.Trim());
                        string r = rr;
                        ptr.printPDF(Log.cbPrintName.ToString(), printpdf, printpdf);
                    }

                    // The shipment list is reloaded from GetEmbarques after the save. The combo
                    // shows GuiaRuta, stores TransaccionID and is set to 0. If GetRowData returns
                    // false, the previous data source stays.
                    var eEmbarque = Log.Utilidades.GetEmbarques(Log, "");
                    if (Log.Utilidades.GetRowData(eEmbarque))
                    {
                        cbEmbarque.Properties.DataSource = eEmbarque.Tables[0];
                        cbEmbarque.Properties.DisplayMember = "GuiaRuta";
                        cbEmbarque.Properties.ValueMember = "TransaccionID";
                        cbEmbarque.EditValue = 0;
                    }
                    // This path calls Limpiar without assigning EmbarqueOld.
                    Limpiar();
                }
                // This line is reached only when no step threw; otherwise the catch closes the
                // wait form.
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseDefaultSplashScreen();
            }
            catch (Exception expEmp)
            {
                // Closing first keeps the wait form from staying on screen while the error message
                // waits for the user.
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseDefaultSplashScreen();
                MessageBox.Show("Error al guardar los datos: " + expEmp.Message);
            }


        }

        /// <summary>
        /// Prepares a value for a quoted SQL literal by doubling each single quote, so it's becomes
        /// it''s. Null becomes an empty string, and other objects go through ToString, so numbers
        /// follow the current culture's format.
        /// </summary>
        private static string EscaparSql(object valor)
        {
            return valor == null ? "" : valor.ToString().Replace("'", "''");
        }


    }
}
