/*
 * A user control that collects a batch of tracking numbers, one per line in a memo, and hands the
 * memo to its owner form once the count of non-empty lines equals the expected count shown in the
 * label. Each constructor stores the owner form and the Acceso object and sets that expected
 * count. Pressing Return in the memo runs the count check, and entering the memo clears it.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace sylaTro
{
    public partial class TrackingMultiple : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The owner form that receives the memo. Only the constructors that take parameters set
        /// it.
        /// </summary>
        private Form fs;
        Acceso ut = new Acceso();
        public TrackingMultiple()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The three overloads differ only in the owner's type. The count passed in must be an
        /// integer string, because it is parsed on every Return.
        /// </summary>
        public TrackingMultiple(Object log, dxDigitacion f, string cant)
        {
            InitializeComponent();
            fs = f;
            ut = (Acceso)log;
            this.meTracking.Focus();
            this.meTracking.Properties.Appearance.BorderColor = Color.Red;
            seCanM.Text = cant;
        }

        public TrackingMultiple(Object log, dxWarehouse f, string cant)
        {
            InitializeComponent();
            fs = f;
            ut = (Acceso)log;
            this.meTracking.Focus();
            this.meTracking.Properties.Appearance.BorderColor = Color.Red;
            seCanM.Text = cant;
        }

        public TrackingMultiple(Object log, Form1 f, string cant)
        {
            InitializeComponent();
            fs = f;
            ut = (Acceso)log;
            this.meTracking.Focus();
            this.meTracking.Properties.Appearance.BorderColor = Color.Red;
            seCanM.Text = cant;
        }

        private void button1_Click(object sender, EventArgs e)
        {
          
        }





        private void meTracking_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                {
                // Only lines equal to "" are skipped, so "A", "", "B" counts as 2. A line holding
                // only spaces still counts.
                List<string> cc = new List<string>();
                for (int i = 0; i < Enumerable.Count(meTracking.Lines); i++)
                    { if (meTracking.Lines[i].ToString() != "") { cc.Add(meTracking.Lines[i].ToString()); }
                   
                }
        
                // Only an exact match acts. With an expected count of 3, two lines or four lines
                // do nothing and typing continues.
                if (int.Parse(seCanM.Text) == cc.Count)
                    {
                        Hide();
                        Visible = false;
                        // Routing is by the owner: Form1, dxWarehouse, else dxDigitacion.
                        if (fs.Name == "Form1")
                        {
                            ((Form1)fs).CargarTrackingMasivo(meTracking);
                        
                           
                        }
                        else if (fs is dxWarehouse)
                        {
                            ((dxWarehouse)fs).CargarTrackingMasivo(meTracking);
                        }
                        else
                        {
                            ((dxDigitacion)fs).CargarTrackingMasivo(meTracking);
                         
                        }
                    // The memo is cleared only after the owner's load call, because the memo
                    // control itself is passed to that call.
                    SendKeys.SendWait("{ESC}");
                    meTracking.Text = "";
                }
            }
        }

        private void meTracking_Enter(object sender, EventArgs e)
        {
            // Clears the designer's placeholder "Tracking" and any earlier batch each time the
            // memo gains focus.
            meTracking.Text = "";
        }
    }
}
