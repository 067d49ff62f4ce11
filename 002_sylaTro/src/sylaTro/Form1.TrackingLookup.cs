/*
 * Fills the waybill entry screen from lookups of a scanned tracking and opens stored waybills for
 * editing. GetAvatar, GetTrackingAPI and GetOCR each query a different source and set tracking,
 * client (through ChangeDatas), supplier and carrier. Each then moves the focus along the same
 * chain, chosen by ckEnvases, ceDescripcion, ckCantMuli and PL settings. The editar overloads load
 * a waybill into guiasc, keep its rows in dtGuiasOld and dtGuiasPaqOld for the change log written
 * on save, and fill the fields and Log.ldPaquetes. Wb_DownloadFileCompleted prints or shows a
 * downloaded pre-alert file.
 */
using DevExpress.Pdf;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using DevExpress.XtraSpreadsheet;
using HidLibrary;
using Log;
using Log.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OneSignal;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using VozNotificacion;
using Bar_Codigo;
using Brother.Ql.Lib;
using Google.Protobuf.WellKnownTypes;
using PDFtoZPL;
using System.ComponentModel;
namespace sylaTro
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// GuardarFinalF decides between insert and update by guiasc.idguia, so a waybill set here
        /// with an idguia turns the next save into an update.
        /// </summary>
        public void GetDataWR(guias c)
        {
            this.guiasc = c;
        }
        public void GetAvatar(string Tracking)
        {
            // The result stays in avatares; GetOCR later reads its Carrier.
            avatares = Log.Utilidades.getAvatares(Tracking, Log);
            if (avatares.BLT_RASTREO != null)
            {
                // The fields are filled only when the lookup returned a tracking; otherwise the
                // screen is left unchanged.
                tbTracking.Text = avatares.BLT_RASTREO.Trim().TrimEnd().TrimStart();
                seFobs.EditValue = 0;
                teDescripcion.Text = (avatares.DESCRIPCION);
                Clientes c = new Clientes();
                // The client is found by CTE_NUMERO_EPS and shown through ChangeDatas below, which
                // may also set route and service.
                c = Log.Utilidades.GetClientesV1(avatares.CTE_NUMERO_EPS, Log, "");


                Clientes s = new Clientes();
                s = GetsuplidrNombre(avatares.RDE_REMITENTE);

                cbTransportista.EditValue = avatares.Carrier;
                ChangeDatas(c);
                // Focus chain: with the envase fixed, a fixed description sends focus to weight
                // when ckCantMuli is checked, else to the package count. An unfixed description
                // goes to tbContenidoID when coContenidos or teDescripcion is "1", else to
                // teDescripcion. An unfixed envase goes to cbEnvases.
                if (ckEnvases.Checked)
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
                        else if (PL("teDescripcion") == "1")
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
                    cbEnvases.Focus();
                }

            }
        }
        public void GetTrackingAPI(string Tracking)
        {
            // Runs only while the TrackingApilis setting is "1"; the reply is kept in
            // trackingapilis.
            if (PL("TrackingApilis") == "1")
            {
                trackingapilis = Log.Utilidades.GetTrackingApilis(Tracking, Log);
                if (trackingapilis.Tracking != null)
                {
                    tbTracking.Text = trackingapilis.Tracking.Trim().TrimEnd().TrimStart();
                    seFobs.EditValue = 0;

                    Clientes c = new Clientes();
                    c = Log.Utilidades.GetClientesV1(trackingapilis.ClienteID, Log, "");


                    Clientes s = new Clientes();
                    s = GetsuplidrNombre(trackingapilis.EnviaNombre);

                    cbTransportista.EditValue = trackingapilis.Transportista;
                    ChangeDatas(c);
                    // The weight comes from the reply, and pesoleido marks it as read until
                    // PaqueteAgregado clears it.
                    sePeso.Text = trackingapilis.TotalPeso;
                    pesoleido = true;
                    // OCR is set here and not reset in this method; further down it turns the
                    // unfixed-envase branch toward the content fields.
                    OCR = true;
                    // Dimensions are split on 'x'. "12x8x4" gives Largo 12, Ancho 8 and Alto 4;
                    // fewer than three parts leave the size fields as they were.
                    string[] sArrayD = trackingapilis.Dimensions.Split('x');
                    if (sArrayD != null)
                    {
                        if (sArrayD.Length > 2)
                        {
                            seLargo.Text = sArrayD[0];
                            seAncho.Text = sArrayD[1];
                            seAlto.Text = sArrayD[2];
                        }
                    }
                    // A non-empty Descripcion is used as the envase key.
                    if (trackingapilis.Descripcion != "")
                    {
                        cbEnvases.EditValue = trackingapilis.Descripcion;
                    }



                    if (ckEnvases.Checked)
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
                            else if (PL("teDescripcion") == "1")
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
                        // OCR was set true a few lines above, so this branch leads to the content
                        // fields rather than to cbEnvases.
                        if (OCR == true)
                        {
                            if (PL("coContenidos") == "1")
                            {
                                tbContenidoID.Focus();
                            }
                            else if (PL("teDescripcion") == "1")
                            {
                                tbContenidoID.Focus();
                            }
                            else
                            {
                                teDescripcion.Focus();
                            }
                        }
                        else
                        {
                            cbEnvases.Focus();
                        }
                    }

                }
            }
        }
        public void GetOCR(string Tracking)
        {
            // Runs only while GetDataOCR is "1". The record looked up by tracking carries up to
            // four barcodes, Barcode to Barcode3.
            if (PL("GetDataOCR") == "1")
            {

                DatamanProcesados d = Log.Utilidades.getDatamanProcesados(Tracking, Log);

                if (d.Barcode != null)
                {
                    OCR = true;
                    bool PrefijoD = false;
                    TrackingValidator tV = new TrackingValidator();
                    // Comma-separated codes. A barcode counts as matching when it contains any one
                    // of them as a substring.
                    string prefijos = "33012,33015,33186,33157,33033,33027,33178,33142,33177,33032,33161,33165,33196,33125,33176,33018,33175,33193,33126,33016,33179,33147,33162,33155,33169,33010,33160,33172,33014,33134,33055,33030,33056,33139,33183,33135,33141,33180,33121,33174,33013,33130,33150,33133,33143,33156,33173,33127,33145,33054,33144,33138,33185,33166,33167,33189,33168,33140,33184,33131,33137,33181,33034,33187,33136,33154,33146,33149,33035,33129,33182,33170,33190,33132,33037,33128,33110,33031,33194,33158,34141,33122,33148,33199,33039,33109,33191,33107,33159,33256,33002,33011,33017,33164,33163,33188,33192,33197,33233,33231,33238,33234,33242,33239,33245,33243,33255,33247,33257,33265,33261,33269,33266,33283,33280,33299,33296,33090,33092,33101,33102,33112,33111,33116,33114,33119,33124,33152,33151,33153,33206,33198,33195,33106,33222";
                    bool PrefijoEncontrado = false;
                    foreach (string text in prefijos.Split(','))
                    {
                        if (d.Barcode.Trim().TrimEnd().TrimStart().Contains(text))
                        {
                            PrefijoEncontrado = true;

                            break;
                        }
                    }
                    // The carrier is recognised from the scanned tracking itself; "OTROS" means
                    // none was recognised.
                    string transD = tV.Transportistagetbytracking(Tracking.Trim().TrimEnd().TrimStart());

                    if (transD != "OTROS")
                    {
                        // When Barcode1 contains '+', Barcode2 becomes the second tracking and
                        // Barcode1 is added to the note. Otherwise Barcode1 is the second
                        // tracking, set only if it differs from the scanned one.
                        bool count = d.Barcode1.Trim().TrimEnd().TrimStart().Contains("+");
                        string others = count ? Environment.NewLine + d.Barcode1.Trim().TrimEnd().TrimStart() : "";
                        tbTracking.Text = Tracking;
                        if (Tracking != d.Barcode1.Trim().TrimEnd().TrimStart())
                        {
                            tbTracking2.Text = count ? d.Barcode2.Trim().TrimEnd().TrimStart() : d.Barcode1.Trim().TrimEnd().TrimStart();
                        }
                        memoEdit1.Text = "Otros Tracking : " + d.Barcode3.Trim().TrimEnd().TrimStart() + others;
                        PrefijoD = true;
                        // The carrier name is turned into its id; an empty result selects "OTROS".
                        string trans = Log.Utilidades.GetTranspostitabyName("05", transD, Log);
                        if (trans == "")
                        {
                            cbTransportista.EditValue = "OTROS";
                        }
                        else
                        {

                            cbTransportista.EditValue = trans;
                            cbTransportista.Update();
                        }


                    }
                    else
                    {
                        // For each code in turn, the barcodes are tested in order Barcode to
                        // Barcode3, and the loop stops at the first hit, so at most one flag is
                        // set. The flagged barcode is never offered as the tracking.
                        bool Prefijo1 = false;
                        bool Prefijo2 = false;
                        bool Prefijo3 = false;
                        bool Prefijo4 = false;

                        foreach (string text in prefijos.Split(','))
                        {
                            if (d.Barcode.Trim().TrimEnd().TrimStart().Contains(text))
                            {
                                Prefijo1 = true;
                                break;
                            }
                            else if (d.Barcode1.Trim().TrimEnd().TrimStart().Contains(text))
                            {
                                Prefijo2 = true;
                                break;
                            }
                            else if (d.Barcode2.Trim().TrimEnd().TrimStart().Contains(text))
                            {
                                Prefijo3 = true;
                                break;
                            }
                            else if (d.Barcode3.Trim().TrimEnd().TrimStart().Contains(text))
                            {
                                Prefijo4 = true;
                                break;
                            }
                        }


                        string trans1 = "";
                        string trans2 = "";
                        string trans3 = "";
                        string trans4 = "";
                        // Every barcode not flagged by the code list is run through
                        // TrackingValidator to find its carrier.
                        if (!Prefijo1)
                        {
                            trans1 = tV.Transportistagetbytracking(d.Barcode.Trim().TrimEnd().TrimStart());

                        }
                        if (!Prefijo2)
                        {
                            trans2 = tV.Transportistagetbytracking(d.Barcode1.Trim().TrimEnd().TrimStart());

                        }
                        if (!Prefijo3)
                        {
                            trans3 = tV.Transportistagetbytracking(d.Barcode2.Trim().TrimEnd().TrimStart());
                        }
                        if (!Prefijo4)
                        {
                            trans4 = tV.Transportistagetbytracking(d.Barcode3.Trim().TrimEnd().TrimStart());
                        }
                        // The first barcode with a recognised carrier (not empty, not OTROS) wins,
                        // in order Barcode, Barcode1, Barcode2, Barcode3, and PrefijoD stops the
                        // later ones. Example: if Barcode is flagged and Barcode1 is recognised,
                        // Barcode1 becomes the tracking, Barcode2 the second one, and Barcode3 and
                        // Barcode go to the note.
                        if (trans1 != "" && trans1.ToUpper() != "otros".ToUpper())
                        {
                            if (PrefijoD == false)
                            {
                                tbTracking.Text = d.Barcode.Trim().TrimEnd().TrimStart();
                                tbTracking2.Text = d.Barcode1.Trim().TrimEnd().TrimStart();
                                memoEdit1.Text = "Otros Tracking : " + d.Barcode3.Trim().TrimEnd().TrimStart() + Environment.NewLine + d.Barcode2.Trim().TrimEnd().TrimStart();
                                PrefijoD = true;
                            }
                        }

                        if (trans2 != "" && trans2.ToUpper() != "otros".ToUpper() && PrefijoD == false)
                        {
                            if (PrefijoD == false)
                            {
                                tbTracking.Text = d.Barcode1.Trim().TrimEnd().TrimStart();
                                tbTracking2.Text = d.Barcode2.Trim().TrimEnd().TrimStart();
                                memoEdit1.Text = "Otros Tracking : " + d.Barcode3.Trim().TrimEnd().TrimStart() + Environment.NewLine + d.Barcode.Trim().TrimEnd().TrimStart();
                                PrefijoD = true;
                            }
                        }
                        if (trans3 != "" && trans3.ToUpper() != "otros".ToUpper() && PrefijoD == false)
                        {
                            if (PrefijoD == false)
                            {
                                tbTracking.Text = d.Barcode2.Trim().TrimEnd().TrimStart();
                                tbTracking2.Text = d.Barcode3.Trim().TrimEnd().TrimStart();
                                memoEdit1.Text = "Otros Tracking : " + d.Barcode1.Trim().TrimEnd().TrimStart() + Environment.NewLine + d.Barcode.Trim().TrimEnd().TrimStart();
                                PrefijoD = true;
                            }
                        }
                        if (trans4 != "" && trans4.ToUpper() != "otros".ToUpper() && PrefijoD == false)
                        {
                            if (PrefijoD == false)
                            {
                                tbTracking.Text = d.Barcode3.Trim().TrimEnd().TrimStart();
                                tbTracking2.Text = d.Barcode2.Trim().TrimEnd().TrimStart();
                                memoEdit1.Text = "Otros Tracking : " + d.Barcode1.Trim().TrimEnd().TrimStart() + Environment.NewLine + d.Barcode.Trim().TrimEnd().TrimStart();
                                PrefijoD = true;
                            }
                        }
                    }
                    seFobs.EditValue = 0;
                    Clientes c = new Clientes();
                    c = Log.Utilidades.GetClientesV1(d.ClienteId, Log, "");


                    Clientes s = new Clientes();
                    // The supplier depends on avatares from the last GetAvatar call. For one fixed
                    // carrier name it is looked up by d.Carrier; otherwise a fixed supplier id is
                    // loaded and set through SetSuplidor, which also moves the focus.
                    if (avatares.Carrier == "Amazon")
                    {
                        s = GetsuplidrNombre(d.Carrier);
                    }
                    else
                    {

                        Clientes su = Log.Utilidades.GetSuplidorbyID("104294", Log);
                        SetSuplidor(su.Idcliente, su.ClienteNombre);
                    }
                    // The client is set after the supplier, and the focus chain below then
                    // overrides the focus SetSuplidor chose.
                    ChangeDatas(c);
                    if (ckEnvases.Checked)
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
                            else if (PL("teDescripcion") == "1")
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
                        cbEnvases.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Returns true when the text holds at least one character that char.IsLetter accepts, any
        /// Unicode letter; no regular expression is used. "1Z99" gives true; "12345" and "" give
        /// false.
        /// </summary>
        public bool WithRegEx(string stringToVerify)
        {
            bool letter = false;
            for (int i = 0; i < stringToVerify.ToCharArray().Length; i++)
            {
                char charToCheck = stringToVerify.ToCharArray()[i];
                if (char.IsLetter(charToCheck))
                {
                    letter = true;
                    break;
                }
            }
            return letter;


        }
        /// <summary>
        /// Returns true when Tracking contains any comma-separated item of Prefijo; nothing is
        /// replaced. With Prefijo "AB,CD", "XCD1" gives true. An empty item, as from a trailing
        /// comma, matches every tracking.
        /// </summary>
        private bool replacePrefijo(string Tracking, string Prefijo)
        {
            bool state = false;
            foreach (string text in Prefijo.Split(','))
            {
                if (Tracking.Contains(text))
                {
                    state = true;
                    break;
                }
            }
            return state;
        }
        /// <summary>
        /// Opens the stored waybill holding the tracking typed in tbTracking and takes its first
        /// package back into the entry fields.
        /// </summary>
        private void editar()
        {
            var sSource = Log.Utilidades.TrackingProcesado(tbTracking.Text, Log).Split('|');
            bool estrack = false;
            bool.TryParse(sSource[0], out estrack);
            // estrackingtProcesado is only ever set true here, never cleared.
            if (estrack)
            {
                estrackingtProcesado = true;
            }
            // guiasc is replaced even when nothing is found; an empty guia then leaves the screen
            // as it was.
            guiasc = Log.Utilidades.GetGuiaDatoV2(Log, tbTracking.Text);

            if (guiasc.guia != null && guiasc.guia != string.Empty)
            {
                sincontenidoss = true;
                // These rows are the "before" state that Cambios compares after saving, so they
                // are read before anything is changed. WITH(NOLOCK) reads without taking shared
                // locks.
                string sqlGuia = "select *  from  coguias WITH(NOLOCK) where  companiaID='" + Log.CompaniaID + "' and OficinaID='" + Log.OficinaID + "' and TransaccionID='" + guiasc.idguia + "'";
                dtGuiasOld = Log.Utilidades.ExecSqlDirect(Log.token, "V", sqlGuia, "01");
                string sqlpaq = "Select * from coguiaspaquetes  WITH(NOLOCK) where CompaniaID = '" + Log.CompaniaID + "' and OficinaID = '" + Log.OficinaID + "' and GuiaID = '" + guiasc.idguia + "'";
                dtGuiasPaqOld = Log.Utilidades.ExecSqlDirect(Log.token, "V", sqlpaq, "01");
                //guia
                barStaticItem1.Caption = "Guia : " + guiasc.guia;
                Clientes c = Log.Utilidades.GetClientesV(guiasc.idcliente, Log);
                ChangeDatas(c);

                // The stored route id is mapped to its display text and back to the combo's key
                // value; the service below is handled the same way.
                string val1 = cbRutas.Properties.GetDisplayValueByKeyValue((guiasc.idruta))?.ToString();
                cbRutas.EditValue = cbRutas.Properties.GetKeyValueByDisplayText(val1);

                bool outValue = false;
                // Text that TryParse does not accept as a boolean leaves PrePago unchecked.
                bool.TryParse(guiasc.PrePago, out outValue);

                cePRePago.Checked = outValue;

                string val = cbServicios.Properties.GetDisplayValueByKeyValue((guiasc.idservicio))?.ToString();
                cbServicios.EditValue = cbServicios.Properties.GetKeyValueByDisplayText(val);

                // The category text, split on commas, fills listBoxControl1 with one item per
                // category.
                cbCategoria.SetEditValue(guiasc.Categoria);
                listBoxControl1.Items.Clear();
                foreach (string s in cbCategoria.Text.Split(','))
                {
                    listBoxControl1.Items.Add(s);
                }

                seFOB.EditValue = guiasc.SeguroValorDeclardo;
                bSuplidor.Text = guiasc.suplidorid;


                if (guiasc.idrazon != string.Empty)
                {
                    var description = cbRazon.Properties.GetDisplayValueByKeyValue((guiasc.idrazon));
                    if (string.IsNullOrEmpty(description as string))
                    {
                        cbRazon.EditValue = cbRazon.Properties.GetKeyValueByDisplayText(description as string);

                    }
                    else
                    {
                        cbRazon.EditValue = guiasc.idrazon;
                    }
                }
                cbTransportista.EditValue = guiasc.Transportista;

                memoEdit1.Text = guiasc.comentario;
                // Retener must be text that bool.Parse accepts, or an exception is thrown here.
                ckREtener.Checked = bool.Parse(guiasc.Retener.ToString());
                bSuplidorNombre.Text = guiasc.suplidorNombre;
                // The stored packages replace whatever was in Log.ldPaquetes.
                Log.ldPaquetes = Log.Utilidades.GetPaquetes(guiasc.idguia, Log, "");
                tbPaqReferencia.Text = "";
                gridControl1.DataSource = Log.ldPaquetes;
                gridControl1.RefreshDataSource();
                barStaticItem3.Caption = guiasc.guia;
                barButtonItem8.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                contextMenuStrip1.Items[1].Visible = true;
                // The first package is copied into the entry fields and removed from the list.
                // Adding it again through GuardarPaquetes rebuilds it with the same paqueteNo and
                // idguiaPaquetes, so saving updates the stored line. The waybill must have at
                // least one package.
                int Indexpaq = 0;
                seAlto.Text = Log.ldPaquetes[Indexpaq].Alto;
                sePeso.Text = (Log.ldPaquetes[Indexpaq].Peso);
                seAncho.Text = Log.ldPaquetes[Indexpaq].Ancho;
                seVol.Text = Log.ldPaquetes[Indexpaq].Volumen.ToString();
                seLargo.Text = Log.ldPaquetes[Indexpaq].Largo;
                teDescripcion.Text = Log.ldPaquetes[Indexpaq].descripcion;
                string val2 = cbEnvases.Properties.GetDisplayValueByKeyValue((Log.ldPaquetes[Indexpaq].envase).ToString()).ToString();
                cbEnvases.EditValue = cbEnvases.Properties.GetKeyValueByDisplayText(val2);
                seFobs.Text = Log.ldPaquetes[Indexpaq].FOB.ToString();
                sePiezas.Text = Log.ldPaquetes[Indexpaq].Piezas;
                tbTracking.Text = Log.ldPaquetes[Indexpaq].Tracking;
                paqueteNo = Log.ldPaquetes[Indexpaq].PaqueteNO;
                lidguiaPaquetes.Text = Log.ldPaquetes[Indexpaq].idguiaPaquetes;
                // The package is found by its idguiaPaquetes, matched as text against
                // lidguiaPaquetes.
                Log.ldPaquetes.Remove(Log.ldPaquetes.Find(x => x.idguiaPaquetes.ToString() == lidguiaPaquetes.Text));
                gridControl1.DataSource = Log.ldPaquetes;
                gridControl1.Refresh();
                gridControl1.RefreshDataSource();
                if (PL("coContenidos") == "1")
                {
                    tbContenidoID.Focus();
                }
                else if (PL("teDescripcion") == "1")
                {
                    tbContenidoID.Focus();
                }
                else
                {
                    teDescripcion.Focus();
                }
            }
        }

        /// <summary>
        /// Opens a waybill by its number without taking a package out for editing.
        /// </summary>
        private void editar(string guia)
        {
            // Each single quote becomes four because the number sits two string-literal levels
            // deep in the criteria text: once inside the quoted literal, and again inside the
            // char(39) quotes that text builds. Null is passed through as is.
            string guiaSegura = guia == null ? guia : guia.Replace("'", "''''");
            guiasc = Log.Utilidades.GetGuiaDato(Log, "'G.CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39) + ' and G.Guia='+ char(39) + '" + guiaSegura + "' + char(39) ");

            if (guiasc.guia != null && guiasc.guia != string.Empty)
            {
                string sqlGuia = "select *  from  coguias WITH(NOLOCK) where  companiaID='" + Log.CompaniaID + "' and OficinaID='" + Log.OficinaID + "' and TransaccionID='" + guiasc.idguia + "'";
                dtGuiasOld = Log.Utilidades.ExecSqlDirect(Log.token, "V", sqlGuia, "01");
                string sqlpaq = "Select * from coguiaspaquetes  WITH(NOLOCK) where CompaniaID = '" + Log.CompaniaID + "' and OficinaID = '" + Log.OficinaID + "' and GuiaID = '" + guiasc.idguia + "'";
                dtGuiasPaqOld = Log.Utilidades.ExecSqlDirect(Log.token, "V", sqlpaq, "01");
                //guia
                barStaticItem1.Caption = "Guia : " + guiasc.guia;
                string val1 = cbRutas.Properties.GetDisplayValueByKeyValue((guiasc.idruta))?.ToString();
                cbRutas.EditValue = cbRutas.Properties.GetKeyValueByDisplayText(val1);


                bool outValue = false;
                bool.TryParse(guiasc.PrePago, out outValue);

                cePRePago.Checked = outValue;
                string val = cbServicios.Properties.GetDisplayValueByKeyValue((guiasc.idservicio))?.ToString();
                cbServicios.EditValue = cbServicios.Properties.GetKeyValueByDisplayText(val);

                cbCategoria.SetEditValue(guiasc.Categoria);
                listBoxControl1.Items.Clear();
                foreach (string s in cbCategoria.Text.Split(','))
                {
                    listBoxControl1.Items.Add(s);
                }

                seFOB.EditValue = guiasc.SeguroValorDeclardo;
                bSuplidor.Text = guiasc.suplidorid;
                if (guiasc.idrazon != string.Empty)
                {
                    var description = cbRazon.Properties.GetDisplayValueByKeyValue((guiasc.idrazon));
                    if (string.IsNullOrEmpty(description as string))
                    {
                        cbRazon.EditValue = cbRazon.Properties.GetKeyValueByDisplayText(description as string);

                    }
                    else
                    {
                        cbRazon.EditValue = guiasc.idrazon;
                    }
                }
                cbTransportista.EditValue = guiasc.Transportista;

                memoEdit1.Text = guiasc.comentario;
                ckREtener.Checked = bool.Parse(guiasc.Retener.ToString());
                bSuplidorNombre.Text = guiasc.suplidorNombre;
                Log.ldPaquetes = Log.Utilidades.GetPaquetes(guiasc.idguia, Log, "");
                tbPaqReferencia.Text = "";
                gridControl1.DataSource = Log.ldPaquetes;
                gridControl1.RefreshDataSource();
                barStaticItem3.Caption = guiasc.guia;
                barButtonItem8.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                contextMenuStrip1.Items[1].Visible = true;
                // seCanM is set one above the stored count, so with 3 packages it becomes 4 and
                // adding one more package triggers GuardarFull.
                seCanM.EditValue = Log.ldPaquetes.Count() + 1;
                gridControl1.DataSource = Log.ldPaquetes;
                gridControl1.Refresh();
                gridControl1.RefreshDataSource();
                if (PL("coContenidos") == "1")
                {
                    tbContenidoID.Focus();
                }
                else if (PL("teDescripcion") == "1")
                {
                    tbContenidoID.Focus();
                }
                else
                {
                    teDescripcion.Focus();
                }
            }
        }

        /// <summary>
        /// Wraps an image file into a one-page Letter PDF held in memory and shows it in a
        /// PdfViewer filling fls.
        /// </summary>
        private void getpdfimage(FilesView fls, string path)
        {
            using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
            {
                processor.CreateEmptyDocument();
                PdfPage page = processor.AddNewPage(PdfPaperSize.Letter);
                using (PdfGraphics gr = processor.CreateGraphics())
                {
                    using (Bitmap bmp = new Bitmap(path))
                    {
                        float w = bmp.Width;
                        float h = bmp.Height;

                        // The image is stretched to the page size at offset 10,10, whatever its
                        // own proportions.
                        gr.DrawImage(bmp, new Rectangle(10, 10, (int)PdfPaperSize.Letter.Width, (int)PdfPaperSize.Letter.Height));
                    }
                    // 72 dpi makes the drawing units match PDF points.
                    gr.AddToPageForeground(page, 72, 72);
                }

                MemoryStream outStream = new MemoryStream();
                processor.SaveDocument(outStream);

                PdfViewer d = new PdfViewer();
                fls.Controls.Add(d);
                d.Width = fls.ClientSize.Width;
                d.Height = fls.ClientSize.Height;
                d.LoadDocument(outStream);
                d.Dock = DockStyle.Fill;
                d.Show();
                fls.Show();
            }
        }
        private void Wb_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // A cancelled or failed download does nothing.
            if (e.Cancelled || e.Error != null)
            {
                return;
            }
            string path = pathurprealerta;
            FileInfo info = new FileInfo(path);

            // With AutoPreAlerta at "1", the file at pathurprealerta is printed to
            // Log.cbPrintNameFact; otherwise it is opened in a viewer window.
            if (PL("AutoPreAlerta") == "1")
            {
                PrintTool p = new PrintTool();
                p.printPDF(Log.cbPrintNameFact.ToString(), path, "Prealerta");

            }
            else
            {

                byte[] f = System.IO.File.ReadAllBytes(path);
                if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\Doc\"))
                {
                    Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"\Doc\");
                }

                FilesView fils = new FilesView();
                // The extension is upper-cased, so ".Pdf" and ".PDF" match alike. Images and any
                // unlisted extension go through getpdfimage, which reads the file as a Bitmap.
                switch (Path.GetExtension(path).ToUpper())
                {
                    case ".JPEG":
                        getpdfimage(fils, path);

                        break;
                    case ".JPG":
                        getpdfimage(fils, path);
                        break;
                    case ".PNG":
                        getpdfimage(fils, path);
                        break;
                    // PDF files open directly in a PdfViewer docked to fill a new FilesView
                    // window.
                    case ".PDF":
                        FilesView fls = new FilesView();
                        PdfViewer d = new PdfViewer();
                        fls.Controls.Add(d);
                        d.Width = fls.ClientSize.Width;
                        d.Height = fls.ClientSize.Height;
                        d.LoadDocument(path);
                        d.Dock = DockStyle.Fill;



                        d.Show();
                        fls.Show();
                        break;
                    // Word files load into a RichEditControl and Excel files into a
                    // SpreadsheetControl, each docked to fill its own FilesView window.
                    case ".DOC":
                        RichEditControl richwrd = new RichEditControl();
                        FilesView flsdoc = new FilesView();
                        richwrd.LoadDocument(path);
                        flsdoc.Controls.Add(richwrd);
                        richwrd.Width = flsdoc.ClientSize.Width;
                        richwrd.Height = flsdoc.ClientSize.Height;
                        richwrd.Dock = DockStyle.Fill;
                        richwrd.LoadDocument(path);
                        richwrd.Show();

                        flsdoc.Show();
                        break;
                    case ".DOCX":
                        RichEditControl richwrdx = new RichEditControl();
                        FilesView flsdocx = new FilesView();
                        richwrdx.LoadDocument(path);
                        flsdocx.Controls.Add(richwrdx);
                        richwrdx.Width = flsdocx.ClientSize.Width;
                        richwrdx.Height = flsdocx.ClientSize.Height;
                        richwrdx.LoadDocument(path);
                        richwrdx.Show();
                        richwrdx.Dock = DockStyle.Fill;
                        flsdocx.Show();
                        break;
                    case ".XLS":
                        SpreadsheetControl excel = new SpreadsheetControl();
                        FilesView flsexcel = new FilesView();
                        excel.LoadDocument(path);
                        flsexcel.Controls.Add(excel);
                        excel.Width = flsexcel.ClientSize.Width;
                        excel.Height = flsexcel.ClientSize.Height;
                        excel.LoadDocument(path);
                        excel.Show();
                        excel.Dock = DockStyle.Fill;
                        flsexcel.Show();
                        break;
                    case ".XLSX":
                        SpreadsheetControl excelx = new SpreadsheetControl();
                        FilesView flsexcelx = new FilesView();
                        excelx.LoadDocument(path);
                        flsexcelx.Controls.Add(excelx);
                        excelx.Width = flsexcelx.ClientSize.Width;
                        excelx.Height = flsexcelx.ClientSize.Height;
                        excelx.LoadDocument(path);
                        excelx.Show();
                        excelx.Dock = DockStyle.Fill;
                        flsexcelx.Show();
                        break;
                    default:
                        getpdfimage(fils, path);
                        break;
                }
            }



        }

        private void accordionControlElement3_Click(object sender, EventArgs e)
        {
            // Clears the entry screen.
            limpiarCntroles();
        }

        private void bSuplidorNombre_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
    }
}
