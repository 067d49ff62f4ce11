/*
 * Reads parcel weight from a scale, recalculates package volume, loads an existing guía for
 * editing, prints package labels and voids guías for the parcel entry form. The weight comes from
 * a USB scale or a serial port, chosen by whether the PortBZ app setting contains "USB". It passes
 * through GetPesoLimites, is written into sePeso, and sets pesoleido when it clears the configured
 * minimum. The load, label, WHR and void handlers each open the ucguias flyout first and then read
 * the shared guiasc field, so that flyout must leave the chosen guía there. SQL text is built by
 * string formatting, with each value passed through SqlText first.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using sylaTro.wsPrint;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Net;
using System.Windows.Forms;

namespace sylaTro
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {
        #region eventos

        /// <summary>
        /// Reacts to a service change by reloading the UsarMedidas flag for the service and
        /// company, then recalculating the volume of every package already in Log.ldPaquetes.
        /// Packages are recalculated only while a guía is loaded (guiasc.guia not null); otherwise
        /// the list is only rebound to the grid.
        /// </summary>
        private void cbServicios_EditValueChanged(object sender, EventArgs e)
        {

            if (cbServicios.EditValue != null)
            {
                // UsarMedidas picks the divisor for the volume formula below, so it must be set
                // before the loop runs.
                UsarMedidas = Log.Utilidades.ProductoMedidas(cbServicios.EditValue.ToString(), Log.CompaniaID);
                // paqs is the same list object as Log.ldPaquetes, not a copy, so writing paqs[x]
                // updates the shared list in place.
                List<Paquetes> paqs = Log.ldPaquetes;
                if (Log.ldPaquetes.Count > 0)
                {
                    if (guiasc.guia != null)
                    {
                        int x = 0;
                        // The loop walks a ToList() copy because assigning through the indexer of
                        // the list being enumerated would change its version and make the
                        // enumerator throw.
                        foreach (Paquetes p in Log.ldPaquetes.ToList())
                        {
                            double vol = 0;
                            double p3 = 0;
                            if (UsarMedidas)
                            {
                                // Volume is Largo × Ancho × Alto divided by 1792 when measures are
                                // in use, and by 166 otherwise. P3 is that volume times 0.02831685
                                // in both cases. For a 10×10×10 package: with measures, 1000/1792
                                // ≈ 0.558 and P3 ≈ 0.0158; without, 1000/166 ≈ 6.024 and P3 ≈
                                // 0.1706.
                                vol = (double.Parse(p.Largo.ToString()) * double.Parse(p.Ancho.ToString()) * double.Parse(p.Alto)) / 1792;
                                p3 = vol * 0.02831685;
                            }
                            else
                            {
                                vol = (double.Parse(p.Largo.ToString()) * double.Parse(p.Ancho.ToString()) * double.Parse(p.Alto)) / 166;
                                p3 = vol * 0.02831685;
                            }
                            p.Volumen = vol;
                            p.P3 = p3.ToString();
                            // x tracks the position in the copy, so each recalculated package goes
                            // back into the same slot of the shared list.
                            paqs[x] = p;

                            x = x + 1;
                        }

                    }

                }

                Log.ldPaquetes = paqs;

                // Rebinding the data source and calling RefreshDataSource makes the grid show the
                // new Volumen and P3 values.
                gridControl1.DataSource = Log.ldPaquetes;
                gridControl1.Refresh();
                gridControl1.RefreshDataSource();
            }

        }

        private void cbRutas_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void bSuplidorNombre_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void bSuplidor_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void seFOB_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void teDescripcion_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A packaging change only updates UsarMedidas. Volumes already in the grid are not
        /// recalculated here; that happens only when the service changes.
        /// </summary>
        private void cbEnvases_EditValueChanged(object sender, EventArgs e)
        {
            if (cbEnvases.EditValue != null)
            {
                bool x = Log.Utilidades.MedidasBultos(cbEnvases.EditValue.ToString(), this.Log);
                UsarMedidas = x;
            }

        }

        private void sePiezas_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void seCanM_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void seVol_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void seAncho_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void tbTracking_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies the weight rules from the parameter table. When PMinimo is "1", any weight at or
        /// below PesoMinimo is raised to PesoMinimo. When PRedondeoUP is "1", the result is rounded
        /// with Math.Round. Math.Round rounds midpoints to even by default, so 2.6 becomes 3 and
        /// 2.5 becomes 2. Example: with PesoMinimo 1 and PMinimo on, a reading of 0.4 returns 1. A
        /// reading of 0 also returns the minimum, so the result is positive whenever PesoMinimo is
        /// positive.
        /// </summary>
        public double GetPesoLimites(double peso)
        {
            // PesoMinimo is parsed even when PMinimo is off, so the parameter must hold a number
            // for any weight read to succeed.
            double pesomin = double.Parse(PL("PesoMinimo"));
            double pesomax = peso;
            if (PL("PMinimo") == "1")
            {
                if (peso <= pesomin)
                {
                    pesomax = pesomin;
                }
            }

            if (PL("PRedondeoUP") == "1")
            {
                pesomax = Math.Round(pesomax);
            }

            return pesomax;
        }

        /// <summary>
        /// Reads the scale once and updates sePeso and pesoleido without checking Editando or the
        /// current state. Leerbalanza and LeerPeso run the same steps.
        /// </summary>
        private void Leerbalanzav2()
        {
            // PortBZ selects the device. A value containing "USB" uses the USB scale; any other
            // value is treated as a serial port name such as a COM port.
            string sComPort = ConfigurationManager.AppSettings["PortBZ"].ToString();
            double? iPeso;
            if (sComPort.Contains("USB"))
            {
                iPeso = GetPesoLimites(GetWeightUSB(sComPort, PL("ComandoBalanza")));
                if (iPeso > 0)
                {
                    // The zero clamp in the ternary only matters for negative values, which the
                    // enclosing iPeso > 0 test already excludes.
                    sePeso.Text = ((iPeso < 0) ? 0 : iPeso).ToString();
                    // pesoleido is set only when the weight is strictly above PesoMinimo. A
                    // reading raised to exactly the minimum by GetPesoLimites is shown but leaves
                    // pesoleido false. Example: minimum 1, reading 0.4 → sePeso shows 1 and
                    // pesoleido is false.
                    if (double.Parse(PL("PesoMinimo")) < iPeso)
                    {
                        pesoleido = true;
                    }
                    else
                    {
                        pesoleido = false;
                    }
                }
                else
                {
                    // A zero reading clears the field only when ckPeso is unchecked. When it is
                    // checked, sePeso keeps whatever value it already holds.
                    if (!ckPeso.Checked)
                    {
                        sePeso.Text = "0";
                        pesoleido = false;
                    }
                }
            }
            else
            {
                iPeso = GetPesoLimites(GetWeight(sComPort, PL("ComandoBalanza")));
                if (iPeso > 0)
                {

                    sePeso.Text = ((iPeso < 0) ? 0 : iPeso).ToString();
                    if (double.Parse(PL("PesoMinimo")) < iPeso)
                    {
                        pesoleido = true;
                    }
                    else
                    {
                        pesoleido = false;
                    }
                }
                else
                {
                    if (!ckPeso.Checked)
                    {
                        sePeso.Text = "0";
                        pesoleido = false;
                    }
                }
            }

        }

        /// <summary>
        /// Guarded scale read. It does nothing while a loaded guía is being edited (Editando).
        /// Otherwise it reads only when no valid weight has been accepted yet or the seCanM
        /// quantity is greater than 1. Once pesoleido is true for a single piece, later calls leave
        /// sePeso alone.
        /// </summary>
        private void Leerbalanza()
        {
            if (!Editando)
            {
                // seCanM.Text is parsed with double.Parse, so this check needs the quantity box to
                // hold a number.
                if (pesoleido != true || double.Parse(seCanM.Text) > 1)
                {
                    string sComPort = ConfigurationManager.AppSettings["PortBZ"].ToString();
                    double? iPeso;
                    if (sComPort.Contains("USB"))
                    {
                        iPeso = GetPesoLimites(GetWeightUSB(sComPort, PL("ComandoBalanza")));
                        if (iPeso > 0)
                        {

                            sePeso.Text = ((iPeso < 0) ? 0 : iPeso).ToString();
                            if (double.Parse(PL("PesoMinimo")) < iPeso)
                            {
                                pesoleido = true;
                            }
                            else
                            {
                                pesoleido = false;
                            }
                        }
                        else
                        {
                            if (!ckPeso.Checked)
                            {
                                sePeso.Text = "0";
                                pesoleido = false;
                            }
                        }
                    }
                    else
                    {
                        iPeso = GetPesoLimites(GetWeight(sComPort, PL("ComandoBalanza")));
                        if (iPeso > 0)
                        {
                            sePeso.Text = ((iPeso < 0) ? 0 : iPeso).ToString();
                            if (double.Parse(PL("PesoMinimo")) < iPeso)
                            {
                                pesoleido = true;
                            }
                            else
                            {
                                pesoleido = false;
                            }

                        }
                        else
                        {
                            if (!ckPeso.Checked)
                            {
                                sePeso.Text = "0";
                                pesoleido = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Public, unguarded scale read for callers outside these handlers. It runs the same
        /// USB/serial branch and pesoleido rules as Leerbalanzav2.
        /// </summary>
        public void LeerPeso()
        {
            string sComPort = ConfigurationManager.AppSettings["PortBZ"].ToString();
            double? iPeso;
            if (sComPort.Contains("USB"))
            {
                iPeso = GetPesoLimites(GetWeightUSB(sComPort, PL("ComandoBalanza")));
                if (iPeso > 0)
                {
                    sePeso.Text = ((iPeso < 0) ? 0 : iPeso).ToString();
                    if (double.Parse(PL("PesoMinimo")) < iPeso)
                    {
                        pesoleido = true;
                    }
                    else
                    {
                        pesoleido = false;
                    }
                }
                else
                {
                    if (!ckPeso.Checked)
                    {
                        sePeso.Text = "0";
                        pesoleido = false;
                    }
                }
            }
            else
            {
                iPeso = GetPesoLimites(GetWeight(sComPort, PL("ComandoBalanza")));
                if (iPeso > 0)
                {

                    sePeso.Text = ((iPeso < 0) ? 0 : iPeso).ToString();
                    if (double.Parse(PL("PesoMinimo")) < iPeso)
                    {
                        pesoleido = true;
                    }
                    else
                    {
                        pesoleido = false;
                    }
                }
                else
                {
                    if (!ckPeso.Checked)
                    {
                        sePeso.Text = "0";
                        pesoleido = false;
                    }
                }
            }
        }

        /// <summary>
        /// Opens a new USB scale connection on each call, reads one weight, and disconnects. If the
        /// connection fails, or the scale reports no weight (null), the result is 0.
        /// </summary>
        public double GetWeightUSB(string PortName, string ReadScaleCommand)
        {
            double? ScaleWeight;
            bool? IsScaleStable;
            ScaleInterface.USBScale mUSBScale = new ScaleInterface.USBScale();

            mUSBScale.Connect();

            if (mUSBScale.IsConnected)
            {
                // The stability flag returned by the scale is read but does not affect the
                // returned weight.
                mUSBScale.GetWeight(out ScaleWeight, out IsScaleStable);
                mUSBScale.DebugScaleData();
                mUSBScale.Disconnect();


            }
            else
            {
                ScaleWeight = 0.0;

            }

            // The null-coalescing operator turns a missing reading into 0, so callers always get a
            // number.
            return ScaleWeight ?? 0;
        }
        /// <summary>
        /// Sends ReadScaleCommand to a serial scale and parses the first non-empty reply line as
        /// the weight. Any failure to open or write returns 0.
        /// </summary>
        public double GetWeight(string PortName, string ReadScaleCommand)
        {

            string data = "";
            Parity parity;
            StopBits stopBits;
            string[] strArray = new string[5];
            int baudRate = 9600;
            parity = Parity.None;
            int dataBits = 8;
            stopBits = StopBits.One;
            // The port is fixed at 9600 baud, 8 data bits, no parity and one stop bit. A scale
            // configured differently will produce no reply or unreadable text.
            SerialPort sp = new SerialPort(PortName, baudRate, parity, dataBits, stopBits);
            // With NewLine set to carriage return, WriteLine ends the command with CR and ReadLine
            // returns the text up to the next CR.
            sp.NewLine = "\r";
            // Both timeouts are 500 ms, so a silent scale costs about half a second before the
            // read falls back to 0.
            sp.WriteTimeout = 500;
            sp.ReadTimeout = 500;
            try
            {

                sp.Open();

                // The loop ends when a non-empty line arrives or a read times out. Any other
                // exception ends it through the outer catch.
                while (data == "")
                {
                    // Clearing both buffers before each command stops a stale reply from an
                    // earlier request being parsed as the current weight.
                    sp.DiscardInBuffer();
                    sp.DiscardOutBuffer();
                    sp.WriteLine(ReadScaleCommand);
                    try
                    {
                        data = sp.ReadLine();
                    }
                    catch (TimeoutException)
                    {
                        // A read timeout leaves data empty, and the check below then converts it
                        // to "0".
                        data = "";
                        break;
                    }



                }
                sp.Close();

            }
            catch (Exception)
            {

                sp.Close();
                // Any other exception, such as a port that cannot be opened, also yields "0".
                data = "0";
            }
            if (data == "")
            {
                data = "0";
            }
            // Removes the STX control character that can prefix the reply, so double.Parse sees
            // only the number. Parsing uses the current culture, and any other non-numeric text
            // makes double.Parse throw to the caller.
            data = data.Replace("\u0002", "");

            return double.Parse(data);

        }

        #endregion

        /// <summary>
        /// Enables the reason combo only while ckREtener is checked. Unchecking it disables the
        /// combo and resets its value to -1, so no reason stays selected.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (ckREtener.Checked == true)
            {
                cbRazon.Enabled = true;
            }
            else
            {
                cbRazon.Enabled = false;
                cbRazon.EditValue = -1;
            }
        }

        #region Load Guias
        /// <summary>
        /// Loads an existing guía into the form for editing. It needs modify ("M") access, and it
        /// refuses while packages are still pending in Log.ldPaquetes, so unsaved work is not
        /// overwritten.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Log.Utilidades.ValidarAcceso(ObjetoID, Log.usuarioID, "M") == false)
            {

                MessageBox.Show("No tiene Acceso para Modificar");
                return;
            }
            if (Log.ldPaquetes.Count > 0)
            {
                // The warning sound file path is built from the fb_media parameter. The sound is
                // played only if the file exists.
                string fileErr = (PL("fb_media") + "\\Tic.wav");
                lError.Text = "!!DEBE CANCELAR O GUARDAR PARA PODER EDITAR OTRO!!";
                tbTracking.Text = string.Empty;
                SoundPlayer Player = new SoundPlayer(fileErr);
                if (File.Exists(fileErr))
                {
                    if (File.Exists(fileErr))
                    {
                        Player.Play();

                    }
                }


                return;
            }
            // ucguias is shown as a modal flyout. Afterwards, guiasc is read; a null or empty guia
            // means nothing was chosen and the form is left as it was.
            ucguias uc = new ucguias(Log, string.Empty, this);
            DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, uc);

            if (guiasc.guia != null && guiasc.guia != string.Empty)
            {

                // Editando stops Leerbalanza from overwriting the loaded weight while the guía is
                // being changed.
                Editando = true;
                string imprimirTicket = PL("ImprimirTicket");
                if (!string.IsNullOrEmpty(imprimirTicket))
                {
                    simpleButton27.Visible = true;
                }

                // Copies of the stored guía row and its package rows are kept in dtGuiasOld and
                // dtGuiasPaqOld before anything on screen changes.
                string stringSql = string.Format("select *  from  coguias where  companiaID='{0}' and OficinaID='{1}' and TransaccionID='{2}'", SqlText(Log.CompaniaID), SqlText(Log.OficinaID), SqlText(guiasc.idguia));
                dtGuiasOld = Log.Utilidades.ExecSqlDirect(Log.token, "V", stringSql, "01");

                string stringSql2 = string.Format("Select * from coguiaspaquetes where CompaniaID = '{0}' and OficinaID = '{1}' and GuiaID = '{2}'", SqlText(Log.CompaniaID), SqlText(Log.OficinaID), SqlText(guiasc.idguia));
                dtGuiasPaqOld = Log.Utilidades.ExecSqlDirect(Log.token, "V", stringSql2, "01");

                barStaticItem1.Caption = "Guia : " + guiasc.guia;
                Clientes c = Log.Utilidades.GetClientesV1(guiasc.idcliente, Log, "");
                string ss = "";
                // ClienteNoCambiarNombre is matched with a substring test against the client id.
                // On a match, the displayed name is replaced with RecibeNombre from the first
                // stored row, which assumes the query above returned at least one row.
                if (!string.IsNullOrEmpty(PL("ClienteNoCambiarNombre")))
                {
                    ss = PL("ClienteNoCambiarNombre");
                    if (ss.Contains(c.Idcliente))
                    {
                        c.ClienteNombre = dtGuiasOld.Tables[0].Rows[0]["RecibeNombre"].ToString();
                    }
                }

                ChangeDatas(c);

                // The route combo is set by mapping the stored key to its display text and back to
                // a key, so the value matches the combo's own key object. A key with no display
                // entry gives null display text.
                string ss1 = cbRutas.Properties.GetDisplayValueByKeyValue(guiasc.idruta)?.ToString();
                cbRutas.EditValue = cbRutas.Properties.GetKeyValueByDisplayText(ss1);

                bool prepago = false;
                bool.TryParse(guiasc.PrePago, out prepago);
                cePRePago.Checked = prepago;




                string sss = cbServicios.Properties.GetDisplayValueByKeyValue(guiasc.idservicio)?.ToString();
                cbServicios.EditValue = cbServicios.Properties.GetKeyValueByDisplayText(sss);
                cbCategoria.SetEditValue(guiasc.Categoria);

                listBoxControl1.Items.Clear();
                // Categories are stored as one comma-separated string, and each entry becomes a
                // separate list item.
                foreach (string v in cbCategoria.Text.Split(','))
                {
                    listBoxControl1.Items.Add(v);
                }
                seFOB.EditValue = guiasc.SeguroValorDeclardo;
                bSuplidor.Text = guiasc.suplidorid;
                if (guiasc.idrazon != string.Empty)
                {
                    object s = cbRazon.Properties.GetDisplayValueByKeyValue(guiasc.idrazon);
                    if (string.IsNullOrEmpty(s as string))
                    {
                        cbRazon.EditValue = cbRazon.Properties.GetKeyValueByDisplayText(s as string);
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

                // Packages are reloaded from the server and replace the in-memory list.
                // tbPaqReferencia is cleared so no earlier reference stays attached.
                Log.ldPaquetes = Log.Utilidades.GetPaquetes(guiasc.idguia, Log, "");
                tbPaqReferencia.Text = "";
                gridControl1.DataSource = Log.ldPaquetes;
                gridControl1.RefreshDataSource();
                barStaticItem3.Caption = guiasc.guia;
                barButtonItem8.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                contextMenuStrip1.Items[1].Visible = true;
                // The loaded guía is marked as already processed, and the photo button and the
                // second context menu item become available.
                estrackingtProcesado = true;

                // categoriaselect is set when any category equals the EPS40 value parameter, and
                // the search stops at the first match.
                if (guiasc.Categoria.Length > 0)
                {
                    foreach (string item in guiasc.Categoria.Split(','))
                    {
                        if (PV("EPS40") == item)
                        {
                            categoriaselect = true;
                            break;
                        }
                    }
                }
                // A result of "1" from the claim lookup reveals simpleButton28.
                string PHReclamacion = Log.Utilidades.GetReclamacionGuia(guiasc.guia, guiasc.idcompania, guiasc.Tracking);
                if (PHReclamacion == "1")
                {
                    simpleButton28.Visible = true;
                }

            }


        }
        #endregion
        #region Print Etiquetas

        /// <summary>
        /// Reprints package labels for a guía picked in ucguias. The invoice printer name must be
        /// set first; if it is missing, the form is cleared and nothing is printed.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Log.cbPrintNameFact == string.Empty || Log.cbPrintNameFact == null)
            {
                MessageBox.Show("Debe Seleccionar el Printer de Factura");
                limpiarCntroles();
                return;
            }
            ucguias uc = new ucguias(Log, string.Empty, this);
            DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, uc);
            List<Paquetes> pp = new List<Paquetes>();

            pp = Log.Utilidades.GetPaquetes(guiasc.idguia, Log, "");
            // With more than one package, the user chooses between printing every label and
            // opening ucPaquetes, filtered to this guía, to work on individual packages. With one
            // or no package, labels print directly.
            if (pp.Count > 1)
            {

                estrackingtProcesado = true;
                // sqlGuia is a WHERE fragment using the G alias, passed to ucPaquetes as its
                // filter. Each value goes through SqlText.
                string sqlGuia = "G.CompaniaID='" + SqlText(Log.CompaniaID) + "' and G.OficinaID='" + SqlText(Log.OficinaID) + "' and G.TransaccionID='" + SqlText(guiasc.idguia) + "'";

                if (estrackingtProcesado)
                {
                    DialogResult dialogResult = MessageBox.Show("Desea Imprimir las Etiquetas", "Imprimir", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        this.printetiqueta(guiasc.idguia);

                    }
                    else
                    {
                        ucPaquetes ucp = new ucPaquetes(Log, sqlGuia, this, guiasc);
                        DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, ucp);
                    }
                }
                else
                {
                    this.printetiqueta(guiasc.idguia);
                }
            }
            else
            {
                this.printetiqueta(guiasc.idguia);
            }
            // The form is cleared after every path through this handler, including after the
            // ucPaquetes flyout closes.
            limpiarCntroles();
        }

        /// <summary>
        /// Returns true when RFID printing is enabled (VPrintRFD "1") and the label printer name
        /// contains one of the comma-separated MPrintRFD entries. Empty entries are skipped because
        /// every string contains the empty string, so a trailing comma would otherwise match any
        /// printer. Example: MPrintRFD "ZT4,," with printer "ZT410" → true.
        /// </summary>
        private bool getValidarRFID()
        {
            bool x = false;
            if (PV("VPrintRFD") == "1")
            {
                foreach (string item in PV("MPrintRFD").Split(','))
                {
                    if (item != "")
                    {
                        if (Log.cbPrintName.Contains(item))
                        {
                            x = true;
                            break;
                        }
                    }

                }
            }
            return x;
        }

        /// <summary>
        /// Prints labels for guía Numero through the first enabled path, tested in this order:
        /// DevExpress report, Zebra stored procedure, Crystal Reports, and otherwise a PDF produced
        /// by the print web service. After the chosen path returns, a row is written to the logs
        /// table.
        /// </summary>
        private void printetiqueta(string Numero)
        {
            bool boolgetValidarRFID = getValidarRFID();

            if (PL("PrintDevExpress") == "1")
            {
                // The package list from the JSON result is copied into a new List<Paquete>, which
                // becomes the report's data source.
                JsonPaquetes jss = Log.Utilidades.GetJsonEtiquetas(Log, Numero, "");
                List<Paquete> pp = new List<Paquete>();
                foreach (Paquete p in jss.Paquetes)
                {
                    pp.Add(p);
                }
                // The layout file is read from fb_rootDX under Report. The document must be
                // created before ReportPrintTool sends it to Log.cbPrintName.
                string fileErr1 = (System.Configuration.ConfigurationSettings.AppSettings["fb_rootDX"] + "\\Report\\xtEtiquetasWR.repx");
                var raptro = DevExpress.XtraReports.UI.XtraReport.FromXmlFile(fileErr1, true);
                raptro.DataSource = pp;
                raptro.FillDataSource();
                raptro.CreateDocument();

                var tool = new DevExpress.XtraReports.UI.ReportPrintTool(raptro);
                tool.Print(Log.cbPrintName);
            }
            else
           if (PL("Zebra") == "1")
            {
                try
                {
                    // The stored procedure returns one row per label, and column 0 holds the raw
                    // content sent to the printer. The RFID flag is formatted into the SQL as the
                    // text True or False.
                    string stringSql = string.Format("exec  [dbo].[sp_coRepPaquetesEtiquetaZebra] '{0}','{1}','{2}','{3}'", SqlText(Log.CompaniaID), SqlText(Log.OficinaID), SqlText(Numero), boolgetValidarRFID);
                    DataSet dtCiudades = Log.Utilidades.ExecSqlDirect(Log.token, "V", stringSql, Log.CompaniaID);
                    if (Log.Utilidades.GetRowData(dtCiudades) == true)
                    {
                        zebraPrintRFD sp = new zebraPrintRFD();
                        // The printer connection is opened once, each row is sent in order, and
                        // then it is closed.
                        var a = sp.UsbDiscovererExample(Log.cbPrintName);

                        a.Open();
                        for (int i = 0; i < dtCiudades.Tables[0].Rows.Count; i++)
                        {
                            string ssd = dtCiudades.Tables[0].Rows[i][0].ToString();
                            sp.sendcontent(a, ssd);
                        }
                        a.Close();
                    }
                }
                catch
                {


                }

            }
            else
            if (PL("CrystalReport") == "1")
            {
                DataSet data = new DataSet();
                // This path takes the report name from PV("RepEtiquetas"); the web service path
                // below reads RepEtiquetas through PL.
                string reporte = PV("RepEtiquetas");
                ReportDocument cryRpt = new ReportDocument();
                string ff = Path.Combine(System.Configuration.ConfigurationSettings.AppSettings["fb_rootDX"], reporte);
                cryRpt.Load(ff);

                // Server, user, password and database are each read from app settings and passed
                // through Util.Descriptar. They are applied only to the report's first table.
                TableLogOnInfo myTableLogOnInfo = null;
                myTableLogOnInfo = cryRpt.Database.Tables[0].LogOnInfo;

                var s = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_WebCR"]);
                var u = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserID"]);
                var p = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserPass"]);
                var d = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserDB"]);
                myTableLogOnInfo.ConnectionInfo.ServerName = s;
                myTableLogOnInfo.ConnectionInfo.UserID = u;
                myTableLogOnInfo.ConnectionInfo.Password = p;
                myTableLogOnInfo.ConnectionInfo.DatabaseName = d;


                cryRpt.Database.Tables[0].ApplyLogOnInfo(myTableLogOnInfo);
                //assign the parameters that we passed along
                cryRpt.SetParameterValue(0, Log.CompaniaID);
                // Parameters 2 and 3 both receive Numero. Parameters are set by position, so their
                // order must match the report.
                cryRpt.SetParameterValue(1, Log.OficinaID);
                cryRpt.SetParameterValue(2, Numero);
                cryRpt.SetParameterValue(3, Numero);
                System.Drawing.Printing.PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();
                printerSettings.PrinterName = Log.cbPrintName;
                System.Drawing.Printing.PageSettings pageSettings = new System.Drawing.Printing.PageSettings();
                pageSettings.Landscape = false;
                // The report prints to Log.cbPrintName in portrait with collation off.
                cryRpt.PrintToPrinter(printerSettings, pageSettings, false);

            }

            else
            {
                printSoapClient submitClient = new printSoapClient();
                PrintTool pt = new PrintTool();
                string NombrePDF = string.Empty;


                string TipoDoc = "PDF";
                string nombreDocumento = PL("RepEtiquetas");

                // The web service receives the parameters as one pipe-separated string
                // (company|office|number|). The split array paramsRep is not passed on.
                string parametrosRep = Log.CompaniaID + "|" + Log.OficinaID + "|" + Numero + "|";
                string[] paramsRep = parametrosRep.Split('|');
                string dirpath = System.Configuration.ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";
                string rootpath = System.Configuration.ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";
                string repPath = System.Configuration.ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + nombreDocumento;
                var a = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_WebCR"]);
                var u = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserID"]);
                var p = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserPass"]);
                var d = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserDB"]);

                // imprimirPDF returns the location of the generated PDF. The file is downloaded
                // into fb_rootD under the same file name, with the name appended directly to the
                // setting, and then printed locally.
                string docpaths = submitClient.imprimirPDF(nombreDocumento, TipoDoc, parametrosRep, dirpath, repPath, rootpath, a, u, p, d);
                string filesp = System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"] + System.IO.Path.GetFileName(docpaths);
                string pathfinal = download(docpaths, filesp);

                string pathfinals = docpaths;

                pt.printPDF(Log.cbPrintName.ToString(), pathfinal, pathfinal);

                // The extra TR label is printed only in this web service path, and only when
                // ATrEtiqueta is "Activo".
                if (PL("ATrEtiqueta") == "Activo")
                {
                    ImprimirEtiquetaTR();
                }
            }

            // The log row records action 'I', the user, screen 'Digitacion' and the guía number
            // from guiasc, not from Numero.
            Log.Utilidades.InsertData("Accion,Usuario,Pantalla,Registro,CompaniaID", "'I','" + SqlText(Log.usuarioID) + "','Digitacion','Impresion de Etiqueta Guia : " + SqlText(guiasc.guia) + "','" + SqlText(Log.CompaniaID) + "'", "logs");

        }


        /// <summary>
        /// Creates the fb_rootD folder if needed, then downloads filepathD synchronously to
        /// filepath and returns filepath. WebClient.DownloadFile overwrites an existing file and
        /// throws on network or write errors.
        /// </summary>
        public string download(string filepathD, string filepath)
        {
            WebClient wc = new WebClient();
            if (!Directory.Exists(ConfigurationSettings.AppSettings["fb_rootD"].ToString()))
            {
                Directory.CreateDirectory(ConfigurationSettings.AppSettings["fb_rootD"].ToString());
            }
            wc.DownloadFile(filepathD, filepath);
            return filepath;
        }
        #endregion

        private void barEditItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GuardarFull();
        }

        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            limpiarCntrolesV("");
        }

        private void barEditItem1_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Public entry point that hands a memo of tracking numbers to AddPaquetes.
        /// </summary>
        public void CargarTrackingMasivo(MemoEdit memoEdit)
        {
            AddPaquetes(memoEdit);
        }

        /// <summary>
        /// Adds one attachment to lfotos, with the chosen path, a name typed by the user and the
        /// current IDADJunto. Only the path is stored here; the file itself is not copied.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (xtraOpenFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            xtraOpenFileDialog1.Multiselect = true;
            string NombreArchivo = xtraOpenFileDialog1.FileName;
            // Selections whose file name still contains the text "xtraOpenFileDialog1" are
            // ignored.
            if (!NombreArchivo.Contains("xtraOpenFileDialog1"))
            {
                string nombreAdjunto = DevExpress.XtraEditors.XtraInputBox.Show("Nombre del Adjntos", "Digite el Nombre", "");
                Fotos Foto = new Fotos();

                Foto.Paths = NombreArchivo;
                Foto.Nombre = nombreAdjunto;
                Foto.ID = IDADJunto;
                lfotos.Add(Foto);

            }
        }

        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A wait form is shown before the attachments flyout for the current guía opens.
            SplashScreenManager.ShowDefaultWaitForm("Espere", "Cargando los Datos");
            ucAdjuntos ucAdjunto = new ucAdjuntos(Log, guiasc.guia);
            DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, ucAdjunto);
        }

        private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The form's own camera preview is stopped before the webcam flyout opens.
            cameraControl2.Stop();
            WebCamControl Cui = new WebCamControl(Log, this);
            DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, Cui);
        }

        private void barButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Servicios Cui = new Servicios(Log, this);
            DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, Cui);
        }

        #region Anular

        /// <summary>
        /// Voids a guía picked in ucguias and requires "E" access. After the user confirms, the
        /// reason typed in the input box goes to sp_AnularDocumento with document type 'GV'.
        /// </summary>
        private void barButtonItem10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (Log.Utilidades.ValidarAcceso(ObjetoID, Log.usuarioID, "E") == false)
            {

                MessageBox.Show("No tiene Acceso para Anular");
                return;
            }
            ucguias uc = new ucguias(Log, string.Empty, this);
            DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, uc);
            if (guiasc.guia != null && guiasc.guia != string.Empty)
            {
                DialogResult dialogResult = MessageBox.Show("Desea Anular la Guia", "Anular Guia", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    string sss = DevExpress.XtraEditors.XtraInputBox.Show("RAZON DE ANULACION", "Comentario Anulacion", "");
                    string stringSql = " exec [dbo].[sp_AnularDocumento] '" + SqlText(Log.CompaniaID) + "', '" + SqlText(guiasc.idguia) + "', '" + SqlText(Log.usuarioID) + "','GV' ,'" + SqlText(Log.OficinaID) + "','','','" + SqlText(sss) + "'";

                    Log.Utilidades.ExecSqlDirect(Log.token, "M", stringSql, "01");

                    // When CambiarTracking is "1", a second procedure runs for the same guía after
                    // the void.
                    string cambiarT = PL("CambiarTracking");

                    if (cambiarT == "1")
                    {
                        var trackingN = " exec [dbo].[sp_AnularDocuemntoGV]  '" + SqlText(Log.CompaniaID) + "','" + SqlText(Log.OficinaID) + "', '" + SqlText(guiasc.idguia) + "'";
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", trackingN, "01");

                    }

                }
                // guiasc is replaced with an empty guias before the form is cleared, so later
                // actions start without a selected guía.
                guiasc = new guias();
                MessageBox.Show("Guia Anulada");
                limpiarCntroles();
            }

        }

        #endregion

        private void Btwhr_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        private void meTracking_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Prints the WHR document for a guía picked in ucguias, then clears the form whether or
        /// not a guía was chosen.
        /// </summary>
        private void Btwhr_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ucguias uc = new ucguias(Log, string.Empty, this);
            DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, uc);
            if (guiasc.guia != null && guiasc.guia != string.Empty)
            {

                ImprimirWHRP(guiasc.idguia);

            }
            limpiarCntroles();

        }

        private void tbTracking_Layout(object sender, LayoutEventArgs e)
        {

        }

        /// <summary>
        /// The invoice number box is shown only while ckFactura is checked. Unchecking it also
        /// clears the number, so no number is left behind.
        /// </summary>
        private void ckFactura_CheckedChanged(object sender, EventArgs e)
        {
            if (ckFactura.Checked == true)
            {
                tbInoviceNumero.Visible = true;
            }
            else
            {
                tbInoviceNumero.Visible = false;
                tbInoviceNumero.Text = "";
            }
        }

        private void unboundSource1_ValueNeeded(object sender, DevExpress.Data.UnboundSourceValueNeededEventArgs e)
        {

        }

        private void unboundSource1_ValuePushed(object sender, DevExpress.Data.UnboundSourceValuePushedEventArgs e)
        {

        }

        private void comboBoxEdit2_SelectedIndexChanged(object sender, EventArgs e)
        {



        }

        /// <summary>
        /// Both branches copy the current quantity from seCanM into seSemejantes; only the box's
        /// visibility differs.
        /// </summary>
        private void ckSemejantes_CheckedChanged(object sender, EventArgs e)
        {
            if (ckSemejantes.Checked == true)
            {
                seSemejantes.Visible = true;
                seSemejantes.EditValue = seCanM.EditValue;
            }
            else
            {
                seSemejantes.Visible = false;
                seSemejantes.EditValue = seCanM.EditValue;
            }
        }

        /// <summary>
        /// Makes a value safe to place inside a single-quoted SQL literal by doubling each quote,
        /// so O'Neil becomes O''Neil. Convert.ToString turns a null object into an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
