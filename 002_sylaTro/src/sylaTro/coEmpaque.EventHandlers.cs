/*
 * Handles the events of a packing form that groups scanned packages into containers tied to a
 * shipment master (cbEmbarque) and a seal (tbsello). Toolbar buttons save the scanned list through
 * Guardar with mode 0 or 1, reset the form, import package codes from a text file, and open
 * flyouts for pending multi-piece packages, client search, dispatch confirmation and product
 * charges. Editor events keep shared form state in step: a seal lookup selects its master,
 * cbEmbarque records its prior value in EmbarqueOld so leaving it can confirm a change, and the
 * service selector reloads pending packages and masters. The lEstatus text "M" switches several
 * save and numbering paths, and most data goes through Log.Utilidades.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;
using DevExpress.XtraEditors.Controls;
using ralteniaControles;
using PDFtoZPL;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using System.Net;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSplashScreen;
using BarcodeLib;
using ralteniaControles.Controles;
using System.Net.Http;
using DevExpress.XtraReports.VisualDesigner;
using System.IO.Ports;
using Motorola.Snapi;
using Motorola.Snapi.Property;
using Motorola.Snapi.Attributes;
using DevExpress.DataAccess.Native.Excel.Model;
using DevExpress.Data.Linq;
using System.Security.Policy;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraBars.Docking2010.Views;
using ralteniaAuthorizeNet.Model;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CrystalDecisions.Shared;
namespace sylaTro
{
    public partial class coEmpaque : DevExpress.XtraBars.Ribbon.RibbonForm
    {

        /// <summary>
        /// Downloads filepathD to the local path filepath and returns filepath unchanged. Only the
        /// folder named by the fb_rootD app setting is created; if filepath lies in another folder,
        /// that folder must already exist or DownloadFile throws.
        /// </summary>
        public string download(string filepathD, string filepath)
        {
            System.Net.WebClient Client = new System.Net.WebClient();

            if (!System.IO.Directory.Exists(System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"].ToString()))
            {
                System.IO.Directory.CreateDirectory(System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"].ToString());
            }
            Client.DownloadFile(filepathD, filepath);
            return filepath;
        }

        /// <summary>
        /// Returns the symmetric difference by Paquete: items of each list whose Paquete is absent
        /// from the other. Example: primera {A, B} and segunda {B, C} give {A, C}. Union drops
        /// repeats by the type's default equality, not by Paquete.
        /// </summary>
        private List<contenedores> GetDiferencias(List<contenedores> primera, List<contenedores> segunda)
        {

            // Each Any scans the whole other list, so the cost grows with the product of both list
            // sizes.
            var diffLeftRight = primera.Where(x => !segunda.Any(x1 => x1.Paquete == x.Paquete)).ToList();
            var diffRightLeft = segunda.Where(x => !primera.Any(x1 => x1.Paquete == x.Paquete)).ToList();

            var ret = new List<contenedores>();

            ret = diffLeftRight.Union(diffRightLeft).ToList();
            return ret;
        }

        /// <summary>
        /// Continues the save in mode 0 only when OPT is exactly "1"; any other value, including
        /// null, just shows the warning.
        /// </summary>
        public void SetMultiplePaq(string OPT)
        {
            if (OPT == "1")
            {
                Guardar(0);
            }
            else
            {
                MessageBox.Show("Debe Localizar paquetes");
            }
        }

        /// <summary>
        /// Main save button. An empty grid is accepted only when lEstatus is "M". If the selected
        /// master has pending multi-piece packages, the save is handed to a flyout; otherwise
        /// Guardar(0) runs directly. The button is disabled during the work and re-enabled on both
        /// the normal and the error path, and focus goes back to the tracking box.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
             
            barButtonItem10.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            barButtonItem1.Enabled = false;

            try
            {
                if (gridView1.RowCount == 0 && lEstatus.Text != "M")
                {
                    MessageBox.Show("Debe Escanear paquetes");
                }
                else
                {
                    DataSet ds = new DataSet();
                
                    try
                    {
                        // A failed lookup is swallowed and leaves ds as the new empty DataSet, so
                        // the branch below decides from an empty result.
                        ds = Log.Utilidades.GetPaquetesMultiPendientes(Log, cbEmbarque.EditValue as string);
                    }catch {
                    
                    }
             
                    if (Log.Utilidades.GetRowData(ds))
                    {
                        // The flyout receives this form plus the current seal and master text, so
                        // it works on the same shipment that was being saved.
                        ucPaquetesMultiplePendiente ucPaquetesMultiplePendiente = new ucPaquetesMultiplePendiente(Log, ds, this,tbsello.Text,cbEmbarque.Text);
                        FlyoutDialog.Show(this, null, ucPaquetesMultiplePendiente);
                    }
                    else
                    {
                        Guardar(0);
                    }
                }
                barButtonItem1.Enabled = true;
            }
            catch (System.Exception ex)
            {

                barButtonItem1.Enabled = true;
                MessageBox.Show(ex.Message);

            }
            tbTracking.Focus();
        }
        /// <summary>
        /// Inserts one detail row for a single package, only when lEstatus is not "M". Each call
        /// draws a new ContenedorID from the "TR" sequence. AgregadoEn uses the fixed yyyy-MM-dd
        /// format. The returned DataSet is always the empty one created here.
        /// </summary>
        private DataSet GuardarDetallePaq(string TransaccionID,string  Paquete)
        {
            DataSet ds = new DataSet();
            if (lEstatus.Text != "M")
            {
                var ContenedorID = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "TR", true);
                string[] columnas = { "CompaniaID", "OficinaID", "TransaccionID", "ContenedorID", "Paquete", "AgregadoEn", "AgregadoPor" };
                string[] valores = {Log.CompaniaID, Log.OficinaID, TransaccionID,ContenedorID,Paquete,
                                    System.DateTime.Now.ToString("yyyy-MM-dd"), Log.usuarioID};
                Log.Utilidades.InsertInto(Log.Utilidades.TokenID, "coContenedoresDetalles", columnas, valores);

            }
            return ds;
        }
        /// <summary>
        /// Bulk-saves a detail row for every package in Log.ldcontenedores, only when lEstatus is
        /// not "M". The query on CompaniaID '-1' is used to fetch the table's column layout, so
        /// NewRow gets the right columns. With an empty list, an empty table is still sent.
        /// </summary>
        private DataSet GuardarDetalle(string TransaccionID)
        {
            DataSet ds = new DataSet();
            if (lEstatus.Text != "M")
            {
                ds = Log.Utilidades.ExecSqlDirect(Log.Utilidades.TokenID, "V", "Select * from coContenedoresDetalles  where CompaniaID='-1'", Log.CompaniaID);
                foreach (var item in Log.ldcontenedores)
                {
                    // One sequence call per package, so saving N packages draws N ContenedorIDs in
                    // list order.
                    var ContenedorID = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "TR", true);
                    DataRow myRow;
                    myRow = ds.Tables[0].NewRow();
                    myRow["CompaniaID"] = Log.CompaniaID;
                    myRow["OficinaID"] = Log.OficinaID;
                    myRow["TransaccionID"] = TransaccionID;
                    myRow["ContenedorID"] = ContenedorID;
                    myRow["Paquete"] = item.Paquete;
                    // ToShortDateString depends on the current culture, unlike the fixed
                    // yyyy-MM-dd format in GuardarDetallePaq.
                    myRow["AgregadoEn"] = System.DateTime.Now.ToShortDateString();
                    myRow["AgregadoPor"] = Log.usuarioID;
                    ds.Tables[0].Rows.Add(myRow);
                }
                Log.ws.BulkCopyWSDS(Log.token, string.Empty, string.Empty, ds, "coContenedoresDetalles", "01");
            }
            return ds;
        }
        /// <summary>
        /// The mirror of the other overload: it runs only when lEstatus is "M" and takes its
        /// packages from the caller's list instead of Log.ldcontenedores.
        /// </summary>
        private DataSet GuardarDetalle(string TransaccionID, List<contenedores> ldcontenedoress)
        {
            DataSet ds = new DataSet();
            if (lEstatus.Text == "M")
            {
                ds = Log.Utilidades.ExecSqlDirect(Log.Utilidades.TokenID, "V", "Select * from coContenedoresDetalles  where CompaniaID='-1'", Log.CompaniaID);
                foreach (var item in ldcontenedoress)
                {
                    var ContenedorID = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "TR", true);
                    DataRow myRow;
                    myRow = ds.Tables[0].NewRow();
                    myRow["CompaniaID"] = Log.CompaniaID;
                    myRow["OficinaID"] = Log.OficinaID;
                    myRow["TransaccionID"] = TransaccionID;
                    myRow["ContenedorID"] = ContenedorID;
                    myRow["Paquete"] = item.Paquete;
                    myRow["AgregadoEn"] = System.DateTime.Now.ToShortDateString();
                    myRow["AgregadoPor"] = Log.usuarioID;
                    ds.Tables[0].Rows.Add(myRow);
                }
                Log.ws.BulkCopyWSDS(Log.token, string.Empty, string.Empty, ds, "coContenedoresDetalles", "01");
            }
            return ds;
        }
    
        /// <summary>
        /// Resets the form. EmbarqueOld is cleared first so cbEmbarque_Leave has no earlier master
        /// to compare against. The radio group then returns to its first option, and the button is
        /// disabled while this runs.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EmbarqueOld = "";
            barButtonItem2.Enabled = false;
            LimpiarF();
            this.radioGroup1.SelectedIndex = 0;
            barButtonItem2.Enabled = true;
        }

        private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {

        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }


        private void cbEmbarque_Closed(object sender, ClosedEventArgs e)
        {

        }

        /// <summary>
        /// Clearing Log.Pantalla on close is repeated in the other close handlers below.
        /// </summary>
        private void coEmpaque_FormClosed(object sender, FormClosedEventArgs e)
        {
            Log.Pantalla = "";
        }


        /// <summary>
        /// Shows how many coembarquedetalles rows the selected master has and builds the backup
        /// file name from that count. With a count of 12 the name is "backupPaquetes-" plus the
        /// date as yyyyMMdd, then "Valija-12.txt", with no separator before "Valija". int.Parse
        /// throws if the count cell is not numeric.
        /// </summary>
        private void cbEmbarque_EditValueChanged(object sender, EventArgs e)
        {
            labelControl6.Text = (int.Parse(Log.Utilidades.ExecSqlDirect(Log.token, "V", "SELECT count(*) FROM coembarquedetalles" +
                "   where CompaniaID='" + Log.CompaniaID + "' and TransaccionID='" + cbEmbarque.EditValue?.ToString()?.Replace("'", "''") + "'", "01").Tables[0].Rows[0][0].ToString())).ToString();

            filenames = string.Format("backupPaquetes-{0:yyyyMMdd}", DateTime.Now);
            filenames = filenames + "Valija-" + labelControl6.Text + ".txt";
        }

        /// <summary>
        /// Imports package codes from a text file, one code per line; blank lines are processed
        /// too. Each code may first be translated through GetGuiabyReferenceEPS, may have its log
        /// rows for this machine deleted, and is then passed to EscanerBackup in file order. Both
        /// parameters are read again for every line.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            //open up a text file
            string path = openFileDialog.FileName;
             
            string[] lines = File.ReadAllLines(path);
            foreach (var item in lines)
            {
                string paquete = item;
                if (Log.Utilidades.ParametroValor(Log.CompaniaID, "GetGuiabyReferenceEPS") == "1")
                {
                    paquete =  GetGuiabyReferenceEPS(item);
                }

                
                //si hay que eliminar de las tablas
                if (Log.Utilidades.ParametroValor(Log.CompaniaID, "coContenedoresLogs") != null)
                {
                    var cmd1 = "delete  from coContenedoresLogs where CompaniaID='" + Log.CompaniaID + "' and paquete='" + paquete?.Replace("'", "''") + "' and PCName='" + Environment.MachineName + "'";
                    Log.Utilidades.ExecSqlDirect(Log.token, "V", cmd1, "01");
                }
                
                EscanerBackup(paquete);
                 
            }

        }

        private void cbRutas_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void sePeso_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads what depends on the chosen service. Pending packages go into
        /// Log.lPaquetesPendientes and gridControl2, or an empty list when there are none. Masters
        /// are loaded as "Ocean" when the service text contains "MARITIMO" in any letter case, and
        /// as "AIR" otherwise.
        /// </summary>
        private void cbServicios_EditValueChanged(object sender, EventArgs e)
        {
            DataSet lPaquetes = new DataSet();
            if (cbServicios.EditValue != null)
            {
                lPaquetes = Log.Utilidades.GetPaquetesPendientes(Log, cbServicios.EditValue.ToString());
                if (Log.Utilidades.GetRowData(lPaquetes))
                {
                    Log.lPaquetesPendientes = Util.DatatableToClass<PaquetesPendientes>(lPaquetes.Tables[0]).ToList();
                }
                else
                {
                    Log.lPaquetesPendientes = new List<PaquetesPendientes>();
                }
                this.gridControl2.DataSource = Log.lPaquetesPendientes;
                this.gridControl2.RefreshDataSource();
                var tipo = "AIR";
                if (cbServicios.Text.ToString().ToUpper().Contains("Maritimo".ToUpper()))
                {
                    tipo = "Ocean";
                }
                DataSet embarques = new DataSet();
                embarques = Log.Utilidades.GetEmbarques(Log, tipo);
                // cbEmbarque's list is replaced only when masters come back, so with no rows the
                // earlier list stays selectable.
                if (Log.Utilidades.GetRowData(embarques))
                {
                    cbEmbarque.Properties.DataSource = embarques.Tables[0];
                    cbEmbarque.Properties.DisplayMember = "GuiaRuta";
                    cbEmbarque.Properties.ValueMember = "TransaccionID";
                }
            }
            // Outside "M" the caption previews the next number from the COEPM sequence for sea
            // services or COEP otherwise. This step runs even when EditValue is null and reads
            // only the editor text.
            if (lEstatus.Text != "M")
            {
                if (cbServicios.Text.ToString().ToUpper().Contains("Maritimo".ToUpper()))
                {
                    string v = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COEPM", false);
                    barStaticItem1.Caption = v;
                }
                else
                {
                    string v = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COEP", false);
                    barStaticItem1.Caption = v;
                }
            }
        }

        private void coEmpaque_FormClosed_1(object sender, FormClosedEventArgs e)
        {
            Log.Pantalla = "";
            Abierto = false;
        }
         
        private void coEmpaque_FormClosing(object sender, FormClosingEventArgs e)
        {
            Abierto = false;
            Log.Pantalla = "";
        }

        /// <summary>
        /// Numeric codes go through GetValorCero(6, codigo, "Z"); any other code is returned as is.
        /// int.TryParse also accepts a sign and surrounding spaces. A digit string too large for
        /// int, such as 12345678901, counts as non-numeric and passes through unchanged.
        /// </summary>
        public string LenCliente(string codigo)
        {
            string cliente = String.Empty;
            bool isNumeric;
            int n;
            isNumeric = int.TryParse(codigo, out n);
            if (isNumeric) { cliente = Log.Utilidades.GetValorCero(6, codigo, "Z"); } else { cliente = codigo; }
            return cliente;
        }
        public void ChangeDatas(Clientes c)
        {
            bCliente.Text = c.Idcliente;
            bClienteNombre.Text = c.ClienteNombre;
        }
        /// <summary>
        /// On Enter, looks the client up by code, then by name if the code finds no one. A found,
        /// non-dependent client is filled in at once. A dependent client, or no match, opens the
        /// ucClientes search flyout with a filter string. With bool operands, &amp; gives the same
        /// result as &amp;&amp;, but both sides are always evaluated.
        /// </summary>
        private void bCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Clientes c = new Clientes();
                var id = LenCliente(bCliente.Text);
                c = Log.Utilidades.GetClientes(id, Log, "");
                if (c.Idcliente == null & (c.Dependiente == "0" || c.Dependiente == null))
                {
                    c = Log.Utilidades.GetClientesbyName(id, Log, "");
                }

                if (c.Idcliente != null & (c.Dependiente == "0" || c.Dependiente == null))
                {
                    this.ChangeDatas(c);
                    return;
                }
                else
                {

                    // The filter is SQL text that builds another SQL string with char(39) as the
                    // quote. The value sits inside a literal at two levels, so every quote is
                    // doubled twice. Example: A'B becomes A''''B, then A''B in the built text,
                    // then A'B when that runs.
                    var idFiltro = id.Replace("'", "''''");
                    // Spaces become %, so "ana lopez" also matches names with other text between
                    // the two words.
                    var filtros = "'(clienteNombre LIKE ' + char(39) + '%" + idFiltro.Replace(" ", "%") +
                           "%' + char(39) + '   or idCliente LIKE ' + char(39) + '%" + idFiltro + "%' + char(39) + ') and CompaniaID=' + char(39) + '" + Log.CompaniaID
                           + "' + char(39)";
                    // When the office filter applies, the search is also limited to clients whose
                    // idRuta equals the current OficinaID.
                    if (Util.GetOficinaFiltroC(Log.CompaniaID, Log.OficinaID, Log))
                    {
                        filtros = "'(clienteNombre LIKE ' + char(39) + '%" + idFiltro.Replace(" ", "%") +
                            "%' + char(39) + '   or ' + " +
                            "'idCliente LIKE ' + char(39) + '%" + idFiltro + "%'  + char(39) + ') and CompaniaID=' + char(39) + '" + Log.CompaniaID
                            + "' + char(39) + " +
                            "'and idRuta=' + char(39) + '" + Log.OficinaID + "'  + char(39)";
                    }
                    ucClientes ucclientes = new ucClientes(Log, filtros, this);
                    FlyoutDialog.Show(this, null, ucclientes);
                }

            }
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void labelControl4_Click(object sender, EventArgs e)
        {

        }

        private void lPaquetes_Click(object sender, EventArgs e)
        {

        }

        private void labelControl2_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Turns Cajas on only once and shows a notice. Later clicks do nothing, and nothing in
        /// these handlers turns it off again.
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!Cajas)
            {
                Cajas = true;
                DevExpress.XtraEditors.XtraMessageBox.Show("Maritimo Activado");
            }
        }

        private void checkEdit1_CheckedChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears the memo text and closes the popup. istrackings, set by barButtonItem9, is not
        /// reset here.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            memoEdit1.Text = "";
            popupContainerControl1.Hide();

        }


        /// <summary>
        /// Creates a guide for a tracking code only when COGuiasPaquetes has no row with that value
        /// as Tracking or Paquete. The new guide uses the client from the DefaultcodigoNum
        /// parameter and that client's name, plus fixed values for the other stored-procedure
        /// arguments.
        /// </summary>
        private void CrearPaqueteSiNoExiste(string tracking, double peso,decimal largo,decimal ancho,decimal alto)
        {
            string trackingSafe = tracking.Replace("'", "''");

            string q = $@"
        IF EXISTS (
            SELECT 1
            FROM COGuiasPaquetes
            WHERE Tracking = '{trackingSafe}'
               OR Paquete = '{trackingSafe}'
        )
        SELECT 1
        ELSE
        SELECT 0";

            var dt = Log.Utilidades.ExecSqlDirect(
                Log.token, "V", q, Log.CompaniaID
            ).Tables[0];

            // If the first cell is not numeric, TryParse leaves n at 0 and creation goes ahead.
            string exists = dt.Rows[0][0].ToString();
            int n = 0;
            int.TryParse(exists, out n);

            if (n == 1)
                return; // ya existe, no hacer nada

            var cliente = Log.Utilidades.ParametroValor(Log.CompaniaID, "DefaultcodigoNum");
            var npaquete= Log.Utilidades.ClienteNombre(Log.CompaniaID, cliente);

            string nombreSafe = npaquete.Replace("'", "''");

            string q2 = $@"
        [dbo].[sp_AdicionarGuiaCostaRica]
            '{Log.CompaniaID}',
            '{Log.OficinaID}',
            'PtyColoader',
            '{peso.ToString(System.Globalization.CultureInfo.InvariantCulture)}',
            '1',
            '1',
            'Accesorios',
            '15',
            'SP',
            '{cliente}',
            '{nombreSafe}',
            '{trackingSafe}',
            '{Log.usuarioID}',
            '',
            '',
            '',
            '{largo.ToString(System.Globalization.CultureInfo.InvariantCulture)}',
            '{ancho.ToString(System.Globalization.CultureInfo.InvariantCulture)}',
            '{alto.ToString(System.Globalization.CultureInfo.InvariantCulture)}'";

            Log.Utilidades.ExecSqlDirect(
                Log.token, "M", q2, Log.CompaniaID
            );
        }


        /// <summary>
        /// Opens the wait form and closes it right away; nothing is saved in between.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            SplashScreenManager.ShowDefaultWaitForm("Espere", "Guardando los Datos");
            SplashScreenManager.CloseForm();
        }

        private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            popupContainerControl1.Show();
        }

        /// <summary>
        /// Sets istrackings before opening the same popup that barButtonItem8 opens without the
        /// flag.
        /// </summary>
        private void barButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            istrackings = true;
            popupContainerControl1.Show();
        }

        private void labelControl3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Second save path, using Guardar(1). An empty grid is always refused here, even under
        /// "M", and the pending multi-piece check is skipped. Errors are swallowed without a
        /// message. barButtonItem1, not this button, is the one disabled and re-enabled.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem10.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            this.barButtonItem1.Enabled = false;

            try
            {


                if (gridView1.RowCount == 0)
                {
                    MessageBox.Show("Debe Escanear paquetes");
                }
                else
                {
                    Guardar(1);
                }


                this.barButtonItem1.Enabled = true;
            }
            catch (System.Exception)
            {

                this.barButtonItem1.Enabled = true;

            }
            tbTracking.Focus();
        }

        private void tbsello_EditValueChanged(object sender, EventArgs e)
        {
             
        }
        /// <summary>
        /// Enforces the seal rule when the seal box loses focus. If SelloObligatorio has any
        /// non-blank value, packages are already scanned and lEstatus is not "M", the seal goes
        /// back to SelloSelect. Otherwise the seal may be shown as the caption, and its container's
        /// master is selected. That first condition reads the local lparametros list, while the
        /// other checks call ParametroValor each time.
        /// </summary>
        private void tbsello_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(lparametros.FirstOrDefault(x => x.ParametroID == "SelloObligatorio")?.ParametroValor)
                && tbsello.Text != "" && Log.ldcontenedores.Count > 0 && lEstatus.Text != "M")
            {
                Log.Utilidades.MostrarAlerta("ERROR ", "NO SE PUEDE CAMBIAR EL SELLO LUEGO CON PAQUETES ESCANEADOS");
                tbsello.Text = SelloSelect;
            }
            else
            {
                //si existe algun sello
                if (tbsello.Text != "" && Log.Utilidades.ParametroValor(Log.CompaniaID, "MostrarSello") == "1")
                {
                    barStaticItem1.Caption = tbsello.Text;
                }

                //si hay que obtener datos
                if (Log.Utilidades.ParametroValor(Log.CompaniaID, "NoObtenerDatosSello") == "0" || Log.Utilidades.ParametroValor(Log.CompaniaID, "NoObtenerDatosSello") == "")
                {
                    ContenedoresD ContenedoresDt = Log.Utilidades.GetValijaPorSello(Log, tbsello.Text);

                    if (ContenedoresDt.Sello1 != "" && ContenedoresDt.Sello1 != null && ContenedoresDt.TransaccionESID != "")
                    {
                        cbEmbarque.EditValue = ContenedoresDt.TransaccionESID;
                        // The master is selected by its row index, and the shown text comes from
                        // the row's second column, so it depends on that column order in the
                        // master data source.
                        cbEmbarque.ItemIndex = cbEmbarque.Properties.GetDataSourceRowIndex("TransaccionID", ContenedoresDt.TransaccionESID);
                        DataRowView rowEmbarque = cbEmbarque.Properties.GetDataSourceRowByKeyValue(ContenedoresDt.TransaccionESID) as DataRowView;
                        if (rowEmbarque != null)
                            cbEmbarque.Text = rowEmbarque.Row.ItemArray[1].ToString();
                        cbEmbarque.RefreshEditValue();
                    }
                }
            }
        }

        private void lError_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the charges popup with every product of this company and office at price 0. The
        /// grid is rebound only when products come back.
        /// </summary>
        private void barButtonItem10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            popupControlContainer1.Show();
            var query = "select ProductoID,ProductoNombre,0 as Precio from Productos where CompaniaID='" + Log.CompaniaID + "' AND OficinaID='" + Log.OficinaID + "'";
            DataSet dsc = Log.Utilidades.ExecSqlDirect(Log.token, "V", query, Log.CompaniaID);
            if (Log.Utilidades.GetRowData(dsc))
            {
                gridControl3.DataSource = dsc.Tables[0];
                gridControl3.RefreshDataSource();
            }

        }

        /// <summary>
        /// Applies the charges: it first deletes this company and office's coGuiasProductos rows
        /// whose Comentario equals lTransaccionID, so running it again replaces the earlier charges
        /// instead of adding copies. Then, for each package in lpcontenedores, it adds one product
        /// row with quantity 1 for every non-group grid row priced above zero, tagged with
        /// lTransaccionID.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            var delete = "delete from coGuiasProductos where CompaniaID='" + Log.CompaniaID + "' and OficinaID='" + Log.OficinaID + "'  and Comentario='" + lTransaccionID.Text.Replace("'", "''") + "'";
            Log.Utilidades.ExecSqlDirect(Log.token, "E", delete, Log.CompaniaID);
            popupControlContainer1.Hide();
            foreach (var x in lpcontenedores)
            {
                string guiaid = "";
                guiaid = Log.Utilidades.GetPaquetebyPaquete(x.Paquete, Log).idguia;
                // The grid is read again for each package, so P packages and K priced products
                // give P×K inserts.
                for (int i = 0; i < gridView3.RowCount; i++)
                {
                    if (!gridView3.IsGroupRow(i))
                    {
                        try
                        {

                            string nombre = gridView3.GetRowCellValue(i, "ProductoNombre").ToString();
                            string productoid = gridView3.GetRowCellValue(i, "ProductoID").ToString();
                            string precio = gridView3.GetRowCellValue(i, "Precio").ToString();
                            // double.Parse uses the current culture. A null cell or an unparsable
                            // price throws and is swallowed, so that product is skipped for that
                            // package.
                            if (double.Parse(precio) > 0)
                            {
                                coGuiasProductos coGuiasProductos = new coGuiasProductos();
                                coGuiasProductos.CompaniaID = Log.CompaniaID;
                                coGuiasProductos.GuiaID = guiaid;
                                coGuiasProductos.OficinaID = Log.OficinaID;
                                coGuiasProductos.nombre = nombre;
                                coGuiasProductos.Cantidad = "1";
                                coGuiasProductos.Precio = precio;
                                coGuiasProductos.Comentario = lTransaccionID.Text;
                                coGuiasProductos.productoID = productoid;
                                coGuiasProductos.AgregadoPor = Log.usuarioID;
                                coGuiasProductos.Agregadoen = System.DateTime.Now.ToShortDateString();

                                List<coGuiasProductos> GuiasProductos = new List<coGuiasProductos>();
                                GuiasProductos.Add(coGuiasProductos);
                                DataSet DataSet = new DataSet();
                                // Fetches the empty table layout, which ClassToInsert receives to
                                // build the insert command.
                                DataSet = Log.Utilidades.ExecSqlDirect(Log.token, "V", "Select * from coGuiasProductos where companiaID='-1'", "01");

                                string inserCommand = Log.Utilidades.ClassToInsert(GuiasProductos, "coGuiasProductos", guiaid, guiaid, DataSet.Tables[0]);
                                if (!string.IsNullOrEmpty(inserCommand))
                                {
                                    var z = Log.Utilidades.ExecSqlDirect(Log.token, "A", inserCommand, "01");
                                }
                            }
                        }
                        catch
                        {

                        }
                    }

                }

            }

            Log.Utilidades.MostrarAlerta("MENSAJE", "CARGOS AGREGADOS");
        }

        /// <summary>
        /// Closes the charges popup without saving and unbinds the grid, so the next open reloads
        /// the products.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            gridControl3.DataSource = null;
            gridControl3.RefreshDataSource();
            popupControlContainer1.Hide();
        }

        private void barButtonItem11_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xConfirmacionDespacho xConfirmacionDespacho = new xConfirmacionDespacho(Log, this);
            FlyoutDialog.Show(this, null, xConfirmacionDespacho);
        }

        /// <summary>
        /// Same seal rule as tbsello_Leave, run on Enter. A matching container here also fills
        /// route, container type and category. Pressing Enter and then leaving the box runs the
        /// lookup twice.
        /// </summary>
        private void tbsello_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!string.IsNullOrWhiteSpace(lparametros.FirstOrDefault(x => x.ParametroID == "SelloObligatorio")?.ParametroValor)
                    && tbsello.Text != "" && Log.ldcontenedores.Count > 0 && lEstatus.Text != "M")
                {
                    Log.Utilidades.MostrarAlerta("ERROR ", "NO SE PUEDE CAMBIAR EL SELLO LUEGO CON PAQUETES ESCANEADOS");
                    tbsello.Text = SelloSelect;
                }
                else
                {
                    //si existe algun sello
                    if (tbsello.Text != "" && Log.Utilidades.ParametroValor(Log.CompaniaID, "MostrarSello") == "1")
                    {
                        barStaticItem1.Caption = tbsello.Text;
                    }

                    //si hay que obtener datos
                    if (Log.Utilidades.ParametroValor(Log.CompaniaID, "NoObtenerDatosSello") == "0" || Log.Utilidades.ParametroValor(Log.CompaniaID, "NoObtenerDatosSello") == "")
                    {
                        ContenedoresD ContenedoresDt = Log.Utilidades.GetValijaPorSello(Log, tbsello.Text);

                        if (ContenedoresDt.Sello1 != "" && ContenedoresDt.Sello1 != null && ContenedoresDt.TransaccionESID != "")
                        {
                            cbEmbarque.EditValue = ContenedoresDt.TransaccionESID;
                            cbEmbarque.ItemIndex = cbEmbarque.Properties.GetDataSourceRowIndex("TransaccionID", ContenedoresDt.TransaccionESID);
                            DataRowView rowEmbarque = cbEmbarque.Properties.GetDataSourceRowByKeyValue(ContenedoresDt.TransaccionESID) as DataRowView;
                            if (rowEmbarque != null)
                                cbEmbarque.Text = rowEmbarque.Row.ItemArray[1].ToString();
                            cbEmbarque.RefreshEditValue();
                            cbRutas.EditValue = ContenedoresDt.DestinoID;
                            cbEnvases.EditValue = ContenedoresDt.Tipo;
                            cbCategoria.EditValue = ContenedoresDt.CategoriaID;
                        }
                    }
                }
            }
        }




        /// <summary>
        /// Records the master value before each change, only when it is non-null. Clearing the
        /// editor therefore keeps the previous EmbarqueOld.
        /// </summary>
        private void cbEmbarque_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.OldValue != null)
            {
                EmbarqueOld = e.OldValue.ToString();
            }
        }

        /// <summary>
        /// Unless NoCambiarSello is set to a value other than "0" or empty, leaving the master
        /// editor after a change from a known earlier master asks for confirmation. No puts back
        /// the earlier master by row index. Yes writes a "logs" row with the user, seal, new master
        /// and machine name.
        /// </summary>
        private void cbEmbarque_Leave(object sender, EventArgs e)
        {

            if (Log.Utilidades.ParametroValor(Log.CompaniaID, "NoCambiarSello") == "0" || Log.Utilidades.ParametroValor(Log.CompaniaID, "NoCambiarSello") == "")
            {
                if (!string.IsNullOrEmpty(EmbarqueOld))
                {
                    if (cbEmbarque.EditValue != null)
                    {
                        if (EmbarqueOld != cbEmbarque.EditValue.ToString())
                        {
                            System.Windows.Forms.DialogResult dialogResult = XtraMessageBox.Show(this, "Esta seguro que desea cambiar a la master # " + cbEmbarque.Text, "Cambio de Master", MessageBoxButtons.YesNo);
                            if (dialogResult == System.Windows.Forms.DialogResult.No)
                            {
                                cbEmbarque.ItemIndex = cbEmbarque.Properties.GetDataSourceRowIndex("TransaccionID", EmbarqueOld);
                            }
                            else
                            {
                                Log.Utilidades.InsertData("Accion,Usuario,Pantalla,Registro,CompaniaID", "'Cambio','" + Log.usuarioID + "','ESCANEAR','Se Cambio  el Sello : " + tbsello.Text.Replace("'", "''") + " al Master " + cbEmbarque.Text.Replace("'", "''") + " en la PC NAME " + Environment.MachineName + "','" + Log.CompaniaID + "'", "logs");
                            }
                        }
                    }
                }
            }

        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
