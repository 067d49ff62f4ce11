/*
 * Records returned packages against an existing guide. After login it fills the service,
 * package-type, carrier and category lookups, and the user builds a package list (Log.ldPaquetes,
 * bound to gridControl1) one entry at a time through GuardarPaquetes. GuardarFull writes
 * everything back in order: the guide header in coguias, the queued deletes, each package in
 * coGuiasPaquetes, then Guardar for the wrReturns and wrReturnsDetalles rows, an audit row, an
 * optional label and the photo attachments. The steps share state through fields: the chosen guide
 * (guiasc, set by GetDataWR), the package being re-entered (paqueteNo), queued deletes, photos and
 * the stored-row snapshots. limpiarCntrolesV resets all of these so the next return starts empty.
 * ImprimirEtiquetaTR and SendPush are standalone helpers for label printing and notifications.
 */
using DevExpress.XtraSplashScreen;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace sylaTro
{
    public partial class returns : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Session object: company, office, user, token, utilities and the shared package list
        /// ldPaquetes. The constructor replaces this default instance with the caller's session or
        /// with the one the login control returns.
        /// </summary>
        Acceso Log = new Acceso();
        /// <summary>
        /// Static, so one flag covers every instance of the form. It is set once loading has run
        /// and cleared in returns_FormClosed.
        /// </summary>
        public static bool Abierto { get; set; }
        /// <summary>
        /// The guide the return is recorded against. GuardarFull refuses to save while its idguia
        /// is null, and Guardar writes nothing while guia is null or empty.
        /// </summary>
        guias guiasc = new guias();
        /// <summary>
        /// Photos uploaded as attachments at the end of GuardarFull. ChargarFotos skips entries the
        /// list already Contains.
        /// </summary>
        List<Fotos> lfotos = new List<Fotos>();
        /// <summary>
        /// Snapshot of the stored wrReturns row. Guardar updates when it has rows and inserts when
        /// it is empty.
        /// </summary>
        DataSet dtGuiasOld = new DataSet();
        DataSet dtGuiasPaqOld = new DataSet();
        string IDADJunto = "";
        /// <summary>
        /// Empty means the next GuardarPaquetes assigns a fresh number. Otherwise it holds the
        /// number of a package being re-entered, and GuardarPaquetes clears it after one use.
        /// </summary>
        string paqueteNo = "";
        /// <summary>
        /// SQL delete statements that GuardarFull runs before writing packages. Cargar and
        /// limpiarCntrolesV replace the list with a new empty one.
        /// </summary>
        private List<string> PaquetesDel { get; set; }

        /// <summary>
        /// If not already logged in, the login flyout blocks until closed; Cargar runs and Abierto
        /// is set only when that login succeeds.
        /// </summary>
        public returns(Acceso Logs)
        {
            InitializeComponent();
            Log = Logs;
            if (!Log.Logueado)
            {
                // The flyout is modal, so l.LogL is read only after the login control closes; Log
                // becomes whatever session it produced.
                usLogin l = new usLogin(null);
                DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, l);
                Log = l.LogL;
                if (Log.Logueado)
                {
                    Abierto = true;
                    // On a failed login neither Cargar nor Abierto runs, so the form is left with
                    // empty lookups and Abierto keeps its previous value.
                    Cargar();
                }
            }
            else
            {
                Cargar();
                Abierto = true;
            }
        }

        /// <summary>Loads the lookups and starts an empty package list.</summary>
        private void Cargar()
        {
            // The grid is bound to this exact list instance, so items added later by
            // GuardarPaquetes appear once the grid's data source is refreshed.
            Log.ldPaquetes = new List<Paquetes>();
            PaquetesDel = new List<string>();
            IDADJunto = Guid.NewGuid().ToString();
            gridControl1.DataSource = Log.ldPaquetes;

            // Each lookup is bound only when GetRowData reports rows; otherwise that combo is left
            // as it was.
            DataSet dss = Log.Utilidades.GetFletes(Log);
            if (Log.Utilidades.GetRowData(dss))
            {
                cbServicios.Properties.DataSource = dss.Tables[0];
                cbServicios.Properties.DisplayMember = "ServicioNombre";
                cbServicios.Properties.ValueMember = "idServicio";
            }
            dss = Log.Utilidades.GetTipoDePaquetes(Log, "P");
            if (Log.Utilidades.GetRowData(dss))
            {
                cbEnvases.Properties.DataSource = dss.Tables[0];
                cbEnvases.Properties.DisplayMember = "TipoDePaqueteNombre";
                cbEnvases.Properties.ValueMember = "IdTipoDePaquete";
            }
            // The argument "05" is passed to the utility unchanged.
            dss = Log.Utilidades.GetTransportistav2(Log, "05");
            if (Log.Utilidades.GetRowData(dss))
            {
                cbTransportista.Properties.DataSource = dss.Tables[0];
                cbTransportista.Properties.DisplayMember = "ViaDeEntregaNombre";
                cbTransportista.Properties.ValueMember = "IdViaDeEntrega";
            }
            dss = Log.Utilidades.GetCategoria(Log);
            if (Log.Utilidades.GetRowData(dss))
            {
                cbCategoria.Properties.DataSource = dss.Tables[0];
                cbCategoria.Properties.DisplayMember = "CategoriaNombre";
                cbCategoria.Properties.ValueMember = "CategoriaID";
            }
            // Marks the active screen on the shared session; returns_FormClosed sets it back to an
            // empty string.
            Log.Pantalla = "Returns";
            tbTracking.Focus();
        }

        private void returns_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Resets the session's screen name and the static flag, so another instance can be
            // opened and the session no longer names this screen.
            Log.Pantalla = "";
            Abierto = false;
        }

        /// <summary>Called back by ucReturns with the chosen guide; barButtonItem2 reads it after the flyout closes.</summary>
        public void GetDataWR(guias c)
        {
            // Stores the reference passed in. GuardarPaquetes, Guardar and GuardarFull all read
            // guiasc afterwards.
            this.guiasc = c;
        }

        /// <summary>
        /// Fills the client code and name boxes. GuardarFull requires the code and writes both to
        /// coguias.
        /// </summary>
        public void ChangeDatas(Clientes c)
        {
            bCliente.Text = c.Idcliente;
            bClienteNombre.Text = c.ClienteNombre;
        }

        /// <summary>Photos handed back by WebCamControl join the attachments saved with the guide.</summary>
        public void ChargarFotos(List<Fotos> fotos)
        {
            foreach (Fotos f in fotos)
            {
                if (!lfotos.Contains(f))
                {
                    lfotos.Add(f);
                }
            }
        }

        /// <summary>
        /// Chooses a cast by matching substrings of sender.ToString() without regard to case,
        /// checked in the order shown with the first match winning. Any other sender is cast to
        /// SpinEdit and throws InvalidCastException if it is not one; a null sender throws
        /// NullReferenceException.
        /// </summary>
        private string getnamecontrol(Object sender)
        {
            string names = string.Empty;
            if (sender.ToString().ToUpper().Contains("TextEdit".ToUpper()))
            {
                names = ((DevExpress.XtraEditors.TextEdit)sender).Name;
            }
            else if (sender.ToString().ToUpper().Contains("LookUpEdit".ToUpper()))
            {
                names = ((DevExpress.XtraEditors.LookUpEdit)sender).Name;
            }
            else if (sender.ToString().ToUpper().Contains("TextBox".ToUpper()))
            {
                names = ((System.Windows.Forms.TextBox)sender).Name;
            }
            else
            {
                names = ((DevExpress.XtraEditors.SpinEdit)sender).Name;
            }
            return names;
        }

        private void Alerta(string mensaje)
        {
            // Shows the message upper-cased in lError, then plays Error.wav from the folder held
            // in the fb_media parameter. SoundPlayer.Play returns without waiting for the sound to
            // finish.
            lError.Text = mensaje.ToUpper();
            System.Media.SoundPlayer player = new System.Media.SoundPlayer(Log.Utilidades.ParametroValor(Log.CompaniaID, "fb_media") + "\\Error.wav");
            player.Play();
        }

        /// <summary>
        /// Adds the package in the entry fields to the list. A package loaded for editing keeps its
        /// number (paqueteNo) and row id (lidguiaPaquetes); a new one takes the next number and, until
        /// saved, a row id of its own that no stored package has, for the edit/delete lookups.
        /// </summary>
        public void GuardarPaquetes()
        {
            // Both checks can fail together. In that case the weight message overwrites the
            // supplier message in lError, focus ends on sePeso, and nothing is added to the list.
            if (bSuplidor.Text == String.Empty || sePeso.Text == "0")
            {
                if (bSuplidor.Text == String.Empty)
                {
                    Alerta("Debe Completar el Suplidor");
                    bSuplidor.Focus();
                }
                // The weight counts as missing only when its text is exactly "0".
                if (sePeso.Text == "0")
                {
                    Alerta("Debe Completar el Peso");
                    sePeso.Focus();
                }
                return;
            }
            Paquetes p = new Paquetes();
            p.Tracking = tbTracking.Text;
            p.Tracking2 = "";
            // The FOB editor's value is parsed as text using the current culture.
            p.FOB = double.Parse(seFobs.EditValue.ToString());
            p.descripcion = teDescripcion.Text;
            p.envase = cbEnvases.EditValue.ToString();
            p.Piezas = sePiezas.Value.ToString();
            p.Peso = sePeso.Text;
            p.Largo = seLargo.Value.ToString();
            p.Alto = seAlto.Value.ToString();
            p.Ancho = seAncho.Value.ToString();
            p.Volumen = (double)seVol.Value;
            // P3 is the volume scaled by the constant shown; a volume of 100 gives "2.831685".
            p.P3 = (p.Volumen * 0.02831685).ToString();
            p.stackable = false;
            // A new package takes the number after the highest listed one (PaqueteNO, or the last
            // four characters of Paquete for packages read from the guide).
            int siguiente = Log.ldPaquetes.Count == 0 ? 1 : Log.ldPaquetes.Max(x =>
            {
                int k;
                // When PaqueteNO is null, the number comes from the last four characters of
                // Paquete. Example: Paquete "WR1000007" gives "0007", which parses to 7, so with 7
                // as the highest the new package gets 8. A Paquete of four characters or fewer, or
                // unparsable text, counts as 0.
                int.TryParse(x.PaqueteNO ?? (x.Paquete != null && x.Paquete.Length > 4 ? x.Paquete.Substring(x.Paquete.Length - 4) : ""), out k);
                return k;
            }) + 1;
            // Formatted to at least four digits, so 8 becomes "0008" and 12345 stays "12345".
            p.PaqueteNO = paqueteNo != "" ? paqueteNo : siguiente.ToString("0000");
            // Guide fields are filled only when a guide is loaded. Without one, Paquete stays null
            // and GuardarFull's Valores builds it from guia + PaqueteNO.
            if (guiasc.guia != null && guiasc.guia != string.Empty)
            {
                p.idguia = guiasc.idguia;
                // A re-entered package keeps the row id shown in lidguiaPaquetes; a new one gets a
                // fresh GUID.
                p.idguiaPaquetes = paqueteNo != "" ? lidguiaPaquetes.Text : Guid.NewGuid().ToString();
                p.Paquete = guiasc.guia + p.PaqueteNO;
            }
            // The package is appended to the list. An edited package also goes through here,
            // keeping the number and row id set above.
            Log.ldPaquetes.Add(p);
            paqueteNo = "";
            lError.Text = "";
            gridControl1.DataSource = Log.ldPaquetes;
            gridControl1.Refresh();
            gridControl1.RefreshDataSource();
            // The header FOB is the total of all listed packages; for example, 10.5 and 4.25 give
            // 14.75. The value passes through a string on its way to decimal.
            seFOB.Value = decimal.Parse(Log.ldPaquetes.Sum(x => x.FOB).ToString());

            // Returns the entry fields to the same defaults limpiarCntrolesV uses, ready for the
            // next package.
            tbTracking.Text = "N/A";
            teDescripcion.Text = "";
            seFobs.Value = 0;
            sePiezas.Value = 1;
            sePeso.Text = "0";
            seLargo.Value = 0;
            seAlto.Value = 0;
            seAncho.Value = 0;
            seVol.Value = 0;
            tbTracking.Focus();
        }

        /// <summary>
        /// Records the return of the loaded guide in wrReturns (its header updated with the screen's
        /// values, or added when the guide had none) and rewrites its wrReturnsDetalles rows from the
        /// package list. dtGuiasOld / dtGuiasPaqOld are read back so they show what is stored.
        /// </summary>
        private void Guardar()
        {
            // With no guide number there is nothing to key the rows on, so nothing is written.
            if (guiasc.guia == null || guiasc.guia == string.Empty)
            {
                return;
            }
            // Builds a new parameter array on every call, so each statement gets its own
            // SqlParameter objects. Null values become DBNull.Value, because ADO.NET treats a null
            // parameter value as not supplied.
            SqlParameter[] Claves()
            {
                return new SqlParameter[] {
                    new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value),
                    new SqlParameter("@OficinaID", (object)Log.OficinaID ?? DBNull.Value),
                    new SqlParameter("@TransaccionID", (object)guiasc.idguia ?? DBNull.Value),
                    new SqlParameter("@Guia", guiasc.guia),
                    new SqlParameter("@ClienteID", bCliente.Text),
                    new SqlParameter("@EnviaCodigo", bSuplidor.Text),
                    new SqlParameter("@EnviaNombre", bSuplidorNombre.Text),
                    new SqlParameter("@ProductoID", (object)(cbServicios.EditValue as string) ?? DBNull.Value),
                    new SqlParameter("@CategoriaID", (object)Convert.ToString(cbCategoria.EditValue) ?? DBNull.Value),
                    new SqlParameter("@FOB", seFOB.Value),
                    new SqlParameter("@TransportistaID", (object)Convert.ToString(cbTransportista.EditValue) ?? DBNull.Value),
                    new SqlParameter("@Comentario", memoEdit1.Text),
                    new SqlParameter("@Usuario", (object)Log.usuarioID ?? DBNull.Value) };
            }
            // Update or insert, chosen by whether a wrReturns row was already read. The update
            // leaves Guia, Fecha, EstatusID and AgregadoPor untouched; the insert stamps
            // getdate(), 'Recibido' and the user.
            string sql = Log.Utilidades.GetRowData(dtGuiasOld)
                ? "update wrReturns set ClienteID=@ClienteID, EnviaCodigo=@EnviaCodigo, EnviaNombre=@EnviaNombre, ProductoID=@ProductoID, CategoriaID=@CategoriaID, FOB=@FOB, TransportistaID=@TransportistaID, Comentario=@Comentario where CompaniaID=@CompaniaID and OficinaID=@OficinaID and TransaccionID=@TransaccionID"
                : "insert into wrReturns (CompaniaID, OficinaID, TransaccionID, Guia, ClienteID, Fecha, EstatusID, AgregadoPor, EnviaCodigo, EnviaNombre, ProductoID, CategoriaID, FOB, TransportistaID, Comentario) values (@CompaniaID, @OficinaID, @TransaccionID, @Guia, @ClienteID, getdate(), 'Recibido', @Usuario, @EnviaCodigo, @EnviaNombre, @ProductoID, @CategoriaID, @FOB, @TransportistaID, @Comentario)";
            // The second argument is chosen by the same test as the statement. Each code letter is
            // passed to ExecSqlDirect unchanged.
            Log.Utilidades.ExecSqlDirect(Log.token, Log.Utilidades.GetRowData(dtGuiasOld) ? "M" : "A", sql, "01", Claves());
            // Re-reads the header row, so a second save of the same guide takes the update path
            // instead of inserting again.
            dtGuiasOld = Log.Utilidades.ExecSqlDirect(Log.token, "V", "select * from wrReturns where CompaniaID=@CompaniaID and OficinaID=@OficinaID and TransaccionID=@TransaccionID", "01", Claves());
            // The detail rows are deleted and then rewritten from the current list, so packages
            // dropped from the list also leave wrReturnsDetalles. Each statement is a separate
            // call, so an exception after this delete leaves only the rows inserted before it.
            Log.Utilidades.ExecSqlDirect(Log.token, "E", "delete from wrReturnsDetalles where CompaniaID=@CompaniaID and OficinaID=@OficinaID and GuiaID=@Guia", "01", Claves());
            foreach (Paquetes p in Log.ldPaquetes)
            {
                // Each detail row combines the header keys from Claves with the package's own
                // values; null package fields are sent as DBNull.Value.
                Log.Utilidades.ExecSqlDirect(Log.token, "A", "insert into wrReturnsDetalles (CompaniaID, OficinaID, GuiaID, Paquete, Tracking, Descripcion, Peso) values (@CompaniaID, @OficinaID, @Guia, @Paquete, @Tracking, @Descripcion, @Peso)", "01",
                    Claves().Concat(new SqlParameter[] {
                        new SqlParameter("@Paquete", (object)p.Paquete ?? DBNull.Value),
                        new SqlParameter("@Tracking", (object)p.Tracking ?? DBNull.Value),
                        new SqlParameter("@Descripcion", (object)p.descripcion ?? DBNull.Value),
                        new SqlParameter("@Peso", (object)p.Peso ?? DBNull.Value) }).ToArray());
            }
            // Keeps a copy of the detail rows as stored once the rewrite is done.
            dtGuiasPaqOld = Log.Utilidades.ExecSqlDirect(Log.token, "V", "select * from wrReturnsDetalles where CompaniaID=@CompaniaID and OficinaID=@OficinaID and GuiaID=@Guia", "01", Claves());
        }

        /// <summary>
        /// Saves the loaded guide: its header, the queued package deletes, each listed package
        /// (updated, or added when new), the return record (Guardar), the audit row, the label if
        /// wanted and the attachments, then clears the screen.
        /// </summary>
        private void GuardarFull()
        {
            // The wait form opens before the try block, and the finally block closes it on every
            // path, including validation failures and exceptions.
            SplashScreenManager.ShowDefaultWaitForm("Espere", "Guardando los Datos");
            try
            {
                // The checks run in order and only the first failure is reported; in that case
                // nothing is written and the screen is not cleared.
                if (bCliente.Text == "")
                {
                    Alerta("Debe Completar el Codigo del Cliente");
                }
                else if (string.IsNullOrEmpty(cbServicios.EditValue as string))
                {
                    Alerta("Debe Completar el Servicio del Paquete");
                    cbServicios.ShowPopup();
                }
                else if (guiasc.idguia == null)
                {
                    Alerta("Debe Buscar la Guia del Return");
                }
                else
                {
                    // The guide header is matched on company and transaction id only and takes the
                    // screen's client, service, supplier, carrier, category, FOB and comment.
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", "update coguias set recibeCodigo=@Cliente, RecibeNombre=@ClienteNombre, productoID=@Servicio, EnviaCodigo=@Suplidor, EnviaNombre=@SuplidorNombre, TransportistaID=@Transportista, CategoriaID=@Categoria, FOB=@FOB, Comentario=@Comentario where CompaniaID=@CompaniaID and TransaccionID=@TransaccionID", "01",
                        new SqlParameter[] {
                            new SqlParameter("@Cliente", bCliente.Text),
                            new SqlParameter("@ClienteNombre", bClienteNombre.Text),
                            new SqlParameter("@Servicio", (object)(cbServicios.EditValue as string) ?? DBNull.Value),
                            new SqlParameter("@Suplidor", bSuplidor.Text),
                            new SqlParameter("@SuplidorNombre", bSuplidorNombre.Text),
                            new SqlParameter("@Transportista", (object)Convert.ToString(cbTransportista.EditValue) ?? DBNull.Value),
                            new SqlParameter("@Categoria", (object)Convert.ToString(cbCategoria.EditValue) ?? DBNull.Value),
                            new SqlParameter("@FOB", seFOB.Value),
                            new SqlParameter("@Comentario", memoEdit1.Text),
                            new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value),
                            new SqlParameter("@TransaccionID", guiasc.idguia) });

                    // The queued delete statements run before any package is written. Each one is
                    // passed as raw SQL with the company id and no parameter array.
                    if (PaquetesDel != null)
                    {
                        foreach (var del in PaquetesDel)
                        {
                            Log.Utilidades.ExecSqlDirect(Log.token, "E", del, Log.CompaniaID);
                        }
                    }

                    foreach (Paquetes p in Log.ldPaquetes)
                    {
                        // A local function over the current p, called again for each statement so
                        // no parameter object is reused. When Paquete is null it falls back to
                        // guide + number; for example, "WR100" and "0003" give "WR1000003".
                        SqlParameter[] Valores()
                        {
                            return new SqlParameter[] {
                                new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value),
                                new SqlParameter("@OficinaID", (object)Log.OficinaID ?? DBNull.Value),
                                new SqlParameter("@GuiaID", guiasc.idguia),
                                new SqlParameter("@Paquete", p.Paquete ?? guiasc.guia + p.PaqueteNO),
                                new SqlParameter("@PaqueteNo", (object)p.PaqueteNO ?? DBNull.Value),
                                new SqlParameter("@Tracking", (object)p.Tracking ?? DBNull.Value),
                                new SqlParameter("@Descripcion", (object)p.descripcion ?? DBNull.Value),
                                new SqlParameter("@Peso", (object)p.Peso ?? DBNull.Value),
                                new SqlParameter("@Alto", (object)p.Alto ?? DBNull.Value),
                                new SqlParameter("@Largo", (object)p.Largo ?? DBNull.Value),
                                new SqlParameter("@Ancho", (object)p.Ancho ?? DBNull.Value),
                                new SqlParameter("@Volumen", p.Volumen),
                                new SqlParameter("@P3", (object)p.P3 ?? DBNull.Value),
                                new SqlParameter("@FOB", p.FOB),
                                new SqlParameter("@Piezas", (object)p.Piezas ?? DBNull.Value),
                                new SqlParameter("@Envase", (object)p.envase ?? DBNull.Value),
                                new SqlParameter("@ClienteID", bCliente.Text),
                                new SqlParameter("@Usuario", (object)Log.usuarioID ?? DBNull.Value) };
                        }
                        // Whether a row exists for this company, guide and Paquete decides between
                        // the update and the insert below.
                        DataSet existe = Log.Utilidades.ExecSqlDirect(Log.token, "V", "select Paquete from coGuiasPaquetes where CompaniaID=@CompaniaID and GuiaID=@GuiaID and Paquete=@Paquete", "01", Valores());
                        if (Log.Utilidades.GetRowData(existe))
                        {
                            Log.Utilidades.ExecSqlDirect(Log.token, "M", "update coGuiasPaquetes set Tracking=@Tracking, Descripcion=@Descripcion, Peso=@Peso, Alto=@Alto, Largo=@Largo, Ancho=@Ancho, Volumen=@Volumen, P3=@P3, FOB=@FOB, Piezas=@Piezas, TipoPaqueteID=@Envase where CompaniaID=@CompaniaID and GuiaID=@GuiaID and Paquete=@Paquete", "01", Valores());
                        }
                        else
                        {
                            // The new TransaccionID is one more than the company's highest; a
                            // company with no rows gets 1. The value is read as text from the
                            // first cell of the result.
                            string id = Log.Utilidades.ExecSqlDirect(Log.token, "V", "select isnull(max(TransaccionID),0)+1 from coguiaspaquetes where CompaniaID=@CompaniaID", "01", Valores()).Tables[0].Rows[0][0].ToString();
                            // The insert reuses every value parameter and adds @TransaccionID;
                            // AgregadoEn is set by the server's getdate().
                            Log.Utilidades.ExecSqlDirect(Log.token, "A", "insert into coGuiasPaquetes (CompaniaID, OficinaID, GuiaID, TransaccionID, Paquete, PaqueteNo, Tracking, Descripcion, Peso, Alto, Largo, Ancho, Volumen, P3, FOB, Piezas, TipoPaqueteID, ClienteID, AgregadoPor, AgregadoEn) values (@CompaniaID, @OficinaID, @GuiaID, @TransaccionID, @Paquete, @PaqueteNo, @Tracking, @Descripcion, @Peso, @Alto, @Largo, @Ancho, @Volumen, @P3, @FOB, @Piezas, @Envase, @ClienteID, @Usuario, getdate())", "01", Valores().Concat(new SqlParameter[] { new SqlParameter("@TransaccionID", id) }).ToArray());
                        }
                    }

                    // Runs after the package writes, with the same guiasc and the final
                    // Log.ldPaquetes, so the return record matches what was just saved.
                    Guardar();

                    // One audit row per save; a guide "WR100" with 3 packages is logged as "Return
                    // Guia : WR100, Paquetes : 3".
                    Log.Utilidades.ExecSqlDirect(Log.token, "A", "insert into logs (Accion, Usuario, Pantalla, Registro, CompaniaID) values ('A', @Usuario, 'Returns', @Registro, @CompaniaID)", "01",
                        new SqlParameter[] {
                            new SqlParameter("@Usuario", (object)Log.usuarioID ?? DBNull.Value),
                            new SqlParameter("@Registro", "Return Guia : " + guiasc.guia + ", Paquetes : " + Log.ldPaquetes.Count),
                            new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value) });

                    // Asked while guiasc still holds the guide, because limpiarCntroles clears it
                    // further down.
                    if (MessageBox.Show("Desea Imprimir la Etiqueta", "Imprimir", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        printetiqueta(guiasc.guia);
                    }

                    // Each photo file is read whole from disk and stored as an attachment keyed to
                    // the guide number. A non-empty string from GuardarImage is shown to the user.
                    // A read error jumps to the catch, which skips the screen clear while the
                    // database writes already made stay in place.
                    foreach (Fotos ffo in lfotos)
                    {
                        tbAdjuntos adjuntos = new tbAdjuntos()
                        {
                            AdjuntoID = Guid.NewGuid().ToString(),
                            ClienteID = guiasc.guia,
                            CompaniaID = Log.CompaniaID,
                            Descripcion = ffo.Nombre,
                            FechaISO = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                            Fecha = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                            FileExt = Path.GetExtension(ffo.Paths),
                            ObjetoID = "Rastreo.aspx",
                            url = File.ReadAllBytes(ffo.Paths)
                        };
                        var xx = Log.Utilidades.GuardarImage(Log.CompaniaID, adjuntos, Log.usuarioID, Log.Utilidades.ParametroValor(Log.CompaniaID, "MasivoConADLocal"));
                        if (!string.IsNullOrEmpty(xx))
                        {
                            MessageBox.Show(xx);
                        }
                    }

                    // Clears the screen only after every step above has succeeded.
                    limpiarCntroles();
                }
                this.tbTracking.Focus();
            }
            catch (Exception exx)
            {
                // Any exception from the save is shown as a message box, and the form keeps its
                // current values.
                MessageBox.Show(exx.Message);
            }
            finally
            {
                SplashScreenManager.CloseDefaultWaitForm();
            }
        }

        /// <summary>
        /// Prints the loaded guide's label. A web service renders the report named by the
        /// EtiquetaTR parameter as a PDF, the file is downloaded to the fb_rootD folder, and it is
        /// printed on the session's chosen printer. It reads guiasc, so it needs a guide loaded.
        /// </summary>
        public void ImprimirEtiquetaTR()
        {
            wsPrint.printSoapClient repPrinter = new wsPrint.printSoapClient();
            PrintTool print = new PrintTool();
            string ext = "PDF";
            string rep = Log.Utilidades.ParametroValor(Log.CompaniaID, "EtiquetaTR");
            // Report parameters joined by pipes with a trailing pipe: company C, office O and
            // guide G give "C|O|G|".
            string parms = Log.CompaniaID + "|" + Log.OficinaID + "|" + guiasc.guia + "|";
            string WebRoot = ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";
            string WinRoot = ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";
            string WBV = ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + rep;
            string webAccessCR = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_WebCR"]);
            string webaccessID = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserID"]);
            string webaccessPass = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserPass"]);
            string webaccessDB = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserDB"]);

            string fileName = repPrinter.imprimirPDF(rep, ext, parms, WebRoot, WBV, WinRoot, webAccessCR, webaccessID, webaccessPass, webaccessDB);

            // The local download path is the fb_rootD setting followed by the file-name part of
            // the path the service returned.
            string rutadescarga = ConfigurationSettings.AppSettings["fb_rootD"] + System.IO.Path.GetFileName(fileName);
            string respdf = download(fileName, rutadescarga);
            print.printPDF(Log.cbPrintName.ToString(), respdf, respdf);
        }

        /// <summary>
        /// Reads every mail setting from the application configuration. A missing key throws
        /// NullReferenceException, and an "ssl" value that is neither true nor false throws
        /// FormatException.
        /// </summary>
        public MailSetting MailConf(string CompaniaIDs)
        {
            MailSetting ms = new MailSetting();
            ms.smtp = System.Configuration.ConfigurationManager.AppSettings["smtp"].ToString();
            ms.Port = System.Configuration.ConfigurationManager.AppSettings["Port"].ToString();
            ms.From = System.Configuration.ConfigurationManager.AppSettings["From"].ToString();
            ms.USer = System.Configuration.ConfigurationManager.AppSettings["USer"].ToString();
            ms.Tema = System.Configuration.ConfigurationManager.AppSettings["Tema"].ToString();
            ms.ssl = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["ssl"].ToString());
            ms.Pass = System.Configuration.ConfigurationManager.AppSettings["Pass"].ToString();
            return ms;
        }

        /// <summary>
        /// vdoc is the Dictionary&lt;string, string&gt; built by the caller. Lordanor = "1" sends SMS
        /// and partner push through the Lordanor service; otherwise a OneSignal push is sent.
        /// </summary>
        public void SendPush(object vdoc)
        {
            // The cast throws InvalidCastException for any other type, and each lookup below
            // throws KeyNotFoundException when its key is absent.
            Dictionary<string, string> p = (Dictionary<string, string>)vdoc;

            string RecibeID = p["RecibeID"].ToString();
            string Mensaje = p["Mensaje"].ToString();
            string CelularP = p["Celular"].ToString();
            string Usuario = p["User"].ToString();
            string Pass = p["Pass"].ToString();
            string lordanor = p["Lordanor"].ToString();
            string guia = p["Guia"].ToString();
            string SMSActivo = p["SMSActivo"].ToString();
            string PushKey = p["PushKey"].ToString();
            string PushPass = p["PushPass"].ToString();

            // Only the exact text "1" selects this branch; any other value falls through to the
            // OneSignal path.
            if (lordanor == "1")
            {
                Lordanor.ServiceSoapClient Enviar = new Lordanor.ServiceSoapClient();
                // SMS goes out only when SMSActivo is "1" and a phone number is present.
                if (SMSActivo == "1")
                {
                    if (!string.IsNullOrEmpty(CelularP))
                    {
                        Enviar.EnviarSMS(Usuario, Pass, CelularP, Mensaje, guia);
                    }
                }
                // On this branch, push is sent only when PushKey has a value and PushPass is
                // empty.
                if (PushKey != "" && PushPass == "")
                {
                    Enviar.EnviarPush(Usuario, Pass, RecibeID, Mensaje, guia);
                }
            }
            else
            {
                // The guide's first package (guide + "0001", for example "WR1000001") supplies the
                // content and supplier, and the message is rebuilt from them, so the Mensaje
                // passed in is not used on this branch.
                guias guias = Log.Utilidades.GetGuiaDatoV2(Log, guia + "0001");
                Mensaje = "WR# : " + guia + " Contenido: " + guias.Contenido + " Suplidor: " + guias.suplidorNombre;
                // Any value of PushSDKOne other than "1" posts the JSON by hand; "1" uses the
                // OneSignal client library.
                if (Log.Utilidades.ParametroValor(Log.CompaniaID, "PushSDKOne") != "1")
                {
                    // ServicePointManager is process-wide, so this TLS 1.2 setting also applies to
                    // every later request the application makes.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    var oneClient = new RestSharp.RestClient("https://onesignal.com/api/v1/notifications");
                    var request = new RestSharp.RestRequest("", Method.POST);
                    request.AddHeader("cache-control", "no-cache");
                    // Any leading "Basic " is stripped from the stored value first, so the header
                    // never carries the scheme twice.
                    request.AddHeader("Authorization", "Basic " + Log.Utilidades.ParametroValor(Log.CompaniaID, "PushAuth").Replace("Basic ", ""));
                    request.AddHeader("Content-Type", "application/json");
                    // JsonConvert.ToString quotes and escapes the user id and the message, while
                    // the app id is inserted into the JSON as stored.
                    request.AddParameter("undefined", "{\r\n\"app_id\" : \"" + Log.Utilidades.ParametroValor(Log.CompaniaID, "APPIDPush") + "\",\r\n\"include_external_user_ids\": [" + JsonConvert.ToString(RecibeID) + "],\r\n\"contents\": {\"en\": " + JsonConvert.ToString(Mensaje) + "}\r\n}", ParameterType.RequestBody);
                    IRestResponse response = oneClient.Execute(request);
                }
                else
                {
                    try
                    {
                        // Every exception here is caught and discarded, including Guid.Parse
                        // rejecting APPIDPush, so a failed push never reaches the caller.
                        OneSignal.RestAPIv3.Client.OneSignalClient client = new OneSignal.RestAPIv3.Client.OneSignalClient(Log.Utilidades.ParametroValor(Log.CompaniaID, "PushAuth"), "https://onesignal.com/api/v1");
                        var options = new OneSignal.RestAPIv3.Client.Resources.Notifications.NotificationCreateOptions
                        {
                            AppId = Guid.Parse(Log.Utilidades.ParametroValor(Log.CompaniaID, "APPIDPush")),
                            IncludeExternalUserIds = new List<string>() { RecibeID }
                        };
                        // The SDK path adds a fixed English heading; the hand-built request above
                        // sends no heading.
                        options.Headings.Add("en", "Recibido en Miami!");
                        options.Contents.Add("en", Mensaje);
                        var result = client.Notifications.Create(options);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void limpiarCntroles()
        {
            // The screen reset used after a successful save; it passes an empty string.
            limpiarCntrolesV("");
        }

        /// <summary>Clears the screen for the next return; category goes back to NORMAL.</summary>
        private void limpiarCntrolesV(string v)
        {
            lError.Text = "";
            // Fresh snapshots make the next Guardar take the insert path until a guide's stored
            // rows are read again.
            dtGuiasOld = new DataSet();
            dtGuiasPaqOld = new DataSet();
            bSuplidor.Text = "";
            bSuplidorNombre.Text = "";
            bCliente.Text = "";
            bClienteNombre.Text = "";
            seFOB.Text = "0";
            // The carrier is cleared by setting -1 rather than null.
            cbTransportista.EditValue = -1;
            cbServicios.EditValue = null;
            teDescripcion.Text = "";
            // Checks only items whose Description is "NORMAL" and makes the last one found the
            // EditValue. If there is none, every item ends unchecked and EditValue keeps its old
            // value.
            for (int m = 0; m != cbCategoria.Properties.Items.Count; m++)
            {
                cbCategoria.Properties.Items[m].CheckState = cbCategoria.Properties.Items[m].Description == "NORMAL" ? CheckState.Checked : CheckState.Unchecked;
                if (cbCategoria.Properties.Items[m].Description == "NORMAL")
                {
                    cbCategoria.EditValue = cbCategoria.Properties.Items[m].Value;
                }
            }
            cbEnvases.EditValue = null;
            // A new list instance must be bound again, because the grid still holds the old one.
            Log.ldPaquetes = new List<Paquetes>();
            gridControl1.DataSource = Log.ldPaquetes;
            barStaticItem1.Caption = string.Empty;
            barStaticItem3.Caption = string.Empty;
            // With idguia null, GuardarFull refuses to save until GetDataWR supplies another
            // guide.
            guiasc = new guias();
            guiasc.idguia = null;
            paqueteNo = "";
            tbTracking.Text = "N/A";
            seFobs.Text = "0";
            memoEdit1.EditValue = "";
            sePiezas.Text = "1";
            seLargo.Text = "0";
            sePeso.Text = "0";
            seVol.Text = "0";
            seAlto.Text = "0";
            seAncho.Text = "0";
            IDADJunto = Guid.NewGuid().ToString();
            // Hides barButtonItem8 and the second item of contextMenuStrip1 until something shows
            // them again.
            barButtonItem8.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            contextMenuStrip1.Items[1].Visible = false;
            // Photos and queued deletes from the last return are dropped, so they cannot carry
            // over into the next save.
            lfotos = new List<Fotos>();
            PaquetesDel = new List<string>();
            tbTracking.Focus();
        }
    }
}
