/*
 * Collects the packages of one waybill on the entry screen and writes the waybill to the database.
 * Callbacks from other screens fill the client, supplier, photo and service fields and lists.
 * GuardarPaquetes checks the entry fields and appends packages built by NuevoPaquete to the shared
 * Log.ldPaquetes; PaqueteAgregado then resets the fields and starts GuardarFull once the expected
 * count is reached. GuardarFinalF inserts or updates coguias and coguiaspaquetes with parameters
 * from ParametrosGuia, which reads the shared fields guias and TransaccionID, so both are set
 * first. For an opened waybill, Cambios compares the rows read at opening with the saved ones for
 * the log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;

namespace sylaTro
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shows the chosen client (called back by ucAddCliente and the lookups, also from the OCR
        /// worker); the client's route and service become the waybill's.
        /// </summary>
        public void ChangeDatas(Clientes c)
        {
            // Controls may only be touched on the thread that created them. A call from a worker
            // is re-run on the UI thread through Invoke, which waits for it to finish, and the
            // worker returns at once so the fields are not set twice.
            if (bCliente.InvokeRequired)
            {
                bCliente.Invoke(new MethodInvoker(() => ChangeDatas(c)));
                return;
            }
            bCliente.Text = c.Idcliente;
            bClienteNombre.Text = c.ClienteNombre;
            // An empty route or service on the client leaves the combo's current selection as it
            // is instead of clearing it.
            if (!string.IsNullOrEmpty(c.idruta)) cbRutas.EditValue = c.idruta;
            if (!string.IsNullOrEmpty(c.idServicio)) cbServicios.EditValue = c.idServicio;
            // The edit button is shown only when the client has a code.
            sbEditarCliente.Visible = c.Idcliente != null;
        }

        /// <summary>
        /// Shows the chosen supplier (called back by UcsSuplidores and the tracking / pre-alert
        /// lookups) and moves on to the client box chosen by ClienteFocus.
        /// </summary>
        public void ChageDatasSuplidores(Clientes c)
        {
            bSuplidor.Text = c.Idcliente;
            bSuplidorNombre.Text = c.ClienteNombre;
            // Both sides are upper-cased, so the setting matches "Codigo" in any case; any other
            // value, including empty, sends focus to the name box.
            if (PL("ClienteFocus").ToUpper() == "Codigo".ToUpper())
            {
                bCliente.Focus();
            }
            else
            {
                bClienteNombre.Focus();
            }
        }

        /// <summary>
        /// Sets the supplier (called back by Suplidores and the supplier lookups). With
        /// SuplidorPrimero "1" the client comes next, otherwise the envase.
        /// </summary>
        public void SetSuplidor(string SuplidorId, string SuplidorNombre)
        {
            bSuplidor.EditValue = SuplidorId;
            bSuplidorNombre.Text = SuplidorNombre;
            // Only the exact text "1" counts. Any other value goes to the envase combo and opens
            // its drop-down list at once.
            if (PL("SuplidorPrimero") == "1")
            {
                if (PL("ClienteFocus").ToUpper() == "Codigo".ToUpper())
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
        /// The client code as typed, as on the other digitacion screens.
        /// </summary>
        public string LenCliente(string codigo)
        {
            // The code is returned exactly as passed, with no padding or trimming.
            return codigo;
        }

        /// <summary>
        /// Photos handed back by WebCamControl join the attachments saved with the waybill; the
        /// preview camera, stopped while WebCamControl used the device, starts again.
        /// </summary>
        public void ChargarFotos(List<Fotos> fotos)
        {
            foreach (Fotos f in fotos)
            {
                // List.Contains uses the equality of Fotos, so handing back the same photo object
                // twice adds it only once.
                if (!lfotos.Contains(f))
                {
                    lfotos.Add(f);
                }
            }
            // The preview restarts on the same device it was using before.
            cameraControl2.Start(cameraControl2.Device);
        }

        /// <summary>
        /// A service chosen in Servicios; saved with the waybill into coGuiasProductos.
        /// </summary>
        public void ADDServicios(coGuiasProductos s)
        {
            lGuiasProductos.Add(s);
            // A List<T> raises no change events, so the list is bound again and the grid refreshed
            // to show the new row.
            gridControl2.DataSource = lGuiasProductos;
            gridControl2.RefreshDataSource();
        }

        /// <summary>
        /// Saves a picture of cameraControl1 as a jpg under fb_rootD and returns its path.
        /// </summary>
        private string TakeSnapshot()
        {
            string carpeta = System.Configuration.ConfigurationManager.AppSettings["fb_rootD"];
            if (!Directory.Exists(carpeta))
            {
                Directory.CreateDirectory(carpeta);
            }
            // The time stamp has no zero padding and second-level precision, so two snapshots in
            // the same second would share it; the appended GUID in "N" form (32 hex digits, no
            // hyphens) keeps every file name distinct.
            string ruta = Path.Combine(carpeta, DateTime.Now.ToString("yyyy-M-d--H-m-s", CultureInfo.InvariantCulture) + "-" + Guid.NewGuid().ToString("N") + ".jpg");
            cameraControl1.TakeSnapshot().Save(ruta, System.Drawing.Imaging.ImageFormat.Jpeg);
            return ruta;
        }

        /// <summary>
        /// Restarts the inactivity time-out; timer1_Tick logs the user out when it runs out.
        /// </summary>
        private void timmerset()
        {
            // Stopping and starting a Windows Forms timer restarts its full interval, so each call
            // pushes the time-out back.
            timer1.Stop();
            timer1.Start();
        }

        /// <summary>
        /// WaitCallback of GuardarBack: stores the file of d["Fotos"] in Adjuntos under the waybill
        /// number d["guias"], where ucAdjuntos finds it.
        /// </summary>
        private void Adjuntar(object v)
        {
            // The casts and key lookups run before the try block, so a wrong argument type or a
            // missing key is not caught by the handler below.
            Dictionary<string, object> d = (Dictionary<string, object>)v;
            Fotos f = (Fotos)d["Fotos"];
            try
            {
                // ClienteID carries the waybill number rather than a client. The whole file is
                // read into memory and stored as bytes in url, and both dates hold the same
                // yyyy-MM-dd text.
                tbAdjuntos adjunto = new tbAdjuntos()
                {
                    AdjuntoID = Guid.NewGuid().ToString(),
                    ClienteID = d["guias"].ToString(),
                    CompaniaID = Log.CompaniaID,
                    Descripcion = f.Nombre,
                    FechaISO = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                    Fecha = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                    FileExt = Path.GetExtension(f.Paths),
                    ObjetoID = "Rastreo.aspx",
                    url = File.ReadAllBytes(f.Paths)
                };
                // GuardarImage returns error text; null or empty means the attachment was stored.
                // The company's MasivoConADLocal parameter is read again on every call.
                string error = Log.Utilidades.GuardarImage(Log.CompaniaID, adjunto, Log.usuarioID, Log.Utilidades.ParametroValor(Log.CompaniaID, "MasivoConADLocal"));
                if (!string.IsNullOrEmpty(error))
                {
                    MessageBox.Show(error);
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a file missing at f.Paths, is shown with the file path
                // instead of being passed on.
                MessageBox.Show(f.Paths + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Adds the package in the entry fields to the waybill's list (Enter on FOB). ckSemejantes
        /// adds seSemejantes copies, ckTracking asks TrackingMultiple for the trackings of seCanM
        /// packages. A line taken out with Editar keeps its number.
        /// </summary>
        public void GuardarPaquetes()
        {
            // Weight is rejected only when its text is exactly "0"; other text passes. All three
            // checks run in turn, so the last one that fails sets lError and the focus. With both
            // supplier and tracking empty, the message and focus are the tracking's.
            if (bSuplidor.Text == "" || sePeso.Text == "0" || tbTracking.Text == "" || tbTracking.Text.ToUpper() == "N/A")
            {
                string sonido = PL("fb_media") + "\\Error.wav";
                if (File.Exists(sonido))
                {
                    // The error sound plays only if the file exists, and Play does not wait for it
                    // to finish.
                    new SoundPlayer(sonido).Play();
                }
                if (bSuplidor.Text == "")
                {
                    lError.Text = "Debe Completar el Suplidor".ToUpper();
                    bSuplidorNombre.Focus();
                }
                if (sePeso.Text == "0")
                {
                    lError.Text = "Debe Completar el Peso".ToUpper();
                    sePeso.Focus();
                }
                if (tbTracking.Text == "" || tbTracking.Text.ToUpper() == "N/A")
                {
                    lError.Text = "Debe Completar el Tracking".ToUpper();
                    tbTracking.Focus();
                }
                return;
            }
            // The reply is split on '|': part 0 is parsed with TryParse, so text that is not a
            // boolean counts as not processed; part 1 names the package that already holds the
            // tracking.
            string[] procesado = Log.Utilidades.TrackingProcesado(tbTracking.Text, Log).Split('|');
            bool esProcesado;
            bool.TryParse(procesado[0], out esProcesado);
            // A processed tracking is refused only for a new waybill (guiasc.idguia null) and only
            // when the tracking is not fixed.
            if (esProcesado && guiasc.idguia == null && !ckfijarTracking.Checked)
            {
                MessageBox.Show("Tracking Procesado Paquete :" + procesado[1]);
                tbTracking.Text = "N/A";
                tbTracking.Focus();
                return;
            }
            // With ckTracking checked, no package is added here. TrackingMultiple supplies the
            // trackings, and the packages are built later in AddPaquetes.
            if (ckTracking.Checked)
            {
                TrackingMultiple frm = new TrackingMultiple(Log, this, seCanM.Text);
                FlyoutDialog.Show(this, frm);
                return;
            }
            // With ckSemejantes checked and seSemejantes at 3, three identical packages with the
            // same tracking are added. Each gets the next number because NuevoPaquete counts the
            // ones already added.
            int copias = ckSemejantes.Checked ? int.Parse(seSemejantes.EditValue.ToString()) : 1;
            for (int i = 0; i < copias; i++)
            {
                Log.ldPaquetes.Add(NuevoPaquete(tbTracking.Text));
            }
            PaqueteAgregado();
        }

        /// <summary>
        /// One package per tracking line scanned in TrackingMultiple, with the entry fields' data.
        /// </summary>
        private void AddPaquetes(MemoEdit meTracking)
        {
            // Only lines that are exactly empty are skipped; a line made of spaces still becomes a
            // package.
            foreach (string linea in meTracking.Lines.Where(x => x != ""))
            {
                Log.ldPaquetes.Add(NuevoPaquete(linea));
            }
            PaqueteAgregado();
        }

        /// <summary>
        /// Builds one package from the entry fields with the given tracking and gives it a package
        /// number. The number is either the one kept by editar or the next free one in
        /// Log.ldPaquetes.
        /// </summary>
        private Paquetes NuevoPaquete(string tracking)
        {
            Paquetes p = new Paquetes();
            p.Tracking = tracking;
            p.Tracking2 = tbTracking2.Text;
            // double.Parse reads the editor's text with the current culture.
            p.FOB = double.Parse(seFobs.EditValue.ToString());
            p.descripcion = teDescripcion.Text;
            p.envase = Convert.ToString(cbEnvases.EditValue);
            p.Piezas = sePiezas.Value.ToString();
            p.Peso = sePeso.Text;
            p.Largo = seLargo.Value.ToString();
            p.Ancho = seAncho.Value.ToString();
            p.Alto = seAlto.Value.ToString();
            p.stackable = ckstackable.Checked;
            // Same divisors as the volume of seAlto and of a service change.
            p.Volumen = (double)(seLargo.Value * seAncho.Value * seAlto.Value) / (UsarMedidas ? 1792 : 166);
            // P3 is the volume times 0.02831685, stored as text; 12.05 gives about 0.341.
            p.P3 = (p.Volumen * 0.02831685).ToString();
            // Each package's number comes from PaqueteNO, or when that is null from the last four
            // characters of Paquete. Text that does not parse counts as 0. The highest number plus
            // one is next, and 1 on an empty list. Example: "0001" and "0003" give 4.
            int siguiente = Log.ldPaquetes.Select(x =>
            {
                int k;
                int.TryParse(x.PaqueteNO ?? (x.Paquete != null && x.Paquete.Length > 4 ? x.Paquete.Substring(x.Paquete.Length - 4) : ""), out k);
                return k;
            }).DefaultIfEmpty(0).Max() + 1;
            // paqueteNo is set by editar when a stored line is taken out. Only the first package
            // built afterwards reuses it, because it is cleared before returning; later packages
            // get GetPos of the next number.
            p.PaqueteNO = string.IsNullOrEmpty(paqueteNo) ? GetPos(siguiente.ToString()) : paqueteNo;
            // Only on an opened waybill does a package get idguia and the full Paquete (waybill
            // number plus PaqueteNO). For a new waybill, GuardarFinalF builds these when it saves.
            if (guiasc.guia != null && guiasc.guia != string.Empty)
            {
                p.idguia = guiasc.idguia;
                p.idguiaPaquetes = string.IsNullOrEmpty(paqueteNo) ? null : lidguiaPaquetes.Text;
                p.Paquete = guiasc.guia + p.PaqueteNO;
            }
            paqueteNo = "";
            return p;
        }

        /// <summary>
        /// Shows the list, clears the package fields that are not fixed and saves the waybill once
        /// it holds the seCanM packages expected.
        /// </summary>
        private void PaqueteAgregado()
        {
            // Clearing lidguiaPaquetes ends the link to the stored line that was being edited.
            lidguiaPaquetes.Text = "";
            lError.Text = "";
            gridControl1.DataSource = Log.ldPaquetes;
            gridControl1.RefreshDataSource();
            // seFOB always holds the sum of FOB over every package in the list.
            seFOB.Value = (decimal)Log.ldPaquetes.Sum(x => x.FOB);
            // Each "fixed" check box keeps its field's value for the next package; dimensions,
            // volume, stackable and copies are always reset.
            if (!ckfijarTracking.Checked) tbTracking.Text = "N/A";
            tbTracking2.Text = "";
            if (!ceDescripcion.Checked)
            {
                teDescripcion.Text = "";
                tbContenidoID.Text = "";
                cbContenido.EditValue = null;
            }
            if (!ckEnvases.Checked) cbEnvases.EditValue = null;
            if (!ckPeso.Checked) sePeso.Text = "0";
            if (!ckPiezas.Checked) sePiezas.Value = 1;
            if (!ceFijarFOB.Checked) seFobs.Value = 0;
            seLargo.Value = 0;
            seAncho.Value = 0;
            seAlto.Value = 0;
            seVol.Value = 0;
            ckstackable.Checked = false;
            ckSemejantes.Checked = false;
            // The flags that mark weight and tracking as read automatically (GetTrackingAPI sets
            // pesoleido) are cleared for the next package.
            pesoleido = false;
            trackingleido = false;
            // With seCanM at 3, the third package added saves the waybill. With seCanM at 0, the
            // first package already triggers the save.
            if (Log.ldPaquetes.Count >= seCanM.Value)
            {
                GuardarFull();
            }
            else
            {
                tbTracking.Focus();
            }
        }

        /// <summary>
        /// Guardar (and the last of the seCanM packages): reads the client's totals of the day for
        /// the limits of GuardarF, which checks the waybill and calls GuardarFinalF.
        /// </summary>
        private void GuardarFull()
        {
            // The wait form is shown before the database work and closed only after GuardarF
            // returns.
            SplashScreenManager.ShowDefaultWaitForm("Espere", "Guardando los Datos");
            if (PL("AlertasActivas") == "1")
            {
                // alertaDigitados is refreshed only while AlertasActivas is "1"; otherwise it
                // keeps its earlier value.
                alertaDigitados = Log.Utilidades.Sp_GetDigitadosClientesDia(bCliente.Text, Log);
            }
            GuardarF();
            SplashScreenManager.CloseDefaultWaitForm();
            tbTracking.Focus();
        }

        /// <summary>
        /// Writes the waybill checked by GuardarF. A new one takes the next GV number and gets its
        /// coguias and coguiaspaquetes rows (packed into the bag of tbEmpaque, labels printed); an
        /// opened one (guiasc) has its header updated, the queued deletes run, its packages updated
        /// or added and the changes logged. Then the services, the WR, the notifications and
        /// attachments (GuardarBack) follow and the screen is cleared.
        /// </summary>
        private void GuardarFinalF()
        {
            try
            {
                bool nueva = guiasc.idguia == null;
                // guias and TransaccionID must be set before any parameter list is built, since
                // ParametrosGuia reads both. The max+1 query uses only @CompaniaID and @OficinaID,
                // so the still-old TransaccionID it receives does no harm.
                guias = nueva ? Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "GV", true) : guiasc.guia;
                TransaccionID = nueva ? Escalar("select isnull(max(TransaccionID),0)+1 from coguias where CompaniaID=@CompaniaID and OficinaID=@OficinaID") : guiasc.idguia;

                // campos and valores are paired by position and must keep the same length and
                // order. valores[11] (CategoriaID) is reused for every package further down, so
                // moving it changes what the packages store.
                string[] campos = { "EnviaCodigo", "EnviaNombre", "recibeCodigo", "RecibeNombre", "productoID", "idruta", "Comentario", "Peso", "Piezas", "FOB", "Contenido", "CategoriaID", "Tracking", "TransportistaID", "IdRazon", "Retener", "PrePago", "Seguro", "Manejo", "FacturaNumero", "SED", "DireccionIncorrecta", "ArancelID" };
                // Weight and pieces are summed with double.Parse over all packages. Description
                // and tracking come from the first package, so the list must not be empty; an
                // empty list throws into the outer catch.
                object[] valores = { bSuplidor.Text, bSuplidorNombre.Text, bCliente.Text, bClienteNombre.Text, cbServicios.EditValue, cbRutas.EditValue, memoEdit1.Text,
                    Log.ldPaquetes.Sum(x => double.Parse(x.Peso)), Log.ldPaquetes.Sum(x => double.Parse(x.Piezas)), seFOB.Value, Log.ldPaquetes[0].descripcion,
                    cbCategoria.EditValue == null ? "" : GetCategoriasSelect(), Log.ldPaquetes[0].Tracking, cbTransportista.EditValue, ckREtener.Checked ? getrazon() : "", ckREtener.Checked, cePRePago.Checked,
                    ceSeguro.Checked, seManejo.Value, tbInoviceNumero.Text, tbSED.Text, ckDireccionIncorrecto.Checked, lbArancel.EditValue };
                // Column names come from campos and values are sent as parameters. An insert also
                // sets the status 'RecibidoMia', Facturado 0 and the server time; an update
                // changes only the listed columns.
                string sql = nueva
                    ? "insert into coguias (CompaniaID, OficinaID, TransaccionID, Guia, Fecha, EstatusID, Facturado, AgregadoPor, AgregadoEn, " + string.Join(", ", campos) + ") values (@CompaniaID, @OficinaID, @TransaccionID, @Guia, getdate(), 'RecibidoMia', 0, @Usuario, getdate(), @" + string.Join(", @", campos) + ")"
                    : "update coguias set " + string.Join(", ", campos.Select(x => x + "=@" + x)) + " where CompaniaID=@CompaniaID and OficinaID=@OficinaID and TransaccionID=@TransaccionID";
                // The action code follows the statement kind, as used throughout this class: "A"
                // insert, "M" update, "E" delete, "V" select.
                Log.Utilidades.ExecSqlDirect(Log.token, nueva ? "A" : "M", sql, "01", ParametrosGuia(campos, valores));

                // Deletes queued in PaquetesDel run only for an opened waybill, one statement
                // each, with the company id as the last argument.
                if (!nueva && PaquetesDel != null)
                {
                    foreach (string del in PaquetesDel)
                    {
                        Log.Utilidades.ExecSqlDirect(Log.token, "E", del, Log.CompaniaID);
                    }
                }

                List<string> paquetes = new List<string>();
                string[] camposPaq = { "Tracking", "Tracking2", "ReferenciaSec", "Descripcion", "Contenido", "Peso", "Alto", "Largo", "Ancho", "Cantidad", "FOB", "ClienteID", "SuplidorID", "CategoriaID", "TipoPaqueteID", "Piezas", "Volumen", "P3", "Comentario", "Stackable" };
                for (int i = 0; i < Log.ldPaquetes.Count; i++)
                {
                    Paquetes p = Log.ldPaquetes[i];
                    // A new waybill numbers its packages by position, so three packages get
                    // GetPos("1"), GetPos("2") and GetPos("3") whatever NuevoPaquete gave them. An
                    // opened one keeps PaqueteNO, or the last four characters of Paquete.
                    string numero = nueva ? GetPos((i + 1).ToString()) : !string.IsNullOrEmpty(p.PaqueteNO) ? p.PaqueteNO : p.Paquete.Substring(p.Paquete.Length - 4);
                    string paquete = guias + numero;
                    // Paired with camposPaq by position: description fills both Descripcion and
                    // Contenido, Cantidad is always 1, and the category is the waybill's.
                    object[] valoresPaq = { p.Tracking, p.Tracking2, tbPaqReferencia.Text, p.descripcion, p.descripcion, p.Peso, p.Alto, p.Largo, p.Ancho, 1, p.FOB, bCliente.Text, bSuplidor.Text, valores[11], p.envase, p.Piezas, p.Volumen, p.P3, p.comentario, p.stackable };
                    string paqueteID = null;
                    // The lambda captures paqueteID, so parameter lists built after the ID is read
                    // carry it; before that, @PaqueteID is DBNull.
                    Func<SqlParameter[]> parametros = () => ParametrosGuia(camposPaq, valoresPaq).Concat(new SqlParameter[] { new SqlParameter("@Paquete", paquete), new SqlParameter("@PaqueteNo", numero), new SqlParameter("@PaqueteID", (object)paqueteID ?? DBNull.Value) }).ToArray();
                    // A new waybill skips the lookup and inserts every package. On an opened one,
                    // a stored row with the same Paquete is updated and any other is inserted.
                    bool existe = !nueva && Escalar("select count(*) from coguiaspaquetes where CompaniaID=@CompaniaID and GuiaID=@TransaccionID and Paquete=@Paquete", parametros()) != "0";
                    if (!existe)
                    {
                        // The package ID is max+1 over the whole company's coguiaspaquetes, not
                        // per office.
                        paqueteID = Escalar("select isnull(max(TransaccionID),0)+1 from coguiaspaquetes where CompaniaID=@CompaniaID");
                    }
                    sql = existe
                        ? "update coguiaspaquetes set " + string.Join(", ", camposPaq.Select(x => x + "=@" + x)) + " where CompaniaID=@CompaniaID and GuiaID=@TransaccionID and Paquete=@Paquete"
                        : "insert into coguiaspaquetes (CompaniaID, OficinaID, GuiaID, TransaccionID, Paquete, PaqueteNo, EstatusID, ContenedorID, AgregadoPor, AgregadoEn, " + string.Join(", ", camposPaq) + ") values (@CompaniaID, @OficinaID, @TransaccionID, @PaqueteID, @Paquete, @PaqueteNo, 'RecibidoMia', '0', @Usuario, getdate(), @" + string.Join(", @", camposPaq) + ")";
                    Log.Utilidades.ExecSqlDirect(Log.token, existe ? "M" : "A", sql, "01", parametros());
                    paquetes.Add(paquete);
                }

                if (nueva)
                {
                    foreach (string paquete in paquetes)
                    {
                        ScanAndSave(paquete);
                    }
                }
                else
                {
                    // {0} becomes TransaccionID for the header and GuiaID for the packages; both
                    // are compared with @TransaccionID.
                    string where = " where CompaniaID=@CompaniaID and OficinaID=@OficinaID and {0}=@TransaccionID";
                    // The rows are read again after all writes, so the log compares the state at
                    // opening with the final state. Header rows are matched by Guia and package
                    // rows by Paquete.
                    string cambios = Cambios(dtGuiasOld, Log.Utilidades.ExecSqlDirect(Log.token, "V", "select * from coguias" + string.Format(where, "TransaccionID"), "01", ParametrosGuia()), "Guia")
                        + Environment.NewLine + Cambios(dtGuiasPaqOld, Log.Utilidades.ExecSqlDirect(Log.token, "V", "select * from coguiaspaquetes" + string.Format(where, "GuiaID"), "01", ParametrosGuia()), "Paquete");
                    Log.Utilidades.ExecSqlDirect(Log.token, "A", "insert into logs (Accion, Usuario, Pantalla, Registro, CompaniaID) values ('M', @Usuario, 'Digitacion', @Registro, @CompaniaID)", "01",
                        ParametrosGuia(new string[] { "Registro" }, new object[] { "Guia : " + guias + Environment.NewLine + cambios.Trim() }));
                }

                // Every service in lGuiasProductos is inserted, and the stored procedure runs once
                // when at least one exists.
                foreach (coGuiasProductos g in lGuiasProductos)
                {
                    Log.Utilidades.ExecSqlDirect(Log.token, "A", "insert into coGuiasProductos (CompaniaID, OficinaID, GuiaID, ProductoID, Cantidad, Precio, Comentario, AgregadoPor, AgregadoEn) values (@CompaniaID, @OficinaID, @TransaccionID, @ProductoID, @Cantidad, @Precio, @Comentario, @Usuario, getdate())", "01",
                        ParametrosGuia(new string[] { "ProductoID", "Cantidad", "Precio", "Comentario" }, new object[] { g.productoID, g.Cantidad, g.Precio, g.Comentario }));
                }
                if (lGuiasProductos.Count > 0)
                {
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", "exec [dbo].[sp_AddGuiasServiciosGastos] @CompaniaID, @OficinaID, @TransaccionID", "01", ParametrosGuia());
                }

                // The waybill's TransaccionID, read by SendMails for the generic invoice.
                ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", "select TransaccionID from coguias where CompaniaID=@CompaniaID and OficinaID=@OficinaID and TransaccionID=@TransaccionID", "01", ParametrosGuia());

                // The waybill is stored: a failing printer or notification only shows its message.
                try
                {
                    // A new waybill always prints its label; an opened one asks first.
                    if (nueva || MessageBox.Show("Desea Imprimir la Etiqueta", "Imprimir", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        printetiqueta(guias);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Guia " + guias + ": " + ex.Message);
                }
                // ImprimirWHR sits outside the inner try blocks, so an exception from it reaches
                // the outer catch. GuardarBack and the clearing of the screen are then skipped.
                ImprimirWHR(TransaccionID, ckWHR.Checked);
                try
                {
                    GuardarBack(TransaccionID, guias, Log.ldPaquetes[0].descripcion, bCliente.Text, lfotos, seFOB.Value.ToString(), Log.ldPaquetes[0].Tracking);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Guia " + guias + ": " + ex.Message);
                }
                // The screen is cleared only after every step succeeded; on an error the entered
                // data stays on screen.
                limpiarCntroles();
            }
            catch (Exception exx)
            {
                // The statements are sent one by one with no enclosing transaction here, so rows
                // written before a failure stay written and only the message is shown.
                MessageBox.Show(exx.Message);
            }
        }

        /// <summary>
        /// The waybill's keys (@CompaniaID, @OficinaID, @TransaccionID, @Guia, @Usuario) and one
        /// parameter per column named in campos.
        /// </summary>
        private SqlParameter[] ParametrosGuia(string[] campos = null, object[] valores = null)
        {
            // Null values become DBNull.Value because a SqlParameter whose value is null is not
            // sent to the server.
            List<SqlParameter> p = new List<SqlParameter>
            {
                new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value),
                new SqlParameter("@OficinaID", (object)Log.OficinaID ?? DBNull.Value),
                new SqlParameter("@TransaccionID", (object)TransaccionID ?? DBNull.Value),
                new SqlParameter("@Guia", (object)guias ?? DBNull.Value),
                new SqlParameter("@Usuario", (object)Log.usuarioID ?? DBNull.Value)
            };
            // With campos null, only the five key parameters are returned. When given, valores
            // must be at least as long as campos.
            for (int i = 0; campos != null && i < campos.Length; i++)
            {
                p.Add(new SqlParameter("@" + campos[i], valores[i] ?? DBNull.Value));
            }
            return p.ToArray();
        }

        /// <summary>
        /// Runs a select and returns the first column of the first row as text, or "" when
        /// GetRowData reports no data. With no parameters passed, it uses ParametrosGuia's five
        /// keys. Example: a count(*) with no match returns "0".
        /// </summary>
        private string Escalar(string sql, params SqlParameter[] parametros)
        {
            DataSet d = Log.Utilidades.ExecSqlDirect(Log.token, "V", sql, "01", parametros.Length > 0 ? parametros : ParametrosGuia());
            return Log.Utilidades.GetRowData(d) ? d.Tables[0].Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// The fields that differ between the rows read when the waybill was opened and the rows
        /// saved now, matched by the llave column.
        /// </summary>
        private static string Cambios(DataSet antes, DataSet despues, string llave)
        {
            // When either set has no table, no changes are reported.
            if (antes.Tables.Count == 0 || despues.Tables.Count == 0) return "";
            List<string> r = new List<string>();
            foreach (DataRow n in despues.Tables[0].Rows)
            {
                // Keys are compared as strings, and Convert.ToString turns DBNull into "", so a
                // null key matches an empty one.
                DataRow a = antes.Tables[0].AsEnumerable().FirstOrDefault(x => Convert.ToString(x[llave]) == Convert.ToString(n[llave]));
                if (a == null)
                {
                    r.Add(n[llave] + " agregado");
                    continue;
                }
                foreach (DataColumn c in despues.Tables[0].Columns)
                {
                    // Only columns present in both sets are compared, as strings. A Peso going
                    // from 2 to 3 on key X is written as "X Peso: 2 -> 3".
                    if (antes.Tables[0].Columns.Contains(c.ColumnName) && Convert.ToString(a[c.ColumnName]) != Convert.ToString(n[c]))
                    {
                        r.Add(n[llave] + " " + c.ColumnName + ": " + a[c.ColumnName] + " -> " + n[c]);
                    }
                }
            }
            // Rows that exist only in the earlier set are reported as removed.
            foreach (DataRow a in antes.Tables[0].Rows)
            {
                if (!despues.Tables[0].AsEnumerable().Any(x => Convert.ToString(x[llave]) == Convert.ToString(a[llave])))
                {
                    r.Add(a[llave] + " eliminado");
                }
            }
            return string.Join(Environment.NewLine, r);
        }
    }
}
