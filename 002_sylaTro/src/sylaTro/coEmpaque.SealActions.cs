/*
 * Handles two seal actions on the packaging form: detaching the current container from its
 * shipment master, and changing the seal. Detaching needs a selected shipment, a passed policy
 * check and a confirmation. It then runs two direct SQL statements, writes an audit row, shows an
 * alert and resets the form through LimpiarF. Changing the seal either takes the next "COECS"
 * sequence number at once, or asks for confirmation and then lists pending packages or saves
 * before taking a new number.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars;
using Newtonsoft.Json;
using RestSharp;

namespace sylaTro
{
    public partial class coEmpaque : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, for example
        /// O'Brien becomes O''Brien; null stays null.
        /// </summary>
        private static string SqlTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            if (((DevExpress.XtraEditors.BaseEdit)cbEmbarque).EditValue != null)
            {

                // The policy to check is read from the company parameter
                // "RemoverContenedorEmbarque" and then validated for the current user.
                if (Log.Utilidades.ValidarPolitica(Log, Log.usuarioID, Log.Utilidades.ParametroValor(Log.CompaniaID, "RemoverContenedorEmbarque")))
                {
                    DialogResult dialogResult = XtraMessageBox.Show(this, "Esta seguro que desea quitar de la master # " + cbEmbarque.Text, "Remover Master", MessageBoxButtons.YesNo);
                    if (dialogResult == System.Windows.Forms.DialogResult.No)
                    {

                    }
                    else
                    {
                        // Unlinks the container named by lTransaccionID within this company and
                        // office by setting TransaccionESID to '0' and OficinaESID to empty.
                        string sqlx = "update coContenedores set TransaccionESID='0',OficinaESID='' where CompaniaID='" + Log.CompaniaID + "' and OficinaID='" + Log.OficinaID + "' and TransaccionID='" + SqlTexto(lTransaccionID.Text) + "' ";
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", sqlx, "01");

                        // Deletes every shipment detail row whose Numero matches barStaticItem1's
                        // caption, in this company and office.
                        string sqlx2 = "delete From coembarquedetalles where " +
                                        " CompaniaID='" + Log.CompaniaID + "' and OficinaID='" + Log.OficinaID + "' and Numero='" + SqlTexto(barStaticItem1.Caption) + "' ";
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", sqlx2, "01");

                        // The audit text records the seal, the master and the machine name, so the
                        // entry shows which workstation made the change.
                        Log.Utilidades.InsertData("Accion,Usuario,Pantalla,Registro,CompaniaID",
                            "'Elimino','" + Log.usuarioID + "','Elimino','Se elimino  el Sello : " + SqlTexto(tbsello.Text) + " al Master " + SqlTexto(cbEmbarque.Text) + " en la PC NAME " + System.Environment.MachineName + "','" + Log.CompaniaID + "'", "logs");
                        Log.Utilidades.MostrarAlerta("Datos Procesados", "Realizada con Exito");

                        // LimpiarF runs only after the whole removal succeeds; a refused
                        // permission or a No answer leaves the form as it is.
                        LimpiarF();
                    }
                }
                else
                {
                    Log.Utilidades.MostrarAlerta("No tiene Permiso", "para realizar esta operacion");
                }
            }
            else
            {
                Log.Utilidades.MostrarAlerta("No tiene Embarque", "contenedor sin enlazarse");
            }
        }
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            // barButtonItem1 stays disabled while this runs and is enabled again on both the
            // normal and the exception path; barButtonItem10 stays hidden.
            barButtonItem10.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barButtonItem1.Enabled = false;
            try
            {
                // With no grid rows and a status of, for example, "A", a new seal number is taken
                // without asking; status "M" or any grid row leads to the confirmation.
                if (gridView1.RowCount == 0 && lEstatus.Text != "M")
                {
                    tbsello.Text = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COECS", false);
                }
                else
                {
                    DialogResult dialogResult = XtraMessageBox.Show(this, "Esta seguro que desea Cambiar el Sello  # " + tbsello.Text, " Cambiar Sello", MessageBoxButtons.YesNo);
                    if (dialogResult == System.Windows.Forms.DialogResult.No)
                    {

                    }
                    else
                    {
                        DataSet ds = new DataSet();
                        try
                        {
                            // If the lookup throws, ds stays the empty DataSet created above. A
                            // non-string EditValue is passed as null.
                            ds = Log.Utilidades.GetPaquetesMultiPendientes(Log, cbEmbarque.EditValue as string);

                        }
                        catch
                        {

                        }

                        if (Log.Utilidades.GetRowData(ds))
                        {
                            ucPaquetesMultiplePendiente a = new ucPaquetesMultiplePendiente(Log, ds, this, tbsello.Text, cbEmbarque.Text);
                            FlyoutDialog.Show(this, a);
                        }
                        else
                        {
                            // Saves under the current seal first, and only then replaces tbsello
                            // with the next number.
                            Guardar(0);
                            tbsello.Text = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COECS", false);
                        }

                    }
                }
                barButtonItem1.Enabled = true;
            }
            catch (Exception)
            {
                barButtonItem1.Enabled = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components, so it is only disposed
            // when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
