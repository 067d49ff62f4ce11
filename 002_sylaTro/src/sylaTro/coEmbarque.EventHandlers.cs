/*
 * Edits a shipment: it loads an existing record into the controls or resets them for a new one,
 * then adds scanned container numbers to LscontenedorES and keeps the counts up to date.
 * LscontenedorES is shared state. Each change assigns it to Log.LscontenedorES and rebinds
 * gridControl1, so all three refer to the same list instance. Client pickers, port lookups by
 * country and a service list built from a query fill the other fields. Saving, and leaving the
 * guide box, check that the master guide number is not already used, unless lEstatus reads "M".
 */
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraPrinting;
using Motorola.Snapi.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace sylaTro {
    public partial class coEmbarque : DevExpress.XtraBars.Ribbon.RibbonForm {

        /// <summary>
        /// Gives the message box being shown this form's icon. The cast requires e.Form to be an
        /// XtraForm.
        /// </summary>
        private void Args_Showing(object sender, DevExpress.XtraEditors.XtraMessageShowingArgs e) {
        
            ((DevExpress.XtraEditors.XtraForm)e.Form).Icon = this.Icon;
        }


        /// <summary>
        /// Decides whether shipment c may be opened before passing it to CargarValidado. A record
        /// dated on another day is locked, and a locked record opens only for a user whose roles
        /// string equals the configured parameter. For example, with a document dated yesterday and
        /// the parameter "ADMIN", a user whose roles string is "ADMIN" gets the shipment loaded,
        /// while any other string gets the access-denied alert.
        /// </summary>
        public void GetValijas(Embarque c)
        {
            Boolean Bloqueado = false;
            
            // The parameter is compared below as one whole string; it is not split into separate
            // roles.
            string roles = Log.Utilidades.ParametroValor(Log.CompaniaID,"BloqueoModificacionEMBRolID");
           
            // Only an exact yyyy-MM-dd text is considered. Any other format leaves Bloqueado
            // false, so the shipment opens whatever its age.
            if(DateTime.TryParseExact(c.FECHA_DOCUMENTO,"yyyy-MM-dd",System.Globalization.CultureInfo.InvariantCulture,System.Globalization.DateTimeStyles.None,out var dt))
            {
                // Any date other than today locks the record, including future dates.
                Bloqueado = dt.Date == DateTime.Today ? false : true;
                
            }

            // An empty parameter turns the lock off even for old documents.
            if(roles == "")
            {
                Bloqueado = false;
            }

            if(Bloqueado)
            {
                // Requires exact string equality, so extra or reordered roles in the user's string
                // fail the check.
                if(Log.Utilidades.UsuarioRoles(Log.usuarioID)==roles)
                {
                    CargarValidado(c);
                }
                else
                {
                    Log.Utilidades.MostrarAlerta("ACCESO DENEGADO", "no puede Editar Embarque, con una fecha diferente a la actual");
                }
            }
            else
            {
                CargarValidado(c);
            }

        }
        /// <summary>
        /// Copies header fields from c and rebuilds LscontenedorES from the stored detail lines,
        /// filling each row from lookups by container number. Totals come from queries on the
        /// transaction ID, not from c. Finally it sets lEstatus to "M", which the guide-number
        /// checks use to skip the already-used test.
        /// </summary>
        public void CargarValidado(Embarque c)
        {
            // This value is replaced later in the method by the container count computed for the
            // transaction.
            lvalijas.Text = c.CANTIDAD_BULTOS;
            lConsignatario.Text = c.CONSIGNATARIO;
            lEmbarcador.Text = c.EMBARCADOR;
            dateEdit1.EditValue = c.FECHA_DOCUMENTO;
            dateEdit2.EditValue = c.FECHA_ARRIBO;
            cbPaisDestino.EditValue = c.PAIS_DESTINO;
            cbPuertodestino.EditValue = c.PUERTO_DESTINO;
            cbPaisOrigen.EditValue = c.PAIS_EMBARQUE;
            cbPuertoOrigen.EditValue = c.PUERTO_EMBARQUE; ;
            cbTransportista.EditValue = c.TRANSPORTISTA;
            tbGuiaRuta.Text = c.NUMERO_DOCUMENTO_MASTER;
            
            // The notify party gets the consignee ID, as in ChangeDatas, which sets both together.
            lNotificacion.Text = c.CONSIGNATARIO;
            // The ID labels are set above first because these name lookups read them back.
            bConsignatario.EditValue = Log.Utilidades.GetClientes(lConsignatario.Text, Log).ClienteNombre;
            bEmbarcador.EditValue = Log.Utilidades.GetClientes(lEmbarcador.Text, Log).ClienteNombre;
            bNotificar.EditValue = Log.Utilidades.GetClientes(lNotificacion.Text, Log).ClienteNombre;
            cbTipoMov.EditValue = c.TipoMov;



            // The detail lines supply only container numbers; the seals, type, quantity and
            // weights come from lookups inside the loop.
            List<EmbarqueDetalle> lre = Log.Utilidades.GetValijasES(Log, c.TransaccionID);
            // Clearing first keeps rows from a previously loaded shipment out of the list.
            this.LscontenedorES.Clear();

            foreach (EmbarqueDetalle l in lre)
            {
                ContenedoresD ld = Log.Utilidades.GetValijabyNumero(Log, l.Numero);
                string nbulto = Log.Utilidades.BultosNombre(ld.Tipo, Log);
                // lRec is a form field, but a new object is created on each pass, so every list
                // entry is distinct.
                lRec = new EmbarqueDetalle();
                
                lRec.Sello1 = ld.Sello1;
                lRec.Sello2 = ld.Sello2;


                // Peso comes from ContenedorPaquetePeso for this number, while PesoF copies the
                // container record's own Peso.
                lRec.Peso = Log.Utilidades.ContenedorPaquetePeso(Log.CompaniaID, l.Numero, Log);
                lRec.PesoF = ld.Peso;



                lRec.Tipo = nbulto;
                lRec.Cantidad = ld.Cantidad;
                lRec.Numero = l.Numero;
                this.LscontenedorES.Add(lRec);
            }
            // Log.LscontenedorES now points at the same list instance, so later Add and RemoveAt
            // calls on LscontenedorES are seen through Log as well.
            Log.LscontenedorES = LscontenedorES;
            cbEstatus.EditValue = c.Estatus;
            gridControl1.DataSource = Log.LscontenedorES;
            gridControl1.RefreshDataSource();
            gridView1.ExpandAllGroups();
            // "M" marks a loaded shipment. barButtonItem1 and tbGuiaRuta_Leave skip the used-guide
            // check for it, and Limpiar sets the label back to "A".
            lEstatus.Text = "M";
            teReferencia1.Text = c.REFERENCIA;
            lTransaccionID.Text = c.TransaccionID;
            // These totals are looked up by lTransaccionID.Text, so that label must be assigned
            // before them.
            lPaquetes.Text = Log.Utilidades.GetTotalPaquetesES(Log, this.lTransaccionID.Text).ToString();
            lPesoem.Text = Log.Utilidades.GetTotalPesoESKG(Log, this.lTransaccionID.Text).ToString();
            lvalijas.Text = Log.Utilidades.GetTotalContenedoresES(Log, this.lTransaccionID.Text).ToString();
            barStaticItem1.Caption = c.Numero;
            coembarquebillLadings = Log.Utilidades.GetBLES(Log, lTransaccionID.Text);
            lGuiasProductos = Log.Utilidades.GetESServicio(Log, lTransaccionID.Text);


            gridControl2.DataSource = lGuiasProductos;
            gridControl2.RefreshDataSource();
            // Editando makes barButtonItem5 refuse to open another shipment until Limpiar clears
            // it. A null master number leaves the flag unchanged.
            if (c.NUMERO_DOCUMENTO_MASTER != null)
            {
                Editando = true;
            }
            
            // Single quotes in each value are doubled so they stay inside the SQL literals; O'Neil
            // becomes O''Neil.
            string query = @"select Numero  From PMC with(nolock) where CompaniaID='"+ (Log.CompaniaID ?? "").Replace("'", "''") + "' and OficinaID='"+ (Log.OficinaID ?? "").Replace("'", "''") + "' and TransaccionESID='"+ (c.TransaccionID ?? "").Replace("'", "''") + "'";
            DataSet ds = Log.Utilidades.ExecSql(Log.token, "V", query, Log.CompaniaID);
            // Expects ExecSql to return a DataSet with at least one table.
            gridControl3.DataSource = ds.Tables[0];
            gridControl3.RefreshDataSource();
        }

        /// <summary>
        /// Looks up the number typed in tbTracking. An unknown number only shows a message and
        /// plays Error.wav; a known one appends a row and updates the count and package labels. A
        /// number already in the list is appended again, and both counts grow each time.
        /// </summary>
        public void Escanear() {

            ContenedoresD c = new ContenedoresD();
            string direccion = string.Empty;
            c = Log.Utilidades.GetValijaPorNumero(Log, tbTracking.Text);
            // A failed lookup is recognised by a null or empty Numero, not by a null object.
            if (c.Numero == null || c.Numero == String.Empty)
            {
                // Each sound path is the fb_media parameter value plus a backslash and a fixed
                // file name.
                direccion = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";
                lError.Text = "No IDentificado".ToUpper();
                player = new SoundPlayer(direccion);
                player.Play();
            }
            else
            {
                string CompaniaID = Log.Utilidades.GetCompaniaAlterna(Log, Log.CompaniaID, Log.token);

                // Both labels must hold numeric text. Limpiar sets them to "0" for a new shipment.
                double paquetes = double.Parse(lPaquetes.Text);
                int valijas = int.Parse(lvalijas.Text);

                lRec = new EmbarqueDetalle();
                lRec.Sello1 = c.Sello1;
                lRec.Sello2 = c.Sello2;
                // Numero is taken from the typed text, while the weight lookup below uses
                // c.Numero.
                lRec.Numero = tbTracking.Text;
                lRec.PesoF = c.Peso;

                lRec.Peso = Log.Utilidades.ContenedorPaquetePeso(Log.CompaniaID, c.Numero, Log);
                LscontenedorES.Add(lRec);
                Log.LscontenedorES = LscontenedorES;

                // The container count is recomputed from the list length, while packages
                // accumulate. With lPaquetes at "3" and c.Cantidad at "2", the label becomes "5".
                lvalijas.Text = this.LscontenedorES.Count().ToString();
                lPaquetes.Text = (paquetes + double.Parse(c.Cantidad)).ToString();
               

                gridControl1.DataSource = LscontenedorES;

                // Clearing and refocusing the box readies it for the next scan.
                tbTracking.Text = string.Empty;

                tbTracking.Focus();

                gridControl1.RefreshDataSource();

                direccion = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Procesado.wav";
                lError.Text = "!!!PROCESADO!!!".ToUpper();
                player = new SoundPlayer(direccion);
                player.Play();
            }
        }
        /// <summary>
        /// Set by CargarValidado when the loaded record has a master number, and cleared by
        /// Limpiar.
        /// </summary>
        public Boolean Editando { get; set; }
        /// <summary>
        /// While Editando is set, this shows a message, clears tbTracking and plays Tic.wav if the
        /// file exists. Otherwise it empties Log.Archvio and opens ucEmbarque with this form as the
        /// third argument; barButtonItem3 opens the same control without the form.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if(Editando)
            {

                String direccion = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Tic.wav";
                lError.Text = "!!DEBE CANCELAR O GUARDAR PARA PODER EDITAR OTRO!!";
                tbTracking.Text = string.Empty;
               
                SoundPlayer player = new SoundPlayer(direccion);
                if (File.Exists(direccion))
                    if (File.Exists(direccion))
                        player.Play();

            }
            else
            {

                Log.Archvio = "";

                ucEmbarque o = new ucEmbarque(Log, string.Empty,this);
                FlyoutDialog.Show(this, o);
            }
        }

        private void labelControl5_Click(object sender, EventArgs e) { }
        private void labelControl4_Click(object sender, EventArgs e)  { }
        private void labelControl3_Click(object sender, EventArgs e)  { }
        private void labelControl12_Click(object sender, EventArgs e) { }
        private void labelControl9_Click(object sender, EventArgs e)  { }
        private void labelControl10_Click(object sender, EventArgs e) { }

        /// <summary>
        /// Puts a chosen client's ID into the shipper label and its name into the shipper box.
        /// </summary>
        public void ChageDatasSuplidores(Clientes c)
        {
            lEmbarcador.Text = c.Idcliente;
            bEmbarcador.Text = c.ClienteNombre;
        }
        /// <summary>
        /// Looks up the typed shipper text by name. A client with an ID fills the fields directly;
        /// otherwise UcsSuplidores opens with a filter for category 02 and the current company.
        /// </summary>
        private void bSuplidor_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {


            Clientes c = new Clientes();
            string cliente = bEmbarcador.Text;

            c = Log.Utilidades.GetClientesbyName(cliente, Log);

            if (c.Idcliente != null)
            {
                ChageDatasSuplidores(c);
            }
            else
            {
                // The argument is itself a SQL string-expression fragment in which char(39)
                // produces each quote character.
                UcsSuplidores o = new UcsSuplidores(Log, "'CategoriaID=' + char(39) + '02' + char(39) + 'and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39)", this);
                FlyoutDialog.Show(this, o);
            }
        }

        /// <summary>
        /// Same flow for the consignee: a name match fills both consignee and notify party through
        /// ChangeDatas; otherwise ucClientes opens with a LIKE filter on the typed text.
        /// </summary>
        private void bConsignatario_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {


            Clientes c = new Clientes();
            string cliente = bConsignatario.Text;

            c = Log.Utilidades.GetClientesbyName(cliente, Log);

            if (c.Idcliente != null)
            {
                ChangeDatas(c);
                

            }
            else
            {

                // Quotes are quadrupled because the text sits inside a literal that is nested in
                // another literal; a typed O'Neil becomes O''''Neil here.
                ucClientes o = new ucClientes(Log, "'ClienteNombre like' + char(39) + '%" + (cliente ?? "").Replace("'", "''''") + "%' + char(39) + ' and CompaniaID=' + char(39) + '" + (Log.CompaniaID ?? "").Replace("'", "''''") + "' + char(39)",this);
                FlyoutDialog.Show(this, o);
            }


        }
        /// <summary>
        /// The consignee and the notify party both receive the same client.
        /// </summary>
        public void ChangeDatas(Clientes c)
        {
            lConsignatario.Text = c.Idcliente;
            lNotificacion.Text = c.Idcliente;

            bConsignatario.Text = c.ClienteNombre;
            bNotificar.Text = c.ClienteNombre;
        }

        /// <summary>
        /// Sets Log.Archvio and Log.Tabla, opens ucEmbarque without this form, and calls Limpiar
        /// after FlyoutDialog.Show returns.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            Log.Archvio = "coEmbarque.aspx";
            Log.Tabla = "coEmbarque";
            ucEmbarque o = new ucEmbarque(Log, string.Empty);
            FlyoutDialog.Show(this, o);
            Limpiar();
        }

        /// <summary>
        /// Reloads the origin port list for the chosen country and sets the port to -1. If the
        /// query has no rows, the previous data source stays, but the editor is still enabled.
        /// </summary>
        private void cbPaisOrigen_EditValueChanged(object sender, EventArgs e) {

            DataSet ds = new DataSet();
            if (cbPaisOrigen.EditValue !=null)
            {
                ds = Log.Utilidades.GetPuertos(Log, cbPaisOrigen.EditValue.ToString());
                if (Log.Utilidades.GetRowData(ds))
                {

                    cbPuertoOrigen.Properties.DataSource = ds.Tables[0];
                    cbPuertoOrigen.Properties.DisplayMember = "Descripcion";
                    cbPuertoOrigen.Properties.ValueMember = "Codigo";
                    cbPuertoOrigen.EditValue = -1;

                }
                cbPuertoOrigen.Enabled = true;
            }
        }

        /// <summary>
        /// Destination counterpart of cbPaisOrigen_EditValueChanged, with the same handling when
        /// the query has no rows.
        /// </summary>
        private void cbPaisDestino_EditValueChanged(object sender, EventArgs e) {
            DataSet ds = new DataSet();
            if (cbPaisDestino.EditValue != null)
            {
                ds = Log.Utilidades.GetPuertos(Log, cbPaisDestino.EditValue.ToString());

                if (Log.Utilidades.GetRowData(ds))
                {

                    cbPuertodestino.Properties.DataSource = ds.Tables[0];
                    cbPuertodestino.Properties.DisplayMember = "Descripcion";
                    cbPuertodestino.Properties.ValueMember = "Codigo";
                    cbPuertodestino.EditValue = -1;
                }
                cbPuertodestino.Enabled = true;
            }
         }

        private void barStaticItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {}
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { Limpiar(); }

        /// <summary>
        /// Resets the form for a new shipment. LscontenedorES is emptied in place, so
        /// Log.LscontenedorES, which shares it, empties too. lEstatus goes back to "A" and Editando
        /// to false.
        /// </summary>
        public void Limpiar() {

            Embarque c = new Embarque();
            Editando = false;
            teReferencia1.Text = "";
            LscontenedorES.Clear();
            Log.LscontenedorES = LscontenedorES;
            lvalijas.Text = this.LscontenedorES.Count().ToString();
            gridControl1.DataSource = LscontenedorES;
            gridControl1.RefreshDataSource();

            cbPaisDestino.EditValue = c.PAIS_DESTINO;
            cbPaisOrigen.EditValue = c.PAIS_EMBARQUE;
            cbPuertodestino.EditValue = c.PUERTO_DESTINO;
            cbPuertoOrigen.EditValue = c.PUERTO_EMBARQUE;
            // These blank values from a new Embarque are replaced below by client names looked up
            // from default IDs.
            bConsignatario.EditValue = c.CONSIGNATARIO;
            bEmbarcador.EditValue = c.EMBARCADOR;
            cbTransportista.EditValue = c.TransaccionID;
            dateEdit1.DateTime = DateTime.Now;
            dateEdit2.EditValue = DateTime.Now;

            tbGuiaRuta.Text = c.NUMERO_DOCUMENTO_MASTER;
            bNotificar.Text = c.NOTIFICAR;

            tbTracking.Text = string.Empty;
            // The next number for series COSE is fetched and shown in barStaticItem1 before
            // anything is saved.
            string guia = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID,Log.CompaniaID,Log.OficinaID,"COSE",false);

            barStaticItem1.Caption = guia;

            lError.Text = string.Empty;

            lvalijas.Text = "0";
            // These "0" values are the numeric text that Escanear parses.
            lPaquetes.Text = "0";
            bConsignatario.EditValue = Log.Utilidades.GetClientes(of.ConsignatarioID, Log).ClienteNombre;
            bEmbarcador.EditValue = Log.Utilidades.GetClientes(of.EmbarcadorID, Log).ClienteNombre;
            bNotificar.EditValue = Log.Utilidades.GetClientes(of.ConsignatarioID, Log).ClienteNombre;
            lTransaccionID.Text = "";
            lEstatus.Text = "A";
            // A new list replaces the services. Code that still holds the old list no longer
            // matches what gridControl2 shows.
            lGuiasProductos = new List<coGuiasProductos>();
            gridControl2.DataSource = lGuiasProductos;
            gridControl2.RefreshDataSource();
        }

        /// <summary>
        /// Acts only on the first selected row it finds. It queues that row's number and the
        /// company in lpContenedoresDel, removes the item from LscontenedorES and returns. With two
        /// rows selected, one press removes one row.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {

            for (int i = 0; i < gridView1.RowCount; i++)
            {
                if (gridView1.IsRowSelected(i))
                {
                    // The number is read before removal, because after the removal handle i points
                    // at a different row.
                    string numeroabuscar = gridView1.GetRowCellValue(i, "Numero").ToString();

                    contenedoresDelete cc = new contenedoresDelete();
                    cc.Paquete = numeroabuscar;
                    cc.CompaniaID = Log.CompaniaID;
                    lpContenedoresDel.Add(cc);
                    // Row handle i is mapped to its list index, so sorting or grouping does not
                    // change which item is removed.
                    LscontenedorES.RemoveAt(gridView1.GetDataSourceRowIndex(i));
                    Log.LscontenedorES = LscontenedorES;
                    gridControl1.DataSource = Log.LscontenedorES;
                    gridControl1.RefreshDataSource();



                    return;
                }
            }

        }


        /// <summary>
        /// Blocks the save when GetmASTER returns the typed guide number and the shipment is not a
        /// loaded one ("M"). In that case it shows a message, plays Error.wav and clears the guide
        /// box; otherwise it calls Guardar.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (Log.Utilidades.GetmASTER(Log, tbGuiaRuta.Text) == tbGuiaRuta.Text && lEstatus.Text != "M")
            {
                String direccion = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";
                lError.Text = "!!Ya UTILIZADA!!";
                tbTracking.Text = string.Empty;

                player = new SoundPlayer(direccion);
                player.Play();
                tbGuiaRuta.Text = "";

                

            }
            else

            {
                Guardar();
            }
        }

        /// <summary>
        /// Clears Log.Pantalla and the Abierto flag when the window closes.
        /// </summary>
        private void coEmbarque_FormClosed(object sender, FormClosedEventArgs e)
        {
            Log.Pantalla = "";
            Abierto = false;
        }

        private void labelControl16_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens ucBL with the current bill-of-lading object and this form.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ucBL o = new ucBL(Log, this,coembarquebillLadings);
            FlyoutDialog.Show(this, o);
        }
        /// <summary>
        /// Replaces the held reference with the object passed in.
        /// </summary>
        public void CargarBL(coEmbarqueBillLadings bl)
        {
            coembarquebillLadings = bl;
        }

        private void gridControl1_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the Servicios flyout with this form.
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            Servicios o = new Servicios(Log, this);
            FlyoutDialog.Show(this, o);
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void labelControl16_Click_1(object sender, EventArgs e)
        {

        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cbTipoMov_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void bEmbarcador_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void gridControl1_Click(object sender, EventArgs e)
        {

        }

        private void r(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the CBLTCON selector and its label only when the movement type text is exactly
        /// "OCEAN" (case-sensitive); any other text hides both.
        /// </summary>
        private void cbTipoMov_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (this.cbTipoMov.Text == "OCEAN")
            {
                LTCON.Visible = true;
                CBLTCON.Visible = true;
            }
            else
            {
                LTCON.Visible = false;
                CBLTCON.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds lGuiasProductos from ProductosBLSevicios, filtered by company, carrier text,
        /// selected type text and destination country, and keeps only rows whose price is above
        /// zero when cast to numeric(18,2). Each row becomes an item with quantity "1", stamped
        /// with the user and the short date. With no rows, the list stays empty and gridControl2 is
        /// not refreshed.
        /// </summary>
        private void CBLTCON_SelectedIndexChanged(object sender, EventArgs e)
        {
            lGuiasProductos.Clear();
            // Without a destination country the query matches no services.
            string Pais = Convert.ToString(cbPaisDestino.EditValue);
            string tipomov = CBLTCON.Text;
            string transportista = cbTransportista.Text;
            // The combos' display text is used here, not their EditValue.
            string sql = @"SELECT CompaniaID,ProductoID,ProductoNombre,Precio,TIPO,Transportista "
                        + "FROM ProductosBLSevicios WITH(NOLOCK) WHERE CompaniaID='" + (Log.CompaniaID ?? "").Replace("'", "''") +"' AND Transportista='"+ (transportista ?? "").Replace("'", "''") + "'"
                        + " AND CAST(PRECIO AS numeric(18,2)) >0 AND TIPO='"+ (tipomov ?? "").Replace("'", "''") +"' and Pais='"+ Pais.Replace("'", "''") +"'";
           
            DataSet ds = new DataSet();
            ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", sql, Log.CompaniaID);

            if (Log.Utilidades.GetRowData(ds))
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    coGuiasProductos cg = new coGuiasProductos();
                    cg.CompaniaID = Log.CompaniaID;
                    cg.OficinaID = Log.OficinaID;
                    cg.Agregadoen = DateTime.Now.ToShortDateString();
                    cg.AgregadoPor = Log.usuarioID;
                    cg.Cantidad = "1";
                    cg.productoID = ds.Tables[0].Rows[i]["ProductoID"].ToString();
                    cg.nombre = ds.Tables[0].Rows[i]["ProductoNombre"].ToString();
                    cg.Precio = ds.Tables[0].Rows[i]["Precio"].ToString();
                    lGuiasProductos.Add(cg);
                }

                gridControl2.DataSource = lGuiasProductos;
                gridControl2.RefreshDataSource();
            }
        }

        private void cbPuertoOrigen_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When the box is left holding a guide number that is already used, this gives the same
        /// error and clearing as the save button.
        /// </summary>
        private void tbGuiaRuta_Leave(object sender, EventArgs e)
        {
            if(!string.IsNullOrEmpty(tbGuiaRuta.Text))
            {
                // Like the save check, this skips a loaded shipment marked "M" in lEstatus.
                if (Log.Utilidades.GetmASTER(Log, tbGuiaRuta.Text) == tbGuiaRuta.Text && lEstatus.Text != "M")
                {
                    String direccion = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";
                    lError.Text = "!!Ya UTILIZADA!!";
                    tbTracking.Text = string.Empty;

                    player = new SoundPlayer(direccion);
                    player.Play();
                    tbGuiaRuta.Text = "";
                }
            }
        }

        private void labelControl19_Click(object sender, EventArgs e)
        {

        }

        private void labelControl20_Click(object sender, EventArgs e)
        {

        }

        private void lvalijas_Click(object sender, EventArgs e)
        {

        }

        private void labelControl7_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the form's components container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
