/*
 * Runs a warehouse entry form: it loads the form's lookup lists, finds customers and suppliers
 * from typed text, and shows or prints a pre-alert attachment. Cargar must run first, because it
 * fills lparametros. The key handlers and SetSuplidor read ParametroValor straight from
 * lparametros, so every parameter ID they ask for must exist there. Pressing Enter in a customer
 * or supplier box does one of two things: it applies a single match, or it opens a flyout search
 * built from a SQL condition string. Focus then moves along a path chosen by the "SuplidorPrimero"
 * parameter. simpleButton1_Click stores the pre-alert in lPre and starts a download, and
 * Wb_DownloadFileCompleted reads lPre later.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;

namespace sylaTro
{
    public partial class dxWarehouse : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        /// <summary>
        /// On Enter, looks up the typed code. A found customer that is not dependent goes to
        /// ChangeDatas; anything else opens a search flyout. Whatever the outcome, a second lookup
        /// on the box's current text then decides where focus goes.
        /// </summary>
        private void bCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Clientes cliente = new Clientes();
                String Tcliente = LenCliente(bCliente.Text);
                cliente = Log.Utilidades.GetClientes(Tcliente, Log, "");
                // The non-short-circuit & and | evaluate every comparison. A customer qualifies
                // when Dependiente is "0" or null. For example, Idcliente "A1" with Dependiente
                // "1" falls through to the search flyout.
                if (cliente.Idcliente != null & (cliente.Dependiente == "0" | cliente.Dependiente==null))
                {
                    ChangeDatas(cliente);

                }
                else
                {
                    String TclienteLiteral = EscaparLiteral(Tcliente);
                    // Condition is a SQL string expression, not SQL itself: char(39) supplies the
                    // quotes when the server evaluates it. Typing 12 therefore yields idCliente
                    // LIKE '%12%'and CompaniaID='<company>'.
                    String Condition = "'idCliente LIKE ' + char(39) + '%" + TclienteLiteral + "%' + char(39) + 'and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39)";
                    // When ClienteLikeFinal is "1", the match becomes prefix-only, so '12%'
                    // replaces '%12%'.
                    if (lparametros.FirstOrDefault(x => x.ParametroID == "ClienteLikeFinal").ParametroValor == "1")
                    {
                        Condition = "'idCliente LIKE ' + char(39) + '" + TclienteLiteral + "%' + char(39) + 'and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39)";
                    }
                    // When the office filter applies, this replaces either pattern above. It
                    // always uses the contains form '%12%' and adds idRuta equal to the office ID,
                    // so the office filter takes precedence over ClienteLikeFinal.
                    if (Util.GetOficinaFiltroC(Log.CompaniaID, Log.OficinaID, Log))
                    {
                        Condition = "'idCliente LIKE ' + char(39) + '%" + TclienteLiteral + "%'  + char(39) + 'and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39) + 'and idRuta=' + char(39) + '" + Log.OficinaID + "'  + char(39)";
                    }

                    ucClientes uc = new ucClientes(Log, Condition,this);
                    FlyoutDialog.Show(this, null, uc);
                }

                // With SuplidorPrimero set to "1", the recheck uses GetClientesV1 and only focuses
                // cbEnvases. Otherwise it uses GetClientes and also opens the cbEnvases popup. In
                // both paths, empty or unmatched text clears the box and keeps focus there.
                if (lparametros.FirstOrDefault(x => x.ParametroID == "SuplidorPrimero").ParametroValor == "1")
                {
                    if (bCliente.Text != "")
                    {
                        cliente = Log.Utilidades.GetClientesV1(bCliente.Text, Log, "");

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
        /// Parameters and sounds load synchronously on the calling thread before the worker starts.
        /// This order makes lparametros ready for GetPoliticas inside the worker and for the key
        /// handlers.
        /// </summary>
        public void Cargar()
        {
            lparametros = Log.Utilidades.GetParametros("1", Log);
            lSonidos = Log.Utilidades.GetSonidos(Log, Objeto);

            Thread t2 = new Thread(() =>
            {
                // A background thread does not keep the process alive if the form closes while the
                // lookups are still running.
                Thread.CurrentThread.IsBackground = true;
                DataSet ds = new DataSet();
                GetPoliticas(lparametros);
                ds = Log.Utilidades.GetRutas(Log);
                // Each list is bound only when GetRowData accepts its data set; otherwise the
                // control keeps whatever source it had before.
                if (Log.Utilidades.GetRowData(ds))
                {
                    // The controls belong to the UI thread, so from this worker InvokeRequired is
                    // normally true. Invoke then runs the binding on the UI thread and waits for
                    // it. The else branch covers a call made on the UI thread.
                    if (cbRutas.InvokeRequired == true)
                    {
                        MethodInvoker m = delegate
                        {
                            cbRutas.Properties.DataSource = ds.Tables[0];
                            cbRutas.Properties.DisplayMember = "RutaNombre";
                            cbRutas.Properties.ValueMember = "IdRuta";

                            cbRutas.EditValue = -1;
                        };

                        cbRutas.Invoke(m);
                    }
                    else
                    {
                        cbRutas.Properties.DataSource = ds.Tables[0];
                        cbRutas.Properties.DisplayMember = "RutaNombre";
                        cbRutas.Properties.ValueMember = "IdRuta";

                        cbRutas.EditValue = -1;
                    }
                }

                //Cargar los Servicios
                DataSet dss = new DataSet();
                // Services follow the same bind-on-UI-thread pattern, keyed by idServicio and
                // shown by ServicioNombre.
                dss = Log.Utilidades.GetFletes(Log);
                if (Log.Utilidades.GetRowData(dss))
                {
                    if (cbServicios.InvokeRequired == true)
                    {
                        MethodInvoker m = delegate
                        {
                            cbServicios.Properties.DataSource = dss.Tables[0];
                            cbServicios.Properties.DisplayMember = "ServicioNombre";
                            cbServicios.Properties.ValueMember = "idServicio";
                            cbServicios.EditValue = -1;
                        };

                        cbServicios.Invoke(m);
                    }
                    else
                    {
                        cbServicios.Properties.DataSource = dss.Tables[0];
                        cbServicios.Properties.DisplayMember = "ServicioNombre";
                        cbServicios.Properties.ValueMember = "idServicio";
                        cbServicios.EditValue = -1;
                    }
                }
                //////cargar los Tipo de Empaques

                DataSet dsss = new DataSet();
                // Package types fill cbEnvases, the control that the key handlers focus and pop up
                // after a customer is chosen.
                dsss = Log.Utilidades.GetTipoDePaquetes(Log, "P");
                if (Log.Utilidades.GetRowData(dsss))
                {
                    if (cbEnvases.InvokeRequired == true)
                    {
                        MethodInvoker m = delegate
                        {
                            cbEnvases.Properties.DataSource = dsss.Tables[0];
                            cbEnvases.Properties.DisplayMember = "TipoDePaqueteNombre";
                            cbEnvases.Properties.ValueMember = "IdTipoDePaquete";
                            cbEnvases.EditValue = -1;
                        };

                        cbEnvases.Invoke(m);
                    }
                    else
                    {
                        cbEnvases.Properties.DataSource = dsss.Tables[0];
                        cbEnvases.Properties.DisplayMember = "TipoDePaqueteNombre";
                        cbEnvases.Properties.ValueMember = "IdTipoDePaquete";
                        cbEnvases.EditValue = -1;

                    }
                }
                /////cargar los lugares de entrega del paquete
                DataSet dss5 = new DataSet();
                // The carrier list defaults to the value "OTROS" rather than -1, so it starts with
                // that entry selected when the entry exists.
                dss5 = Log.Utilidades.GetTransportistav2(Log, "05");
                if (Log.Utilidades.GetRowData(dss5))
                {
                    if (cbTransportista.InvokeRequired == true)
                    {
                        MethodInvoker m = delegate
                        {
                            cbTransportista.Properties.DataSource = dss5.Tables[0];
                            cbTransportista.Properties.DisplayMember = "ViaDeEntregaNombre";
                            cbTransportista.Properties.ValueMember = "IdViaDeEntrega";
                            cbTransportista.EditValue = "OTROS";

                        };

                        cbTransportista.Invoke(m);
                    }
                    else
                    {
                        cbTransportista.Properties.DataSource = dss5.Tables[0];
                        cbTransportista.Properties.DisplayMember = "ViaDeEntregaNombre";
                        cbTransportista.Properties.ValueMember = "IdViaDeEntrega";
                        cbTransportista.EditValue = "OTROS";
                    }
                }

                Clientes cliente = new Clientes();
                // The office's supplier code is resolved and looked up as a customer. Only a found
                // record fills bSuplidor and bSuplidorNombre; otherwise both keep their current
                // text.
                String SuplidorCod = LenCliente(Util.GetOficinaSuplidor(Log.CompaniaID, Log.OficinaID, Log));
                cliente = Log.Utilidades.GetClientes(SuplidorCod, Log, "");
                if (cliente.Idcliente != null)
                {
                    if (bSuplidor.InvokeRequired == true)
                    {
                        MethodInvoker m = delegate
                        {
                            bSuplidor.Text = cliente.Idcliente;
                            bSuplidorNombre.Text = cliente.ClienteNombre;
                        };

                        bSuplidor.Invoke(m);
                    }
                    else
                    {
                        bSuplidor.Text = cliente.Idcliente;
                        bSuplidorNombre.Text = cliente.ClienteNombre;
                    }

                    if (bSuplidorNombre.InvokeRequired == true)
                    {
                        MethodInvoker m = delegate
                        {

                            bSuplidorNombre.Text = cliente.ClienteNombre;
                        };
                        bSuplidorNombre.Invoke(m);
                    }
                    else
                    {
                        bSuplidorNombre.Text = cliente.ClienteNombre;
                    }
                }

                // The tracking box gets focus last, after every list has been bound, so typing
                // starts there.
                if (tbTracking.InvokeRequired == true)
                {
                    MethodInvoker m = delegate
                    {
                        tbTracking.Focus();
                    };

                    tbTracking.Invoke(m);
                }
                else
                {
                    tbTracking.Focus();
                }

                // These two assignments run on the worker after all bindings. A new IDADJunto GUID
                // is made on each Cargar call, and Log.Pantalla is set to Objeto here and cleared
                // again in dxDigitacion_FormClosed.
                IDADJunto = Guid.NewGuid().ToString();
                Log.Pantalla = Objeto;

            }
             );
            // Cargar returns at once; the lists, the supplier and the focus change arrive later
            // from the worker.
            t2.Start();
        }

        /// <summary>
        /// Returns codigo exactly as passed, so "00123" stays "00123". Callers can treat its result
        /// as the raw code.
        /// </summary>
        public String LenCliente(String codigo)
        {
            String Resultado = String.Empty;
            Int32 n;
            bool isNumeric = Int32.TryParse(codigo, out n);

            Resultado = codigo;
            return Resultado;
        }

        /// <summary>
        /// A null value becomes an empty string, which turns the pattern into '%%' and matches
        /// every code in the company. For example, O'Neil becomes O''''Neil; the outer expression
        /// reduces that to O''Neil inside the generated SQL, which reads as O'Neil.
        /// </summary>
        private static String EscaparLiteral(String valor)
        {
            // The condition is a string expression that is itself run as SQL, so each quote is doubled twice.
            return valor == null ? String.Empty : valor.Replace("'", "''''");
        }
        /// <summary>
        /// Ignores cancelled or failed downloads. It rebuilds the same path that
        /// simpleButton1_Click used (fb_rootD + Facturas\ + the link's file name) and reads lPre as
        /// it stands when the download completes. WebClient raises this event through the
        /// synchronization context captured at the start of the download, so after the button click
        /// it runs on the UI thread, which the form creation below needs.
        /// </summary>
        private void Wb_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled || e.Error != null)
            {
                return;
            }
            String folderRoot = System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"] + @"Facturas\";
            String fname = Path.GetFileName(lPre.LinkAnexo);
            String tempImg = folderRoot + fname;
            // When AutoPreAlerta is "1", the file goes to the printer named by Log.cbPrintNameFact
            // and no viewer opens.
            if (lparametros.FirstOrDefault(x => x.ParametroID == "AutoPreAlerta").ParametroValor == "1")
            {
                PrintTool Prt = new PrintTool();
                Prt.printPDF(Log.cbPrintNameFact.ToString(), tempImg, fname);
            }
            else
            {
                Image img;
                // The bytes are read in full before the switch; only the image branches decode
                // them.
                byte[] readtest = System.IO.File.ReadAllBytes(tempImg);
                if (!System.IO.Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\Doc\"))
                {
                    System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"\Doc\");
                }
                FilesView fl1 = new FilesView();
                PictureBox picture = new PictureBox();

                // The extension is upper-cased, so ".jpg" and ".JPG" match the same case. Images
                // decode into a PictureBox, PDF, Word and Excel files get their matching
                // DevExpress viewer, and unknown extensions use a rich-edit control.
                switch (Path.GetExtension(tempImg).ToUpper())
                {
                    case ".JPEG":
                        // The stream is left open because GDI+ needs the source stream to stay
                        // open for as long as an Image made by FromStream is in use.
                        System.IO.MemoryStream ms1 = new System.IO.MemoryStream(readtest);
                        img = Image.FromStream(ms1);
                        picture.Image = img;
                        // The size is set from the window before Dock.Fill, which then keeps the
                        // picture sized with the window.
                        picture.Width = fl1.ClientSize.Width;
                        picture.Height = fl1.ClientSize.Height;
                        picture.Dock = DockStyle.Fill;
                        fl1.Controls.Add(picture);
                        fl1.Show();

                        break;

                    case ".JPG":
                        System.IO.MemoryStream ms2 = new System.IO.MemoryStream(readtest);
                        img = Image.FromStream(ms2);
                        picture.Image = img;
                        picture.Width = fl1.ClientSize.Width;
                        picture.Height = fl1.ClientSize.Height;
                        picture.Dock = DockStyle.Fill;
                        fl1.Controls.Add(picture);
                        fl1.Show();
                        break;

                    case ".PNG":
                        System.IO.MemoryStream ms3 = new System.IO.MemoryStream(readtest);
                        img = Image.FromStream(ms3);
                        picture.Image = img;
                        picture.Width = fl1.ClientSize.Width;
                        picture.Height = fl1.ClientSize.Height;
                        picture.Dock = DockStyle.Fill;
                        fl1.Controls.Add(picture);
                        fl1.Show();
                        break;

                    case ".PDF":
                        // The PDF branch shows its own window fl, so fl1 created above is never
                        // shown here.
                        FilesView fl = new FilesView();
                        DevExpress.XtraPdfViewer.PdfViewer PdfViewer1 = new DevExpress.XtraPdfViewer.PdfViewer();

                        fl.Controls.Add(PdfViewer1);
                        PdfViewer1.Width = fl.ClientSize.Width;
                        PdfViewer1.Height = fl.ClientSize.Height;
                        PdfViewer1.LoadDocument(tempImg);
                        PdfViewer1.Dock = DockStyle.Fill;
                        PdfViewer1.Show();
                        fl.Show();

                        break;

                    // Word and Excel branches load the file by path into a control that fills a
                    // new FilesView window.
                    case ".DOC":
                        DevExpress.XtraRichEdit.RichEditControl richEditControl1 = new DevExpress.XtraRichEdit.RichEditControl();
                        FilesView fl3 = new FilesView();
                        richEditControl1.LoadDocument(tempImg);
                        fl3.Controls.Add(richEditControl1);
                        richEditControl1.Width = fl3.ClientSize.Width;
                        richEditControl1.Height = fl3.ClientSize.Height;
                        richEditControl1.Dock = DockStyle.Fill;

                        richEditControl1.LoadDocument(tempImg);
                        richEditControl1.Show();


                        fl3.Show();
                        break;

                    case ".DOCX":
                        DevExpress.XtraRichEdit.RichEditControl richEditControl2 = new DevExpress.XtraRichEdit.RichEditControl();
                        FilesView fl4 = new FilesView();
                        richEditControl2.LoadDocument(tempImg);
                        fl4.Controls.Add(richEditControl2);
                        richEditControl2.Width = fl4.ClientSize.Width;
                        richEditControl2.Height = fl4.ClientSize.Height;

                        richEditControl2.LoadDocument(tempImg);
                        richEditControl2.Show();
                        richEditControl2.Dock = DockStyle.Fill;

                        fl4.Show();
                        break;

                    case ".XLS":
                        DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
                        FilesView fl5 = new FilesView();
                        spreadsheetControl1.LoadDocument(tempImg);
                        fl5.Controls.Add(spreadsheetControl1);
                        spreadsheetControl1.Width = fl5.ClientSize.Width;
                        spreadsheetControl1.Height = fl5.ClientSize.Height;

                        spreadsheetControl1.LoadDocument(tempImg);
                        spreadsheetControl1.Show();
                        spreadsheetControl1.Dock = DockStyle.Fill;

                        fl5.Show();
                        break;

                    case ".XLSX":
                        DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl2 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
                        FilesView fl6 = new FilesView();
                        spreadsheetControl2.LoadDocument(tempImg);
                        fl6.Controls.Add(spreadsheetControl2);
                        spreadsheetControl2.Width = fl6.ClientSize.Width;
                        spreadsheetControl2.Height = fl6.ClientSize.Height;

                        spreadsheetControl2.LoadDocument(tempImg);
                        spreadsheetControl2.Show();
                        spreadsheetControl2.Dock = DockStyle.Fill;

                        fl6.Show();
                        break;

                    // Any other extension, such as .TXT or .RTF, is handed to a rich-edit control.
                    default:
                        DevExpress.XtraRichEdit.RichEditControl richEditControl = new DevExpress.XtraRichEdit.RichEditControl();
                        FilesView fl2 = new FilesView();
                        richEditControl.LoadDocument(tempImg);
                        fl2.Controls.Add(richEditControl);
                        richEditControl.Width = fl2.ClientSize.Width;
                        richEditControl.Height = fl2.ClientSize.Height;

                        richEditControl.LoadDocument(tempImg);
                        richEditControl.Show();
                        richEditControl.Dock = DockStyle.Fill;

                        fl2.Show();
                        break;
                }
            }

        }
        /// <summary>
        /// Looks up a pre-alert by the tracking box text. Only a result with a non-null Tracking
        /// fills the form. lPre stays in a field because the download completion handler reads it
        /// later.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            lPre = Log.Utilidades.getPreAlerta(tbTracking.Text, Log);

            if (lPre.Tracking != null)
            {
                // TrimEnd and TrimStart with an empty array trim whitespace, the same set that
                // Trim already removed.
                tbTracking.Text = lPre.Tracking.Trim().TrimEnd(new Char[] { }).TrimStart(new Char[] { });
                Clientes cliente = new Clientes();
                cliente = Log.Utilidades.GetClientesV1(lPre.IdCliente, Log, "");
                // The supplier name comes from the pre-alert text, not from a supplier lookup, so
                // bSuplidor keeps its current code.
                bSuplidorNombre.Text = lPre.Suplidor;
                ChangeDatas(cliente);
                cbEnvases.Focus();
                cbEnvases.ShowPopup();
                // This path must match the one rebuilt in Wb_DownloadFileCompleted, or the handler
                // will open a different file.
                String folderRoot = System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"] + @"Facturas\";
                String tempImg = folderRoot + System.IO.Path.GetFileName(lPre.LinkAnexo);
                // The download starts only when a link exists. A relative or malformed link makes
                // new Uri throw a UriFormatException.
                if (!String.IsNullOrEmpty(lPre.LinkAnexo))
                {
                    System.Net.WebClient wb = new System.Net.WebClient();
                    wb.DownloadFileAsync(new Uri(lPre.LinkAnexo), tempImg);
                    wb.DownloadFileCompleted += new AsyncCompletedEventHandler(Wb_DownloadFileCompleted);
                }
            }
        }
        /// <summary>
        /// Public entry point that sets both supplier boxes, then picks focus. With SuplidorPrimero
        /// set to "1", ClienteFocus is compared with "Codigo" ignoring case: "CODIGO" focuses the
        /// code box and any other value focuses the name box. Otherwise the package list gets focus
        /// and opens.
        /// </summary>
        public void SetSuplidor(String SuplidorId, String SuplidorNombre)
        {
            bSuplidor.EditValue = SuplidorId;
            bSuplidorNombre.EditValue = SuplidorNombre;
            if (lparametros.FirstOrDefault(x => x.ParametroID == "SuplidorPrimero").ParametroValor == "1")
            {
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
        /// On Enter, looks up a supplier by name. A found supplier goes to ChageDatasSuplidores. A
        /// miss with Etiqueta set opens the search directly; a miss without it asks whether to
        /// create the supplier. Yes opens Suplidores and No opens the search, and both then send
        /// focus to the customer code box.
        /// </summary>
        private void bSuplidorNombre_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)

            {
                Clientes sup = new Clientes();
                String codigo = bSuplidorNombre.Text;
                sup = Log.Utilidades.GetSuplidorNombre(codigo, Log);
                if (sup.Idcliente == null)
                {
                    if (sup.Etiqueta)
                    {

                        // This is the supplier version of the customer condition: a contains match
                        // on SuplidorNombre within the company, with the name escaped the same
                        // way.
                        UcsSuplidores uc = new UcsSuplidores(Log, "'SuplidorNombre like' + char(39) + '%" + EscaparLiteral(codigo) + "%' + char(39) + ' and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39)", this);
                        FlyoutDialog.Show(this, uc);
                        bCliente.Focus();
                    }
                    else
                    {
                        DialogResult dialog = MessageBox.Show("Desea Crear el Suplidor", "Creacion de Suplidor", MessageBoxButtons.YesNo);
                        if (dialog == DialogResult.Yes)
                        {
                            Suplidores uc = new Suplidores(Log, this);
                            FlyoutDialog.Show(this, uc);
                            bCliente.Focus();
                        }
                        else if (dialog == DialogResult.No)
                        {
                            UcsSuplidores uc = new UcsSuplidores(Log, "'SuplidorNombre like' + char(39) + '%" + EscaparLiteral(codigo) + "%' + char(39) + ' and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39)", this);
                            FlyoutDialog.Show(this, uc);
                            bCliente.Focus();
                        }
                    }
                }
                else
                {
                    ChageDatasSuplidores(sup);
                }
            }
        }

        /// <summary>
        /// KeyPress handler shared by several controls. Enter (char 13) on cbEnvases jumps to
        /// textEdit1. Enter on any control other than seLargo sends a Tab (char 9) with
        /// SendKeys.SendWait, which moves focus to the next control in tab order.
        /// </summary>
        private void SetTab(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (getnamecontrol(sender) == "cbEnvases")
                {
                    textEdit1.Focus();
                }
                else if (getnamecontrol(sender) == "seLargo")
                {
                    // For seLargo, Enter moves no focus. The product of the three sizes is divided
                    // by 1792 or 166, depending on UsarMedidas. For example, 10×10×10/166 ≈ 6.02,
                    // and scaling by 0.02831685 gives ≈ 0.17.
                    double pies = 0;
                    double libras = 0;

                    if (UsarMedidas)
                    {
                        // Parse and ToString both use the current culture, so each decimal value
                        // makes the round trip without changing format.
                        pies = (double)((double.Parse(seLargo.Value.ToString()) * double.Parse(seAncho.Value.ToString()) * double.Parse(seAlto.Value.ToString())) / 1792);
                        libras = pies * 0.02831685;
                    }
                    else
                    {
                        pies = (double)((double.Parse(seLargo.Value.ToString()) * double.Parse(seAncho.Value.ToString()) * double.Parse(seAlto.Value.ToString())) / 166);
                        libras = pies * 0.02831685;
                    }
                }
                else
                {
                    string sentKeys = ((char)9).ToString();
                    SendKeys.SendWait(sentKeys);
                }
            }
        }

        /// <summary>
        /// Customer lookup by name. Unlike bCliente_KeyDown, the direct match here requires
        /// Dependiente to be exactly "0", so a null Dependiente opens the search.
        /// </summary>
        private void bClienteNombre_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {


                Clientes cliente = new Clientes();
                String codigo = bClienteNombre.Text;
                cliente = Log.Utilidades.GetClientesbyName(codigo, Log, "");
                if (cliente.Idcliente != null & cliente.Dependiente == "0")
                {
                    ChangeDatas(cliente);
                }
                else
                {
                    var P1 = "Activo";
                    // Spaces in the name become % wildcards, so "juan perez" searches
                    // '%juan%perez%'. The search is limited to customers whose estatus is
                    // 'Activo'.
                    var Condition = "'clienteNombre LIKE ' + char(39) + '%" + EscaparLiteral(codigo).Replace(" ", "%") + "%' + char(39) + ' and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39) + 'and estatus=' + char(39) + '" + P1 + "' + char(39)";
                    if (Util.GetOficinaFiltroC(Log.CompaniaID, Log.OficinaID, Log))
                    {

                        Condition = "'clienteNombre LIKE ' + char(39) + '%" + EscaparLiteral(codigo).Replace(" ", "%") + "%'  + char(39) +  ' and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39) + 'and idRuta=' + char(39) + '" + Log.OficinaID + "'  + char(39) + 'and estatus=' + char(39) + '" + P1 + "' + char(39)";
                    }
                    ucClientes uc = new ucClientes(Log, Condition, this);
                    FlyoutDialog.Show(this, null, uc);
                }
                // With SuplidorPrimero set to "1", a checked ckGrupo lets checkEdit1 choose
                // between sePeso and cbEnvases, and an unchecked ckGrupo sends focus to segrupo.
                // Otherwise the supplier name box comes next.
                if (lparametros.FirstOrDefault(x => x.ParametroID == "SuplidorPrimero").ParametroValor == "1")
                {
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

        private void dxDigitacion_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Undoes the Log.Pantalla assignment made in Cargar and sets Abierto to false.
        /// </summary>
        private void dxDigitacion_FormClosed(object sender, FormClosedEventArgs e)
        {
            Log.Pantalla = "";
            Abierto = false;
        }
        #region DevExpress EmbeddedNavigator
        private void gridControl1_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Applies the same checkEdit1 choice as the grouped path in bClienteNombre_KeyDown, either
        /// sePeso or cbEnvases.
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
        /// seSemejantes copies segrupo's value both when it is shown and when it is hidden, so it
        /// equals the group value at each toggle.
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

        private void bSuplidorNombre_Enter(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Works like simpleButton1_Click but fills the form from avatares. A non-empty
        /// RDE_REMITENTE also sets a fixed supplier code and focuses the customer code box;
        /// otherwise focus stays where it was.
        /// </summary>
        public void GetAvatar(String Tracking)
        {
            avatares = Log.Utilidades.getAvatares(Tracking, Log);
            if (avatares.BLT_RASTREO != null)
            {
                tbTracking.Text = avatares.BLT_RASTREO.Trim().TrimEnd(new Char[] { }).TrimStart(new Char[] { });

                Clientes cliente = new Clientes();
                cliente = Log.Utilidades.GetClientesV1(avatares.CTE_NUMERO_EPS, Log, "");
                bSuplidorNombre.Text = avatares.RDE_REMITENTE;
                ChangeDatas(cliente);

                if (!String.IsNullOrEmpty(avatares.RDE_REMITENTE))
                {
                    bSuplidor.Text = "573846";

                    bCliente.Focus();
                }
            }
        }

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

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            GuardarFull();
        }

        private void bCliente_Enter(object sender, EventArgs e)
        {
        }

        private void bClienteNombre_Enter(object sender, EventArgs e)
        {
        }

        private void bSuplidor_Enter(object sender, EventArgs e)
        {
        }

        private void groupControl1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void textEdit1_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The designer's components container is disposed only when disposing is true. The base
        /// form is always disposed.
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
