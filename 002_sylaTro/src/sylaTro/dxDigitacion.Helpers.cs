using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace sylaTro
{
    public partial class dxDigitacion : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        /// <summary>
        /// Called back by the client search (ucClientes) and by the lookups on this screen: fills the
        /// client code and name, and the client's route and service when it has them.
        /// </summary>
        public void ChangeDatas(Clientes c)
        {
            bCliente.Text = c.Idcliente;
            bClienteNombre.Text = c.ClienteNombre;
            if (!string.IsNullOrEmpty(c.idruta)) cbRutas.EditValue = c.idruta;
            if (!string.IsNullOrEmpty(c.idServicio)) cbServicios.EditValue = c.idServicio;
        }

        /// <summary>Raises a weight at or below PesoMinimo to it (PMinimo = "1") and rounds it (PRedondeoUP = "1").</summary>
        public double GetPesoLimites(double peso)
        {
            double pesomin = double.Parse(lparametros.FirstOrDefault(x => x.ParametroID == "PesoMinimo").ParametroValor);
            double pesomax = peso;
            if (lparametros.FirstOrDefault(x => x.ParametroID == "PMinimo").ParametroValor == "1")
            {
                if (peso <= pesomin)
                {
                    pesomax = pesomin;
                }
            }

            if (lparametros.FirstOrDefault(x => x.ParametroID == "PRedondeoUP").ParametroValor == "1")
            {
                pesomax = Math.Round(pesomax);
            }

            return pesomax;
        }

        /// <summary>Worker-thread print of the downloaded label file (pathdd / crArchivo) on cbPrintName.</summary>
        private void PrintVod(object l)
        {
            var d = (Dictionary<string, string>)l;
            PrintTool print = new PrintTool();
            print.printPDF(d["cbPrintName"], d["crArchivo"], d["pathdd"]);
        }

        /// <summary>
        /// Enter on the tracking adds the package to the group (AddPaquetes checks supplier, weight
        /// and tracking and points at what is missing); "N/A" stays on the tracking. Any other
        /// field moves on with Tab.
        /// </summary>
        private void SetEnter(object sender)
        {
            if (getnamecontrol(sender) == "tbTracking")
            {
                if (tbTracking.Text != "N/A")
                {
                    GuardarPaquetes();
                }
                else
                {
                    this.tbTracking.Focus();
                }
            }
            else
            {
                string TABKEY = char.ConvertFromUtf32(9);
                System.Windows.Forms.SendKeys.SendWait(TABKEY);
            }
        }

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

        /// <summary>Clears the group for the next one; the envase stays when checkEdit1 fixes it.</summary>
        private void limpiarCntroles()
        {
            simpleButton1.Visible = false;
            lError.Text = "";
            dtGuiasOld = new DataSet();
            dtGuiasPaqOld = new DataSet();
            ckTracking.Checked = false;
            ckSemejantes.Checked = false;
            ckRetener.Checked = false;
            lGuiasProductos = new List<coGuiasProductos>();
            pesoleido = false;
            bSuplidor.Text = "";
            bSuplidorNombre.Text = "";
            bCliente.Text = "";
            bClienteNombre.Text = "";
            seFOB.Text = "0";
            cbTransportista.EditValue = -1;
            if (!checkEdit1.Checked)
                cbEnvases.EditValue = string.Empty;
            Log.ldPaquetes = new List<Paquetes>();
            gridControl1.DataSource = Log.ldPaquetes;
            guiasc = new guias();
            guiasc.idguia = null;
            tbTracking.Text = "N/A";
            memoEdit1.EditValue = "";
            seLargo.Text = "0";
            sePeso.Text = "0";
            seAlto.Text = "0";
            seAncho.Text = "0";
            IDADJunto = Guid.NewGuid().ToString();
            lfotos = new List<Fotos>();
            PaquetesDel = new List<string>();
            tbTracking.Focus();
        }
    }
}
