/*
 * Handles data entry on the package intake form: highlighting whichever editor has focus, moving
 * focus along a fixed chain (client, container, content, weight, FOB), and saving a package once
 * the FOB is confirmed. The shared Enter handler both styles the control and picks the next field,
 * so one focus change can set off the next Enter and, for the FOB field, a save through
 * GuardarPaquetes. The Cajas and UsarMedidas flags and the trackingleido and pesoleido flags shape
 * which path runs. Each Enter ends by calling timmerset, and timer1_Tick clears the form and shows
 * the login flyout again. A pre-alert lookup fills the form from a tracking number and downloads
 * its attachment, and a query turns a reference into a package guide.
 */
using AutoUpdaterDotNET;
using DevExpress.Pdf;
using DevExpress.Pdf.Drawing;
using DevExpress.Pdf.Xmp;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using sylaTro.PDFtoZPL;
using sylaTro.Report;
using sylaTro.Service;
using sylaTro.Tablas.Aerolinea;
using sylaTro.Tablas.Cliente;
using sylaTro.Tablas.EventosReferencia;
using sylaTro.Tablas.Factura;
using sylaTro.Tablas.FLetraBreve;
using sylaTro.Tablas.PreAlerta;
using sylaTro.Tablas.Puerto;
using GarriNex;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Net;
using System.Runtime.InteropServices;
using System.Speech.Synthesis;
using System.Web;
using System.Windows.Forms;
using ZoomSDK;

namespace sylaTro
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Toggles the Cajas flag between the two intake modes and relabels the total and unit
        /// captions to match. For example, with Cajas false a click shows "Maritimo Activado", sets
        /// the captions to "Total Paletas:" and "Cajas", and sets Cajas to true; the next click
        /// reverses all three.
        /// </summary>
        private void barButtonItem14_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) //cbCajas
        {
            if (!Cajas)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Maritimo Activado");
                labelControl21.Text = "Total Paletas:";
                labelControl13.Text = "Cajas";
                Cajas = true;
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Paqueteria Activado");
                labelControl21.Text = "Cantidad Mul:";
                labelControl13.Text = "Piezas";
                Cajas = false;
            }
        }
        private void popupContainerControl3_Paint(object sender, PaintEventArgs e)
        {

        }
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {

        }
        private void barButtonItem15_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// Each tick drops the login: it clears Log.Logueado, empties both sets of entry controls,
        /// calls timmerset again and shows usLogin as a flyout over the form.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Log.Logueado = false;
            limpiarCntroles();
            limpiarCntrolesV("");
            timmerset();
            usLogin ul = new usLogin(formc);
            FlyoutDialog.Show(this, ul);
        }
        private void labelControl21_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Shared Enter handler for many editors; it tells them apart by the text of
        /// sender.ToString(), so the ordering of the type checks matters less than the exact
        /// strings. It draws a red simple border, selects the contents, and for some named controls
        /// sends focus onward, which raises the next control's Enter and can chain through several
        /// fields.
        /// </summary>
        private void tbTracking_Enter_1(object sender, EventArgs e)
        {
            // Exact string equality: the branch only runs when ToString gives exactly this type
            // name, so derived editor types fall through to no styling.
            if (sender.ToString() == "DevExpress.XtraEditors.ButtonEdit")
            {
                ((ButtonEdit)sender).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                ((ButtonEdit)sender).Properties.Appearance.BorderColor = Color.Red;
                ((ButtonEdit)sender).SelectAll();
            }
            // A WinForms TextBox ToString includes its current text after the type name, which is
            // why this check uses Contains instead of equality.
            if (sender.ToString().Contains("TextBox"))
            {
                ((TextBox)sender).BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                ((TextBox)sender).SelectAll();
                if (((TextBox)sender).Name == "sePeso")
                {
                    if (ckPeso.Checked)
                    {
                        seFobs.Focus();
                    }
                    else
                    {
                        sePeso.Focus();
                    }
                }
            }
            if (sender.ToString() == "DevExpress.XtraEditors.LookUpEdit")
            {
                ((LookUpEdit)sender).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                ((LookUpEdit)sender).Properties.Appearance.BorderColor = Color.Red;
                // Only the container lookup opens its drop-down on entry; after a tracking has
                // been read, the popup is closed again and focus jumps on to the next field.
                if (((LookUpEdit)sender).Name == "cbEnvases")
                {
                    ((LookUpEdit)sender).ShowPopup();
                    ((LookUpEdit)sender).SelectAll();
                    if (trackingleido)
                    {
                        // Two routes follow, chosen by whether PL("SuplidorPrimero") is "1": that
                        // route loads the client with GetClientesV1 and goes straight into the
                        // container/content chain, while the other uses GetClientes and also
                        // checks ckFijar.
                        Clientes Cliente = new Clientes();
                        if (PL("SuplidorPrimero") == "1")
                        {
                            ((LookUpEdit)sender).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                            ((LookUpEdit)sender).Properties.Appearance.BorderColor = Color.Transparent;
                            cbEnvases.ClosePopup();
                            if (bCliente.Text != "")
                            {
                                Cliente = Log.Utilidades.GetClientesV1(bCliente.Text, Log, "");
                                // A null Idcliente means the client text did not resolve, so the
                                // client field is cleared and refocused, the same result as an
                                // empty client field.
                                if (Cliente.Idcliente != null)
                                {
                                    // Focus chain: an unchecked ckEnvases keeps focus on the
                                    // container; with ceDescripcion checked the description is
                                    // skipped and ckCantMuli picks weight or quantity; otherwise a
                                    // "1" for coContenidos or teDescripcion sends focus to the
                                    // content code, else to the free description.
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
                                else
                                {
                                    bCliente.Text = "";
                                    bCliente.Focus();
                                }
                            }
                            else
                            {
                                bCliente.Text = "";
                                bCliente.Focus();
                            }
                        }
                        else
                        {
                            cbEnvases.ClosePopup();
                            ((LookUpEdit)sender).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                            ((LookUpEdit)sender).Properties.Appearance.BorderColor = Color.Transparent;
                            if (bCliente.Text != "")
                            {
                                Cliente = Log.Utilidades.GetClientes(bCliente.Text, Log, "");
                                if (Cliente.Idcliente != null)
                                {
                                    // With ckFijar unchecked the supplier name field is visited
                                    // first, before any container or content step.
                                    if (ckFijar.Checked)
                                    {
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
                                    else
                                    {
                                        bSuplidorNombre.Focus();
                                    }
                                }
                                else
                                {
                                    bCliente.Text = "";
                                    bCliente.Focus();
                                }
                            }
                            else
                            {
                                bCliente.Text = "";
                                bCliente.Focus();
                            }
                        }
                    }
                }
            }
            if (sender.ToString() == "DevExpress.XtraEditors.SpinEdit")
            {
                ((SpinEdit)sender).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                ((SpinEdit)sender).Properties.Appearance.BorderColor = Color.Red;
                ((SpinEdit)sender).SelectAll();
                // Selecting the pieces field explicitly repeats the SelectAll above for this one
                // control.
                if (((SpinEdit)sender).Name == "sePiezas")
                {
                    sePiezas.SelectAll();
                }
                // When measurements are not in use and ceFijarFOB is checked, simply entering the
                // FOB field saves the package, so the FOB keeps its previous value instead of
                // being typed again.
                if (((SpinEdit)sender).Name == "seFobs" && !UsarMedidas)
                {
                    if (ceFijarFOB.Checked) { GuardarPaquetes();}
                    
                }
            }
            if (sender.ToString() == "DevExpress.XtraEditors.TextEdit")
            {
                ((TextEdit)sender).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                ((TextEdit)sender).Properties.Appearance.BorderColor = Color.Red;
                ((TextEdit)sender).SelectAll();
                // Weight field routing: a checked ckPeso goes straight to FOB; a weight already
                // read with a multiple-quantity of exactly 1 also goes to FOB; otherwise the scale
                // setting decides.
                if (((TextEdit)sender).Name == "sePeso")
                {
                    if (ckPeso.Checked)
                    {
                        seFobs.Focus();
                    }
                    else
                    {
                        // double.Parse throws a FormatException if seCanM.Text is not a plain
                        // number, so this relies on the quantity editor always holding numeric
                        // text.
                        if (pesoleido && double.Parse(seCanM.Text) == 1)
                        {
                            seFobs.Focus();
                        }
                        else
                        {
                            if (PL("Balanza") == "1")
                            {
                                if (!ckPeso.Checked)
                                {

                                    // The scale reading is then passed through GetPesoLimites and
                                    // written back as text, so the shown weight is the adjusted
                                    // value, not the raw reading.
                                    Leerbalanza();
                                    sePeso.Text = GetPesoLimites(Convert.ToDouble(sePeso.EditValue.ToString())).ToString();
                                    sePeso.SelectAll();
                                }
                                // Once UsarMedidas is true it stays true here; only when false is
                                // the client's country asked whether measurements apply.
                                UsarMedidas = UsarMedidas == true ? UsarMedidas : Log.Utilidades.PaisMedidas(bCliente.Text, Log);
                                // A non-empty PesoFocusBalanza entry means a second scale read and
                                // staying on weight; an empty one moves on to FOB.
                                if (!string.IsNullOrEmpty(Convert.ToString(PL("PesoFocusBalanza"))))
                                {
                                    Leerbalanzav2();
                                    sePeso.Focus();
                                }
                                else
                                {
                                    seFobs.Focus();
                                }
                            }
                            else
                            {
                                UsarMedidas = UsarMedidas == true ? UsarMedidas : Log.Utilidades.PaisMedidas(bCliente.Text, Log);
                                if (!ckPeso.Checked)
                                {
                                    sePeso.Focus();
                                    sePeso.Text = GetPesoLimites(Convert.ToDouble(sePeso.EditValue.ToString())).ToString();
                                    sePeso.SelectAll();
                                }
                                else
                                {
                                    if (double.Parse(sePeso.EditValue.ToString()) == 0)
                                    {
                                        sePeso.Focus();
                                        sePeso.Text = GetPesoLimites(Convert.ToDouble(sePeso.EditValue.ToString())).ToString();
                                        sePeso.SelectAll();
                                    }
                                    else
                                    {
                                        seFobs.Focus();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Runs after every branch, including ones that moved focus elsewhere.
            timmerset();
        }
        /// <summary>
        /// Undoes the Enter styling for the four DevExpress editor types. TextBox senders are not
        /// handled here, so a Fixed3D border set on Enter stays after leaving.
        /// </summary>
        private void tbTracking_Leave(object sender, EventArgs e)
        {
            if (sender.ToString() == "DevExpress.XtraEditors.ButtonEdit")
            {
                ((ButtonEdit)sender).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                ((ButtonEdit)sender).Properties.Appearance.BorderColor = Color.Transparent;
            }
            if (sender.ToString() == "DevExpress.XtraEditors.LookUpEdit")
            {
                ((LookUpEdit)sender).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                ((LookUpEdit)sender).Properties.Appearance.BorderColor = Color.Transparent;
            }
            if (sender.ToString() == "DevExpress.XtraEditors.SpinEdit")
            {
                ((SpinEdit)sender).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                ((SpinEdit)sender).Properties.Appearance.BorderColor = Color.Transparent;
            }
            if (sender.ToString() == "DevExpress.XtraEditors.TextEdit")
            {
                ((TextEdit)sender).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                ((TextEdit)sender).Properties.Appearance.BorderColor = Color.Transparent;
            }
        }
        private void labelControl15_Click(object sender, EventArgs e)
        {
        }
        private void sePeso_EditValueChanged(object sender, EventArgs e)
        {
        }
        private void groupControl2_Paint_1(object sender, PaintEventArgs e)
        {
        }
        private void cbCategoria_EditValueChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Rebuilds the list from the category text, one item per comma-separated part with spaces
        /// kept. For example, "Ropa, Zapatos" gives "Ropa" and " Zapatos"; a null edit value leaves
        /// the list empty.
        /// </summary>
        private void cbCategoria_EditValueChanged_1(object sender, EventArgs e)
        {
            listBoxControl1.Items.Clear();
            if (cbCategoria.EditValue != null)
            {
                foreach (string itemValue in cbCategoria.Text.ToString().Split(','))
                {
                    listBoxControl1.Items.Add(itemValue);
                }
            }
        }
        /// <summary>
        /// Opens the report designer modally on a new xtEtiquetasWR instance, so edits made there
        /// act on that instance only.
        /// </summary>
        private void barButtonItem15_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            DevExpress.XtraReports.UserDesigner.XRDesignForm dx = new DevExpress.XtraReports.UserDesigner.XRDesignForm();
            dx.OpenReport(new xtEtiquetasWR());
            dx.ShowDialog();
        }
        /// <summary>
        /// Looks up a pre-alert by the typed tracking and, when one exists (non-null Tracking),
        /// fills tracking, FOB, description, client and supplier, then moves focus to the
        /// container.
        /// </summary>
        private void simpleButton1_Click_2(object sender, EventArgs e)
        {
            lPre = Log.Utilidades.getPreAlerta(tbTracking.Text, Log);
            if (lPre.Tracking != null)
            {
                tbTracking.Text = lPre.Tracking.Trim().TrimEnd().TrimStart();
                seFobs.EditValue = lPre.FOB;
                teDescripcion.Text = lPre.Descripcion;
                Clientes lc = new Clientes();
                lc = Log.Utilidades.GetClientesV(lPre.IdCliente, Log);
                Clientes ls = new Clientes();
                ls = Log.Utilidades.GetSuplidorNombre(lPre.Suplidor, Log);
                // Supplier data is applied before the client data, so if both write the same
                // controls the client values end up on screen.
                ChageDatasSuplidores(ls);
                ChangeDatas(lc);
                cbEnvases.Focus();
                if (lPre.Servicio != "")
                {
                    // Converts the stored service key to its display text and back to a key
                    // through the lookup, giving an empty string when the key is not in the list;
                    // UsarMedidas is then set from the chosen product.
                    string ser = cbServicios.Properties.GetDisplayValueByKeyValue(lPre.Servicio) == null ? string.Empty : cbServicios.Properties.GetDisplayValueByKeyValue(lPre.Servicio).ToString();
                    // Both branches do the same work; the Invoke form runs it on the control's UI
                    // thread when this method is called from another thread.
                    if (cbServicios.InvokeRequired)
                    {
                        cbServicios.Invoke(new MethodInvoker(
                            delegate ()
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
                // Keeps the attachment's own extension or falls back to ".jpg". For example, a
                // link ending in "/factura.pdf" saves as "<new guid>.pdf" under the Facturas
                // folder of fb_rootD.
                string ext = System.IO.Path.GetExtension(lPre.LinkAnexo);
                if (ext == "")
                {
                    ext = ".jpg";
                }
                pathurprealerta = ConfigurationSettings.AppSettings["fb_rootD"] + "Facturas\\" + Guid.NewGuid().ToString() + ext;
                // The Facturas folder is created first because the download writes straight into
                // it.
                if (!System.IO.Directory.Exists(ConfigurationSettings.AppSettings["fb_rootD"] + "Facturas\\"))
                {
                    System.IO.Directory.CreateDirectory(ConfigurationSettings.AppSettings["fb_rootD"] + "Facturas\\");
                }
                if (!string.IsNullOrEmpty(lPre.LinkAnexo))
                {
                    // The download runs asynchronously, so this method returns before the file
                    // exists; Wb_DownloadFileCompleted is attached to handle its completion.
                    WebClient myWebClient = new WebClient();
                    myWebClient.DownloadFileAsync(new Uri(lPre.LinkAnexo), pathurprealerta);
                    myWebClient.DownloadFileCompleted += new AsyncCompletedEventHandler(Wb_DownloadFileCompleted);
                }
            }
        }
        /// <summary>
        /// On Enter in the content code: an empty code moves to the description; a code with a
        /// known name fills the description and category and moves on; an unknown code keeps focus
        /// here.
        /// </summary>
        private void tbContenidoID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (string.IsNullOrEmpty(tbContenidoID.Text))
                {
                    teDescripcion.Focus();
                }
                else
                {
                    string contenidoN = Log.Utilidades.ContenidoNombre(Log.CompaniaID, tbContenidoID.Text);
                    if (!string.IsNullOrEmpty(contenidoN))
                    {
                        teDescripcion.Text = contenidoN;
                        string CategoriaNombre = "";
                        DataSet categorias = Log.Utilidades.GetCategoria(Log);
                        // The content's category ID sets the category editor, which in turn
                        // refills the category list through its EditValueChanged handler.
                        string cano = Log.Utilidades.ContenedioCategoria(tbContenidoID.Text.ToString(), Log);
                        if (!string.IsNullOrEmpty(cano))
                        {
                            if (Log.Utilidades.GetRowData(categorias))
                            {
                                CategoriaNombre = categorias.Tables[0].AsEnumerable().FirstOrDefault(x => x.Field<string>("CategoriaID") == cano)["CategoriaNombre"].ToString();
                            }
                            cbCategoria.SetEditValue(cano);
                        }
                        // SendWait pushes a Tab keystroke through the focused control before focus
                        // is set explicitly below.
                        string k = "\t";
                        SendKeys.SendWait(k);
                        // ckCantMuli checked means the quantity is left as is and entry jumps to
                        // weight; unchecked means quantity is entered first.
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
                        tbContenidoID.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Writes the country ID and its second value into the two country labels; it is public so
        /// other controls holding this form can set them.
        /// </summary>
        public void SetPais(string PaisID, string PaisNC)
        {
            lpaisID.Text = PaisID;
            lPaisNC.Text = PaisNC;
        }
        /// <summary>
        /// Shows the country filter control as a flyout, passing this form so it can report back.
        /// </summary>
        private void barButtonItem16_ItemClick(object sender, ItemClickEventArgs e)
        {
            ucFiltrosPais ucf = new ucFiltrosPais(Log, this);
            DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, ucf);
        }
        /// <summary>
        /// Ctrl+P takes a second-style scale reading and Ctrl+M asks for a manual weight,
        /// defaulting to 0.0, and writes it to the weight field. Enter starts the FOB checks and
        /// save, but only when measurements are not in use.
        /// </summary>
        private void seFobs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.P)
            {
                Leerbalanzav2();
            }
            if (e.Control && e.KeyCode == Keys.M)
            {
                double peso = DevExpress.XtraEditors.XtraInputBox.Show<double>(this, "Entre el Peso Manual", "Peso Manual", 0.0);
                sePeso.EditValue = peso;
            }
            if (e.KeyCode == Keys.Return)
            {
                if (!UsarMedidas)
                {
                    bool send = true;
                    // The zero-FOB confirmation only runs when PL("VFOB0") is non-empty.
                    if (!string.IsNullOrEmpty(PL("VFOB0")))
                    {
                        if (double.Parse(seFobs.EditValue.ToString()) == 0)
                        {
                            send = Log.Utilidades.MostrarAlertaConfirmar("Fob es 0", "Seguro que desea continuar");
                        }
                    }
                    // This assignment replaces any earlier answer, so for a FOB above 200 only
                    // this prompt counts. For example, a FOB of 250 shows just this prompt, since
                    // it is not zero.
                    if (double.Parse(seFobs.EditValue.ToString()) > 200)
                    {
                        send = Log.Utilidades.MostrarAlertaConfirmar("FOB Mayor que 200", "Seguro que desea continuar");
                    }
                    // Declining either prompt resets the FOB to 0 and keeps focus on it, with no
                    // save.
                    if (send)
                    {
                        if (PL("FOBRango") == "1")
                        {
                            ValidarRango(double.Parse(seFobs.EditValue.ToString()));
                        }
                        // Focus moves to the width field before the save checks, so an error
                        // branch below must refocus itself.
                        seAncho.Focus();
                        // The typed FOB is added to the running total in seFOB only when packages
                        // are already listed. For example, seFOB 150 plus a typed 80 with one
                        // package listed gives 230; with none listed it is 80.
                        double totalFOB = Log.ldPaquetes.Count > 0 ? double.Parse(seFOB.EditValue.ToString()) + double.Parse(seFobs.EditValue.ToString()) : double.Parse(seFobs.EditValue.ToString());
                        // PL("FobLimite") must parse as a number or this throws before any save.
                        double fobLimite = double.Parse(PL("FobLimite").ToString());

                        // The "as string" cast turns a non-string edit value into null, so it
                        // counts as no container chosen; the error text is set and the Error.wav
                        // sound from fb_media plays, with no save.
                        if (string.IsNullOrEmpty(cbEnvases.EditValue as string))
                        {
                            string strFile = PL("fb_media") + "\\Error.wav";
                            lError.Text = "Debe Selecionar el Envase".ToUpper();
                            cbEnvases.Focus();
                            SoundPlayer player = new SoundPlayer(strFile);
                            player.Play();
                        }
                        else
                        {
                            double fobalerta = double.Parse(PL("FobAlerta").ToString());
                            // This compares totalFOB, the new total, and the message shows the
                            // amount typed. A
                            // FobAlerta of zero or less turns the prompt off.
                            if ((totalFOB > fobalerta) && (fobalerta > 0))
                            {
                                // Answering No returns to the FOB field without saving.
                                DialogResult mensaje = MessageBox.Show("El Monto Digitado ES Correcto? FOB: " + double.Parse(seFobs.EditValue.ToString()).ToString(), "Alerta FOB", MessageBoxButtons.YesNo);
                                if (mensaje == DialogResult.Yes)
                                {
                                    GuardarPaquetes();
                                }
                                else
                                {
                                    seFobs.Focus();
                                }
                            }
                            else
                            {
                                // Both branches save; going over FobLimite only adds an informing
                                // message first. For example, with FobAlerta 0 and FobLimite 200,
                                // a total of 230 shows the message and then saves.
                                if (totalFOB > fobLimite)
                                {
                                    MessageBox.Show("El Valor del Monto FOB Fue Execdido? Limite: " + fobLimite.ToString(), "Alerta FOB");
                                    GuardarPaquetes();
                                }
                                else
                                {
                                    GuardarPaquetes();
                                }
                            }
                        }
                    }
                    else
                    {
                        seFobs.Value = 0;
                        seFobs.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Turns a reference into a guide number by matching ReferenciaSec in coguiaspaquetes for
        /// the current company and office, and returns the tracking unchanged when no row matches.
        /// </summary>
        private string GetGuiabyReferenceEPS(string tracking)
        {
            string Guia = tracking;
            // The query drops the last four characters of Paquete, and single quotes in the
            // tracking are doubled inside the literal. For example, a Paquete of "ABC1230001"
            // returns "ABC123"; a null tracking is queried as an empty string.
            string sqlvende = "select substring(Paquete,1,len(paquete)-4) from coguiaspaquetes With(nolock) where companiaID='" + Log.CompaniaID + "' and oficinaID='" + Log.OficinaID + "' and ReferenciaSec='" + (tracking ?? "").Replace("'", "''") + "'";
            DataSet tablavende = Log.Utilidades.ExecSqlDirect(Log.token, "V", sqlvende, Log.CompaniaID);
            if (Log.Utilidades.GetRowData(tablavende))
            {
                // Only the first returned row is used when several match.
                Guia = tablavende.Tables[0].Rows[0][0].ToString();
            }
            return Guia;
        }

    }
}
