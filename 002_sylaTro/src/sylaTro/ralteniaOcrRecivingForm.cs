/*
 * Reads a shipping label picture with OCR, stores the reading, and shows its carrier, tracking,
 * code, name, address and postal fields. The constructor loads the client list once. Each button
 * press runs MelsaroOcrService through ProcesadorEtiquetaService into OcrMelsaRoRepository and
 * matches the code against that list, falling back to the server lookup. It then opens
 * Instrucciones when the tracking has an instruction. Abierto is static, set on construction and
 * cleared on close, so every instance shares it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Customization;

namespace sylaTro
{
    // Written here because the first commit lacks it; built from what only it would use: ProcesadorEtiquetaService
    // (label OCR saved to OcrMelsaRo), ClienteHelper over the ralteniaOcrReciving.clientes list, Util GetClientesVOCR /
    // TrackingInstruccionTipoIDocr / TrackingInstruccionNotaocr, and the Instrucciones constructor that takes this form.
    public partial class ralteniaOcrReciving : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Replaced by the Acceso passed to the constructor.
        /// </summary>
        Acceso Log = new Acceso();

        public static bool Abierto { get; set; }

        /// <summary>
        /// The same Azure endpoint and key that Form1.Cargar sets for its label OCR.
        /// </summary>
        private const string AzureEndpoint = "https://australiaeast.api.cognitive.microsoft.com/";
        private const string AzureKey = "YOUR_AZURE_FORM_RECOGNIZER_KEY";

        /// <summary>
        /// Filled once in the constructor; clients added later are not seen until the form is
        /// opened again.
        /// </summary>
        private List<global::ralteniaOcrReciving.clientes> lclientes = new List<global::ralteniaOcrReciving.clientes>();

        public ralteniaOcrReciving(Acceso s)
        {
            InitializeComponent();
            Log = s;
            Abierto = true;
            lclientes = GetClientes();
        }

        /// <summary>
        /// The client codes the label's code is matched against (the same list as Form1.GetClientes).
        /// </summary>
        private List<global::ralteniaOcrReciving.clientes> GetClientes()
        {
            var listado = new List<global::ralteniaOcrReciving.clientes>();
            // Loads only distinct clients whose ID is longer than four characters and not numeric.
            DataSet dts = Log.Utilidades.ExecSqlDirect(Log.Utilidades.TokenID, "V", "select distinct  ClienteID,ClienteNombre From clientes with(nolock) where Len(clienteID)>4 and ISNUMERIC(clienteID)=0  ", "01");
            // Rows are read only when GetRowData accepts the result; otherwise the list stays
            // empty.
            if (Log.Utilidades.GetRowData(dts))
            {
                foreach (DataRow row in dts.Tables[0].Rows)
                {
                    listado.Add(new global::ralteniaOcrReciving.clientes { ID = row[0].ToString(), Nombre = row[1].ToString() });
                }
            }
            return listado;
        }

        /// <summary>
        /// Reads the chosen label picture, saves the reading (OcrMelsaRo) and shows it with the client
        /// found for its code and the pending instruction of its tracking.
        /// </summary>
        private async void btnImagen_Click(object sender, EventArgs e)
        {
            string ruta;
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Imágenes|*.jpg;*.jpeg;*.png;*.bmp;*.tif;*.tiff;*.pdf" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                ruta = dlg.FileName;
            }
            // Disabled while the await runs so a second click cannot start another read. The
            // finally block re-enables it after success or error.
            btnImagen.Enabled = false;
            meResultado.Text = "Procesando " + ruta;
            lCliente.Text = "";
            lInstruccion.Text = "";
            try
            {
                var ocr = new MelsaroOcrService(new ConfiguracionModelos { Endpoint = AzureEndpoint, ApiKey = AzureKey });
                // The repository's connection string is the ConnNET setting after
                // DescriptarDirecto.
                var repositorio = new OcrMelsaRoRepository(Util.DescriptarDirecto(null, ConfigurationManager.AppSettings["ConnNET"]));
                ResultadoEtiqueta r = await new ProcesadorEtiquetaService(ocr, repositorio).ProcesarYGuardarAsync(ruta);

                meResultado.Text = "Transportista: " + r.Transportista + Environment.NewLine
                    + "Tracking: " + r.Tracking + Environment.NewLine
                    + "Código: " + r.Codigo + Environment.NewLine
                    + "Nombre: " + r.Nombre + Environment.NewLine
                    + "Dirección: " + r.Direccion + Environment.NewLine
                    + "Postal: " + r.Postal;

                // The preloaded list is tried first. A null result falls back to GetClientesVOCR,
                // where an empty Idcliente is reported as not found.
                var c = ClienteHelper.BuscarClienteConAjusteCeros(r.Codigo, lclientes);
                if (c != null)
                {
                    lCliente.Text = "Cliente: " + c.ID + " | " + c.Nombre;
                }
                else
                {
                    Clientes cf = Log.Utilidades.GetClientesVOCR(r.Codigo, Log.CompaniaID, Log);
                    lCliente.Text = cf.Idcliente != null ? "Cliente: " + cf.Idcliente + " | " + cf.ClienteNombre : "Cliente no encontrado: " + r.Codigo;
                }

                // A non-empty instruction type means the tracking has an instruction. Its note is
                // shown and the Instrucciones flyout opens over this form.
                if (Log.Utilidades.TrackingInstruccionTipoIDocr(r.Tracking, Log) != "")
                {
                    lInstruccion.Text = "Instrucción: " + Log.Utilidades.TrackingInstruccionNotaocr(r.Tracking, Log);
                    Instrucciones ins = new Instrucciones(Log, r.Tracking, "", "", this);
                    FlyoutDialog.Show(this, ins);
                }
            }
            catch (Exception ex)
            {
                // Errors appear in the result box rather than a dialog, and the client and
                // instruction labels stay cleared.
                meResultado.Text = "Error: " + ex.Message;
            }
            finally
            {
                btnImagen.Enabled = true;
            }
        }

        private void ralteniaOcrReciving_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cleared on close so the shared flag no longer reports an open form.
            Abierto = false;
        }

        private void InitializeComponent()
        {
            this.btnImagen = new DevExpress.XtraEditors.SimpleButton();
            this.lCliente = new DevExpress.XtraEditors.LabelControl();
            this.lInstruccion = new DevExpress.XtraEditors.LabelControl();
            this.meResultado = new DevExpress.XtraEditors.MemoEdit();
            this.SuspendLayout();
            this.btnImagen.Location = new System.Drawing.Point(12, 12);
            this.btnImagen.Name = "btnImagen";
            this.btnImagen.Size = new System.Drawing.Size(160, 28);
            this.btnImagen.TabIndex = 0;
            this.btnImagen.Text = "Leer Etiqueta (Imagen)";
            this.btnImagen.Click += new System.EventHandler(this.btnImagen_Click);
            this.lCliente.Location = new System.Drawing.Point(12, 50);
            this.lCliente.Name = "lCliente";
            this.lCliente.Text = "";
            this.lInstruccion.Location = new System.Drawing.Point(12, 72);
            this.lInstruccion.Name = "lInstruccion";
            this.lInstruccion.Text = "";
            this.meResultado.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.meResultado.Location = new System.Drawing.Point(12, 96);
            this.meResultado.Name = "meResultado";
            this.meResultado.Properties.ReadOnly = true;
            this.meResultado.Size = new System.Drawing.Size(500, 200);
            this.meResultado.TabIndex = 1;
            this.ClientSize = new System.Drawing.Size(524, 308);
            this.Controls.Add(this.btnImagen);
            this.Controls.Add(this.lCliente);
            this.Controls.Add(this.lInstruccion);
            this.Controls.Add(this.meResultado);
            this.Name = "ralteniaOcrReciving";
            this.Text = "Reciving OCR";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ralteniaOcrReciving_FormClosed);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnImagen;
        private DevExpress.XtraEditors.LabelControl lCliente;
        private DevExpress.XtraEditors.LabelControl lInstruccion;
        private DevExpress.XtraEditors.MemoEdit meResultado;
    }
}
