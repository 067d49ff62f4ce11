/*
 * Prepares the receiving form. Cargar resets the edit and tracking flags and builds a Form
 * Recognizer DocumentAnalysisClient. It also attaches one camera to both camera controls and loads
 * parameters and sounds. It then renames or hides controls according to the strings PL returns for
 * a fixed list of keys. After that it starts an un-awaited background task that loads the lookup
 * lists and the al_Token rows, sets the default supplier and creates a new IDADJunto, marshalling
 * every control change through Invoke when InvokeRequired is true. Form1_Load either shows the
 * usLogin flyout or, once logged in, binds the shared Log.ldPaquetes list and the optional tariff
 * lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data.Camera;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Camera;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Newtonsoft.Json;
using DataTable = System.Data.DataTable;

namespace sylaTro {
    using System.Reflection;
    using Azure;
    using Azure.AI.FormRecognizer.DocumentAnalysis;
    using DevExpress.XtraEditors.DXErrorProvider;
    using AutoUpdaterDotNET;
    
    public partial class Form1 : XtraForm {
        /// <summary>
        /// The part before Task.Run touches controls directly on the calling thread, while
        /// everything inside the task goes through Invoke. The task is started and not awaited, so
        /// Cargar returns before the route, category, service and other lookup editors have data,
        /// and code running right after Cargar can still see them empty.
        /// </summary>
        public void Cargar()
        {
            // Clears the per-session flags, so a new receiving starts with no category chosen and
            // outside edit mode.
            categoriaselect = false;
            Editando = false;
            // The scan counter restarts at "0", and the country labels are cleared, with "-" shown
            // in place of the name.
            lscan.Text = "0";
                lpaisID.Text = "";
                lPaisNC.Text = "-";
                _azureEndpoint = "https://australiaeast.api.cognitive.microsoft.com/";
                _azureKey = "YOUR_AZURE_FORM_RECOGNIZER_KEY";
                // The endpoint and key fields are assigned just above because the constructor
                // reads them. The client is built once here and kept in _documentClient.
                _documentClient = new DocumentAnalysisClient(
                    new Uri(_azureEndpoint), new AzureKeyCredential(_azureKey));
                // Find returns the first device in list order whose Name contains the text in
                // Log.cbCam. If two cameras both match, the earlier one is used. Both camera
                // controls get that same device, and only cameraControl2 is started here.
                var av = CameraControl.GetDevices().Find(x => x.Name.Contains(Log.cbCam));
                cameraControl1.Device = CameraControl.GetDevice(av);
                cameraControl2.Device = CameraControl.GetDevice(av);
                cameraControl2.Start(CameraControl.GetDevice(av));

            // Resets the tracking flags so the next tracking read starts unprocessed.
            estrackingtProcesado = false;
            trackingleido = false;
            // lparametros must be loaded here, before Task.Run, because the background task passes
            // it to GetPoliticas. Moving this line after the task would let GetPoliticas run with
            // the old value.
            lparametros = Log.Utilidades.GetParametros("1", Log);
            lSonidos = Log.Utilidades.GetSonidos(Log, Objeto);


            // When PL("Maritimo") returns "1", barButtonItem14 is hidden. Any other value leaves
            // its visibility untouched.
            if (PL("Maritimo") == "1")
            {
                barButtonItem14.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            timmerset();
            // For each key, a null PL result skips the key entirely, so its controls keep their
            // current text and visibility. For "CambiarNombre…" and "CambiarTitulo…" keys, a
            // non-empty value becomes the caption and an empty string restores fixed default text.
            // For "Oculta…" keys, only the exact value "1" hides the control, and any other
            // non-null value shows it. Example: PL("CambiarNombreFOB") returning "CIF" sets
            // labelControl14 to "CIF", while "" sets it back to "FOB".
            string[] separador = {"CambiarTituloRecpcionPq","CambiarTituloRecpcionDatosPq","CambiarNombreCodigoCliente", "SEDUsuario", "CambiarNombreCancelar", "OcultaPiezas", "OcultaAplicaSeguro", "OcultaPrepago", "OcultaRetener", "OcultaGeneraFactura", "OcultaFacturaComercial", "OcultaValorDeclarado", "CambiarNombreFOB", "CambiarNombreCant","CambiarNombrePiezas" };
            foreach (string s in separador){
                if (PL(s) != null){
                    // PL is called a second time here, and t holds that second result for every
                    // comparison below.
                    string t = PL(s);
                    if (s == "OcultarCamposEp"){
                        if (t.ToUpper().Contains(Log.usuarioID.ToUpper())){
                            labelControl24.Visible = true;
                            tbSED.Visible = true;
                        } else{
                            labelControl24.Visible = false;
                           tbSED.Visible = false;
                        }
                    } 
                    if (s == "CambiarNombreCodigoCliente")
                    {
                        if (t != "") {
                            labelControl1.Text = t;
                            // The shift is relative to the label's current location. Each run of
                            // Cargar with a non-empty value therefore moves labelControl1 another
                            // 15 pixels left.
                            labelControl1.Location = new Point(labelControl1.Location.X -15, labelControl1.Location.Y);
                        }else {
                            labelControl1.Text = "Codigo";
                        }
                    } 
                     if (s == "CambiarTituloRecpcionDatosPq")
                    {
                        if (t != "") {
                            groupControl2.Text = t;
                        }else {
                            // An empty value gives this group title the text "Codigo", the same
                            // fallback used for groupControl1 and labelControl1.
                            groupControl2.Text = "Codigo";
                        }
                    }
                     if (s == "CambiarTituloRecpcionPq")
                    {
                        if (t != "") {
                            groupControl1.Text = t;
                        }else {
                            groupControl1.Text = "Codigo";
                        }
                    }
                     if (s == "CambiarNombreFOB")
                    {
                        if (t != "") {
                            labelControl14.Text = t;
                        }else {
                            labelControl14.Text = "FOB";
                        }
                    }
                    if (s == "CambiarNombreCancelar")
                    {
                        if (t != "") {
                            // The Cancelar bar button takes the custom caption, or "Cancelar" when
                            // the value is empty.
                            barButtonItem5.Caption = t;
                        }else {
                            barButtonItem5.Caption = "Cancelar";
                        }
                    }
                     if (s == "CambiarNombreCant")
                    {
                        if (t != "") {
                            labelControl21.Text = t;
                            // The same value also names the checkbox, prefixed with "Fijar ".
                            // Example: "Bultos" gives the label "Bultos" and the checkbox "Fijar
                            // Bultos".
                            ckCantMuli.Text = "Fijar " + t;
                        }else {
                            labelControl21.Text = "Cant Mult:";
                             ckCantMuli.Text = "Fijar Cant M.";
                        }
                    }
                     if (s == "CambiarNombrePiezas")
                    {
                        if (t != "") {
                            // Only the caption changes here. Whether the pieces label is visible
                            // is decided separately by the OcultaPiezas key.
                            labelControl13.Text = t;
                        }else {
                            labelControl13.Text = "Piezas";
                        }
                    }
                       if (s == "OcultaAplicaSeguro")
                    {
                        if (t == "1") {
                            // A value of "1" hides the insurance checkbox, and any other non-null
                            // value makes it visible again.
                            ceSeguro.Visible = false;
                         } else{
                            ceSeguro.Visible = true;
                        }
                    }
                        if (s == "OcultaPrepago")
                    {
                        if (t == "1") {
                            cePRePago.Visible = false;
                         } else{
                            cePRePago.Visible = true;
                        }
                    }
                        if (s == "OcultaRetener")
                    {
                        if (t == "1") {
                            // The retain checkbox and the reason lookup are always hidden or shown
                            // together.
                            ckREtener.Visible = false;
                            cbRazon.Visible = false;
                        } else{
                            ckREtener.Visible = true;
                            cbRazon.Visible = true;
                        }
                    }
                        if (s == "OcultaPiezas")
                    {
                        // Hiding the pieces controls also forces ckPiezas to checked, so it stays
                        // checked while the user cannot reach it. Showing them sets ckPiezas to
                        // unchecked, overwriting whatever state it had.
                        if (t == "1"){
                            sePiezas.Visible = false;
                            labelControl13.Visible = false;
                            ckPiezas.Checked = true;
                            ckPiezas.Visible = false;
                        } else{
                            sePiezas.Visible = true;
                            labelControl13.Visible = true;
                            ckPiezas.Checked = false;
                            ckPiezas.Visible = true;
                        }
                    }
                    if (s == "OcultaGeneraFactura")
                    {
                        if (t == "1") {
                            // Hides the generic-invoice checkbox. The background task may still
                            // check it later through GenerarFactGenerica, so it can end up checked
                            // while hidden.
                            ckfacturagenerica.Visible = false;
                        } else{
                            ckfacturagenerica.Visible = true;
                        }
                    }
                     if (s == "OcultaFacturaComercial")
                    {
                        if (t == "1") {
                            ckFactura.Visible = false;
                        } else{
                            ckFactura.Visible = true;
                        }
                    }
                    if (s == "OcultaValorDeclarado")
                    {
                        if (t == "1") {
                            // The FOB spin editor and its label labelControl10 are hidden or shown
                            // together.
                            seFOB.Visible = false;
                            labelControl10.Visible = false;
                        } else{
                            seFOB.Visible = true;
                            labelControl10.Visible = true;
                        }
                    }
                }
            }

            // tbEmpaque is visible only when the value is exactly "1". In the other branch
            // labelControl25 is hidden as well. The "1" branch never sets labelControl25, so it
            // keeps its existing visibility there.
            if (PL("RalteNiaValijaAutomatica") == "1")
            {
                // Cargar runs this part on the calling thread, so InvokeRequired is false when
                // that is the UI thread. The Invoke path only matters when Cargar is called from
                // another thread.
                if (tbEmpaque.InvokeRequired)
                {
                    tbEmpaque.Invoke( new MethodInvoker(()=> {
                        tbEmpaque.Visible = true;
                    }));
                }
                else
                {
                    tbEmpaque.Visible = true;
                }
            }
            else
            {
                if (tbEmpaque.InvokeRequired)
                {
                    tbEmpaque.Invoke(  new MethodInvoker(() =>{
                        tbEmpaque.Visible = false;
                    }));
                }
                else
                {
                    tbEmpaque.Visible = false;
                }
                    

                if (labelControl25.InvokeRequired)
                {
                    labelControl25.Invoke( new MethodInvoker(() =>{
                        labelControl25.Visible = false;
                    }));
                }
                else
                {
                    labelControl25.Visible = false;
                }
             
            }

            // The package-reference box follows the same rule: visible only for the value "1",
            // hidden for anything else, including null.
            if (PL("PaqueteReferencia") == "1")
            {

                if (tbPaqReferencia.InvokeRequired)
                {
                    tbPaqReferencia.Invoke( new MethodInvoker(()=> {
                        tbPaqReferencia.Visible = true;
                    }));
                }
                else
                {
                    tbPaqReferencia.Visible = true;
                }

            }
            else
            {
                if (tbPaqReferencia.InvokeRequired)
                {
                    tbPaqReferencia.Invoke(new MethodInvoker(()=> {
                        tbPaqReferencia.Visible = false;
                    }));
                }
                else
                {
                    tbPaqReferencia.Visible = false;
                }
            }

            // Each query below runs off the UI thread. Each result is applied through
            // Control.Invoke, which blocks the worker until the UI thread has run the delegate.
            // Because of that, reusing dss for the next query after an Invoke returns does not
            // change the table already bound.
            Task.Run(() => {
                            Thread.CurrentThread.IsBackground = true;
                            // Replaces the shared Log.ldPaquetes with a new empty list and rebinds
                            // bindingSource1 to it. Any packages held in Log before Cargar are no
                            // longer shown.
                            Log.ldPaquetes = new List<Paquetes>();
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new MethodInvoker(() => {
                                    bindingSource1.DataSource = Log.ldPaquetes;
                                }));
                            }
                            else
                            {
                                bindingSource1.DataSource = Log.ldPaquetes;
                            }
                            DataSet dss = new DataSet();
                            // Uses the lparametros loaded before the task started.
                            GetPoliticas(lparametros);
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new MethodInvoker(() => {
                                    // barButtonItem8 is hidden on every run, whatever the
                                    // parameters and policies say.
                                    barButtonItem8.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                                }));
                            }
                            else
                            {
                                barButtonItem8.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                            }
                            dss = Log.Utilidades.GetRutas(Log);
                            // Each lookup below is bound only when Log.Utilidades.GetRowData
                            // returns true for its set. Otherwise the editor keeps its previous
                            // data source and value.
                            if (Log.Utilidades.GetRowData(dss)) {
                                if (cbRutas.InvokeRequired)
                                {

                                    cbRutas.Invoke(new MethodInvoker(()=> {
                                        this.cbRutas.Properties.DataSource = dss.Tables[0];
                                        this.cbRutas.Properties.DisplayMember = "RutaNombre";
                                        this.cbRutas.Properties.ValueMember = "IdRuta";
                                        // EditValue -1 leaves no route selected unless some row
                                        // has IdRuta equal to -1. The same pattern is used for
                                        // reasons, services and package types.
                                        this.cbRutas.EditValue = -1;
                                    }));
                                }
                                else {
                                    this.cbRutas.Properties.DataSource = dss.Tables[0];
                                    this.cbRutas.Properties.DisplayMember = "RutaNombre";
                                    this.cbRutas.Properties.ValueMember = "IdRuta";
                                    this.cbRutas.EditValue = -1;
                                }
                            }
                            dss = Log.Utilidades.GetRazones(Log);
                            if (Log.Utilidades.GetRowData(dss)) {
                                if (cbRazon.InvokeRequired)
                                {
                                    cbRazon.Invoke(new MethodInvoker(() => {
                                        this.cbRazon.Properties.DataSource = dss.Tables[0];
                                        this.cbRazon.Properties.DisplayMember = "RazonNombre";
                                        this.cbRazon.Properties.ValueMember = "IdRazon";
                                        // The reason lookup is filled even when OcultaRetener has
                                        // hidden it.
                                        this.cbRazon.EditValue = -1;
                                    }));
                                }
                                else {
                                    this.cbRazon.Properties.DataSource = dss.Tables[0];
                                    this.cbRazon.Properties.DisplayMember = "RazonNombre";
                                    this.cbRazon.Properties.ValueMember = "IdRazon";
                                    this.cbRazon.EditValue = -1;
                                }
                            }
                            dss = Log.Utilidades.GetContenido(Log);
                            if (Log.Utilidades.GetRowData(dss)) {
                                // Suggestions are read from column index 1 of each row, by
                                // position rather than by name, so the column order of the
                                // GetContenido result matters. The same full table is also bound
                                // to cbContenido by the "Contenido" and "ContenidoID" columns.
                                AutoCompleteStringCollection DataCollection = new AutoCompleteStringCollection();
                                if (teDescripcion.InvokeRequired)
                                {

                                    teDescripcion.Invoke(new MethodInvoker(()=> {
                                        this.teDescripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SetTab);
                                        this.teDescripcion.AutoCompleteSource = AutoCompleteSource.CustomSource;
                                        this.teDescripcion.AutoCompleteMode = AutoCompleteMode.Suggest;
                                        foreach (DataRow dr in dss.Tables[0].Rows) {
                                            DataCollection.Add(dr[1].ToString());
                                        }
                                        // The custom source is assigned after the collection is
                                        // filled. AutoCompleteMode.Suggest then lists matching
                                        // entries in a drop-down without completing the text
                                        // inline.
                                        this.teDescripcion.AutoCompleteCustomSource = DataCollection;
                                        this.cbContenido.Properties.DataSource = dss.Tables[0];
                                        this.cbContenido.Properties.DisplayMember = "Contenido";
                                        this.cbContenido.Properties.ValueMember = "ContenidoID";
                                    }));

                                }
                                else
                                {
                                    this.teDescripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SetTab);
                                    this.teDescripcion.AutoCompleteSource = AutoCompleteSource.CustomSource;
                                    this.teDescripcion.AutoCompleteMode = AutoCompleteMode.Suggest;
                                    foreach (DataRow dr in dss.Tables[0].Rows) {
                                        DataCollection.Add(dr[1].ToString());
                                    }
                                    this.teDescripcion.AutoCompleteCustomSource = DataCollection;
                                    this.cbContenido.Properties.DataSource = dss.Tables[0];
                                    this.cbContenido.Properties.DisplayMember = "Contenido";
                                    this.cbContenido.Properties.ValueMember = "ContenidoID";
                                }
                            }
                            dss = Log.Utilidades.getSuplidoreslist(Log);
                            if (Log.Utilidades.GetRowData(dss)) {
                                AutoCompleteStringCollection DataCollection = new AutoCompleteStringCollection();
                                // The check uses teDescripcion, but the changes target
                                // bSuplidorNombre. Both controls live on this form's thread, so
                                // the check gives the same answer for either.
                                if (teDescripcion.InvokeRequired)
                                {

                                    teDescripcion.Invoke(new MethodInvoker(() => {
                                        this.bSuplidorNombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SetTab);
                                        this.bSuplidorNombre.AutoCompleteSource = AutoCompleteSource.CustomSource;
                                        this.bSuplidorNombre.AutoCompleteMode = AutoCompleteMode.Suggest;
                                        foreach (DataRow dr in dss.Tables[0].Rows) {
                                            // Supplier-name suggestions also come from column
                                            // index 1 by position.
                                            DataCollection.Add(dr[1].ToString());
                                        }
                                        this.bSuplidorNombre.AutoCompleteCustomSource = DataCollection;
                                    }));

                                }
                                else
                                {
                                    this.bSuplidorNombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SetTab);
                                    this.bSuplidorNombre.AutoCompleteSource = AutoCompleteSource.CustomSource;
                                    this.bSuplidorNombre.AutoCompleteMode = AutoCompleteMode.Suggest;
                                    foreach (DataRow dr in dss.Tables[0].Rows) {
                                        DataCollection.Add(dr[1].ToString());
                                    }
                                    this.bSuplidorNombre.AutoCompleteCustomSource = DataCollection;
                                }
                            }
                            // lFobaction is loaded here with an empty second argument and no
                            // GetRowData check.
                            lFobaction = Log.Utilidades.GetFOBAccion(Log, "");
                            dss = Log.Utilidades.GetCategoria(Log);
                            if (Log.Utilidades.GetRowData(dss))
                            {
                                if (cbCategoria.InvokeRequired)
                                {

                                    cbCategoria.Invoke(new MethodInvoker(() => {
                                        this.cbCategoria.Properties.DataSource = dss.Tables[0];
                                        this.cbCategoria.Properties.DisplayMember = "CategoriaNombre";
                                        this.cbCategoria.Properties.ValueMember = "CategoriaID";
                                        // The loop compares each item's Description with "NORMAL"
                                        // exactly, so the match is case-sensitive. Example: items
                                        // "URGENTE","NORMAL" match at i = 1, and that item's Value
                                        // becomes EditValue and its CheckState is set to Checked.
                                        // If no item matches, nothing is preselected. If several
                                        // match, each one is checked, and the last match sets
                                        // EditValue.
                                        for (int i = 0; i != cbCategoria.Properties.Items.Count; i++)
                                        {
                                            if (cbCategoria.Properties.Items[i].Description == "NORMAL")
                                            {
                                                this.cbCategoria.EditValue = cbCategoria.Properties.Items[i].Value;
                                                this.cbCategoria.Text = "NORMAL";
                                                this.cbCategoria.Properties.Items[i].CheckState = System.Windows.Forms.CheckState.Checked;
                                            }
                                        }
                                    }));

                                }
                                else
                                {
                                    this.cbCategoria.Properties.DataSource = dss.Tables[0];
                                    this.cbCategoria.Properties.DisplayMember = "CategoriaNombre";
                                    this.cbCategoria.Properties.ValueMember = "CategoriaID";
                                    for (int i = 0; i != cbCategoria.Properties.Items.Count; i++)
                                    {
                                        if (cbCategoria.Properties.Items[i].Description == "NORMAL")
                                        {
                                            this.cbCategoria.EditValue = cbCategoria.Properties.Items[i].Value;
                                            this.cbCategoria.Text = "NORMAL";
                                            this.cbCategoria.Properties.Items[i].CheckState = System.Windows.Forms.CheckState.Checked;
                                        }
                                    }

                                }
                            }
                            DataSet dsss = new DataSet();
                            dsss = Log.Utilidades.GetFletes(Log);
                            if (Log.Utilidades.GetRowData(dsss)) {
                                if (cbServicios.InvokeRequired)
                                {

                                    cbServicios.Invoke(new MethodInvoker(()=> {
                                        this.cbServicios.Properties.DataSource = dsss.Tables[0];
                                        this.cbServicios.Properties.DisplayMember = "ServicioNombre";
                                        this.cbServicios.Properties.ValueMember = "idServicio";
                                        // Services follow the same binding pattern, with
                                        // "ServicioNombre" displayed, "idServicio" as the value
                                        // and no preselection at -1.
                                        this.cbServicios.EditValue = -1;
                                    }));
                                }
                                else
                                {
                                    this.cbServicios.Properties.DataSource = dsss.Tables[0];
                                    this.cbServicios.Properties.DisplayMember = "ServicioNombre";
                                    this.cbServicios.Properties.ValueMember = "idServicio";
                                    this.cbServicios.EditValue = -1;
                                }
                            }
                            DataSet dsssP = new DataSet();
                            // Only the package types returned for "P" are listed in cbEnvases.
                            dsssP = Log.Utilidades.GetTipoDePaquetes(Log, "P");
                            if (Log.Utilidades.GetRowData(dsssP)) {
                                if (cbEnvases.InvokeRequired)
                                {

                                    cbEnvases.Invoke( new MethodInvoker(() => {
                                        this.cbEnvases.Properties.DataSource = dsssP.Tables[0];
                                        this.cbEnvases.Properties.DisplayMember = "TipoDePaqueteNombre";
                                        this.cbEnvases.Properties.ValueMember = "IdTipoDePaquete";
                                        this.cbEnvases.EditValue = -1;
                                    }));
                                }
                                else
                                {
                                    this.cbEnvases.Properties.DataSource = dsssP.Tables[0];
                                    this.cbEnvases.Properties.DisplayMember = "TipoDePaqueteNombre";
                                    this.cbEnvases.Properties.ValueMember = "IdTipoDePaquete";
                                    this.cbEnvases.EditValue = -1;
                                }
                            }
                            DataSet dssdstsP = new DataSet();
                            // The carriers are requested with the argument "05". Unlike the other
                            // lookups, EditValue is the string "OTROS", so a carrier is
                            // preselected only if some IdViaDeEntrega equals "OTROS".
                            dssdstsP = Log.Utilidades.GetTransportistav2(Log, "05");
                            if (Log.Utilidades.GetRowData(dssdstsP)) {
                                if (cbTransportista.InvokeRequired)
                                {

                                    cbTransportista.Invoke(new MethodInvoker(() => {
                                        this.cbTransportista.Properties.DataSource = dssdstsP.Tables[0];
                                        this.cbTransportista.Properties.DisplayMember = "ViaDeEntregaNombre";
                                        this.cbTransportista.Properties.ValueMember = "IdViaDeEntrega";
                                        this.cbTransportista.EditValue = "OTROS";
                                    }));
                                }
                                else
                                {
                                    this.cbTransportista.Properties.DataSource = dssdstsP.Tables[0];
                                    this.cbTransportista.Properties.DisplayMember = "ViaDeEntregaNombre";
                                    this.cbTransportista.Properties.ValueMember = "IdViaDeEntrega";
                                    this.cbTransportista.EditValue = "OTROS";
                                }
                            }
                            // montaHp becomes true only when sys.tables lists al_Token and the
                            // first cell reads "1". Databases without that table skip the al_Token
                            // select below.
                            var montaHp = false;
                            DataSet table = new DataSet();
                            string text = "select 1 from sys.tables where name='al_Token'";
                            // The result is checked for tables and rows before any cell is read,
                            // so an empty set leaves montaHp false.
                            table = Log.Utilidades.ExecSqlDirect(Log.token, "V", text, "01");
                            if (table.Tables.Count > 0)
                            {
                                if (table.Tables[0].Rows.Count > 0) {
                                    if (table.Tables[0].Rows[0][0].ToString() == "1")
                                    {
                                        montaHp = true;
                                    }
                                }
                            }
                            if (montaHp) {
                                // Every row becomes a Receiving.al_Token: column 0 goes to tk and
                                // column 1 to Pais, by position. listado is not cleared here, so
                                // the new rows are appended after whatever it already holds.
                                table = Log.Utilidades.ExecSqlDirect(Log.token, "V", "Select * from al_Token", "01");
                                if (table.Tables.Count > 0)
                                {
                                    if (table.Tables[0].Rows.Count > 0) {
                                        for (int i = 0; i < table.Tables[0].Rows.Count; i++) {
                                            Receiving.al_Token r = new Receiving.al_Token();
                                            r.tk = table.Tables[0].Rows[i][0].ToString();
                                            r.Pais = table.Tables[0].Rows[i][1].ToString();
                                            listado.Add(r);
                                        }
                                    }
                                }
                            }
                            // The supplier office found for the current company and office is
                            // passed through LenCliente before querying SuplidorsCaracteristicas.
                            string oficina = LenCliente(Util.GetOficinaSuplidor(Log.CompaniaID, Log.OficinaID,Log));
                            DataSet sugns = Log.Utilidades.SuplidorsCaracteristicas(Log.CompaniaID, oficina);
                            if (Log.Utilidades.GetRowData(sugns)) {
                                if (bSuplidor.InvokeRequired)
                                {

                                    bSuplidor.Invoke(new MethodInvoker(()=> {
                                        // Only the first row of the result is used. It supplies
                                        // the default SuplidorID and SuplidorNombre, and both
                                        // boxes are left unchanged when GetRowData rejects the
                                        // set.
                                        bSuplidor.Text = sugns.Tables[0].Rows[0]["SuplidorID"].ToString();
                                    }));
                                }
                                else
                                {
                                    bSuplidor.Text = sugns.Tables[0].Rows[0]["SuplidorID"].ToString();
                                }

                                if (bSuplidorNombre.InvokeRequired)
                                {
                                    bSuplidorNombre.Invoke(new MethodInvoker(()=> {
                                        bSuplidorNombre.Text = sugns.Tables[0].Rows[0]["SuplidorNombre"].ToString();
                                    }));
                                }
                                else
                                {
                                    bSuplidorNombre.Text = sugns.Tables[0].Rows[0]["SuplidorNombre"].ToString();
                                }
                            }
                            // Focus moves to the tracking box only after all lookups are loaded,
                            // so keyboard input goes there once loading is done.
                            if (tbTracking.InvokeRequired)
                                {
                                    tbTracking.Invoke(new MethodInvoker(()=> {
                                        tbTracking.Focus();
                                    }));
                                }
                                else
                                {
                                    tbTracking.Focus();
                                }
                            // A fresh GUID string is created on each run of Cargar, so consecutive
                            // receivings never share an IDADJunto.
                            IDADJunto = System.Guid.NewGuid().ToString();

                     

                            // Log.Pantalla is set from inside the task. It changes only after all
                            // the loads above have finished, not when Cargar returns.
                            Log.Pantalla = "Form1";

                            // This runs after the synchronous OcultaGeneraFactura handling, so the
                            // checkbox can be checked even while it is hidden.
                            if (PL("GenerarFactGenerica") == "1")
                            {
                                if (ckfacturagenerica.InvokeRequired)
                                {
                                    ckfacturagenerica.Invoke(
                                        new MethodInvoker(()=> {
                                            ckfacturagenerica.Checked = true;
                                        }));
                                }
                                else
                                {
                                    ckfacturagenerica.Checked = true;
                                }
                            }
                            // A value of "1" hides the free-text description and leaves
                            // cbContenido as it is. Any other value shows teDescripcion and hides
                            // cbContenido. This code only ever hides cbContenido and never shows
                            // it.
                            if (PL("coContenidos") == "1")
                            {
                                if (teDescripcion.InvokeRequired)
                                {
                                    teDescripcion.Invoke(
                                        new MethodInvoker(() => {
                                            teDescripcion.Visible = false;
                                        }));
                                }
                                else
                                {
                                    teDescripcion.Visible = false;
                                }

                        
                            }
                            else
                            {
                                if (teDescripcion.InvokeRequired)
                                {
                                    teDescripcion.Invoke(
                                        new MethodInvoker(() => {
                                            teDescripcion.Visible = true;
                                        }));
                                }
                                else
                                {
                                    teDescripcion.Visible = true;
                                }
                                if (cbContenido.InvokeRequired)
                                {
                                    cbContenido.Invoke(
                                        new MethodInvoker(() => {
                                            this.cbContenido.Visible = false;
                                        }));
                                }
                                else
                                {
                                    this.cbContenido.Visible = false;
                                }

                            }
                        });

        }

        /// <summary>
        /// Runs on the UI thread, so, unlike the task in Cargar, it sets controls directly.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            var usuarioControl = new usLogin(formc);
            // When Log.Logueado is false, only the usLogin flyout is shown, and the package
            // binding and tariff lookup are skipped.
            if (!Log.Logueado)
            {
                FlyoutDialog.Show(this, usuarioControl);
            }
            else
            {
                // Log.ldPaquetes is replaced by lp only when it is null. A list already in Log,
                // such as the empty one Cargar creates, is kept and bound as it is.
                if (Log.ldPaquetes == null) {
                    Log.ldPaquetes = lp;
                }
                bindingSource1.DataSource = Log.ldPaquetes;
                // When PL("Arancel") returns "1", the tariff label and lookup are shown and bound
                // to GetAranceles. Unlike the lookups in Cargar, there is no GetRowData check, so
                // the set must contain at least one table. Any other value hides both controls.
                if (PL("Arancel") == "1")
                {
                    lArancel.Visible = true;
                    lbArancel.Visible = true;
                    DataSet dss = new DataSet();
                    dss = Log.Utilidades.GetAranceles(Log);
                    this.lbArancel.Properties.DataSource = dss.Tables[0];
                    this.lbArancel.Properties.DisplayMember = "ArancelNombre";
                    this.lbArancel.Properties.ValueMember = "ArancelID";
                    // EditValue -1 leaves no tariff selected unless an ArancelID equals -1.
                    this.lbArancel.EditValue = -1;
                }
                else
                {
                    lArancel.Visible = false;
                    lbArancel.Visible = false;
                }
            }
        }
    }
}
