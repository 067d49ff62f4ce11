/*
 * Drives one WinForms screen for building a PMC, a unit identified by a serial number picked in
 * luUDLS, from scanned containers and loose packages, and writing it to the database through
 * Log.Utilidades. Each Return in tbTracking resolves the scan first as a container and then as a
 * package, appends an EmbarqueDetalle row to a list shared with Log.LscontenedorES, and updates
 * the package, count and weight labels. Saving splits that list by Sello1: rows whose seal differs
 * from the PMC number are containers, rows equal to it are loose packages grouped into one
 * coContenedores record. Editar reloads an existing PMC by replaying each stored number through
 * EscanearEdit and sets Estatus to "M", which routes the next save through the edit branch.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using sylaTro.wsPrint;
using Newtonsoft.Json;
using SdkApi.Desktop;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Globalization;
using System.Media;

namespace sylaTro
{
    public class PCM : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Selects the save branch: "M" (set after Editar loads a PMC) takes the edit branch; "A"
        /// (set by Limpiar) or the initial null takes the create branch.
        /// </summary>
        public string Estatus { get; set; }
        /// <summary>
        /// Static, so every instance shares one flag: it becomes true when the Acceso constructor
        /// runs and false when any instance closes.
        /// </summary>
        public static bool Abierto { get; set; }
        private string Objeto = "PCM";
        /// <summary>
        /// Replaced by a new player on every scan or error, so only the latest sound object is kept
        /// here.
        /// </summary>
        private System.Media.SoundPlayer player = new System.Media.SoundPlayer();
        /// <summary>
        /// The scanned rows bound to gridControl1; the same list object is also stored in
        /// Log.LscontenedorES, so changes through either reference show in both.
        /// </summary>
        private List<EmbarqueDetalle> LscontenedorES = new List<EmbarqueDetalle>();
        private Util ur = new Util();
        private Acceso Log = new Acceso();
        private List<coGuiasProductos> lGuiasProductos = new List<coGuiasProductos>();
        /// <summary>
        /// Parameter rows loaded once in the constructor; every sound path reads the "fb_media"
        /// entry from here, and without that entry the lookup yields null and the member access
        /// throws.
        /// </summary>
        private List<Parametros> lparametros = new List<Parametros>();
        private EmbarqueDetalle lRec = new EmbarqueDetalle();
        private Oficinas of = new Oficinas();

        private List<contenedoresDelete> lpContenedoresDel = new List<contenedoresDelete>();
        private coEmbarqueBillLadings coembarquebillLadings = new coEmbarqueBillLadings();

        private System.ComponentModel.IContainer components = null;


        public PCM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Form entry point used with a session: it stores the Acceso, marks the form open, links
        /// an empty scan list into Log, and fills the three lookups before any scan can run.
        /// </summary>
        public PCM(Acceso a)
        {
            InitializeComponent();

            Log = a;
            Abierto = true;

            LscontenedorES = new List<EmbarqueDetalle>();
            // Shares the list by reference so that the Return handler and the save code, which
            // read Log.LscontenedorES, see the rows added through LscontenedorES.
            Log.LscontenedorES = LscontenedorES;

            DataSet ds = new DataSet();
            ds = Log.Utilidades.GetEmbarques(Log, "");

            // The binding is applied only when GetRowData accepts the dataset; otherwise the
            // lookup keeps no data source.
            if (Log.Utilidades.GetRowData(ds))
            {
                cbEmbarque.Properties.DataSource = ds.Tables[0];
                cbEmbarque.Properties.DisplayMember = "GuiaRuta";
                cbEmbarque.Properties.ValueMember = "TransaccionID";
            }
            
            DataSet Pmc = new DataSet();
            Pmc = Log.Utilidades.GetPMCType(Log);

            if (Log.Utilidades.GetRowData(Pmc))
            {
                cbTipo.Properties.DataSource = Pmc.Tables[0];
                cbTipo.Properties.DisplayMember = "Nombre";
                cbTipo.Properties.ValueMember = "TransaccionID";
            }


            Pmc = new DataSet();
            // The PMC lookup shows SerialNumber as its text and keeps ULD_ID as EditValue; the
            // save code relies on both values.
            Pmc = Log.Utilidades.GetPMC(Log);

            if (Log.Utilidades.GetRowData(Pmc))
            {
                luUDLS.Properties.DataSource = Pmc.Tables[0];
                luUDLS.Properties.DisplayMember = "SerialNumber";
                luUDLS.Properties.ValueMember = "ULD_ID";
            }


            lparametros = Log.Utilidades.GetParametros(Log.CompaniaID, Log);

        }


        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: O'B becomes
        /// O''B; null passes through as null.
        /// </summary>
        private static string SqlTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }


        private void PCM_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Repeats the Escanear logic for a number passed in, without reading or clearing the
        /// tbTracking control; simpleButton2_Click calls it once per stored detail row to rebuild
        /// the list and the counters.
        /// </summary>
        public void EscanearEdit(string tbTracking)
        {
            ContenedoresD contenedor = new ContenedoresD();
            string path = string.Empty;

            contenedor = Log.Utilidades.GetValijaPorNumero(Log, tbTracking);

            string companiaAlterna = Log.Utilidades.GetCompaniaAlterna(Log, Log.CompaniaID, Log.token);

                // An empty Numero means the value is not a known container, so it is tried as a
                // package tracking number instead.
                if (contenedor.Numero == null || contenedor.Numero == string.Empty)
                {
                    guias guia = new guias();

                    // The filter is itself a SQL string expression built with char(39), so the
                    // tracking value sits inside two levels of quoting and is escaped twice: A'B
                    // becomes A''''B.
                    guia = Log.Utilidades.GetGuiaDato(Log, "'G.CompaniaID in(' + char(39) + '" + Log.CompaniaID + "' + char(39) + ',' + char(39) + '" + companiaAlterna + "' + char(39) +') and P.Paquete='+ char(39) + '" + SqlTexto(SqlTexto(tbTracking)) + "' + char(39)");

                    if (guia.Paquetes != null)
                    {
                        // The counters are held as label text and parsed back on every scan;
                        // non-numeric text makes int.Parse or decimal.Parse throw.
                        int packages = int.Parse( lPaquetes.Text);
                        int valijas = int.Parse( lvalijas.Text);
                        decimal peso = decimal.Parse( LPESO.Text);

                        lRec = new EmbarqueDetalle();
                        lRec.Cantidad = guia.Paq;
                        lRec.Peso = guia.peso;
                        // A loose package takes the current PMC number as its seal; the save code
                        // later uses this equality to separate packages from containers.
                        lRec.Sello1 = luUDLS.Text ;
                        lRec.Numero = tbTracking;
                        lRec.Tipo = Log.Utilidades.BultosNombre(guia.ContenedorID, Log);

                        LscontenedorES.Add(lRec);

                        Log.LscontenedorES = LscontenedorES;

                        lvalijas.Text = LscontenedorES.Count().ToString();

                        // A package adds exactly one to the package total; for example "3" becomes
                        // "4".
                        lPaquetes.Text = (packages + 1).ToString();
                        // Both weights are parsed as decimals in the current culture: "12.5" plus
                        // "4.25" shows "16.75".
                        LPESO.Text =( peso + decimal.Parse(guia.peso)).ToString();

                        gridControl1.DataSource = LscontenedorES;

                        tbTracking = string.Empty;
                        gridControl1.RefreshDataSource();


                        // Success sound comes from the configured media folder, joined as folder
                        // plus "\Procesado.wav".
                        path = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Procesado.wav";
                        
                        lError.Text = "!!!PROCESADO!!!".ToUpper();
                        player = new System.Media.SoundPlayer(path);

                        player.Play();

                    }
                    else
                    {
                        path = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";
                        lError.Text = "No IDentificado".ToUpper();
                        player = new System.Media.SoundPlayer(path);
                        player.Play();

                        tbTracking = "";
                    }

                }
                else
                {
                    // Container branch: the container's own seal, quantity and weight fill the
                    // row, unlike the package branch.
                    int packages = int.Parse(lPaquetes.Text);
                    int valijas = int.Parse(lvalijas.Text);
                    decimal peso = decimal.Parse(LPESO.Text);

                    lRec = new EmbarqueDetalle();
                    lRec.Cantidad = contenedor.Cantidad;
                    lRec.Peso = contenedor.Peso;
                    lRec.Sello1 = contenedor.Sello1;
                    lRec.Numero = tbTracking;
                    lRec.Tipo = Log.Utilidades.BultosNombre(contenedor.Tipo, Log);
                    LscontenedorES.Add(lRec);
                    Log.LscontenedorES = LscontenedorES;

                    lvalijas.Text = LscontenedorES.Count().ToString();
                    LPESO.Text = (peso + decimal.Parse(contenedor.Peso)).ToString();

                    // The package total grows by the container's Cantidad read from CoContenedores
                    // for either company ID: with "3" shown and a Cantidad of 5 the label becomes
                    // "8"; no matching row makes Rows[0] throw.
                    lPaquetes.Text = (packages + int.Parse(Log.Utilidades.ExecSqlDirect(Log.token, "V", "Select cast(Cantidad  as int) from CoContenedores  where   CompaniaID in('" + companiaAlterna + "','" + Log.CompaniaID + "') and Numero='" + SqlTexto(tbTracking) + "'", "01").Tables[0].Rows[0][0].ToString())).ToString();

                    gridControl1.DataSource = LscontenedorES;

                    tbTracking = string.Empty;
                    gridControl1.RefreshDataSource();


                    path = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Procesado.wav";
                    lError.Text = "!!!PROCESADO!!!".ToUpper();
                    player = new System.Media.SoundPlayer(path);

                    player.Play();

                }

        }


        /// <summary>
        /// Takes a scanned value's weight off the LPESO total, resolving it the same way as
        /// Escanear: first as a container, otherwise as a package found through GetGuiaDato; an
        /// unknown package leaves the total unchanged.
        /// </summary>
        private void GetPesos(string tbTracking)
        {
            ContenedoresD contenedor = Log.Utilidades.GetValijaPorNumero(Log, tbTracking);
            string companiaAlterna = Log.Utilidades.GetCompaniaAlterna(Log, Log.CompaniaID, Log.token);


            if (contenedor.Numero == null || contenedor.Numero == string.Empty)
            {
                guias guia = new guias();

                guia = Log.Utilidades.GetGuiaDato(Log, "'G.CompaniaID in(' + char(39) + '" + Log.CompaniaID + "' + char(39) + ',' + char(39) + '" + companiaAlterna + "' + char(39) +') and P.Paquete='+ char(39) + '" + SqlTexto(SqlTexto(tbTracking)) + "' + char(39)");

                if (guia.Paquetes != null)
                {
                    int packages = int.Parse(lPaquetes.Text);
                    int valijas = int.Parse(lvalijas.Text);
                    decimal peso = decimal.Parse(LPESO.Text);

                    // Subtraction mirrors the addition in Escanear: "16.75" minus "4.25" shows
                    // "12.5".
                    LPESO.Text = (peso - decimal.Parse(guia.peso)).ToString();

                }

            }
            else
            {
                decimal peso = decimal.Parse(LPESO.Text);

                LPESO.Text = (peso - decimal.Parse(contenedor.Peso)).ToString();

            }

        }

        /// <summary>
        /// Resolves the text in tbTracking and, when it is recognized, appends one EmbarqueDetalle
        /// row, refreshes the grid and counters, plays a sound, and clears and refocuses the box
        /// for the next scan.
        /// </summary>
        public void Escanear()
        {
            ContenedoresD contenedor = new ContenedoresD();
            string path = string.Empty;


            // Container lookup runs first, and the alternate company ID is fetched for the package
            // query and the quantity query below.
            contenedor = Log.Utilidades.GetValijaPorNumero(Log, tbTracking.Text);
            string companiaAlterna = Log.Utilidades.GetCompaniaAlterna(Log, Log.CompaniaID, Log.token);


            if (contenedor.Numero == null || contenedor.Numero == string.Empty)
            {
                guias guia = new guias();

                // Same double escaping as in EscanearEdit, because the tracking text sits inside a
                // quoted literal within a quoted expression.
                guia = Log.Utilidades.GetGuiaDato(Log, "'G.CompaniaID in(' + char(39) + '" + Log.CompaniaID + "' + char(39) + ',' + char(39) + '" + companiaAlterna + "' + char(39) +') and P.Paquete='+ char(39) + '" + SqlTexto(SqlTexto(tbTracking.Text)) + "' + char(39)");


                // A null Paquetes is treated as "not found", which plays the error sound and
                // leaves the list and counters untouched.
                if (guia.Paquetes != null)
                {
                    int packages = int.Parse(lPaquetes.Text);
                    int valijas = int.Parse(lvalijas.Text);
                    decimal peso = decimal.Parse(LPESO.Text);

                    lRec = new EmbarqueDetalle();
                    lRec.Cantidad = guia.Paq;
                    lRec.Peso = guia.peso;
                    // Loose packages carry the current PMC number as Sello1, which later marks
                    // them for grouping into the PMC's own coContenedores row.
                    lRec.Sello1 = luUDLS.Text ;
                    lRec.Numero = tbTracking.Text;
                    lRec.Tipo = Log.Utilidades.BultosNombre((guia.ContenedorID), Log);
                    LscontenedorES.Add(lRec);

                

                // The package total rises by one and the weight by the package's weight; the count
                // label always shows the list size, not a running sum.
                Log.LscontenedorES = LscontenedorES;

                lvalijas.Text = LscontenedorES.Count().ToString();

                lPaquetes.Text = (packages + 1).ToString();
                LPESO.Text = (peso + decimal.Parse(guia.peso)).ToString();

                gridControl1.DataSource = LscontenedorES;

                tbTracking.Text = string.Empty;
                // Clearing and refocusing lets the next barcode scan go straight into the box.
                tbTracking.Focus();
                gridControl1.RefreshDataSource();

                path = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Procesado.wav";
                    lError.Text = "!!!PROCESADO!!!".ToUpper();
                    player = new System.Media.SoundPlayer(path);

                player.Play();

            }
                else
                {
                    // Unrecognized input: error sound plus a message, and the text box is cleared
                    // so the next scan starts fresh.
                    path = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";
                    lError.Text = "No IDentificado".ToUpper();
                    player = new System.Media.SoundPlayer(path);
                    player.Play();

                tbTracking.Text = "";
                tbTracking.Focus();
            }

            }
            else
            {
                // Values already known to be containers skip GetGuiaDato; their quantity comes
                // from a separate CoContenedores query below.
                int packages = int.Parse(lPaquetes.Text);
                int valijas = int.Parse(lvalijas.Text);
                decimal peso = decimal.Parse(LPESO.Text);

                lRec = new EmbarqueDetalle();
                lRec.Cantidad = contenedor.Cantidad;
                lRec.Peso = contenedor.Peso;
                lRec.Sello1 = contenedor.Sello1;
                lRec.Numero = tbTracking.Text;
                lRec.Tipo = Log.Utilidades.BultosNombre(contenedor.Tipo, Log);
                LscontenedorES.Add(lRec);
                Log.LscontenedorES = LscontenedorES;

                lvalijas.Text = LscontenedorES.Count().ToString();
                LPESO.Text = (peso + decimal.Parse(contenedor.Peso)).ToString();

                // Adds the container's stored Cantidad to the package counter; for example 10
                // shown plus a Cantidad of 6 gives 16.
                lPaquetes.Text = (packages + int.Parse(Log.Utilidades.ExecSqlDirect(Log.token, "V", "Select cast(Cantidad  as int) from CoContenedores  where   CompaniaID in('" + companiaAlterna + "','" + Log.CompaniaID + "') and Numero='" + SqlTexto(tbTracking.Text) + "'", "01").Tables[0].Rows[0][0].ToString())).ToString();

                gridControl1.DataSource = LscontenedorES;

                tbTracking.Text = string.Empty;
                tbTracking.Focus();

                gridControl1.RefreshDataSource();


                path = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Procesado.wav";
                lError.Text = "!!!PROCESADO!!!".ToUpper();
                player = new System.Media.SoundPlayer(path);

                player.Play();

            }

        }


        /// <summary>
        /// Only the Return key acts; with Remover checked it deletes the scanned number, otherwise
        /// it validates and calls Escanear.
        /// </summary>
        private void tbTracking_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyData == Keys.Return)
            {
                if (ceRemover.Checked)
                {
                    // Removes the first row whose Numero matches; when none matches,
                    // FirstOrDefault yields null and List.Remove returns false without changing
                    // the list.
                    Log.LscontenedorES.Remove(Log.LscontenedorES.Where(x => x.Numero == tbTracking.Text).FirstOrDefault());
                    LscontenedorES = Log.LscontenedorES;
                    // Only the count label and grid are refreshed on removal; the package and
                    // weight labels keep their values.
                    lvalijas.Text = LscontenedorES.Count().ToString();

                    gridControl1.DataSource = LscontenedorES;
                    gridControl1.RefreshDataSource();

                    // Also deletes the detail on the server through sp_DelPMCDetails for this
                    // company, office and number, whether or not a row was found in the list.
                    string sqlstr = "exec [dbo].[sp_DelPMCDetails] '" + Log.CompaniaID + "','" + Log.OficinaID + "', '" + SqlTexto(tbTracking.Text) + "'";
                    Log.Utilidades.ExecSql(Log.token, "M", sqlstr, "01");
                    tbTracking.Text = string.Empty;
                    tbTracking.Focus();
                }
                else
                {
                    // A PMC must be chosen before scanning, because package rows copy luUDLS.Text
                    // into their seal.
                    if (string.IsNullOrEmpty(luUDLS.Text))
                    {
                        string path = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";
                        lError.Text = "!!Debe Completar el Numero PMC!!";
                        tbTracking.Text = string.Empty;
                        player = new System.Media.SoundPlayer(path);

                        player.Play();
                    }
                    else
                    {

                        if (Log.LscontenedorES != null)
                        {
                            // Duplicate guard: a number already in the list is rejected with the
                            // error sound instead of being added twice.
                            if (Log.LscontenedorES.Where(x => x.Numero == tbTracking.Text).Count() > 0)
                            {
                                string path = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";
                                lError.Text = "!!Ya Registrado!!";
                                tbTracking.Text = string.Empty;
                                player = new System.Media.SoundPlayer(path);

                                player.Play();
                            }
                            else
                            {
                                Escanear();
                            }
                        }
                        else
                        {
                            Escanear();

                        }
                    }
                }


            }
        }

        private void panelControl1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Saves the scanned list as a PMC: when Estatus is not "M" it creates the PMC header and
        /// its details, otherwise it adds details to the PMC already stored under the same number;
        /// both paths may print a label.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {

            PrintTool pt = new PrintTool();
            printSoapClient pr = new printSoapClient();
            if (Estatus != "M")
            {
                // A shipment must be selected; without one only an error is shown and nothing is
                // written.
                if (cbEmbarque.EditValue == null)
                {
                    string path = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";
                    lError.Text = "Debe Seleccionar el Embarque ".ToUpper();
                    player = new System.Media.SoundPlayer(path);
                    player.Play();

                } else { 

                // The selected ULD_ID becomes the PMC's TransaccionID, so the PMC header, its
                // detail rows and the ULD update all share this key.
                string transaccionPCM = luUDLS.EditValue.ToString();
                DateTime dt = DateTime.UtcNow;
                // The "u" pattern yields "yyyy-MM-dd HH:mm:ssZ" in UTC; dropping the Z leaves a
                // plain "yyyy-MM-dd HH:mm:ss" value for the SQL literal.
                string dateTime = dt.ToString("u").Replace("z", "").Replace("Z", "");
                //Encabezado

                string campos = "[CompaniaID],[OficinaID],[TransaccionID],[Numero],[TransaccionESID],[OficinaESID],[AgregadoEn],[AgregadoPor],Tipo";
                // Header values are joined into one quoted list in the same order as the column
                // list above; cbTipo.EditValue that is not a string becomes an empty literal.
                string valores = "'" + Log.CompaniaID + "','" + Log.OficinaID + "','" + transaccionPCM + "','" + luUDLS.Text + "','" + cbEmbarque.EditValue.ToString() + "','" + Log.OficinaID + "','" + dateTime + "','" + Log.usuarioID + "','" + (cbTipo.EditValue as string) + "'";
                Log.Utilidades.InsertData(campos, valores, "PMC");

                //Detalle.
                var lscontenedor = Log.LscontenedorES.Where(x => x.Sello1 != luUDLS.Text);
                // Both filters are deferred LINQ queries over the shared list, re-evaluated each
                // time Count() or foreach runs, so the list must not change during the save.
                var lscontenedorEmpaque = Log.LscontenedorES.Where(x => x.Sello1 == luUDLS.Text);


                // Container rows: each gets a PMCDetalle row under the new PMC, a
                // Containers_Movements row, a shipment link and a shipment detail if one is
                // missing.
                foreach (var lit in lscontenedor)
                {


                    ContenedoresD contenedor = new ContenedoresD();

                    // The container is re-read by number so its TransaccionID, not the grid row,
                    // supplies the stored container ID.
                    contenedor = Log.Utilidades.GetValijaPorNumero(Log, lit.Numero);

                    // Each detail row gets its own identifier from ProximoNumero with "TR".
                    string tablaPMCD = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "TR", true);


                    dt = DateTime.UtcNow;
                    dateTime = dt.ToString("u").Replace("z", "").Replace("Z", "");

                   
                    string camposPD = "[CompaniaID],[OficinaID],[TransaccionID],[TransaccionDetalleID],[Numero],[OficinaECID],[ContenedorID],[AgregadoEn],[AgregadoPor]";
                    string valoresPD = "'" + Log.CompaniaID + "','" + Log.OficinaID + "','" + transaccionPCM + "','" + tablaPMCD + "','" + contenedor.Numero + "','" + Log.OficinaID + "','"+ contenedor.TransaccionID +"','" + dateTime + "','" + Log.usuarioID + "'";
                    Log.Utilidades.InsertData(camposPD, valoresPD, "PMCDetalle");


                    string bm = "";

                    // The movement row is written only while the PMC lookup has a non-empty value,
                    // with the local date formatted as "dd-MM-yyyy".
                    if (!string.IsNullOrEmpty(luUDLS.EditValue.ToString()))
                    {
                        bm = luUDLS.EditValue.ToString();

                        string camposCM = "[ULD_ID],[Type] ,[Numero],[OficinaID] ,[Date]   ,[Status] ,[LastUpdated]";
                        string valoresCM = "'" + bm + "','" + lit.Tipo + "' ,'" + lit.Numero + "','" + lit.OFicinaID + "' ,'" + DateTime.Now.Date.ToString("dd-MM-yyyy") + "'   ,'Activo' ,'" + DateTime.UtcNow.ToString("dd-MM-yyyy hh:mm:ss") + "'";

                        Log.Utilidades.InsertData(camposCM, valoresCM, "[Containers_Movements]");
                    }

                        // Links the container to the selected shipment through
                        // sp_UpdateContenedorTOES.
                        if (!string.IsNullOrEmpty(cbEmbarque.EditValue.ToString()))
                        {
                            string sqlstr = "exec [dbo].[sp_UpdateContenedorTOES] '" + Log.CompaniaID + "','" + Log.OficinaID + "', '" + contenedor.TransaccionID + "', '" + cbEmbarque.EditValue.ToString() + "', '" + contenedor.Numero + "'";
                            Log.Utilidades.ExecSql(Log.token, "M", sqlstr, "01");
                        }


                        // The insert runs only when validarContenedorEnDetalle returns 0, which
                        // keeps one coEmbarqueDetalles row per container and transaction; the row
                        // is copied straight from coContenedores.
                        if (Log.Utilidades.validarContenedorEnDetalle(Log.CompaniaID, Log.OficinaID, contenedor.Numero, contenedor.TransaccionID) == 0)
                        {
                            string sqlstrSet2 = "insert into coEmbarqueDetalles select CompaniaID,OficinaID,TransaccionESID,TransaccionID,Numero,Peso,'Embarque',Cantidad,Sello1 from cocontenedores with(nolock) where  CompaniaID='" + Log.CompaniaID + "' and OficinaID='" + Log.OficinaID + "' and TransaccionID='" + contenedor.TransaccionID + "'";
                            Log.Utilidades.ExecSql(Log.token, "A", sqlstrSet2, "01");
                        }

                }



                if (luUDLS.EditValue != null)
                {
                    if (!string.IsNullOrEmpty(luUDLS.EditValue.ToString()))
                    {
                        // Awbout takes the text before the first '|' of the shipment's display
                        // text, so "ABC|XYZ" stores "ABC".
                        string sqlUld = "update ULDs set Awbout ='" + cbEmbarque.Text.ToString().Split('|')[0] + "' where ULD_ID='" + luUDLS.EditValue.ToString() + "' and SerialNumber='" + luUDLS.Text.ToString() + "'";
                        Log.Utilidades.ExecSql(Log.token, "M", sqlUld, "01");
                    }
                }



                // Loose packages exist, so they are grouped under one coContenedores record keyed
                // by the PMC number.
                if (lscontenedorEmpaque.Count() > 0)
                {

                    string tablaCD = "";
                    string NumTablaCC = luUDLS.Text;
                    string IdTablaCC = "";
                    string tablaTD = "";

                    // An existing container sealed with the PMC number is reused through its
                    // TransaccionID; otherwise a new one is created below.
                    ContenedoresD ContCC = Log.Utilidades.GetValijaPorSello(Log, luUDLS.Text);
                    if (ContCC.Numero != null) { 
                     
                            tablaTD = ContCC.TransaccionID;
                    }
                    else
                    {
                        // Total weight of the loose packages only, parsed with double.Parse in the
                        // current culture: "1.5" and "2.25" give "3.75".
                        string pesTotalCC = lscontenedorEmpaque.Sum(x => double.Parse(x.Peso)).ToString();
                        string tipoTablaCC = "PMC";
                        string embarqueid = (cbEmbarque.EditValue is null ? "" : cbEmbarque.EditValue.ToString());

                        // The new grouping container gets its identifier from ProximoNumero with
                        // "TD", and its Numero and Sello1 are both the PMC number.
                        tablaTD = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "TD", true);
                        NumTablaCC = luUDLS.Text;
                        tablaCD = NumTablaCC;

                        string camposCC = "CompaniaID,OficinaID,TransaccionID,Numero,DestinoID,Peso,Tipo,Sello1,Sello2,Cantidad,TransaccionESID,OficinaESID,TransaccionEEID,OficinaEEID,TransaccionTSID,OficinaTSID,TransaccionTEID,OficinaTEID,FECHA_DOCUMENTO,CategoriaID,Referencia,Alto,Largo,Ancho";
                        // Cantidad is the whole package counter label, which also includes
                        // packages counted from containers, and the document date uses the
                        // invariant "yyyy-MM-dd" form.
                        string valoresCC = "'" + Log.CompaniaID + "','" + Log.OficinaID + "','" + tablaTD + "','" + NumTablaCC + "','" + IdTablaCC + "','" + pesTotalCC + "','" + tipoTablaCC + "','" + luUDLS.Text + "','','" + lPaquetes.Text + "','" + embarqueid + "','" + Log.OficinaID + "','','','','','','','" + DateTime.Now.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "','','','0','0','0'";

                        Log.Utilidades.InsertData(camposCC, valoresCC, "coContenedores");



                        // The new grouping container is added as a PMCDetalle row only when
                        // PMCValija returns "0" for its number.
                        if (Log.Utilidades.PMCValija(Log, NumTablaCC) == "0")
                        {
                            ContenedoresD contenedorTemp = Log.Utilidades.GetValijaPorNumero(Log, NumTablaCC);
                            string tablaPMCD = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "TR", true);
                            dt = DateTime.UtcNow;
                            dateTime = dt.ToString("u").Replace("z", "").Replace("Z", "");


                            string camposPD1 = "[CompaniaID],[OficinaID],[TransaccionID],[TransaccionDetalleID],[Numero],[OficinaECID],[ContenedorID],[AgregadoEn],[AgregadoPor]";
                            string valoresPD1 = "'" + Log.CompaniaID + "','" + Log.OficinaID + "','" + transaccionPCM + "','" + tablaPMCD + "','" + contenedorTemp.Numero + "','" + Log.OficinaID + "','" + contenedorTemp.TransaccionID + "','" + dateTime + "','" + Log.usuarioID + "'";

                            Log.Utilidades.InsertData(camposPD1, valoresPD1, "PMCDetalle");
                        }


                    }




                    // Each loose package whose PMCValija result is "0" is stored as a
                    // coContenedoresDetalles row under tablaTD and then set to the Empacado status
                    // through Sp_ActualiarEstatus.
                    foreach (var lit in lscontenedorEmpaque)
                    {

                        if (Log.Utilidades.PMCValija(Log, lit.Numero) == "0")
                        {
                            GuardarDetallePaq(tablaTD, lit.Numero);

                            string sqlstrAct = "dbo.Sp_ActualiarEstatus '" + Log.CompaniaID + "','" + lit.Numero + "','" + Log.OficinaID + "','Empaque','Empacado','" + transaccionPCM + "','" + Log.usuarioID + "'";
                            Log.Utilidades.ExecSqlDirect(Log.token, "M", sqlstrAct, "01");
                        }
                    }


                    if (cbEmbarque.EditValue != null)
                    {
                        if (!string.IsNullOrEmpty(cbEmbarque.EditValue.ToString()))
                        {
                            // Here the package-to-shipment procedure always runs for tablaTD when
                            // a shipment value exists; the edit branch also requires the detail
                            // check to return 0.
                            string sCommand = $" [dbo].[sp_UpdateContenedorPaquetesTOES]  '{tablaTD}','{Log.CompaniaID}','{cbEmbarque.EditValue}'";
                            Log.Utilidades.ExecSqlDirect(Log.token, "M", sCommand, "01");


                        }
                    }



                    if (!string.IsNullOrEmpty(cbEmbarque.EditValue.ToString()))
                    {



                        string sqlstrSet = "exec [dbo].[sp_UpdateContenedorTOES] '" + Log.CompaniaID + "','" + Log.OficinaID + "', '" + tablaTD + "', '" + cbEmbarque.EditValue.ToString() + "', '" + NumTablaCC + "'";
                        Log.Utilidades.ExecSql(Log.token, "M", sqlstrSet, "01");
                    }


                    // Same guard as for containers: the grouping container is copied into
                    // coEmbarqueDetalles only if no detail exists for it yet.
                    if (Log.Utilidades.validarContenedorEnDetalle(Log.CompaniaID, Log.OficinaID, NumTablaCC, tablaTD) == 0)
                    {
                        string sqlstrSet2 = "insert into coEmbarqueDetalles select CompaniaID,OficinaID,TransaccionESID,TransaccionID,Numero,Peso,'Embarque',Cantidad,Sello1 from cocontenedores with(nolock) where  CompaniaID='" + Log.CompaniaID + "' and OficinaID='" + Log.OficinaID + "' and TransaccionID='" + tablaTD + "'";
                        Log.Utilidades.ExecSql(Log.token, "A", sqlstrSet2, "01");
                    }

                }






                // Printing happens only when the company parameter ImprimirEtiquetaPCM is exactly
                // "1".
                if (Log.Utilidades.ParametroValor(Log.CompaniaID, "ImprimirEtiquetaPCM") == "1")
                {
                    int copias = 1;
                    string dlcopias = DevExpress.XtraEditors.XtraInputBox.Show("Cuantas Copias Requieres", "Imprimir Coopias", "1");
                    // An empty answer keeps one copy; any other text goes through int.Parse, which
                    // throws on non-numeric input.
                    if (dlcopias != "") { copias = int.Parse(dlcopias); }



                    string formato = "PDF";
                    string ReporteWeb = Log.Utilidades.ParametroValor(Log.CompaniaID, "RepEtiquetasPCM");


                    // Report key sent to the print service, in the form
                    // company|office|transaction| with a trailing separator.
                    string portypeID = Log.CompaniaID + "|" + Log.OficinaID + "|" + transaccionPCM + "|";

                    string[] portypeIDArray = portypeID.Split('|');


                    // Web export URL and local export folder are both built from application
                    // settings and passed to imprimirPDF along with the report path.
                    String WebRootUrl = ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";
                    string llave = WebRootUrl;

                        String AlixPath = ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";
                        string llave1 = AlixPath;

                    String path = ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + ReporteWeb;
                    // These settings are passed through Util.Descriptar before they go to the
                    // service.
                    string llave2 = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_WebCR"]);
                    string llave3 = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserID"]);
                    string llave4 = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserPass"]);
                    string llave5 = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserDB"]);
                    // imprimirPDF returns a location for the generated PDF, which download then
                    // copies into the fb_rootD folder under the same file name.
                    string path1 = pr.imprimirPDF(ReporteWeb, formato, portypeID, llave, path, llave1, llave2, llave3, llave4, llave5);

                    string configpath = ConfigurationSettings.AppSettings["fb_rootD"] + Path.GetFileName(path1);
                    var wc = download(path1, configpath);

                    string filepath = path1;
                        // Each copy sends the same local file to the printer named in
                        // Log.cbPrintName.
                        for (int i = 0; i < copias; i++)
                        {
                            pt.printPDF(Log.cbPrintName.ToString(), wc, wc);
                        }

                    }

                // The create branch ends by clearing the form, which also resets Estatus to "A".
                Limpiar();

            }
            }else//Para Editar
                {
                    // Edit branch: the same shipment check, then details are added to the PMC
                    // already stored under this number.
                    if (cbEmbarque.EditValue == null)
                    {
                        string path = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";
                        lError.Text = "Debe Seleccionar el Embarque ".ToUpper();
                        player = new System.Media.SoundPlayer(path);
                        player.Play();

                    }
                    else { 

                    var lscontenedor = Log.LscontenedorES.Where(x => x.Sello1 != luUDLS.Text);
                    var lscontenedorEmpaque = Log.LscontenedorES.Where(x => x.Sello1 == luUDLS.Text);

                    // Finds the stored PMC header by company and number, joined to its details so
                    // a PMC without details is not found.
                    string sqlCommand = "select distinct P.* from PMC P with(nolock) inner join PMCDetalle PD with(nolock) on P.CompaniaID =Pd.CompaniaID and P.OficinaID=PD.OficinaID and P.TransaccionID=Pd.TransaccionID where P.companiaID='" + Log.CompaniaID + "' and P.Numero='" + SqlTexto(luUDLS.Text) + "'";
                    DataSet dsO = Log.Utilidades.ExecSqlDirect(Log.token, "V", sqlCommand, "01");



                    // When no stored PMC matches, the edit save writes nothing.
                    if (Log.Utilidades.GetRowData(dsO))
                    {



                        // Reuses the stored PMC's TransaccionID instead of the ULD_ID from the
                        // lookup.
                        string transaccionPCMID = dsO.Tables[0].Rows[0]["TransaccionID"].ToString();

                        foreach (var lit in lscontenedor)
                        {

                            // Only containers whose PMCValija result is "0" get detail, movement
                            // and shipment rows, so numbers loaded from the stored PMC do not
                            // produce new rows for this check's other results.
                            if (Log.Utilidades.PMCValija(Log, lit.Numero) == "0")
                            {

                                ContenedoresD contenedor = new ContenedoresD();
                                contenedor = Log.Utilidades.GetValijaPorNumero(Log, lit.Numero);
                                string tablaPMCD = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "TR", true);
                                DateTime dt = DateTime.UtcNow;
                                string dateTime = dt.ToString("u").Replace("z", "").Replace("Z", "");


                                string camposPD = "[CompaniaID],[OficinaID],[TransaccionID],[TransaccionDetalleID],[Numero],[OficinaECID],[ContenedorID],[AgregadoEn],[AgregadoPor]";
                                string valoresPD = "'" + Log.CompaniaID + "','" + Log.OficinaID + "','" + transaccionPCMID + "','" + tablaPMCD + "','" + contenedor.Numero + "','" + Log.OficinaID + "','" + contenedor.TransaccionID + "','" + dateTime + "','" + Log.usuarioID + "'";
                                Log.Utilidades.InsertData(camposPD, valoresPD, "PMCDetalle");


                                string bm = "";

                                if (!string.IsNullOrEmpty(luUDLS.EditValue.ToString()))
                                {
                                    bm = luUDLS.EditValue.ToString();

                                    string camposCM = "[ULD_ID],[Type] ,[Numero],[OficinaID] ,[Date]   ,[Status] ,[LastUpdated]";
                                    string valoresCM = "'" + bm + "','" + lit.Tipo + "' ,'" + lit.Numero + "','" + lit.OFicinaID + "' ,'" + DateTime.Now.Date.ToString("dd-MM-yyyy") + "'   ,'Activo' ,'" + DateTime.UtcNow.ToString("dd-MM-yyyy hh:mm:ss") + "'";

                                    Log.Utilidades.InsertData(camposCM, valoresCM, "[Containers_Movements]");
                                }

                                if (!string.IsNullOrEmpty(cbEmbarque.EditValue.ToString()))
                                {
                                    string sqlstr = "exec [dbo].[sp_UpdateContenedorTOES] '" + Log.CompaniaID + "','" + Log.OficinaID + "', '" + contenedor.TransaccionID + "', '" + cbEmbarque.EditValue.ToString() + "', '" + contenedor.Numero + "'";
                                    Log.Utilidades.ExecSql(Log.token, "M", sqlstr, "01");
                                }


                                if (Log.Utilidades.validarContenedorEnDetalle(Log.CompaniaID, Log.OficinaID, contenedor.Numero, contenedor.TransaccionID) == 0)
                                {
                                    string sqlstrSet2 = "insert into coEmbarqueDetalles select CompaniaID,OficinaID,TransaccionESID,TransaccionID,Numero,Peso,'Embarque',Cantidad,Sello1 from cocontenedores with(nolock) where  CompaniaID='" + Log.CompaniaID + "' and OficinaID='" + Log.OficinaID + "' and TransaccionID='" + contenedor.TransaccionID + "'";
                                    Log.Utilidades.ExecSql(Log.token, "A", sqlstrSet2, "01");
                                }

                            }


                        }





                        // Same grouping of loose packages as the create branch, using the stored
                        // PMC's transaction ID for detail rows and status updates.
                        if (lscontenedorEmpaque.Count() > 0)
                        {

                            string tablaCD = "";
                            string NumTablaCC = luUDLS.Text;
                            string IdTablaCC = "";
                            string tablaTD = "";

                            // When the grouping container already exists, its TransaccionID is
                            // reused and no new coContenedores row is inserted.
                            ContenedoresD ContCC = Log.Utilidades.GetValijaPorSello(Log, luUDLS.Text);
                            if (ContCC.Numero != null)
                            {

                                tablaTD = ContCC.TransaccionID;
                            }
                            else
                            {
                                string pesTotalCC = lscontenedorEmpaque.Sum(x => double.Parse(x.Peso)).ToString();
                                string tipoTablaCC = "PMC";
                                string embarqueid = (cbEmbarque.EditValue is null ? "" : cbEmbarque.EditValue.ToString());

                                tablaTD = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "TD", true);
                                NumTablaCC = luUDLS.Text;
                                tablaCD = NumTablaCC;

                                string camposCC = "CompaniaID,OficinaID,TransaccionID,Numero,DestinoID,Peso,Tipo,Sello1,Sello2,Cantidad,TransaccionESID,OficinaESID,TransaccionEEID,OficinaEEID,TransaccionTSID,OficinaTSID,TransaccionTEID,OficinaTEID,FECHA_DOCUMENTO,CategoriaID,Referencia,Alto,Largo,Ancho";
                                string valoresCC = "'" + Log.CompaniaID + "','" + Log.OficinaID + "','" + tablaTD + "','" + NumTablaCC + "','" + IdTablaCC + "','" + pesTotalCC + "','" + tipoTablaCC + "','" + luUDLS.Text + "','','" + lPaquetes.Text + "','" + embarqueid + "','" + Log.OficinaID + "','','','','','','','" + DateTime.Now.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "','','','0','0','0'";

                                Log.Utilidades.InsertData(camposCC, valoresCC, "coContenedores");



                                // The grouping container's PMCDetalle row is added only when
                                // PMCValija returns "0" for it.
                                if (Log.Utilidades.PMCValija(Log, NumTablaCC) == "0")
                                {
                                    ContenedoresD contenedorPME = Log.Utilidades.GetValijaPorNumero(Log, NumTablaCC);
                                    string tablaPMCD = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "TR", true);
                                    DateTime dt = DateTime.UtcNow;
                                    string dateTime = dt.ToString("u").Replace("z", "").Replace("Z", "");


                                    string camposPD1 = "[CompaniaID],[OficinaID],[TransaccionID],[TransaccionDetalleID],[Numero],[OficinaECID],[ContenedorID],[AgregadoEn],[AgregadoPor]";
                                    string valoresPD1 = "'" + Log.CompaniaID + "','" + Log.OficinaID + "','" + transaccionPCMID + "','" + tablaPMCD + "','" + contenedorPME.Numero + "','" + Log.OficinaID + "','" + contenedorPME.TransaccionID + "','" + dateTime + "','" + Log.usuarioID + "'";

                                    Log.Utilidades.InsertData(camposPD1, valoresPD1, "PMCDetalle");
                                }



                            }






                            foreach (var lit in lscontenedorEmpaque)
                            {

                                if (Log.Utilidades.PMCValija(Log, lit.Numero) == "0")
                                {
                                    GuardarDetallePaq(tablaTD, lit.Numero);

                                    string sqlstrAct = "dbo.Sp_ActualiarEstatus '" + Log.CompaniaID + "','" + lit.Numero + "','" + Log.OficinaID + "','Empaque','Empacado','" + transaccionPCMID + "','" + Log.usuarioID + "'";
                                    Log.Utilidades.ExecSqlDirect(Log.token, "M", sqlstrAct, "01");
                                }
                            }


                            if (cbEmbarque.EditValue != null)
                            {
                                if (!string.IsNullOrEmpty(cbEmbarque.EditValue.ToString()))
                                {
                                    // Unlike the create branch, the package-to-shipment procedure
                                    // runs here only when validarContenedorEnDetalle returns 0.
                                    if (Log.Utilidades.validarContenedorEnDetalle(Log.CompaniaID, Log.OficinaID, NumTablaCC, tablaTD) == 0)
                                    {
                                        string sCommand = $" [dbo].[sp_UpdateContenedorPaquetesTOES]  '{tablaTD}','{Log.CompaniaID}','{cbEmbarque.EditValue}'";
                                        Log.Utilidades.ExecSqlDirect(Log.token, "M", sCommand, "01");
                                    }

                                }
                            }


                            if (!string.IsNullOrEmpty(cbEmbarque.EditValue.ToString()))
                            {



                                string sqlstrSet = "exec [dbo].[sp_UpdateContenedorTOES] '" + Log.CompaniaID + "','" + Log.OficinaID + "', '" + tablaTD + "', '" + cbEmbarque.EditValue.ToString() + "', '" + NumTablaCC + "'";
                                Log.Utilidades.ExecSql(Log.token, "M", sqlstrSet, "01");
                            }
                            // Copies the grouping container into coEmbarqueDetalles when it has no
                            // detail yet.
                            if (Log.Utilidades.validarContenedorEnDetalle(Log.CompaniaID, Log.OficinaID, NumTablaCC, tablaTD) == 0)
                            {
                                string sqlstrSet2 = "insert into coEmbarqueDetalles select CompaniaID,OficinaID,TransaccionESID,TransaccionID,Numero,Peso,'Embarque',Cantidad,Sello1 from cocontenedores with(nolock) where  CompaniaID='" + Log.CompaniaID + "' and OficinaID='" + Log.OficinaID + "' and TransaccionID='" + tablaTD + "'";
                                Log.Utilidades.ExecSql(Log.token, "A", sqlstrSet2, "01");
                            }
                        }

                        // The edit branch updates the ULD's Awbout after the details are written;
                        // it does not call Limpiar, so Estatus stays "M".
                        if (!string.IsNullOrEmpty(luUDLS.EditValue.ToString()))
                        {
                            string sqlUld = "update ULDs set Awbout ='" + cbEmbarque.Text.ToString().Split('|')[0] + "' where ULD_ID='" + luUDLS.EditValue.ToString() + "' and SerialNumber='" + luUDLS.Text.ToString() + "'";
                            Log.Utilidades.ExecSql(Log.token, "M", sqlUld, "01");
                        }



                        // Same label printing as the create branch, keyed by the stored PMC's
                        // transaction ID.
                        if (Log.Utilidades.ParametroValor(Log.CompaniaID, "ImprimirEtiquetaPCM") == "1")
                        {


                            int copias = 1;
                            string dlcopias = DevExpress.XtraEditors.XtraInputBox.Show("Cuantas Copias Requieres", "Imprimir Coopias", "1");
                            if (dlcopias != "") { copias = int.Parse(dlcopias); }



                            string formato = "PDF";
                            string ReporteWeb = Log.Utilidades.ParametroValor(Log.CompaniaID, "RepEtiquetasPCM");


                            string portypeID = Log.CompaniaID + "|" + Log.OficinaID + "|" + transaccionPCMID + "|";

                            string[] portypeIDArray = portypeID.Split('|');


                            String WebRootUrl = ConfigurationSettings.AppSettings["fb_url"] + "/rep/Export/";
                            string llave = WebRootUrl;

                                String AlixPath = ConfigurationSettings.AppSettings["fb_root"] + "rep//Export//";
                                string llave1 = AlixPath;

                                String path = ConfigurationSettings.AppSettings["fb_root"] + "rep\\" + ReporteWeb;
                            string llave2 = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_WebCR"]);
                            string llave3 = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserID"]);
                            string llave4 = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserPass"]);
                            string llave5 = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserDB"]);
                            string path1 = pr.imprimirPDF(ReporteWeb, formato, portypeID, llave, path, llave1, llave2, llave3, llave4, llave5);

                            string configpath = ConfigurationSettings.AppSettings["fb_rootD"] + Path.GetFileName(path1);
                            var wc = download(path1, configpath);

                            string filepath = path1;
                                for (int i = 0; i < copias; i++)
                                {
                                    pt.printPDF(Log.cbPrintName.ToString(), wc, wc);
                                }

                            }
                    }
                    }
                }
        }


        /// <summary>
        /// Downloads filepathD to filepath, first creating the fb_rootD folder if it is missing,
        /// and returns the local path; WebClient errors propagate to the caller.
        /// </summary>
        public string download(string filepathD, string filepath)

        {

            using (System.Net.WebClient wc = new System.Net.WebClient())

            {

                if (!Directory.Exists(ConfigurationSettings.AppSettings["fb_rootD"].ToString()))
                {
                    Directory.CreateDirectory(ConfigurationSettings.AppSettings["fb_rootD"].ToString());
                }

                // DownloadFile replaces any existing file at the local path.
                wc.DownloadFile(filepathD, filepath);

                

            }

            return filepath;

        }



        /// <summary>
        /// Inserts one coContenedoresDetalles row that links a package to the container
        /// TransaccionID, sent through the bulk-copy service, and returns the dataset that was
        /// sent.
        /// </summary>
        private DataSet GuardarDetallePaq(string TransaccionID, string Paquete)
        {
            DataSet dsunico = new DataSet();

            // Querying with CompaniaID '-1' returns the table's columns with no rows, giving a
            // schema for NewRow.
            dsunico = Log.Utilidades.ExecSqlDirect(Log.Utilidades.TokenID, "V", "Select * from coContenedoresDetalles  where CompaniaID='-1'", Log.CompaniaID);

            // Each package detail gets its own ContenedorID from ProximoNumero with "TR".
            string NumPMC1 = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "TR", true);
            DataRow draw = dsunico.Tables[0].NewRow();

            draw["CompaniaID"] = Log.CompaniaID;
            draw["OficinaID"] = Log.OficinaID;
            draw["TransaccionID"] = TransaccionID;
            draw["ContenedorID"] = NumPMC1;
            draw["Paquete"] = Paquete;

            // AgregadoEn is the local short date string, with no time part.
            draw["AgregadoEn"] = DateTime.Now.ToShortDateString();
            draw["AgregadoPor"] = Log.usuarioID;

            dsunico.Tables[0].Rows.Add(draw);
            Log.ws.BulkCopyWSDS(Log.token, string.Empty, string.Empty, dsunico, "coContenedoresDetalles", "01");

            return dsunico;

        }



        /// <summary>
        /// Resets to create mode with an empty list: a new list object is shared with Log, the grid
        /// is rebound, and the count, package, tracking and message fields are cleared.
        /// </summary>
        public void Limpiar()
        {
            Estatus = "A";
            Editando = false;
            // A new list is made, not cleared, so Log.LscontenedorES must be reassigned to keep
            // both references on the same list.
            LscontenedorES = new List<EmbarqueDetalle>();
            Log.LscontenedorES = LscontenedorES;
            lvalijas.Text = LscontenedorES.Count().ToString();
            gridControl1.DataSource = LscontenedorES;
            gridControl1.RefreshDataSource();
            tbTracking.Text = string.Empty;
            lError.Text = string.Empty;
            lvalijas.Text = "0";
            lPaquetes.Text = "0";
        }

        /// <summary>
        /// Clears the static flag that the Acceso constructor set.
        /// </summary>
        private void PCM_FormClosed(object sender, FormClosedEventArgs e)
        {
            Abierto = false;
        }
        public bool Editando { get; set; }
        /// <summary>
        /// Loads an existing PMC for editing: prompts for the serial number, reads the stored PMC
        /// and its details for the active ULD with that serial, and replays each detail number
        /// through EscanearEdit.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            Limpiar();


            // The prompt defaults to "1"; the answer is escaped before it goes into the query.
            string num = XtraInputBox.Show("NUMERO PMC", "ENTRAR NUMERO", "1");

            // The PMC is found through ULDs: its TransaccionID must equal the ULD_ID of an active
            // ULD with this SerialNumber.
            string ss = "select P.TransaccionID as TransaccionIDPMC, P.Numero as NumeroPMC,P.TransaccionESID,P.Tipo, Pd.* from PMC P with(nolock) inner join PMCDetalle PD with(nolock) on P.CompaniaID =Pd.CompaniaID and P.OficinaID=PD.OficinaID and P.TransaccionID=Pd.TransaccionID where P.companiaID='" + Log.CompaniaID + "' and  P.TransaccionID in(select ULD_ID from ULDs with(nolock) where Status='Activo' and SerialNumber='" + SqlTexto(num) + "' )";

            DataSet ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", ss, "01");

            // With no rows the form stays cleared and Estatus keeps the "A" set by Limpiar.
            if (Log.Utilidades.GetRowData(ds))
            {
                DataSet Embarques = new DataSet();
                Embarques = Log.Utilidades.GetEmbarques(Log, "");

                if (Log.Utilidades.GetRowData(Embarques))
                {
                    cbEmbarque.Properties.DataSource = Embarques.Tables[0];
                    cbEmbarque.Properties.KeyMember = "TransaccionID";
                    cbEmbarque.Properties.DisplayMember = "GuiaRuta";
                    cbEmbarque.Properties.ValueMember = "TransaccionID";
                }

                //Llenar Contenedores del PMC en Tabla requerida;
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {

                // Each stored detail number goes through EscanearEdit, which rebuilds the grid
                // rows and recomputes the counters from current data.
                string tracking = ds.Tables[0].Rows[i]["Numero"].ToString();

                        EscanearEdit(tracking);
                }


                // Header values come from the first row, since every joined row repeats the same
                // PMC header columns.
                luUDLS.Text = ds.Tables[0].Rows[0]["NumeroPMC"].ToString();
                luUDLS.EditValue = ds.Tables[0].Rows[0]["TransaccionIDPMC"].ToString();
                cbTipo.EditValue = ds.Tables[0].Rows[0]["Tipo"].ToString();
                var bm = ds.Tables[0].Rows[0]["TransaccionESID"].ToString();
                cbEmbarque.EditValue = bm;
                    // The shown text is taken from column index 1 of the shipment row matching the
                    // key; a key absent from the data source makes the cast result null and this
                    // line throws.
                    cbEmbarque.Text = ((System.Data.DataRowView)cbEmbarque.Properties.GetDataSourceRowByKeyValue(bm)).Row.ItemArray[1].ToString();
                    cbEmbarque.RefreshEditValue();
                
                // Marks the form so the next Guardar click takes the edit branch.
                Estatus = "M";

            }



        }



        /// <summary>
        /// Cancelar only clears the form and returns it to create mode.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            Limpiar();

        }

        /// <summary>
        /// Releases the designer's component container when disposing, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PCM));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.luUDLS = new DevExpress.XtraEditors.LookUpEdit();
            this.ceRemover = new DevExpress.XtraEditors.CheckEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.LPESO = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cbTipo = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lvalijas = new DevExpress.XtraEditors.LabelControl();
            this.lPaquetes = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.tbTracking = new DevExpress.XtraEditors.TextEdit();
            this.cbEmbarque = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lError = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.luUDLS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRemover.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTracking.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEmbarque.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.luUDLS);
            this.panelControl1.Controls.Add(this.ceRemover);
            this.panelControl1.Controls.Add(this.label4);
            this.panelControl1.Controls.Add(this.LPESO);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.cbTipo);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.simpleButton3);
            this.panelControl1.Controls.Add(this.simpleButton2);
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Controls.Add(this.label2);
            this.panelControl1.Controls.Add(this.label1);
            this.panelControl1.Controls.Add(this.lvalijas);
            this.panelControl1.Controls.Add(this.lPaquetes);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.tbTracking);
            this.panelControl1.Controls.Add(this.cbEmbarque);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1369, 1869);
            this.panelControl1.TabIndex = 17;
            this.panelControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControl1_Paint);
            // 
            // luUDLS
            // 
            this.luUDLS.Location = new System.Drawing.Point(14, 202);
            this.luUDLS.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.luUDLS.Name = "luUDLS";
            this.luUDLS.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.luUDLS.Properties.Appearance.Options.UseFont = true;
            this.luUDLS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luUDLS.Properties.NullText = "";
            this.luUDLS.Properties.PopupWidth = 857;
            this.luUDLS.Properties.PopupWidthMode = DevExpress.XtraEditors.PopupWidthMode.UseEditorWidth;
            this.luUDLS.Size = new System.Drawing.Size(713, 56);
            this.luUDLS.TabIndex = 82;
            // 
            // ceRemover
            // 
            this.ceRemover.Location = new System.Drawing.Point(736, 567);
            this.ceRemover.Name = "ceRemover";
            this.ceRemover.Properties.Caption = "Remover";
            this.ceRemover.Size = new System.Drawing.Size(186, 40);
            this.ceRemover.TabIndex = 81;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(-5, 1388);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(903, 25);
            this.label4.TabIndex = 80;
            this.label4.Text = "_________________________________________________________________________________";
            // 
            // LPESO
            // 
            this.LPESO.Appearance.Font = new System.Drawing.Font("Tahoma", 90F, System.Drawing.FontStyle.Bold);
            this.LPESO.Appearance.ForeColor = System.Drawing.Color.Orange;
            this.LPESO.Appearance.Options.UseFont = true;
            this.LPESO.Appearance.Options.UseForeColor = true;
            this.LPESO.Location = new System.Drawing.Point(129, 1508);
            this.LPESO.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.LPESO.Name = "LPESO";
            this.LPESO.Size = new System.Drawing.Size(153, 290);
            this.LPESO.TabIndex = 79;
            this.LPESO.Text = "0";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 16.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.Location = new System.Drawing.Point(13, 1450);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(266, 52);
            this.labelControl6.TabIndex = 78;
            this.labelControl6.Text = "TOTAL PESO";
            // 
            // cbTipo
            // 
            this.cbTipo.Location = new System.Drawing.Point(13, 320);
            this.cbTipo.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTipo.Properties.Appearance.Options.UseFont = true;
            this.cbTipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTipo.Properties.NullText = "";
            this.cbTipo.Properties.PopupWidth = 857;
            this.cbTipo.Properties.PopupWidthMode = DevExpress.XtraEditors.PopupWidthMode.UseEditorWidth;
            this.cbTipo.Size = new System.Drawing.Size(713, 56);
            this.cbTipo.TabIndex = 76;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.875F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(15, 274);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(210, 42);
            this.labelControl4.TabIndex = 77;
            this.labelControl4.Text = "PMC TYPE:";
            // 
            // simpleButton3
            // 
            this.simpleButton3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton3.ImageOptions.SvgImage")));
            this.simpleButton3.Location = new System.Drawing.Point(653, 12);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(251, 117);
            this.simpleButton3.TabIndex = 75;
            this.simpleButton3.Text = "Cancelar";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton2.ImageOptions.SvgImage")));
            this.simpleButton2.Location = new System.Drawing.Point(384, 12);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(251, 117);
            this.simpleButton2.TabIndex = 74;
            this.simpleButton2.Text = "Editar";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton1.ImageOptions.SvgImage")));
            this.simpleButton1.Location = new System.Drawing.Point(15, 12);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(351, 117);
            this.simpleButton1.TabIndex = 73;
            this.simpleButton1.Text = "Guardar";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(1, 751);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(903, 25);
            this.label2.TabIndex = 72;
            this.label2.Text = "_________________________________________________________________________________";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(1, 1103);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(903, 25);
            this.label1.TabIndex = 71;
            this.label1.Text = "_________________________________________________________________________________";
            // 
            // lvalijas
            // 
            this.lvalijas.Appearance.Font = new System.Drawing.Font("Tahoma", 90F, System.Drawing.FontStyle.Bold);
            this.lvalijas.Appearance.ForeColor = System.Drawing.Color.Gold;
            this.lvalijas.Appearance.Options.UseFont = true;
            this.lvalijas.Appearance.Options.UseForeColor = true;
            this.lvalijas.Location = new System.Drawing.Point(131, 1101);
            this.lvalijas.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.lvalijas.Name = "lvalijas";
            this.lvalijas.Size = new System.Drawing.Size(153, 290);
            this.lvalijas.TabIndex = 70;
            this.lvalijas.Text = "0";
            // 
            // lPaquetes
            // 
            this.lPaquetes.Appearance.Font = new System.Drawing.Font("Tahoma", 90F, System.Drawing.FontStyle.Bold);
            this.lPaquetes.Appearance.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.lPaquetes.Appearance.Options.UseFont = true;
            this.lPaquetes.Appearance.Options.UseForeColor = true;
            this.lPaquetes.Location = new System.Drawing.Point(123, 749);
            this.lPaquetes.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.lPaquetes.Name = "lPaquetes";
            this.lPaquetes.Size = new System.Drawing.Size(153, 290);
            this.lPaquetes.TabIndex = 68;
            this.lPaquetes.Text = "0";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 16.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseForeColor = true;
            this.labelControl7.Location = new System.Drawing.Point(15, 1043);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(334, 52);
            this.labelControl7.TabIndex = 69;
            this.labelControl7.Text = "TOTAL VALIJAS";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 16.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Location = new System.Drawing.Point(15, 691);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(379, 52);
            this.labelControl3.TabIndex = 67;
            this.labelControl3.Text = "TOTAL PAQUETES";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.875F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(13, 153);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(172, 42);
            this.labelControl2.TabIndex = 56;
            this.labelControl2.Text = "NUMERO";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.875F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Location = new System.Drawing.Point(11, 503);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(532, 42);
            this.labelControl9.TabIndex = 54;
            this.labelControl9.Text = "CONTENEDOR / PAQUETES:";
            // 
            // tbTracking
            // 
            this.tbTracking.EditValue = "";
            this.tbTracking.Location = new System.Drawing.Point(13, 561);
            this.tbTracking.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.tbTracking.Name = "tbTracking";
            this.tbTracking.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTracking.Properties.Appearance.Options.UseFont = true;
            this.tbTracking.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbTracking.Properties.NullText = "ESCANAR PAQUETES";
            this.tbTracking.Size = new System.Drawing.Size(715, 56);
            this.tbTracking.TabIndex = 53;
            this.tbTracking.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbTracking_KeyDown);
            // 
            // cbEmbarque
            // 
            this.cbEmbarque.Location = new System.Drawing.Point(13, 427);
            this.cbEmbarque.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.cbEmbarque.Name = "cbEmbarque";
            this.cbEmbarque.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEmbarque.Properties.Appearance.Options.UseFont = true;
            this.cbEmbarque.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbEmbarque.Properties.DisplayMember = "GuiaRuta";
            this.cbEmbarque.Properties.KeyMember = "TransaccionID";
            this.cbEmbarque.Properties.NullText = "";
            this.cbEmbarque.Properties.PopupWidth = 857;
            this.cbEmbarque.Properties.PopupWidthMode = DevExpress.XtraEditors.PopupWidthMode.UseEditorWidth;
            this.cbEmbarque.Properties.ValueMember = "TransaccionID";
            this.cbEmbarque.Size = new System.Drawing.Size(713, 56);
            this.cbEmbarque.TabIndex = 51;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.875F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(15, 381);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(256, 42);
            this.labelControl1.TabIndex = 52;
            this.labelControl1.Text = "GUIA MADRE:";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.MidnightBlue;
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(1369, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(861, 38);
            this.panel3.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(230, 31);
            this.label3.TabIndex = 0;
            this.label3.Text = "CONTENEDORES";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.gridControl1.Location = new System.Drawing.Point(1369, 38);
            this.gridControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.gridControl1.Size = new System.Drawing.Size(861, 1831);
            this.gridControl1.TabIndex = 19;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn4,
            this.gridColumn6});
            this.gridView1.DetailHeight = 673;
            this.gridView1.FixedLineWidth = 4;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.LevelIndent = 0;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.PreviewIndent = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.ColumnEdit = this.repositoryItemButtonEdit1;
            this.gridColumn2.MinWidth = 38;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 72;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 50, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Contenedor";
            this.gridColumn1.FieldName = "Numero";
            this.gridColumn1.MinWidth = 38;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            this.gridColumn1.Width = 266;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Sello";
            this.gridColumn3.FieldName = "Sello1";
            this.gridColumn3.MinWidth = 42;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 488;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Cantidad";
            this.gridColumn5.FieldName = "Cantidad";
            this.gridColumn5.MinWidth = 40;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 516;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Peso";
            this.gridColumn4.FieldName = "Peso";
            this.gridColumn4.MinWidth = 40;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 5;
            this.gridColumn4.Width = 724;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Tipo";
            this.gridColumn6.FieldName = "Tipo";
            this.gridColumn6.MinWidth = 40;
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn6.Width = 600;
            // 
            // lError
            // 
            this.lError.Appearance.Font = new System.Drawing.Font("Tahoma", 28.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lError.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lError.Appearance.Options.UseFont = true;
            this.lError.Appearance.Options.UseForeColor = true;
            this.lError.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lError.Location = new System.Drawing.Point(1369, 1779);
            this.lError.Name = "lError";
            this.lError.Size = new System.Drawing.Size(0, 90);
            this.lError.TabIndex = 20;
            // 
            // PCM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(2230, 1869);
            this.Controls.Add(this.lError);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelControl1);
            this.Name = "PCM";
            this.Text = "PCM";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PCM_FormClosed);
            this.Load += new System.EventHandler(this.PCM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.luUDLS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRemover.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTracking.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEmbarque.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Panel panel3;
        private Label label3;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// Shipment lookup: EditValue holds the shipment TransaccionID, and its text's first '|'
        /// part is written to the ULD's Awbout.
        /// </summary>
        private LookUpEdit cbEmbarque;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl9;
        /// <summary>
        /// Scan input in upper case; the KeyDown handler acts on Return.
        /// </summary>
        private TextEdit tbTracking;
        private LabelControl lError;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Count of rows in the scan list, kept as label text and re-parsed on each scan.
        /// </summary>
        private LabelControl lvalijas;
        /// <summary>
        /// Running package total, kept as text; int.Parse needs it to stay numeric.
        /// </summary>
        private LabelControl lPaquetes;
        private LabelControl labelControl7;
        private LabelControl labelControl3;
        private SimpleButton simpleButton1;
        private System.Windows.Forms.Label label2;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton2;
        private LookUpEdit cbTipo;
        private LabelControl labelControl4;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Running weight total, kept as text and parsed as decimal on every scan.
        /// </summary>
        private LabelControl LPESO;
        private LabelControl labelControl6;
        /// <summary>
        /// When checked, Return removes the scanned number instead of adding it.
        /// </summary>
        private CheckEdit ceRemover;
        /// <summary>
        /// PMC lookup: Text is the serial number used as the package seal, and EditValue is the
        /// ULD_ID used as the new PMC's key.
        /// </summary>
        private LookUpEdit luUDLS;
    }
}
