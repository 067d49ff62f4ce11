/*
 * Saves packing containers from the form's controls. Guardarvalidacion creates a new container: it
 * draws a transaction number and a container number, inserts the coContenedores header, and stores
 * the detail through GuardarDetalle. It then marks every returned package as Empacado and pushes
 * the change to the external services that are switched on. It can also print labels and record a
 * lot and warehouse receipt before it clears the form. guardarSello edits a container that already
 * exists and is identified by lTransaccionID. It rewrites the header and re-links the embarque
 * when it changed, reverts packages queued in lpContenedoresDel, and attaches one scanned package.
 * Both methods build SQL text by hand, passing user-entered values through EscaparSql, and both
 * run Log.Utilidades.ExecSqlDirect and InsertData with the same token and "01" arguments.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Printing;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraRichEdit;
using DevExpress.XtraSpreadsheet;
using Newtonsoft.Json;
using sylaTro;
using System.Threading.Tasks;
using sylaTro.wsPrint;
using Google.Cloud.Vision.V1;


namespace sylaTro
{
	public partial class coEmpaque : RibbonForm
	{
        /// <summary>
        /// Each unset combo or spin editor becomes an empty string rather than null, so the string
        /// concatenation below never sees a null for these four values.
        /// </summary>
        public void Guardarvalidacion(PrintTool pt, printSoapClient printweb)
        {
            string barStaticItem1Numero = "";
            var RutaId = cbRutas.EditValue == null ? "" : cbRutas.EditValue.ToString();
            var Peso = sePeso.EditValue == null ? "" : sePeso.EditValue.ToString();
            var Tipo = cbEnvases.EditValue == null ? "" : cbEnvases.EditValue.ToString();
            var ExternalID = cbEmbarque.EditValue == null ? "" : cbEmbarque.EditValue.ToString();


            // When NumeroXServicio is "1", the container number comes from a sequence chosen by
            // service: "COEPM" if the service text contains "MARITIMO" in any letter case, and
            // "COEP" otherwise. For any other parameter value, "COEP" is always used.
            // TransaccionID always comes from the separate "TD" sequence.
            var Correlativo2 = Log.Utilidades.ParametroValor(Log.CompaniaID, "NumeroXServicio");
            string TransaccionID = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "TD", true);
            if (Correlativo2 == "1")
            {
                if (cbServicios.Text.ToString().ToUpper().Contains("Maritimo".ToUpper()))
                {
                    barStaticItem1Numero = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COEPM", true);
                    barStaticItem1.Caption = barStaticItem1Numero;
                }
                else
                {


                    barStaticItem1Numero = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COEP", true);
                    barStaticItem1.Caption = barStaticItem1Numero;
                }
            }
            else
            {


                barStaticItem1Numero = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COEP", true);
                barStaticItem1.Caption = barStaticItem1Numero;
            }

            // If the number just drawn already belongs to a valija, one more number is taken from
            // the same sequence and shown in barStaticItem1. The replacement number is not checked
            // again. Because of the Numero != null guard, the string comparison on the next line
            // never runs on a null value.
            if (Log.Utilidades.GetValijaPorNumero(Log, barStaticItem1Numero).Numero!=null)
            {
                if (Log.Utilidades.GetValijaPorNumero(Log, barStaticItem1Numero).Numero.ToString() == barStaticItem1Numero.ToString())
                {
                    if (Correlativo2 == "1")
                    {
                        if (cbServicios.Text.ToString().ToUpper().Contains("Maritimo".ToUpper()))
                        {
                            barStaticItem1Numero = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COEPM", true);
                            barStaticItem1.Caption = barStaticItem1Numero;
                        }
                        else
                        {


                            barStaticItem1Numero = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COEP", true);
                            barStaticItem1.Caption = barStaticItem1Numero;
                        }
                    }
                    else
                    {


                        barStaticItem1Numero = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COEP", true);
                        barStaticItem1.Caption = barStaticItem1Numero;
                    }
                }
            }

            // The values below follow this column order one to one. The six
            // TransaccionES/EE/TS/TE-related columns after TransaccionESID are filled as
            // OficinaESID = current office, followed by six empty strings. FECHA_DOCUMENTO is
            // today's date written as invariant yyyy-MM-dd, for example 2024-03-05.
            string cols = "CompaniaID,OficinaID,TransaccionID,Numero,DestinoID,Peso,Tipo,Sello1,Sello2,Cantidad,TransaccionESID,OficinaESID,TransaccionEEID,OficinaEEID,TransaccionTSID,OficinaTSID,TransaccionTEID,OficinaTEID,FECHA_DOCUMENTO,CategoriaID,Referencia,Alto,Largo,Ancho";


            string vals = "'" + Log.CompaniaID + "','" + Log.OficinaID + "','" + TransaccionID + "','" + barStaticItem1Numero + "','" + EscaparSql(RutaId) + "','" + EscaparSql(Peso) +
                "','" + EscaparSql(Tipo) + "','" + EscaparSql(tbsello.Text) + "','" + EscaparSql(tbsello2.Text) + "','" + EscaparSql(lPaquetes.Text)  + "','" + EscaparSql(ExternalID) +
                "','" + Log.OficinaID + "','','','','','','','" + DateTime.Now.Date.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)
                + "','" + EscaparSql(cbCategoria.EditValue as string) + "','" + EscaparSql(teReferencia.Text) + "','" + EscaparSql(seAlto.EditValue.ToString()) + "','" + EscaparSql(seLargo.EditValue.ToString()) + "','"
                + EscaparSql(seAncho.EditValue.ToString()) + "'";




            Log.Utilidades.InsertData(cols, vals, "coContenedores");


            // The header row must exist before GuardarDetalle runs for the same TransaccionID. Its
            // DataSet, first table, drives every per-package step below, one pass per row.
            DataSet dsGuia = GuardarDetalle(TransaccionID);

            // The stored procedure receives the transaction and company of the header and detail
            // just written, so it only runs after both inserts.
            Log.Utilidades.ExecSqlDirect(Log.token, "M", "[dbo].[sp_UpdateContenedorPaquetesEC] '" + TransaccionID + "','" + Log.CompaniaID + "'", "01");


            String servicio = cbServicios.Text.ToString();
            ZippyAPIJsonContainer Myconteiner = new ZippyAPIJsonContainer();
            // Only when zippyApi is set and its ZippyApi flag is "1" is the remote container
            // created. It uses the first origin and first destination returned, so both lists must
            // be non-empty. The embarque code is the text before the first '|', so "E100|Descr"
            // sends "E100". The returned container_number and container_hash are stored in
            // CoContenedorZippy under the local number. If the flag is not "1", Myconteiner stays
            // a new empty object and is still passed to ZippyCreateCointainerAndAssing for every
            // package.
            if (zippyApi != null)
            {
                if (zippyApi.ZippyApi == "1")
                {
                    List<ZippyAPIJsondestinations> Mydestinations = Log.Utilidades.Getdestinations(zippyApi);
                    List<ZippyAPIJsonorigins> MyOrigin = Log.Utilidades.GetOrigens(zippyApi);
                    Myconteiner = Log.Utilidades.CreateContainerZippy(zippyApi, RutaId, MyOrigin[0].name, Mydestinations[0].name, barStaticItem1Numero, servicio, "0", cbEmbarque.Text.Split('|')[0]);



                    string colszippy = "CompaniaID,Numero,NumeroZippy,container_hash";
                    string valszippy = String.Format("'{0}','{1}','{2}','{3}'", Log.CompaniaID,
                                            barStaticItem1Numero, EscaparSql(Convert.ToString(Myconteiner.container_number)),
                                            EscaparSql(Convert.ToString(Myconteiner.container_hash)));



                    Log.Utilidades.InsertData(colszippy, valszippy, "CoContenedorZippy");
                }


            }


            for (int i = 0; i < dsGuia.Tables[0].Rows.Count; i++)
            {

                // Status is recorded per package, using the row's own CompaniaID and AgregadoPor
                // rather than the logged-in user.
                string sql = "dbo.Sp_ActualiarEstatus '" + EscaparSql(dsGuia.Tables[0].Rows[i]["CompaniaID"].ToString()) + "','" + EscaparSql(dsGuia.Tables[0].Rows[i]["Paquete"].ToString()) + "','" + EscaparSql(dsGuia.Tables[0].Rows[i]["AgregadoPor"].ToString()) + "','Empaque','Empacado','" + TransaccionID + "','" + Log.OficinaID + "'";

                Log.Utilidades.ExecSqlDirect(Log.token, "M", sql, "01");



                ZippyCreateCointainerAndAssing(barStaticItem1Numero, servicio, dsGuia.Tables[0].Rows[i]["Paquete"].ToString(), Myconteiner);

                // The ShoplineApi parameter is read again for each package. When it is "1", the
                // package's invoice id from GuiaFacturaID is sent to UpdateInvoice with the state
                // "Empacada".
                var ApiShopLine = Log.Utilidades.ParametroValor(Log.CompaniaID, "ShoplineApi");
                if (ApiShopLine == "1")
                {
                    ShoplineAPi.shoplinepty shoplineinterface = new ShoplineAPi.shoplinepty(Log, lparametros);

                    ShoplineFactura_Json.Detalle Myinvoice = new ShoplineFactura_Json.Detalle();
                    ShoplineInvoiceupdate_Json.ShoplineInvoiceupdate MyinvoiceUpdate = new ShoplineInvoiceupdate_Json.ShoplineInvoiceupdate();

                    MyinvoiceUpdate.id_factura = Log.Utilidades.GuiaFacturaID(dsGuia.Tables[0].Rows[i]["Paquete"].ToString(), Log);
                    MyinvoiceUpdate.nuevo_estado = "Empacada";

                    string invoiceupdatejson = ShoplineInvoiceupdate_Json.Serialize.ToJson(MyinvoiceUpdate);

                    ShoplineInvoiceResponse_Json.ShoplineInvoiceResponse Response = shoplineinterface.UpdateInvoice(invoiceupdatejson);
                }




                // When PV("ApiAirboxEC") is "1", the tracking sent is the package value minus its
                // last four characters, so "X123450001" becomes "X12345". A value of four
                // characters or fewer is sent unchanged.
                var AirboxApi = PV("ApiAirboxEC");
                if (AirboxApi == "1")
                {
                    var usercourier = PV("UserAirbox");
                    var passCourier = PV("PassAirbox");

                    AirboxCargoPartnerService Airbox = new AirboxCargoPartnerService();
                    string trac = dsGuia.Tables[0].Rows[i]["Paquete"].ToString();
                    trac = trac.Length > 4 ? trac.Substring(0, trac.Length - 4) : trac;

                    Airbox.ActualizarEstatusPaquete(usercourier, passCourier, trac, "Empacado", "Guia Empacada");
                }

            }


            // The container-to-embarque procedure only runs when an embarque is selected and its
            // value is not empty.
            if (cbEmbarque.EditValue != null)
            {
                if (!string.IsNullOrEmpty(cbEmbarque.EditValue.ToString()))
                {
                    string sql1 = string.Format(" [dbo].[sp_UpdateContenedorPaquetesTOES]  '{0}','{1}','{2}'",
                                  TransaccionID, Log.CompaniaID, EscaparSql(cbEmbarque.EditValue.ToString()));
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", sql1, "01");


                }
            }
            // This task is not awaited. It can still be running against the same TransaccionID
            // while labels print and the form is cleared, and the method may return before it
            // ends.
            var MyTask = Task.Factory.StartNew(() => {
                var CP = Log.Utilidades.ParametroValor(Log.CompaniaID, "CambiarTracking");
                if (CP == "1")
                {
                    string listp = "[dbo].[SP_GuiasPaquetesECWC] '" + Log.CompaniaID + "','" + Log.OficinaID + "','" + TransaccionID + "' ";
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", listp, "01");
                }
            });


            if (Log.Utilidades.ParametroValor(Log.CompaniaID, "ImprimirEtiquetaEC") == "1")
            {



                // With the label parameter set to "1", the user is asked for a copy count. An
                // empty answer keeps one copy. Any other text goes through int.Parse, so
                // non-numeric text throws FormatException before anything prints.
                int copy = 1;
                string copias = XtraInputBox.Show("Cuantas Copias Requieres", "Imprimir Coopias", "1");
                if (copias != "")
                {
                    copy = int.Parse(copias);
                }

                string tipo = "PDF";
                string RteName = Log.Utilidades.ParametroValor(Log.CompaniaID, "RepEtiquetasEC");
                // The report parameters are company|office|transaction with a trailing '|', for
                // example "C1|O1|T55|".
                string valores = Log.CompaniaID + "|" + Log.OficinaID + "|" + TransaccionID + "|";

                string[] strvalores = valores.Split('|');


                // The report service gets an export URL and root path, the report file under the
                // fb_root rep folder, and connection values decrypted with Util.Descriptar. It
                // returns a file name. That file is downloaded into fb_rootD under the same file
                // name, and the local copy is what gets printed.
                string fb_url = System.Configuration.ConfigurationManager.AppSettings["fb_url"] + @"/rep/Export/";
                string fb_root = System.Configuration.ConfigurationManager.AppSettings["fb_root"] + @"rep//Export//";
                string fb_rootrpt = System.Configuration.ConfigurationManager.AppSettings["fb_root"] + @"rep\" + RteName;
                string url = Util.Descriptar(Log, System.Configuration.ConfigurationManager.AppSettings["fb_WebCR"]);
                string user = Util.Descriptar(Log, System.Configuration.ConfigurationManager.AppSettings["fb_UserID"]);
                string pass = Util.Descriptar(Log, System.Configuration.ConfigurationManager.AppSettings["fb_UserPass"]);
                string bd = Util.Descriptar(Log, System.Configuration.ConfigurationManager.AppSettings["fb_UserDB"]);
                string filename = printweb.imprimirPDF(RteName, tipo, valores, fb_url, fb_rootrpt, fb_root, url, user, pass, bd);
                string fileprint = ConfigurationManager.AppSettings["fb_rootD"] + Path.GetFileName(filename);
                var lpp = download(filename, fileprint);
                string printName = filename;
                // The downloaded file is sent to the printer named by Log.cbPrintName once per
                // requested copy. A count of zero or less prints nothing.
                for (int i = 0; i < copy; i++)
                {
                    pt.printPDF(Log.cbPrintName.ToString(), lpp, lpp);
                }

            }

            // Only when ckLotes is checked does the method write a Lotes row, and then a werehouse
            // row. Each draws its own number from the "LT", "TR" and "WR" sequences. Both rows
            // share the "TR" transaction and refer to the container through barStaticItem1Numero.
            if (ckLotes.Checked)
            {
                //Crear Recibo
                string Numero = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "LT", true);


                string transaccion = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "TR", true);

                string cols1 = "CompaniaID ,OficinaID ,ClienteID ,Numero ,AgregadoPor ,AgregadoEn ,Estatus ,ClienteNombre ,Contenido ,AlmacenID ,Ubicacion ,TransaccionID ,Cantidad ,Comentario ,Precio ,ProductoID ,Volumen";
                string vals1 = String.Format("'{0}','{1}','{2}','{3}','{4}','{5}','Activo','{6}','Pallets','{7}','{8}','{9}','1','{10}','0','AE','0'", Log.CompaniaID, Log.OficinaID, EscaparSql(bCliente.Text),
                            Numero, Log.usuarioID, DateTime.Now, EscaparSql(this.bClienteNombre.Text), Log.OficinaID, EscaparSql(Convert.ToString(this.cbUbicacion.EditValue)), transaccion, barStaticItem1Numero);
                Log.Utilidades.InsertData(cols1, vals1, "Lotes");

                string recibo = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "WR", true);

                string listPaquetes = "";


                for (int i = 0; i < dsGuia.Tables[0].Rows.Count; i++)
                {
                    if (listPaquetes == "")
                    {
                        listPaquetes = dsGuia.Tables[0].Rows[i]["Paquete"].ToString();
                    }
                    else
                    {
                        listPaquetes = listPaquetes + "|" + dsGuia.Tables[0].Rows[i]["Paquete"].ToString();
                    }


                }

                // cols and vals are reused here. The header insert has already run, so overwriting
                // them has no effect on it. In the warehouse row, the container number fills both
                // Contenido and Referencia, and Cajas is the number of packages in dsGuia.
                cols = "CompaniaID ,OficinaID ,Numero ,EstatusID ,ClienteID ,AgregadoPor ,AgregadoEn ,facturado ,Contenido ,TransaccionID ,Peso ,Largo ,Ancho ,Alto ,unidadPeso ,unidadDimensiones ,ubicacion ,Referencia ,Cajas ,Entregado";
                vals = String.Format("'{0}','{1}','{2}','Pendiente','{3}','{4}','{5}',0,'{6}','{7}','{8}','{9}','{10}','{11}','KG','KG','{12}','{13}','{14}','0'", Log.CompaniaID, Log.OficinaID, recibo, EscaparSql(Convert.ToString(bCliente.EditValue)), Log.usuarioID, DateTime.Now, barStaticItem1Numero, transaccion, this.sePeso.EditValue, this.seLargo.EditValue, this.seAncho.EditValue, this.seAlto.EditValue, EscaparSql(Convert.ToString(this.cbUbicacion.EditValue)), barStaticItem1Numero, dsGuia.Tables[0].Rows.Count);
                Log.Utilidades.InsertData(cols, vals, "werehouse");


            }



            // The form is cleared before the default splash screen is closed, so the splash shown
            // by the caller stays up until every save and print step above has finished.
            Limpiar();
            DevExpress.XtraSplashScreen.SplashScreenManager.CloseDefaultSplashScreen();
        }

		/// <summary>
		/// Applies only while lEstatus reads "M" and returns at once for any other value. All of
		/// its updates target the container identified by lTransaccionID and the number in
		/// barStaticItem1.Caption. tbTracking is the single package being added.
		/// </summary>
		private void guardarSello(string tbTracking)
		{
            if (lEstatus.Text != "M")
            {
                return;
            }
            string ExternalID = cbEmbarque.EditValue == null ? "" : cbEmbarque.EditValue.ToString();








            // The header is rewritten from the current controls. OficinaESID is set to the current
            // office, and the embarque value goes into TransaccionESID. Peso and the three
            // dimension values are inserted as their raw EditValue text, without EscaparSql.
            var UpConteiner = String.Format(
                "update coContenedores set Peso='{0}', Tipo='{1}',Sello1='{2}',Sello2='{3}',DestinoID='{4}',Ancho='{5}', Largo='{6}', Alto='{7}' ," +
                " CategoriaID='{8}',TransaccionESID='{9}',OficinaESID='{10}' where CompaniaID='{11}' and OficinaID='{12}' and TransaccionID='{13}' ",
                sePeso.EditValue, EscaparSql(Convert.ToString(cbEnvases.EditValue)), EscaparSql(tbsello.Text), EscaparSql(tbsello2.Text), EscaparSql(Convert.ToString(cbRutas.EditValue)), this.seAncho.EditValue, this.seLargo.EditValue, this.seAlto.EditValue,
                EscaparSql(Convert.ToString(this.cbCategoria.EditValue)), EscaparSql(ExternalID), Log.OficinaID, Log.CompaniaID, Log.OficinaID, EscaparSql(lTransaccionID.Text));
            Log.Utilidades.ExecSqlDirect(Log.token, "M", UpConteiner, "01");

                // The embarque link is rebuilt only when an earlier embarque was recorded and
                // differs from the current one. First, the container's rows in coembarquedetalles
                // for this company and office are deleted. Then, if a transaction id is known,
                // sp_UpdateContenedorTOES links the container to the new embarque.
                if (EmbarqueOld != null)
            {
                if (EmbarqueOld != ExternalID)
                {
                    string delembarquedet = "delete From coembarquedetalles where  CompaniaID='" + Log.CompaniaID + "' and OficinaID='" + Log.OficinaID + "' and Numero='" + EscaparSql(barStaticItem1.Caption) + "' ";
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", delembarquedet, "01");

                    if (lTransaccionID.Text != "")
                    {
                        string sql1 = "exec [dbo].[sp_UpdateContenedorTOES] '" + Log.CompaniaID + "','" + Log.OficinaID + "','" + EscaparSql(lTransaccionID.Text) + "','" + EscaparSql(ExternalID) + "','" + EscaparSql(barStaticItem1.Caption) + "'";
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", sql1, "01");

                    }




                }

            }
            String servicio = cbServicios.Text.ToString();

            ZippyAPIJsonContainer Myconteiner = new ZippyAPIJsonContainer();
            // With zippyApi enabled, the stored hash for this container number is looked up and
            // the remote container is updated using the first origin and first destination. The
            // embarque code is taken from before the first '|'. Here cbRutas.EditValue must be
            // non-null, because ToString is called on it directly.
            if (zippyApi != null)
            {
                if (zippyApi.ZippyApi == "1")
                {
                        List<ZippyAPIJsondestinations> Mydestinations = Log.Utilidades.Getdestinations(zippyApi);
                        List<ZippyAPIJsonorigins> MyOrigin = Log.Utilidades.GetOrigens(zippyApi);

                        var CN = Log.Utilidades.ContainerHash(Log.CompaniaID, barStaticItem1.Caption);
                        Log.Utilidades.UpdateContainerZippy(zippyApi, CN, cbRutas.EditValue.ToString(), MyOrigin[0].name, Mydestinations[0].name, barStaticItem1.Caption, servicio, "0", cbEmbarque.Text.Split('|')[0]);

                        

                }
            }


            // Each package queued for removal is sent back to RecibidoMia with ContenedorID '0'
            // and an empty OficinaECID, and its guía gets the same status. Its Empacado status row
            // and its detail row for this transaction are deleted. The guía key is the package
            // minus its last four characters, so the package must have at least four characters.
            // The list is not cleared here.
            if (lpContenedoresDel.Count() > 0)
            {

                foreach (contenedoresDelete l in lpContenedoresDel)
                {
                    string sql = "";
                    sql = "update COGuiasPaquetes set ContenedorID='0',OficinaECID='',EstatusID='RecibidoMia' where Paquete='" + EscaparSql(l.Paquete) + "'";
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", sql, "01");

                    string guia = "update COGuias set EstatusID='RecibidoMia' where  Guia='" + EscaparSql(l.Paquete.Substring(0, l.Paquete.Length - 4)) + "'";
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", guia, "01");

                    string GuiaAnsEst = "delete  from COGuiasPaquetesEstatus where  Paquete='" + EscaparSql(l.Paquete) + "' and EstatusID='Empacado'";
                    Log.Utilidades.ExecSqlDirect(Log.token, "E", GuiaAnsEst, "01");

                    string coContenedoresDetalles = "delete  from coContenedoresDetalles where   Paquete='" + EscaparSql(l.Paquete) + "' and TransaccionID='" + EscaparSql(lTransaccionID.Text) + "'";
                    Log.Utilidades.ExecSqlDirect(Log.token, "E", coContenedoresDetalles, "01");


                }
            }


            // The package joins the container only when a transaction id is shown. The status call
            // below runs either way, with the logged-in user and the possibly empty transaction
            // id.
            if (!string.IsNullOrEmpty(lTransaccionID.Text))
            {

                string sql = "update COGuiasPaquetes set ContenedorID='" + EscaparSql(lTransaccionID.Text) + "',OficinaECID='" + Log.OficinaID + "' where CompaniaID='" + Log.CompaniaID + "' and Paquete='" + EscaparSql(tbTracking) + "'";
                Log.Utilidades.ExecSqlDirect(Log.token, "M", sql, "01");
            }

            string sql2 = "dbo.Sp_ActualiarEstatus '" + Log.CompaniaID + "','" + EscaparSql(tbTracking) + "','" + Log.usuarioID + "','Empaque','Empacado','" + EscaparSql(lTransaccionID.Text) + "','" + Log.OficinaID + "'";

            Log.Utilidades.ExecSqlDirect(Log.token, "M", sql2, "01");





            // The task is started but not awaited, like the one in Guardarvalidacion. It reads
            // lTransaccionID.Text when it runs, which may be after the caller has changed the
            // form.
            var MyTask = Task.Factory.StartNew(() => {
                var CP = Log.Utilidades.ParametroValor(Log.CompaniaID, "CambiarTracking");
                if (CP == "1")
                {
                    string listp = "[dbo].[SP_GuiasPaquetesECWC] '" + Log.CompaniaID + "','" + Log.OficinaID + "','" + EscaparSql(lTransaccionID.Text) + "' ";
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", listp, "01");
                }
            });

		}

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal, for example
        /// O'Brien becomes O''Brien. Null becomes an empty string, and an empty string comes back
        /// unchanged.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }
	}
}
