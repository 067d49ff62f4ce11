/*
 * Drives the data-entry screen's lookups for a package: customer and supplier searches, loading
 * the combo boxes, and reading a pre-alert or record by tracking number. Cargar must run first,
 * because it fills lparametros and every key handler and SetSuplidor look up their flags there
 * (SuplidorPrimero, ClienteLikeFinal, AutoPreAlerta, ClienteFocus). When a lookup finds no exact
 * match, a SQL-style filter expression is built and passed to a picker opened with FlyoutDialog.
 * Enter-key handlers then move focus in a fixed order through supplier, customer, package type and
 * weight. A pre-alert's attachment is downloaded into the Facturas folder, and the completion
 * handler either prints it or shows it in a viewer chosen by file extension.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;
using Google.Cloud.Vision.V1;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.IO.Pipes;
using System.Linq;
using System.Net;
using System.Speech.Synthesis;
using System.Threading;
using System.Web;
using System.Windows.Forms;
namespace sylaTro
{
    public partial class dxDigitacion : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        /// <summary>
        /// Handles Enter in the customer-code box. An exact match that is not a dependent
        /// (Dependiente "0" or null) fills the form through ChangeDatas. Any other result opens the
        /// ucClientes picker filtered by a LIKE on the code. Afterwards bCliente.Text is looked up
        /// again to decide where focus goes, so an empty or unknown code clears the box and keeps
        /// focus there.
        /// </summary>
        private void bCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Clientes cliente = new Clientes();
                string codigo = LenCliente(bCliente.Text);
                cliente = Log.Utilidades.GetClientes(codigo, Log, "");
                if (cliente.Idcliente != null && (cliente.Dependiente == "0" || cliente.Dependiente == null))
                {
                    ChangeDatas(cliente);
                }
                else
                {
                    // The escaped code goes inside an expression whose quoted literals later
                    // become a second quoted literal, which is why EscaparFiltro quadruples
                    // quotes.
                    string codigoFiltro = EscaparFiltro(codigo);
                    // Default filter is a contains match: code "12" gives idCliente LIKE '%12%'
                    // within the current company.
                    string filtro = "'idCliente LIKE ' + char(39) + '%" + codigoFiltro + "%' + char(39) + 'and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39)";
                    // ClienteLikeFinal = "1" switches to a prefix match, '12%', so only codes
                    // starting with the text are listed. Expects a row with this ParametroID in
                    // lparametros.
                    if (lparametros.FirstOrDefault(x => x.ParametroID == "ClienteLikeFinal").ParametroValor == "1")
                    {
                        filtro = "'idCliente LIKE ' + char(39) + '" + codigoFiltro + "%' + char(39) + 'and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39)";
                    }
                    // When the office uses the route filter, the filter is rebuilt as a contains
                    // match limited to idRuta = OficinaID. This replaces any prefix form chosen
                    // just above.
                    if (Util.GetOficinaFiltroC(Log.CompaniaID, Log.OficinaID, Log))
                    {
                        filtro = "'idCliente LIKE ' + char(39) + '%" + codigoFiltro + "%'  + char(39) + 'and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39) + 'and idRuta=' + char(39) + '" + Log.OficinaID + "'  + char(39)";
                    }
                    ucClientes ucClientes = new ucClientes(Log, filtro, this);
                    FlyoutDialog.Show(this, null, ucClientes);
                }
                // SuplidorPrimero changes only the lookup call and whether the package-type popup
                // opens. In both branches a found customer moves focus to cbEnvases.
                if (lparametros.FirstOrDefault(x => x.ParametroID == "SuplidorPrimero").ParametroValor == "1")
                {
                    if (bCliente.Text != "")
                    {
                        // This branch re-checks the code with GetClientesV and only focuses
                        // cbEnvases, without opening its list.
                        cliente = Log.Utilidades.GetClientesV(bCliente.Text, Log);
                        if (cliente.Idcliente != null)
                        {
                            cbEnvases.Focus();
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
                    if (bCliente.Text != "")
                    {
                        // This branch re-checks the code with GetClientes and also opens the
                        // package-type list so it can be chosen at once.
                        cliente = Log.Utilidades.GetClientes(bCliente.Text, Log, "");
                        if (cliente.Idcliente != null)
                        {
                            cbEnvases.Focus();
                            cbEnvases.ShowPopup();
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

        /// <summary>
        /// Reads parameters and sounds on the calling thread, then fills the lookup combos on a
        /// background thread. Cargar returns before that thread finishes, so IDADJunto and
        /// Log.Pantalla change only after every lookup has run.
        /// </summary>
        public void Cargar()
        {
            // lparametros must be filled here, on the caller's thread, before any key handler
            // reads flags from it.
            lparametros = Log.Utilidades.GetParametros("1", Log);

            lSonidos = Log.Utilidades.GetSonidos(Log, Objeto);
            new Thread(() =>
            {
                // Marking the thread as background keeps it from holding the process open if the
                // form is closed during loading.
                Thread.CurrentThread.IsBackground = true;
                DataSet dss = new DataSet();

                GetPoliticas(lparametros);

                dss = Log.Utilidades.GetRutas(Log);
                // Each combo is bound only when GetRowData reports rows, so an empty result leaves
                // that combo's earlier data source as it was.
                if (Log.Utilidades.GetRowData(dss))
                {
                    // Controls belong to the UI thread, so each assignment is marshalled with
                    // Invoke when called from this worker thread.
                    if (cbRutas.InvokeRequired)
                    {
                        cbRutas.Invoke(new MethodInvoker(delegate
                        {

                            cbRutas.Properties.DataSource = dss.Tables[0];
                            cbRutas.Properties.DisplayMember = "RutaNombre";
                            cbRutas.Properties.ValueMember = "IdRuta";
                            cbRutas.EditValue = -1;

                        }));
                    }
                    else
                    {
                        cbRutas.Properties.DataSource = dss.Tables[0];
                        cbRutas.Properties.DisplayMember = "RutaNombre";
                        cbRutas.Properties.ValueMember = "IdRuta";
                        cbRutas.EditValue = -1;
                    }

                }

                DataSet dsss = new DataSet();
                dsss = Log.Utilidades.GetFletes(Log);
                if (Log.Utilidades.GetRowData(dsss))
                {
                    if (cbServicios.InvokeRequired)
                    {

                        cbServicios.Invoke(new MethodInvoker(delegate
                        {

                            cbServicios.Properties.DataSource = dsss.Tables[0];
                            cbServicios.Properties.DisplayMember = "ServicioNombre";
                            cbServicios.Properties.ValueMember = "idServicio";
                            cbServicios.EditValue = -1;
                        }));
                    }
                    else
                    {
                        cbServicios.Properties.DataSource = dsss.Tables[0];
                        cbServicios.Properties.DisplayMember = "ServicioNombre";
                        cbServicios.Properties.ValueMember = "idServicio";
                        cbServicios.EditValue = -1;
                    }

                }


                DataSet dsssP = new DataSet();
                // Only package types of kind "P" are loaded into cbEnvases.
                dsssP = Log.Utilidades.GetTipoDePaquetes(Log, "P");
                if (Log.Utilidades.GetRowData(dsssP))
                {
                    if (cbEnvases.InvokeRequired)
                    {
                        cbEnvases.Invoke(new MethodInvoker(delegate
                        {

                            cbEnvases.Properties.DataSource = dsssP.Tables[0];
                            cbEnvases.Properties.DisplayMember = "TipoDePaqueteNombre";
                            cbEnvases.Properties.ValueMember = "IdTipoDePaquete";
                            cbEnvases.EditValue = -1;
                        }));
                    }
                    else
                    {
                        cbEnvases.Properties.DataSource = dsssP.Tables[0];
                        cbEnvases.Properties.DisplayMember = "TipoDePaqueteNombre";
                        cbEnvases.Properties.ValueMember = "IdTipoDePaquete";
                        cbEnvases.EditValue = -1;
                    }
                }

                DataSet dssdstsP = new DataSet();
                // Carriers are read with the argument "05", and "OTROS" is then preselected as the
                // value member.
                dssdstsP = Log.Utilidades.GetTransportistav2(Log, "05");
                if (Log.Utilidades.GetRowData(dssdstsP))
                {
                    if (cbTransportista.InvokeRequired)
                    {
                        cbTransportista.Invoke(new MethodInvoker(delegate
                        {

                            cbTransportista.Properties.DataSource = dssdstsP.Tables[0];
                            cbTransportista.Properties.DisplayMember = "ViaDeEntregaNombre";
                            cbTransportista.Properties.ValueMember = "IdViaDeEntrega";
                            cbTransportista.EditValue = "OTROS";
                        }));
                    }
                    else
                    {
                        cbTransportista.Properties.DataSource = dssdstsP.Tables[0];
                        cbTransportista.Properties.DisplayMember = "ViaDeEntregaNombre";
                        cbTransportista.Properties.ValueMember = "IdViaDeEntrega";
                        cbTransportista.EditValue = "OTROS";
                    }

                }

                Clientes cliente = new Clientes();
                // Uses the supplier configured for the company and office as the default supplier,
                // shown only if that code resolves to a record.
                string codigo = LenCliente(Util.GetOficinaSuplidor(Log.CompaniaID, Log.OficinaID, Log));
                cliente = Log.Utilidades.GetClientes(codigo, Log, "");
                if (cliente.Idcliente != null)
                {
                    if (bSuplidor.InvokeRequired)
                    {
                        bSuplidor.Invoke(new MethodInvoker(delegate
                        {
                            bSuplidor.Text = cliente.Idcliente;
                            bSuplidorNombre.Text = cliente.ClienteNombre;
                        }));
                    }
                    else
                    {
                        bSuplidor.Text = cliente.Idcliente;
                        bSuplidorNombre.Text = cliente.ClienteNombre;
                    }

                    if (bSuplidorNombre.InvokeRequired)
                    {

                        bSuplidorNombre.Invoke(new MethodInvoker(delegate
                        {
                            bSuplidorNombre.Text = cliente.ClienteNombre;
                        }));
                    }
                    else
                    {
                        bSuplidorNombre.Text = cliente.ClienteNombre;
                    }
                }

                if (tbTracking.InvokeRequired)
                {

                    tbTracking.Invoke(new MethodInvoker(delegate
                    {
                        tbTracking.Focus();
                    }));
                }
                else
                {
                    tbTracking.Focus();
                }



                // A fresh GUID per load gives this entry session its own attachment identifier.
                IDADJunto = Guid.NewGuid().ToString();


                // Records which screen is open in the shared Log object; dxDigitacion_FormClosed
                // clears it again.
                Log.Pantalla = Objeto;

            }).Start();


        }

        /// <summary>
        /// Replaces each single quote with four, so "O'Neil" becomes "O''''Neil". After both
        /// quoting levels are evaluated, one quote remains in the final LIKE text. Null is treated
        /// as an empty string.
        /// </summary>
        private static string EscaparFiltro(string valor)
        {
            return (valor ?? string.Empty).Replace("'", "''''");
        }

        /// <summary>
        /// Returns the code exactly as given; the integer parse does not change the result, so
        /// "007" stays "007".
        /// </summary>
        public string LenCliente(string codigo)
        {

            string resultado = string.Empty;

            bool EsNumero;
            int NumeroEntero;

            EsNumero = int.TryParse(codigo, out NumeroEntero);
            resultado = codigo;
            return resultado;
        }
        /// <summary>
        /// Runs when the attachment download started in simpleButton1_Click finishes. A failed or
        /// cancelled download does nothing. WebClient raises this event through the synchronization
        /// context it captured, so when the download is started from the UI thread, forms can be
        /// created here.
        /// </summary>
        private void Wb_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null || e.Cancelled)
                return;

            // The path must match the one built in simpleButton1_Click, because the file is
            // reopened from fb_rootD plus Facturas plus the link's file name.
            string path = ConfigurationSettings.AppSettings["fb_rootD"] + "Facturas\\";
            string PreAlerta = Path.GetFileName(lPre.LinkAnexo);

            string filePath = path + PreAlerta;
            Image image;
            // AutoPreAlerta = "1" sends the file straight to the invoice printer in
            // Log.cbPrintNameFact instead of showing it.
            if (lparametros.FirstOrDefault(x => x.ParametroID == "AutoPreAlerta").ParametroValor == "1")
            {
                PrintTool print = new PrintTool();
                print.printPDF(Log.cbPrintNameFact.ToString(), filePath, PreAlerta);
            }
            else
            {
                // The whole file is read into memory; the image branches decode from these bytes,
                // while the other branches load from filePath again.
                byte[] pdfByteArray = File.ReadAllBytes(filePath);
                if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\Doc\\"))
                    Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "\\Doc\\");

                FilesView filesView = new FilesView();
                PictureBox imagen = new PictureBox();

                // The extension is upper-cased, so ".pdf" and ".PDF" take the same branch. Any
                // extension not listed falls back to the rich-text editor.
                switch (Path.GetExtension(filePath).ToUpper())
                {
                    case ".JPEG":
                        // Each image case creates a new window filled by a PictureBox holding the
                        // decoded image.
                        MemoryStream ms = new MemoryStream(pdfByteArray);
                        image = Image.FromStream(ms);
                        imagen.Image = image;
                        imagen.Width = filesView.ClientSize.Width;
                        imagen.Height = filesView.ClientSize.Height;
                        imagen.Dock = DockStyle.Fill;
                        filesView.Controls.Add(imagen);
                        filesView.Show();
                        break;
                    case ".JPG":
                        MemoryStream msJpg = new MemoryStream(pdfByteArray);
                        image = Image.FromStream(msJpg);
                        imagen.Image = image;
                        imagen.Width = filesView.ClientSize.Width;
                        imagen.Height = filesView.ClientSize.Height;
                        imagen.Dock = DockStyle.Fill;
                        filesView.Controls.Add(imagen);
                        filesView.Show();
                        break;
                    case ".PNG":
                        MemoryStream msPng = new MemoryStream(pdfByteArray);
                        image = Image.FromStream(msPng);
                        imagen.Image = image;
                        imagen.Width = filesView.ClientSize.Width;
                        imagen.Height = filesView.ClientSize.Height;
                        imagen.Dock = DockStyle.Fill;
                        filesView.Controls.Add(imagen);
                        filesView.Show();
                        break;
                    case ".PDF":
                        // PDF files are opened from disk in a DevExpress PdfViewer docked to fill
                        // a new FilesView window.
                        FilesView filesViewPdf = new FilesView();
                        DevExpress.XtraPdfViewer.PdfViewer pdfViewerPdfViewer = new DevExpress.XtraPdfViewer.PdfViewer();
                        filesViewPdf.Controls.Add(pdfViewerPdfViewer);
                        pdfViewerPdfViewer.Width = filesViewPdf.ClientSize.Width;
                        pdfViewerPdfViewer.Height = filesViewPdf.ClientSize.Height;
                        pdfViewerPdfViewer.LoadDocument(filePath);
                        pdfViewerPdfViewer.Dock = DockStyle.Fill;
                        pdfViewerPdfViewer.Show();
                        filesViewPdf.Show();
                        break;
                    // Word files open in a RichEditControl. LoadDocument is called both before and
                    // after the control is added to the window.
                    case ".DOC":
                        DevExpress.XtraRichEdit.RichEditControl richEditControl = new DevExpress.XtraRichEdit.RichEditControl();
                        FilesView filesViewWord = new FilesView();
                        richEditControl.LoadDocument(filePath);
                        filesViewWord.Controls.Add(richEditControl);
                        richEditControl.Width = filesViewWord.ClientSize.Width;
                        richEditControl.Height = filesViewWord.ClientSize.Height;
                        richEditControl.Dock = DockStyle.Fill;
                        richEditControl.LoadDocument(filePath);
                        richEditControl.Show();
                        filesViewWord.Show();
                        break;
                    case ".DOCX":
                        DevExpress.XtraRichEdit.RichEditControl richEditControlX = new DevExpress.XtraRichEdit.RichEditControl();
                        FilesView filesViewWordX = new FilesView();
                        richEditControlX.LoadDocument(filePath);
                        filesViewWordX.Controls.Add(richEditControlX);
                        richEditControlX.Width = filesViewWordX.ClientSize.Width;
                        richEditControlX.Height = filesViewWordX.ClientSize.Height;
                        richEditControlX.LoadDocument(filePath);
                        richEditControlX.Show();
                        richEditControlX.Dock = DockStyle.Fill;
                        filesViewWordX.Show();
                        break;
                    // Excel files open in a SpreadsheetControl in the same way, with the fill dock
                    // applied after sizing.
                    case ".XLS":
                        DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
                        FilesView filesViewExce = new FilesView();
                        spreadsheetControl.LoadDocument(filePath);
                        filesViewExce.Controls.Add(spreadsheetControl);
                        spreadsheetControl.Width = filesViewExce.ClientSize.Width;
                        spreadsheetControl.Height = filesViewExce.ClientSize.Height;
                        spreadsheetControl.LoadDocument(filePath);
                        spreadsheetControl.Show();
                        spreadsheetControl.Dock = DockStyle.Fill;
                        filesViewExce.Show();
                        break;
                    case ".XLSX":
                        DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControlx = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
                        FilesView filesViewExcex = new FilesView();
                        spreadsheetControlx.LoadDocument(filePath);
                        filesViewExcex.Controls.Add(spreadsheetControlx);
                        spreadsheetControlx.Width = filesViewExcex.ClientSize.Width;
                        spreadsheetControlx.Height = filesViewExcex.ClientSize.Height;
                        spreadsheetControlx.LoadDocument(filePath);
                        spreadsheetControlx.Show();
                        spreadsheetControlx.Dock = DockStyle.Fill;
                        filesViewExcex.Show();
                        break;
                    default:
                        DevExpress.XtraRichEdit.RichEditControl richEditControlDefault = new DevExpress.XtraRichEdit.RichEditControl();
                        FilesView filesViewWordDefault = new FilesView();
                        richEditControlDefault.LoadDocument(filePath);
                        filesViewWordDefault.Controls.Add(richEditControlDefault);
                        richEditControlDefault.Width = filesViewWordDefault.ClientSize.Width;
                        richEditControlDefault.Height = filesViewWordDefault.ClientSize.Height;
                        richEditControlDefault.LoadDocument(filePath);
                        richEditControlDefault.Show();
                        richEditControlDefault.Dock = DockStyle.Fill;
                        filesViewWordDefault.Show();
                        break;

                }

            }
        }

        /// <summary>
        /// Looks up a pre-alert by the typed tracking number. When one exists, it fills the
        /// customer and supplier name, opens the package-type list, and starts downloading any
        /// attachment. Nothing changes when the pre-alert has no Tracking.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            lPre = Log.Utilidades.getPreAlerta(tbTracking.Text, Log);
            if (lPre.Tracking != null)
            {
                // Normalises the box to the tracking number the pre-alert stores, without
                // surrounding spaces.
                tbTracking.Text = lPre.Tracking.Trim().TrimEnd().TrimStart();
                Clientes cc = new Clientes();
                cc = Log.Utilidades.GetClientesV(lPre.IdCliente, Log);

                bSuplidorNombre.Text = lPre.Suplidor;
                ChangeDatas(cc);

                // Focus moves to package type before the download, so the user can keep typing
                // while the file arrives.
                cbEnvases.Focus();
                cbEnvases.ShowPopup();


                // The target is fb_rootD + "Facturas\" + the link's file name. For example, a link
                // ending in /inv/123.pdf is saved as Facturas\123.pdf.
                string filePath = ConfigurationSettings.AppSettings["fb_rootD"] + "Facturas\\" + Path.GetFileName(lPre.LinkAnexo);
                if (!string.IsNullOrEmpty(lPre.LinkAnexo))
                {

                    WebClient wb = new WebClient();
                    // The download is asynchronous. Wb_DownloadFileCompleted takes over when it
                    // ends, and lPre must still hold this pre-alert at that point because the
                    // handler reads its LinkAnexo.
                    wb.DownloadFileAsync(new Uri(lPre.LinkAnexo), filePath);
                    wb.DownloadFileCompleted += new AsyncCompletedEventHandler(Wb_DownloadFileCompleted);
                }


            }
        }

        /// <summary>
        /// Fills the supplier code and name, then moves focus by SuplidorPrimero. When it is "1",
        /// the customer comes next; otherwise the package-type list opens.
        /// </summary>
        public void SetSuplidor(string SuplidorId, string SuplidorNombre)
        {
            bSuplidor.EditValue = SuplidorId;
            bSuplidorNombre.EditValue = SuplidorNombre;

            if (lparametros.FirstOrDefault(x => x.ParametroID == "SuplidorPrimero").ParametroValor == "1")
            {
                // ClienteFocus is compared case-insensitively with "Codigo": "codigo" selects the
                // code box, and any other value selects the name box.
                if (lparametros.FirstOrDefault(x => x.ParametroID == "ClienteFocus").ParametroValor.ToString().ToUpper() == "Codigo".ToString().ToUpper())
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
                cbEnvases.Focus();
                cbEnvases.ShowPopup();
            }
        }


        /// <summary>
        /// Handles Enter in the supplier-name box. A matching supplier is applied through
        /// ChageDatasSuplidores. With no match, the user is either sent to a name picker or asked
        /// whether to create the supplier.
        /// </summary>
        private void bSuplidorNombre_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                Clientes cliente = new Clientes();
                string codigo = bSuplidorNombre.Text;
                cliente = Log.Utilidades.GetSuplidorNombre(codigo, Log);
                if (cliente.Idcliente == null)
                {
                    // When the lookup returns no id but Etiqueta is set, the picker opens directly
                    // without asking about creating a supplier.
                    if (cliente.Etiqueta)
                    {
                        // Filter is SuplidorNombre LIKE '%text%' within the company, with quotes
                        // escaped the same way as for customers.
                        UcsSuplidores ucClientes = new UcsSuplidores(Log, "'SuplidorNombre like' + char(39) + '%" + EscaparFiltro(codigo) + "%' + char(39) + ' and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39)", this);
                        FlyoutDialog.Show(this, ucClientes);
                        bCliente.Focus();
                        return;
                    }

                    // Yes opens the supplier-creation form; No opens the name picker instead; both
                    // then move focus to the customer code.
                    DialogResult result = MessageBox.Show("Desea Crear el Suplidor", "Creacion de Suplidor", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        Suplidores ucsSuplidores = new Suplidores(Log, this);
                        FlyoutDialog.Show(this, ucsSuplidores);
                        bCliente.Focus();
                    }
                    else if (result == DialogResult.No)
                    {
                        UcsSuplidores ucClientes = new UcsSuplidores(Log, "'SuplidorNombre like' + char(39) + '%" + EscaparFiltro(codigo) + "%' + char(39) + ' and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39)", this);
                        FlyoutDialog.Show(this, ucClientes);
                        bCliente.Focus();
                    }
                }
                else
                {
                    ChageDatasSuplidores(cliente);
                }
            }
        }

        /// <summary>
        /// Shared Enter-key handler. Package type jumps to weight, length computes a volume, and
        /// any other control simulates a Tab to move to the next control in tab order.
        /// </summary>
        private void SetTab(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (getnamecontrol(sender) == "cbEnvases")
                {
                    sePeso.Focus();
                }
                else if (getnamecontrol(sender) == "seLargo")
                {
                    // Volume is length × width × height divided by 1792 when UsarMedidas is set,
                    // or by 166 otherwise. For example, 10×10×10 / 166 ≈ 6.024, times 0.02831685 ≈
                    // 0.1706. Enter on seLargo does not move focus.
                    double cM3 = 0;
                    double MetrosCubs = 0;
                    if (UsarMedidas)
                    {
                        cM3 = double.Parse(seLargo.Value.ToString()) * double.Parse(seAncho.Value.ToString()) * double.Parse(seAlto.Value.ToString()) / 1792;
                        MetrosCubs = cM3 * 0.02831685;
                    }
                    else
                    {
                        cM3 = double.Parse(seLargo.Value.ToString()) * double.Parse(seAncho.Value.ToString()) * double.Parse(seAlto.Value.ToString()) / 166;

                        MetrosCubs = cM3 * 0.02831685;

                    }
                }
                else
                {
                    string SKey = ((char)Keys.Tab).ToString();
                    SendKeys.SendWait(SKey);
                }
            }
        }

        /// <summary>
        /// Handles Enter in the customer-name box. Unlike the code box, only Dependiente "0" counts
        /// as a direct match, so a null value also opens the picker.
        /// </summary>
        private void bClienteNombre_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Clientes cliente = new Clientes();
                string codigo = bClienteNombre.Text;
                cliente = Log.Utilidades.GetClientesbyName(codigo, Log, "");
                if (cliente.Idcliente != null & cliente.Dependiente == "0")
                {
                    ChangeDatas(cliente);
                }
                else
                {
                    string EActivo = "Activo";

                    // Spaces become wildcards, so "juan perez" becomes LIKE '%juan%perez%',
                    // matching those words in that order. Only customers with estatus Activo are
                    // listed.
                    string filtro = "'clienteNombre LIKE ' + char(39) + '%" + EscaparFiltro(codigo).Replace(" ", "%") + "%' + char(39) + ' and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39) + 'and estatus=' + char(39) + '" + EActivo + "' + char(39)";

                    // With the office route filter on, the same name match is also limited to
                    // idRuta = OficinaID.
                    if (Util.GetOficinaFiltroC(Log.CompaniaID, Log.OficinaID, Log))
                    {
                        filtro = "'clienteNombre LIKE ' + char(39) + '%" + EscaparFiltro(codigo).Replace(" ", "%") + "%'  + char(39) +  ' and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39) + 'and idRuta=' + char(39) + '" + Log.OficinaID + "'  + char(39) + 'and estatus=' + char(39) + '" + EActivo + "' + char(39)";

                    }
                    ucClientes ucClientes = new ucClientes(Log, filtro, this);
                    FlyoutDialog.Show(this, null, ucClientes);
                }
                // With SuplidorPrimero = "1" the supplier is already entered, so focus moves on to
                // group, weight or package type. Otherwise the supplier name is asked for next.
                if (lparametros.FirstOrDefault(x => x.ParametroID == "SuplidorPrimero").ParametroValor == "1")
                {
                    // An unchecked ckGrupo sends focus to the group count; checkEdit1 decides
                    // whether weight or package type comes first.
                    if (ckGrupo.Checked)
                    {
                        if (checkEdit1.Checked)
                        {
                            sePeso.Focus();
                        }
                        else
                        {
                            cbEnvases.Focus();
                        }
                    }
                    else
                    {
                        segrupo.Focus();
                    }
                }
                else
                {
                    bSuplidorNombre.Focus();
                }
            }

        }

        private void bSuplidorNombre_Enter(object sender, EventArgs e)
        {
        }

        private void bSuplidor_Enter(object sender, EventArgs e)
        {
        }

        private void bCliente_Enter(object sender, EventArgs e)
        {

        }

        private void bClienteNombre_Enter(object sender, EventArgs e)
        {

        }

        private void dxDigitacion_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Undoes what Cargar set in Log.Pantalla and marks the screen as not open, so Abierto is
        /// false once the form is gone.
        /// </summary>
        private void dxDigitacion_FormClosed(object sender, FormClosedEventArgs e)
        {
            Log.Pantalla = "";
            Abierto = false;
        }

        private void gridControl1_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {

        }

        /// <summary>
        /// Same next-field rule as after the customer name: checkEdit1 selects weight, otherwise
        /// package type.
        /// </summary>
        private void segrupo_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                if (checkEdit1.Checked)
                {
                    sePeso.Focus();
                }
                else
                {
                    cbEnvases.Focus();
                }
            }
        }

        /// <summary>
        /// Shows or hides the similar-items count. In both cases it is reset to the current group
        /// value, so toggling discards any edited count.
        /// </summary>
        private void ckSemejantes_CheckedChanged(object sender, EventArgs e)
        {
            if (ckSemejantes.Checked)
            {
                seSemejantes.Visible = true;
                seSemejantes.EditValue = segrupo.EditValue;
            }
            else
            {
                seSemejantes.Visible = false;
                seSemejantes.EditValue = segrupo.EditValue;
            }
        }

        /// <summary>
        /// Loads a record by tracking number and fills tracking, customer and sender name, much
        /// like simpleButton1_Click but with no attachment step.
        /// </summary>
        public void GetAvatar(string Tracking)
        {
            avatares = Log.Utilidades.getAvatares(Tracking, Log);
            if (avatares.BLT_RASTREO != null)
            {
                tbTracking.Text = avatares.BLT_RASTREO.Trim().TrimEnd().TrimStart();
                Clientes cc = new Clientes();
                cc = Log.Utilidades.GetClientesV(avatares.CTE_NUMERO_EPS, Log);

                bSuplidorNombre.Text = avatares.RDE_REMITENTE;
                ChangeDatas(cc);

                // When a sender name is present, the supplier code is set to a fixed value and
                // focus moves to the customer code.
                if (!string.IsNullOrEmpty(avatares.RDE_REMITENTE))
                {
                    bSuplidor.Text = "573846";
                    bCliente.Focus();
                }

            }
        }

        /// <summary>
        /// Resets the entry controls through limpiarCntroles.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            limpiarCntroles();
        }

        private void labelControl12_Click(object sender, EventArgs e)
        {

        }

        private void ckRetener_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container before the base form's own disposal, and
        /// only when called with disposing true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
