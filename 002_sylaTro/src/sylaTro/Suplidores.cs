/*
 * Collects a new supplier, inserts it into the Suplidores table and passes the new ID and name
 * back to the form that opened it. Each constructor except the parameterless one loads supplier
 * categories into cbTipo through Log.Utilidades and keeps the host form in fs. The Receiving
 * constructor also fixes the category from its tipo argument and locks the picker; the other
 * constructors open the picker for the user. On save, the ID is either the typed name or a
 * generated number, and the host's SetSuplidor is picked by its type or Name. Both buttons hide
 * the control and send an Escape keystroke.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace sylaTro
{
    public partial class Suplidores : UserControl
    {
        /// <summary>
        /// Replaced by the caller's Acceso in every constructor except the parameterless one.
        /// </summary>
        Acceso Log = new Acceso();
        /// <summary>
        /// Host form that receives the saved supplier; with the parameterless constructor it stays
        /// a bare Form, whose empty Name matches no branch on save.
        /// </summary>
        Form fs = new Form();
        /// <summary>
        /// Set only by the Receiving constructor; while empty, the category comes from the cbTipo
        /// selection.
        /// </summary>
        string tipos = "";
        public Suplidores()
        {
            InitializeComponent();
        }

        public Suplidores(Acceso s, Receiving f, string tipo)
        {
            tipos = tipo;
            Log = s;
            InitializeComponent();
            fs = f;
            DataSet DS = new DataSet();
            DS = Log.Utilidades.GetTipoSuplidor(Log, "");
            if (Log.Utilidades.GetRowData(DS))
            {
                cbTipo.Properties.DataSource = DS.Tables[0];
                cbTipo.Properties.DisplayMember = "SuplidorCatNombre";
                cbTipo.Properties.ValueMember = "SuplidorCatID";
                // -1 marks no selection; the save handler turns it into an empty category.
                cbTipo.EditValue = -1;
            }
            // Overrides the -1 placeholder with the caller's category, and ReadOnly keeps the user
            // from changing it.
            cbTipo.EditValue = tipo;
            cbTipo.ReadOnly = true;
            teSuplidor.Text = "";
            teSuplidor.Focus();
        }

        public Suplidores(Acceso s, dxWarehouse f)
        {
            Log = s;
            InitializeComponent();
            fs = f;
            DataSet DS = new DataSet();
            DS = Log.Utilidades.GetTipoSuplidor(Log, "");
            if (Log.Utilidades.GetRowData(DS))
            {
                cbTipo.Properties.DataSource = DS.Tables[0];
                cbTipo.Properties.DisplayMember = "SuplidorCatNombre";
                cbTipo.Properties.ValueMember = "SuplidorCatID";
                cbTipo.EditValue = -1;
            }
            // Opens the category list at once so the user picks a category before typing the other
            // fields.
            cbTipo.ShowPopup();
            cbTipo.Focus();
        }

        public Suplidores(Acceso s, dxDigitacion f)
        {
            Log = s;
            InitializeComponent();
            fs = f;
            DataSet DS = new DataSet();
            DS = Log.Utilidades.GetTipoSuplidor(Log, "");
            if (Log.Utilidades.GetRowData(DS))
            {
                cbTipo.Properties.DataSource = DS.Tables[0];
                cbTipo.Properties.DisplayMember = "SuplidorCatNombre";
                cbTipo.Properties.ValueMember = "SuplidorCatID";
                cbTipo.EditValue = -1;
            }
            cbTipo.ShowPopup();
            cbTipo.Focus();
        }

        public Suplidores(Acceso s, Form1 f)
        {
            Log = s;
            InitializeComponent();
            fs = f;
            DataSet DS = new DataSet();
            DS = Log.Utilidades.GetTipoSuplidor(Log, "");
            if (Log.Utilidades.GetRowData(DS))
            {
                cbTipo.Properties.DataSource = DS.Tables[0];
                cbTipo.Properties.DisplayMember = "SuplidorCatNombre";
                cbTipo.Properties.ValueMember = "SuplidorCatID";
                cbTipo.EditValue = -1;
            }
            cbTipo.ShowPopup();
            cbTipo.Focus();
        }


        public Suplidores(Acceso s, returns f)
        {
            Log = s;
            InitializeComponent();
            fs = f;
            DataSet DS = new DataSet();
            DS = Log.Utilidades.GetTipoSuplidor(Log, "");
            if (Log.Utilidades.GetRowData(DS))
            {
                cbTipo.Properties.DataSource = DS.Tables[0];
                cbTipo.Properties.DisplayMember = "SuplidorCatNombre";
                cbTipo.Properties.ValueMember = "SuplidorCatID";
                cbTipo.EditValue = -1;
            }
            cbTipo.ShowPopup();
            cbTipo.Focus();
        }

        private static string Sql(string value)
        {
            // Doubles each single quote so the value fits inside a quoted SQL literal, and null
            // becomes empty; for example O'Neil becomes O''Neil.
            return (value ?? "").Replace("'", "''");
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {

            string Correlativo = "";
            // For category "05" the typed supplier name doubles as the SuplidorID, so no sequence
            // number is consumed.
            if (this.tipos == "05")
            {
                Correlativo = teSuplidor.Text;
            }
            else
            {
                // Otherwise the ID is requested from ProximoNumero for the current company and
                // office, with "SP" and true as its last arguments.
                Correlativo = Log.Utilidades.ProximoNumero(Log.token, Log.CompaniaID, Log.OficinaID, "SP", true);
            }


            string Colums = "SuplidorID,SuplidorNombre,RNC,Telefono,CompaniaID,Estatus, Direccion,CategoriaID";
            // Values must stay in the same order as Colums. CategoriaID is written from tipos when
            // set, otherwise from the cbTipo selection; the unpicked -1 is stored as no category.
            string categoria = tipos != "" ? tipos : Convert.ToString(cbTipo.EditValue);
            if (categoria == "-1") categoria = "";
            string Values = "'" + Sql(Correlativo) + "','" + Sql(teSuplidor.Text) + "','" + Sql(teRnc.Text) + "','" + Sql(teTElefono.Text) + "','" + Log.CompaniaID + "','Activo','" + Sql(teDireccion.Text) + "','" + Sql(categoria) + "'";

            // The row is inserted before the host form is told, so the host only receives an ID
            // that was already written.
            Log.Utilidades.InsertData(Colums, Values, "Suplidores");
            MessageBox.Show("Datos Guardados");
            this.Hide();
            this.Visible = false;
            // SendWait blocks until the Escape keystroke has been processed by the active window.
            SendKeys.SendWait("{ESC}");
            if (fs is Receiving)
            {
                // This cast holds because fs is checked to be a Receiving.
                Receiving ff = (Receiving)fs;
                ff.SetSuplidor(Correlativo, teSuplidor.Text);
            }
            else
            {
                // This compares the host form's Name property, so renaming a form in the designer
                // changes which branch runs. Any name other than these two is cast to
                // dxDigitacion when the host is one.
                if (fs.Name == "Form1")
                {
                    Form1 f = (Form1)fs;
                    f.SetSuplidor(Correlativo, teSuplidor.Text);
                }
                else if (fs.Name == "dxWarehouse")
                {
                    dxWarehouse f = (dxWarehouse)fs;
                    f.SetSuplidor(Correlativo, teSuplidor.Text);
                }
                else if (fs is dxDigitacion)
                {
                    dxDigitacion f = (dxDigitacion)fs;
                    f.SetSuplidor(Correlativo, teSuplidor.Text);
                }
            }

            // Only name, phone and RNC are cleared; the address and category keep their values if
            // the control is shown again.
            teSuplidor.Text = "";
            teTElefono.Text = "";
            teRnc.Text = "";

        }

        /// <summary>
        /// Cancel stores nothing and only repeats the hide and Escape steps of the save handler.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.Visible = false;
            SendKeys.SendWait("{ESC}");
        }
    }
}
