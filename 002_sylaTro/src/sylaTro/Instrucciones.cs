/*
 * Shows the first shipment instruction found by tracking number, client or waybill, and lets the
 * user mark it as done or open its attachments. Either constructor runs the lookup through the web
 * service, fills the title and note, and keeps the lookup keys in hidden labels along with the
 * row's TransaccionID. The Realizar button later rebuilds the same query from those labels, pins
 * it to that TransaccionID, and sets Realizado and RealizadoPor on the matching row. The cancel
 * paths and a finished Realizar hide the control and send an Escape keystroke.
 */
using System;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraSplashScreen;
using VozNotificacion;

namespace sylaTro
{
    public partial class Instrucciones : UserControl
    {
        /// <summary>
        /// Set from the first row the lookup returns. It stays null when nothing was found, and is
        /// then passed as is to the attachments control.
        /// </summary>
        public string TransaccionID { get; set; }
        /// <summary>
        /// Replaced by the form given to either constructor and used as the owner of the
        /// attachments flyout. With the parameterless constructor it remains a new Form that is
        /// never shown.
        /// </summary>
        private Form f = new Form();
        private Acceso s = new Acceso();
        public Instrucciones()
        {
            InitializeComponent();
        }
        public Instrucciones(Acceso ss,string tracking,string ClienteID, string Guia, Form form1)
        {
            f = form1;
            s = ss;
            InitializeComponent();
            // The rest of the constructor uses only the value returned here: it is the value
            // queried and the value stored in lTracking.
            tracking = Util.ShippingClass.getShipper(tracking);
            string SQL = "";
            if (!string.IsNullOrEmpty(tracking))
            {
               
                // Tracking matches as a substring; the Realizar button repeats this lookup, pinned
                // to the TransaccionID shown.
                SQL = "select * from EmbarqueInstrucciones where (Tracking like '%" + SqlTexto(tracking) + "%')";
            }
            // Each later non-empty key overwrites SQL, so Guia beats ClienteID, which beats
            // tracking. For example, tracking "1Z9", ClienteID "C10" and an empty Guia give the
            // idCliente='C10' query.
            if (!string.IsNullOrEmpty(ClienteID))
            {
                SQL = "select * from EmbarqueInstrucciones where (idCliente='" + SqlTexto(ClienteID) + "')";
            }
            if (!string.IsNullOrEmpty(Guia))
            {
                SQL = "select * from EmbarqueInstrucciones where (Guia='" + SqlTexto(Guia) + "')";
            }

            DataSet ds = s.ws.ExecSql(s.token, "V", SQL, s.CompaniaID);
            // A parameter value of "1" hides the Realizar button; any other value shows it.
            if (s.Utilidades.ParametroValor(s.CompaniaID, "MostrarRealizado")=="1")
            {
                simpleButton1.Visible = false;
            }
            else
            {
                simpleButton1.Visible = true;
            }

            // Only row 0 is read, even when the query matches several instructions.
            if (s.Utilidades.GetRowData(ds))
            {
                lTItulo.Text = s.Utilidades.GetInstruccionNombre(s, ds.Tables[0].Rows[0]["TipoInstruccionID"].ToString(),s.CompaniaID);
                
                // Builds a multi-line note from row 0. The client name comes from a second lookup
                // through GetClientes on the row's idcliente.
                mNota.Text ="Mensaje: "+ ds.Tables[0].Rows[0]["Nota"].ToString()+Environment.NewLine
                    +"Tracking : "+ds.Tables[0].Rows[0]["tracking"].ToString() + Environment.NewLine
                    + "Cliente: " + ds.Tables[0].Rows[0]["idcliente"].ToString()+" | "+
                    s.Utilidades.GetClientes(ds.Tables[0].Rows[0]["idcliente"].ToString(),s,"").ClienteNombre + Environment.NewLine
                    + "Agregado Por : " + ds.Tables[0].Rows[0]["AgregadoPor"].ToString() + Environment.NewLine
                    + "Agregado En : " + ds.Tables[0].Rows[0]["AgregadoEn"].ToString();
                // Stored in labels the designer hides, so simpleButton1_Click can rebuild the same
                // lookup from them.
                lTracking.Text =tracking;
                lCliente.Text = ClienteID;
                lGuia.Text = Guia;
                TransaccionID = ds.Tables[0].Rows[0]["TransaccionID"].ToString();

            }
            else
            {
                // No match leaves the title and note blank, the key labels empty and TransaccionID
                // unset.
                lTItulo.Text = "";
                mNota.Text = "";
            }

        }

        /// <summary>
        /// Same steps as the Form overload, for a ralteniaOcrReciving host. The assignment to f
        /// means that type converts to Form.
        /// </summary>
        public Instrucciones(Acceso ss, string tracking, string ClienteID, string Guia, ralteniaOcrReciving form1)
        {
            f = form1;
            s = ss;
            InitializeComponent();
            tracking = Util.ShippingClass.getShipper(tracking);
            string SQL = "";
            if (!string.IsNullOrEmpty(tracking))
            {

                SQL = "select * from EmbarqueInstrucciones where (Tracking like '%" + SqlTexto(tracking) + "%')";
            }
            if (!string.IsNullOrEmpty(ClienteID))
            {
                SQL = "select * from EmbarqueInstrucciones where (idCliente='" + SqlTexto(ClienteID) + "')";
            }
            if (!string.IsNullOrEmpty(Guia))
            {
                SQL = "select * from EmbarqueInstrucciones where (Guia='" + SqlTexto(Guia) + "')";
            }

            DataSet ds = s.ws.ExecSql(s.token, "V", SQL, s.CompaniaID);
            if (s.Utilidades.ParametroValor(s.CompaniaID, "MostrarRealizado") == "1")
            {
                simpleButton1.Visible = false;
            }
            else
            {
                simpleButton1.Visible = true;
            }

            if (s.Utilidades.GetRowData(ds))
            {
                lTItulo.Text = s.Utilidades.GetInstruccionNombre(s, ds.Tables[0].Rows[0]["TipoInstruccionID"].ToString(), s.CompaniaID);

                mNota.Text = "Mensaje: " + ds.Tables[0].Rows[0]["Nota"].ToString() + Environment.NewLine
                    + "Tracking : " + ds.Tables[0].Rows[0]["tracking"].ToString() + Environment.NewLine
                    + "Cliente: " + ds.Tables[0].Rows[0]["idcliente"].ToString() + " | " +
                    s.Utilidades.GetClientes(ds.Tables[0].Rows[0]["idcliente"].ToString(), s, "").ClienteNombre + Environment.NewLine
                    + "Agregado Por : " + ds.Tables[0].Rows[0]["AgregadoPor"].ToString() + Environment.NewLine
                    + "Agregado En : " + ds.Tables[0].Rows[0]["AgregadoEn"].ToString();
                lTracking.Text = tracking;
                lCliente.Text = ClienteID;
                lGuia.Text = Guia;
                TransaccionID = ds.Tables[0].Rows[0]["TransaccionID"].ToString();

            }
            else
            {
                lTItulo.Text = "";
                mNota.Text = "";
            }

        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL literal: "O'Neil" becomes
        /// "O''Neil", and null gives "". The characters % and _ pass through unchanged, so in the
        /// Tracking LIKE query they still act as wildcards.
        /// </summary>
        private static string SqlTexto(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        private void flyoutPanel1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only captions other than "Realizar" act here, and they close the panel the same way
        /// simpleButton2 does.
        /// </summary>
        private void flyoutPanel1_ButtonClick(object sender, DevExpress.Utils.FlyoutPanelButtonClickEventArgs e)
        {
            if (e.Button.Caption == "Realizar")
            {
            }
            else
            {
                // Hides the control, then SendWait sends Escape to the active window and waits
                // until it has been processed.
                this.Hide();
                this.Visible = false;
                SendKeys.SendWait("{ESC}");
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            
            string SQL = "";
            if (!string.IsNullOrEmpty(lTracking.Text))
            {

                // Same LIKE lookup as the constructor; the same last-non-empty-wins
                // precedence applies among tracking, client and waybill.
                SQL = "select * from EmbarqueInstrucciones where (Tracking like '%" + SqlTexto(lTracking.Text) + "%')";
            }
            if (!string.IsNullOrEmpty(lCliente.Text))
            {
                SQL = "select * from EmbarqueInstrucciones where (idCliente='" + SqlTexto(lCliente.Text) + "')";
            }
            if (!string.IsNullOrEmpty(lGuia.Text))
            {
                SQL = "select * from EmbarqueInstrucciones where (Guia='" + SqlTexto(lGuia.Text) + "')";
            }

            // The pin is appended after the closing parenthesis, so "(Guia='G1')" becomes
            // "(Guia='G1') and TransaccionID='T5'". With no key or no TransaccionID, the query is
            // not narrowed.
            if (!string.IsNullOrEmpty(SQL) && !string.IsNullOrEmpty(TransaccionID))
            {
                SQL += " and TransaccionID='" + SqlTexto(TransaccionID) + "'";
            }

            DataSet ds = s.ws.ExecSql(s.token, "V", SQL, s.CompaniaID);
            // If no row comes back, nothing is updated and the control stays open.
            if (s.Utilidades.GetRowData(ds))
            {
                // TransaccionID is read again from the fresh query, which is limited to the row
                // first shown.
                TransaccionID = ds.Tables[0].Rows[0]["TransaccionID"].ToString();
                string compa = ds.Tables[0].Rows[0]["companiaID"].ToString();
                string idsuc = ds.Tables[0].Rows[0]["idsucursal"].ToString();
                // The update is keyed on the row's own companiaID, idsucursal and TransaccionID
                // rather than on the lookup keys. It records s.usuarioID as RealizadoPor.
                string SQL2 = "update EmbarqueInstrucciones set Realizado='1',RealizadoPor='" + SqlTexto(s.usuarioID) + "' where CompaniaID='" + SqlTexto(compa) + "' and idsucursal='" + SqlTexto(idsuc) + "' and TransaccionID='" + SqlTexto(TransaccionID) + "'";
                // The control is hidden right after this call whatever the call returns, since its
                // result is not examined.
                s.ws.ExecSql(s.token, "M", SQL2, s.CompaniaID);

                this.Hide();
                this.Visible = false;
                SendKeys.SendWait("{ESC}");
            }

        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.Visible = false;
            SendKeys.SendWait("{ESC}");
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // The wait form appears before the attachments control is built.
            SplashScreenManager.ShowDefaultWaitForm("Espere", "Cargando los Datos");

            // This local f shadows the field, so this.f on the next line is the host form that
            // owns the flyout.
            ucAdjuntos f = new ucAdjuntos(s,TransaccionID);
                FlyoutDialog.Show(this.f, f);
           
        }
    }
}
