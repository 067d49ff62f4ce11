/*
 * Handles Enter-key work on a package-entry form. Enter in bSuplidorNombre looks up a supplier by
 * name. Enter in other controls moves focus to the next field, checks the FOB amount before
 * GuardarPaquetes is called, fills cbCategoria from the chosen content, and turns box dimensions
 * into seVol. getnamecontrol turns the event sender into a control name, and both SetEnter and
 * SetTab branch on that name. Their choices depend on PL flags such as "coContenidos",
 * "teDescripcion", "SuplidorPrimero" and "ClienteFocus", and on checkboxes such as ckFijar,
 * ckCantMuli and ckEnvases. SetEnter always ends by calling timmerset; SetTab and
 * bSuplidorNombre_KeyDown call it in their own places.
 */
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Data;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace sylaTro
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Looks up a supplier by name through Log.Utilidades.GetSuplidorNombre and returns that
        /// Clientes result on every path, including paths that only open a dialog. Only a non-null
        /// Idcliente leads to ChageDatasSuplidores and SetSuplidor with the returned id and name. A
        /// null Idcliente sends the user to a dialog or to the generic supplier instead. Callers
        /// therefore have to test Idcliente on the returned object themselves before using it.
        /// </summary>
        public Clientes GetsuplidrNombre(string clientess)
        {

            Clientes ds = new Clientes();
            ds = Log.Utilidades.GetSuplidorNombre(clientess, Log);

            // A null Idcliente opens the paths where the user picks, creates or defaults a
            // supplier. A non-null one is used directly in the else branch below.
            if (ds.Idcliente == null)
            {
                // Etiqueta true opens the UcsSuplidores flyout filtered by the typed text.
                // Etiqueta false goes to the create prompt or to the generic supplier, depending
                // on PL("CrearSuplidor").
                if (ds.Etiqueta)
                {
                    // The filter is a string expression passed to UcsSuplidores. char(39) pieces
                    // wrap the pattern '%text%' and the CompaniaID, and each single quote in the
                    // typed text becomes four quotes. For example, "O'Neil" is placed as
                    // "O''''Neil" between the % signs.
                    UcsSuplidores Orden = new UcsSuplidores(Log, "'SuplidorNombre like' + char(39) + '%" + clientess.Replace("'", "''''") + "%' + char(39) + ' and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39)", this);
                    FlyoutDialog.Show(this, Orden);
                }
                else
                {
                    // Only a PL("CrearSuplidor") value of exactly "1" shows the Yes/No prompt. Yes
                    // opens the Suplidores flyout to create one; No falls back to the same
                    // filtered search flyout as the Etiqueta path.
                    if (PL("CrearSuplidor") == "1")
                    {
                        DialogResult dr = MessageBox.Show("Desea Crear el Suplidor", "Creacion de Suplidor", MessageBoxButtons.YesNo);
                        if (dr == DialogResult.Yes)
                        {
                            Suplidores Orden = new Suplidores(Log, this);
                            FlyoutDialog.Show(this, Orden);
                        }
                        else if (dr == DialogResult.No)
                        {

                            UcsSuplidores Orden = new UcsSuplidores(Log, "'SuplidorNombre like' + char(39) + '%" + clientess.Replace("'", "''''") + "%' + char(39) + ' and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39)", this);
                            FlyoutDialog.Show(this, Orden);
                        }
                    }
                    else
                    {
                        // Without the create option, the id comes from PL("SuplidorGenerico")
                        // while the name shown stays whatever is typed in bSuplidorNombre.
                        this.SetSuplidor(PL("SuplidorGenerico"), this.bSuplidorNombre.Text);
                    }

                }
            }
            else
            {
                // ChageDatasSuplidores receives the whole record first; SetSuplidor then takes
                // only its id and name.
                ChageDatasSuplidores(ds);
                this.SetSuplidor(ds.Idcliente, ds.ClienteNombre);
            }
            return ds;
        }
        /// <summary>
        /// Does the same supplier lookup as GetsuplidrNombre, but through GetSuplidorNombreV2 and
        /// only for Enter with at least two characters typed. After the search flyout closes it
        /// also chooses where focus goes next. timmerset sits outside the Enter test, so every key
        /// press in bSuplidorNombre reaches it.
        /// </summary>
        private void bSuplidorNombre_KeyDown(object sender, KeyEventArgs e)
        {


            if (e.KeyCode == Keys.Enter)
            {
                // The length check counts characters only: "A" shows the alert below, while "Ab"
                // or "  " goes on to the lookup.
                if (this.bSuplidorNombre.Text.Length >= 2)
                {
                    Clientes ds = new Clientes();
                    string clientess = this.bSuplidorNombre.Text;
                    ds = Log.Utilidades.GetSuplidorNombreV2(clientess, Log);

                    if (ds.Idcliente == null)
                    {
                        if (ds.Etiqueta)
                        {
                            UcsSuplidores Orden = new UcsSuplidores(Log, "'SuplidorNombre like' + char(39) + '%" + clientess.Replace("'", "''''") + "%' + char(39) + ' and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39)", this);
                            FlyoutDialog.Show(this, Orden);
                            // The flyout has closed by this point, so the focus chosen below
                            // applies to the main form. PL("SuplidorPrimero") equal to "1" means
                            // the supplier is entered before the client in the sequence.
                            if (PL("SuplidorPrimero") == "1")
                            {
                                // With ckFijar checked the client fields are skipped and entry
                                // jumps to the content or description field.
                                if (ckFijar.Checked)
                                {
                                    // tbContenidoID wins when either PL("coContenidos") or
                                    // PL("teDescripcion") returns "1". teDescripcion gets focus
                                    // only when neither does.
                                    if (PL("coContenidos") == "1")
                                    {
                                        tbContenidoID.Focus();
                                    }
                                    else
                                    {
                                        if (PL("teDescripcion") == "1")
                                        {
                                            tbContenidoID.Focus();
                                        }
                                        else
                                        {
                                            this.teDescripcion.Focus();
                                        }
                                    }

                                }
                                else
                                {
                                    // The comparison is case-insensitive, so "codigo" or "CODIGO"
                                    // selects bCliente. Any other value, including empty, selects
                                    // bClienteNombre.
                                    if (this.PL("ClienteFocus").ToString().ToUpper() == "Codigo".ToString().ToUpper())
                                    {

                                        bCliente.Focus();
                                    }
                                    else
                                    {
                                        bClienteNombre.Focus();
                                    }
                                }
                            }
                            else
                            {
                                // With the supplier not first, ckEnvases checked skips cbEnvases.
                                // ceDescripcion checked then goes to the quantity fields: sePeso
                                // when ckCantMuli is checked, seCanM otherwise.
                                if (this.ckEnvases.Checked)
                                {
                                    if (ceDescripcion.Checked)
                                    {
                                        if (ckCantMuli.Checked)
                                        {
                                            sePeso.Focus();
                                        }
                                        else
                                        {
                                            seCanM.Focus();
                                        }

                                    }
                                    else
                                    {
                                        if (PL("coContenidos") == "1")
                                        {
                                            tbContenidoID.Focus();
                                        }
                                        else
                                        {
                                            if (PL("teDescripcion") == "1")
                                            {
                                                tbContenidoID.Focus();
                                            }
                                            else
                                            {
                                                this.teDescripcion.Focus();
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // ckEnvases unchecked sends the user to pick the container in
                                    // cbEnvases next.
                                    cbEnvases.Focus();
                                }
                            }
                        }
                        else
                        {
                            // Same create-or-search prompt as in GetsuplidrNombre. Neither dialog
                            // answer moves focus here.
                            if (PL("CrearSuplidor") == "1")
                            {
                                DialogResult dr = MessageBox.Show("Desea Crear el Suplidor", "Creacion de Suplidor", MessageBoxButtons.YesNo);
                                if (dr == DialogResult.Yes)
                                {
                                    Suplidores Orden = new Suplidores(Log, this);
                                    FlyoutDialog.Show(this, Orden);
                                }
                                else if (dr == DialogResult.No)
                                {

                                    UcsSuplidores Orden = new UcsSuplidores(Log, "'SuplidorNombre like' + char(39) + '%" + clientess.Replace("'", "''''") + "%' + char(39) + ' and CompaniaID=' + char(39) + '" + Log.CompaniaID + "' + char(39)", this);
                                    FlyoutDialog.Show(this, Orden);
                                }
                            }
                            else
                            {
                                // An empty or null PL("SuplidorGenerico") leaves everything
                                // unchanged, so the typed text stays in bSuplidorNombre with no
                                // supplier set.
                                if (!string.IsNullOrEmpty(PL("SuplidorGenerico")))
                                {
                                    this.SetSuplidor(PL("SuplidorGenerico"), this.bSuplidorNombre.Text);
                                }
                            }

                        }
                    }
                    else
                    {
                        // A found supplier is applied directly; no dialog opens and focus is not
                        // moved in this branch.
                        ChageDatasSuplidores(ds);
                        this.SetSuplidor(ds.Idcliente, ds.ClienteNombre);
                    }
                }
                else
                {
                    // Zero or one character only triggers this alert; no lookup is made.
                    Log.Utilidades.MostrarAlerta("Error", "Debe escribir mas de 1 caracteres");
                }
            }
            // Runs for every key, Enter or not, and after any flyout shown above has returned.
            timmerset();
        }
        /// <summary>
        /// Finds the control's Name by searching sender.ToString() case-insensitively, first for
        /// "TextEdit", then "LookUpEdit", then "TextBox". The order matters: a string holding
        /// "TextEdit" is cast to TextEdit before "LookUpEdit" is tried. Any sender that matches
        /// none of the three is cast to SpinEdit, so another control type throws
        /// InvalidCastException, and a null sender throws at ToString.
        /// </summary>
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
        /// <summary>
        /// Scales NextDouble, which lies in [0, 1), linearly onto the span from lowerBound up to
        /// upperBound, excluding upperBound. Example: bounds 10 and 20 with NextDouble 0.25 give
        /// 0.25 × 10 + 10 = 12.5. If lowerBound exceeds upperBound, the result still lies between
        /// the two bounds, just measured downward from lowerBound.
        /// </summary>
        public static double GetPseudoDoubleWithinRange(double lowerBound, double upperBound)
        {
            Random rand = new Random();
            double doubleInRange = rand.NextDouble(); // Generates a double between 0 and 1.

            double result = (doubleInRange * (upperBound - lowerBound)) + lowerBound; // Typecast of doubleInRange not required.

            return result;
        }
        /// <summary>
        /// Acts only while Log.ldPaquetes is empty, that is for the first package. It finds the
        /// lFobaction entry whose Valor parses to exactly the typed value. When one is found,
        /// seFobs either keeps 40 or is replaced by a random value inside that entry's Desde–Hasta
        /// span, and the entry's category is applied. When none is found, retention and category
        /// are decided from cbCategoria, or reset, depending on Editando and categoriaselect.
        /// </summary>
        private void ValidarRango(double Valor)
        {
            if (Log.ldPaquetes.Count == 0)
            {
                // Each Valor is parsed with the current culture; a non-numeric Valor throws
                // FormatException. The match uses exact double equality, so "12.5" matches 12.5.
                var res = lFobaction.FirstOrDefault(x => double.Parse(x.Valor) == Valor);

                if (res != null)
                {
                    // A typed value of exactly 40 is written back unchanged; every other matched
                    // value is replaced by a random one.
                    if (Valor == 40)
                    {
                        this.seFobs.EditValue = Valor;
                    }
                    else
                    {
                        Random generator = new Random();
                        // Example: with Desde "10" and Hasta "20", NextDouble 0.4567 gives 14.567,
                        // and rounding to 2 decimals stores 14.57. Math.Round uses
                        // round-half-to-even for ties.
                        double val = Math.Round(GetPseudoDoubleWithinRange(double.Parse(res.Desde), double.Parse(res.Hasta)), 2);
                        this.seFobs.EditValue = val;
                    }
                    if (res.CategoriaID != "")
                    {
                        // When CategoriaRetener accepts the category, ckREtener is checked,
                        // cbRazon is hidden and given the same category, and cbCategoria is set.
                        // cbCategoria is set again just below in either case, so a non-empty
                        // CategoriaID always lands there.
                        if (Log.Utilidades.CategoriaRetener(res.CategoriaID, Log))
                        {
                            this.ckREtener.Checked = true;
                            this.cbRazon.Visible = false;
                            this.cbRazon.EditValue = res.CategoriaID;
                            this.cbCategoria.EditValue = res.CategoriaID;
                        }
                        this.cbCategoria.EditValue = res.CategoriaID;
                    }

                }
                else
                {
                    // No lFobaction match and not editing: the typed value stays. Retention then
                    // follows whatever category cbCategoria already holds.
                    if (!this.Editando)
                    {

                        this.seFobs.EditValue = Valor;
                        if (Log.Utilidades.CategoriaRetener(cbCategoria.EditValue as string, Log))
                        {
                            this.ckREtener.Checked = true;
                            this.cbRazon.Visible = false;
                            this.cbRazon.EditValue = res == null ? cbCategoria.EditValue : res.CategoriaID;
                        }
                        else
                        {
                            // A category that CategoriaRetener rejects is replaced by "EPS-12".
                            // Retention is cleared and cbRazon gets -1.
                            cbCategoria.SetEditValue("EPS-12");
                            this.ckREtener.Checked = false;
                            this.cbRazon.Visible = false;
                            this.cbRazon.EditValue = -1;
                        }

                    }
                    else
                    {
                        // While Editando, the reset to "EPS-12" happens only if categoriaselect is
                        // true; otherwise this call changes nothing.
                        if (this.categoriaselect)
                        {
                            this.seFobs.EditValue = Valor;
                            cbCategoria.SetEditValue("EPS-12");
                            this.ckREtener.Checked = false;
                            this.cbRazon.Visible = false;
                            this.cbRazon.EditValue = -1;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handles Enter for the entry controls by testing getnamecontrol(sender) in an else-if
        /// chain, calling it once per test. seFobs is the only branch that can save a package,
        /// through GuardarPaquetes. seAlto computes the volume, tbTracking chooses the next
        /// record's starting field, and names not listed send a Tab key. timmerset runs after
        /// whichever branch ran.
        /// </summary>
        private void SetEnter(object sender)
        {
            // seCanM goes straight to sePeso when ckPiezas is checked; otherwise to sePiezas.
            if (getnamecontrol(sender) == "seCanM")
            {
                if (ckPiezas.Checked)
                {
                    sePeso.Focus();
                }
                else
                {
                    sePiezas.Focus();
                }
            }
            else if (getnamecontrol(sender) == "seFobs" && !UsarMedidas)
            {
                // This branch is reached only with UsarMedidas false; with it true, seFobs falls
                // through to the final Tab branch. ceFijarFOB checked saves at once, skipping
                // every prompt and check below.
                if (ceFijarFOB.Checked)
                {
                    GuardarPaquetes();
                }
                else
                {
                    // sigue starts true and each confirmation overwrites it. A value cannot be
                    // both 0 and above 200, so at most one prompt appears per Enter.
                    var sigue = true;
                    if (!string.IsNullOrEmpty("VFOB0"))
                    {
                        if (double.Parse(seFobs.EditValue.ToString()) == 0 && !ceFijarFOB.Checked)
                        {

                            // Answering No makes sigue false, which resets seFobs to 0 and
                            // refocuses it further down.
                            sigue = Log.Utilidades.MostrarAlertaConfirmar("Fob es 0", "Seguro que desea continuar");

                        }

                    }
                    // The test is strictly greater: 250 prompts, while 200 does not.
                    if (double.Parse(seFobs.EditValue.ToString()) > 200)
                    {
                        sigue = Log.Utilidades.MostrarAlertaConfirmar("FOB Mayor que 200", "Seguro que desea continuar");
                    }
                    if (sigue)
                    {
                        // ValidarRango may replace seFobs with a random in-range value or change
                        // the category. The FOB total below then reads the possibly replaced
                        // seFobs.
                        if (this.PL("FOBRango") == "1")
                        {
                            ValidarRango(double.Parse(seFobs.EditValue.ToString()));
                        }


                        // Focus moves to seAncho first. The missing-container and FobAlerta-No
                        // branches below may move it again.
                        this.seAncho.Focus();
                        // When packages already exist in Log.ldPaquetes, the check uses seFOB plus
                        // the new seFobs; for the first package it uses seFobs alone. Example:
                        // seFOB 150 and seFobs 60 with one package already saved gives 210; with
                        // none it gives 60.
                        var FOB = Log.ldPaquetes.Count > 0 ? double.Parse(seFOB.EditValue.ToString()) + double.Parse(seFobs.EditValue.ToString()) : double.Parse(seFobs.EditValue.ToString());
                        // PL("FobLimite") is parsed on every Enter; a non-numeric value throws
                        // FormatException here before any save.
                        double MontoFOB = double.Parse(PL("FobLimite").ToString());
                        // Without a container in cbEnvases nothing is saved. The error text is
                        // shown, focus goes to cbEnvases, and the wave file under PL("fb_media")
                        // is played.
                        if (string.IsNullOrEmpty(cbEnvases.EditValue as string))
                        {

                            String RN = PL("fb_media") + "\\Error.wav";
                            lError.Text = "Debe Selecionar el Envase".ToUpper();
                            cbEnvases.Focus();
                            SoundPlayer correcto = new SoundPlayer(RN);
                            correcto.Play();
                        }
                        else
                        {
                            // A FobAlerta of 0 or below turns the Yes/No confirmation off, because
                            // both conditions must hold.
                            double FobAlerta = double.Parse(PL("FobAlerta").ToString());

                            // This compares the FOB sum above and shows the amount typed. Yes
                            // saves the package; No returns to seFobs without saving.
                            if (FOB > FobAlerta && FobAlerta > 0)
                            {
                                DialogResult dr = MessageBox.Show("El Monto Digitado ES Correcto? FOB: " + double.Parse(seFobs.EditValue.ToString()).ToString(), "Alerta FOB", MessageBoxButtons.YesNo);
                                if (dr == DialogResult.Yes)
                                {
                                    GuardarPaquetes();

                                }
                                else
                                {
                                    seFobs.Focus();
                                }

                            }
                            else
                            {

                                // Exceeding MontoFOB only shows a notice; the package is saved
                                // either way. Example: FobLimite 200, FobAlerta 0 and FOB 210 show
                                // the limit message, then call GuardarPaquetes.
                                if (FOB > MontoFOB)
                                {
                                    MessageBox.Show("El Valor del Monto FOB Fue Execdido? Limite: " + MontoFOB.ToString(), "Alerta FOB");
                                    GuardarPaquetes();
                                }
                                else
                                {
                                    GuardarPaquetes();
                                }
                            }

                        }
                    }
                    else
                    {
                        // Declining either confirmation clears the typed amount so it must be
                        // entered again.
                        seFobs.Value = 0;
                        seFobs.Focus();
                    }
                }

            }
            else if (getnamecontrol(sender) == "cbEnvases")
            {
                // After the container, focus goes to tbContenidoID when PL("coContenidos") or
                // PL("teDescripcion") returns "1", and to teDescripcion otherwise.
                if (teDescripcion.Visible)
                {
                    if (PL("coContenidos") == "1")
                    {
                        tbContenidoID.Focus();
                    }
                    else
                    {
                        if (PL("teDescripcion") == "1")
                        {
                            tbContenidoID.Focus();
                        }
                        else
                        {
                            this.teDescripcion.Focus();
                        }
                    }

                }
                else
                {
                    if (PL("coContenidos") == "1")
                    {
                        tbContenidoID.Focus();
                    }
                    else
                    {
                        if (PL("teDescripcion") == "1")
                        {
                            tbContenidoID.Focus();
                        }
                        else
                        {
                            this.teDescripcion.Focus();
                        }
                    }
                }
            }
            else if (getnamecontrol(sender) == "cbContenido")
            {
                // With PL("coContenidos") equal to "0", the category comes from
                // ContenedioCategoria applied to the teDescripcion text. An empty result falls
                // back to "EPS-12", and a Tab then moves on.
                if (PL("coContenidos") == "0")
                {
                    string categoria = "";
                    DataSet ccategorias = Log.Utilidades.GetCategoria(Log);
                    var val = Log.Utilidades.ContenedioCategoria(teDescripcion.Text.ToString(), Log);
                    if (!string.IsNullOrEmpty(val))
                    {
                        if (Log.Utilidades.GetRowData(ccategorias))
                        {
                            categoria = ccategorias.Tables[0].AsEnumerable().FirstOrDefault(x => x.Field<string>("CategoriaID") == val)["CategoriaNombre"].ToString();
                        }
                        cbCategoria.SetEditValue(val);


                    }
                    else
                    {
                        cbCategoria.SetEditValue("EPS-12");
                    }

                    // SendWait pushes a Tab keystroke and waits for it to be processed, so focus
                    // advances in tab order before timmerset runs.
                    string TABKEY = char.ConvertFromUtf32(9);
                    System.Windows.Forms.SendKeys.SendWait(TABKEY);

                }
                else
                {
                    // In the other mode the selected cbContenido item drives everything: its text
                    // is copied into teDescripcion and its EditValue is used to look up the
                    // category.
                    if (cbContenido.EditValue != null)
                    {
                        string categoria = "";
                        teDescripcion.Text = cbContenido.Text;
                        DataSet ccategorias = Log.Utilidades.GetCategoria(Log);
                        var val = Log.Utilidades.ContenedioCategoria(cbContenido.EditValue.ToString(), Log);
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (Log.Utilidades.GetRowData(ccategorias))
                            {
                                categoria = ccategorias.Tables[0].AsEnumerable().FirstOrDefault(x => x.Field<string>("CategoriaID") == val)["CategoriaNombre"].ToString();
                            }
                            cbCategoria.SetEditValue(val);


                        }
                        else
                        {
                            cbCategoria.SetEditValue("EPS-12");
                        }

                        // ckCantMuli checked jumps to the quantities, sePiezas when visible and
                        // otherwise sePeso; unchecked sends a Tab.
                        if (ckCantMuli.Checked)
                        {
                            if (ckCantMuli.Checked)
                            {
                                if (sePiezas.Visible)
                                {
                                    sePiezas.Focus();
                                }
                                else
                                {
                                    sePeso.Focus();
                                }

                            }
                            else
                            {
                                string TABKEY = char.ConvertFromUtf32(9);
                                System.Windows.Forms.SendKeys.SendWait(TABKEY);
                            }
                        }
                        else
                        {
                            string TABKEY = char.ConvertFromUtf32(9);
                            System.Windows.Forms.SendKeys.SendWait(TABKEY);
                        }
                    }
                    else
                    {
                        // With no content selected, focus returns to the content or description
                        // entry, chosen by the same two PL flags as elsewhere.
                        if (PL("coContenidos") == "1")
                        {
                            tbContenidoID.Focus();
                        }
                        else
                        {
                            if (PL("teDescripcion") == "1")
                            {
                                tbContenidoID.Focus();
                            }
                            else
                            {
                                this.teDescripcion.Focus();
                            }
                        }
                    }
                }
            }
            else if (getnamecontrol(sender) == "teDescripcion")
            {
                // For the typed description in "0" mode, ContenedioNombreCategoria is used instead
                // of ContenedioCategoria. An empty result leaves cbCategoria unchanged, since no
                // "EPS-12" fallback exists in this branch.
                if (PL("coContenidos") == "0")
                {
                    string categoria = "";
                    DataSet ccategorias = Log.Utilidades.GetCategoria(Log);
                    var val = Log.Utilidades.ContenedioNombreCategoria(teDescripcion.Text.ToString(), Log);
                    if (!string.IsNullOrEmpty(val))
                    {
                        if (Log.Utilidades.GetRowData(ccategorias))
                        {
                            categoria = ccategorias.Tables[0].AsEnumerable().FirstOrDefault(x => x.Field<string>("CategoriaID") == val)["CategoriaNombre"].ToString();
                        }
                        cbCategoria.SetEditValue(val);
                    }
                    string TABKEY = char.ConvertFromUtf32(9);
                    System.Windows.Forms.SendKeys.SendWait(TABKEY);

                }
                else
                {
                    // With contents enabled, this repeats the cbContenido branch: it copies the
                    // selected text, derives the category and picks the quantity field or a Tab.
                    if (cbContenido.EditValue != null)
                    {
                        string categoria = "";
                        teDescripcion.Text = cbContenido.Text;
                        DataSet ccategorias = Log.Utilidades.GetCategoria(Log);
                        var val = Log.Utilidades.ContenedioCategoria(cbContenido.EditValue.ToString(), Log);
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (Log.Utilidades.GetRowData(ccategorias))
                            {
                                categoria = ccategorias.Tables[0].AsEnumerable().FirstOrDefault(x => x.Field<string>("CategoriaID") == val)["CategoriaNombre"].ToString();
                            }
                            cbCategoria.SetEditValue(val);
                        }
                        else
                        {
                            cbCategoria.SetEditValue("EPS-12");
                        }

                        if (ckCantMuli.Checked)
                        {
                            if (ckCantMuli.Checked)
                            {
                                if (sePiezas.Visible)
                                {
                                    sePiezas.Focus();
                                }
                                else
                                {
                                    sePeso.Focus();
                                }

                            }
                            else
                            {
                                string TABKEY = char.ConvertFromUtf32(9);
                                System.Windows.Forms.SendKeys.SendWait(TABKEY);
                            }
                        }
                        else
                        {
                            string TABKEY = char.ConvertFromUtf32(9);
                            System.Windows.Forms.SendKeys.SendWait(TABKEY);
                        }
                    }
                    else
                    {
                        if (PL("coContenidos") == "1")
                        {
                            tbContenidoID.Focus();
                        }
                        else
                        {
                            if (PL("teDescripcion") == "1")
                            {
                                tbContenidoID.Focus();
                            }
                            else
                            {
                                this.teDescripcion.Focus();
                            }
                        }
                    }
                }
            }
            else if (getnamecontrol(sender) == "seAlto")
            {

                // Volume is Largo × Ancho × Alto divided by 1792 when UsarMedidas is true, and by
                // 166 otherwise. Example: 20 × 10 × 16.6 = 3320, and 3320 / 166 stores 20 in
                // seVol. With UsarMedidas, 32 × 28 × 2 = 1792 gives 1.
                var Volumen = 0d;
                var Libras = 0d;
                if (UsarMedidas)
                {
                    Volumen = double.Parse(this.seLargo.Value.ToString()) * double.Parse(this.seAncho.Value.ToString()) * double.Parse(this.seAlto.Value.ToString()) / 1792;
                    Libras = Volumen * 0.02831685;
                }
                else
                {
                    Volumen = double.Parse(this.seLargo.Value.ToString()) * double.Parse(this.seAncho.Value.ToString()) * double.Parse(this.seAlto.Value.ToString()) / 166;
                    Libras = Volumen * 0.02831685;
                }

                // The double is cast to decimal for the SpinEdit, then a Tab moves past seAlto.
                this.seVol.Value = (decimal)Volumen;
                string TABKEY = char.ConvertFromUtf32(9);
                System.Windows.Forms.SendKeys.SendWait(TABKEY);

            }

            else if (getnamecontrol(sender) == "tbTracking")
            {
                // With the supplier entered first, a tbTracking text of "N/A" keeps focus on
                // tbTracking; any other text moves on.
                if (PL("SuplidorPrimero") == "1")
                {
                    if (tbTracking.Text != "N/A")
                    {
                        // When seCanM is above 1, the grid row count decides the next field.
                        // Example: seCanM 3 with 2 rows goes back to content entry for another
                        // piece, while 3 or more rows starts the next record at the supplier or
                        // client field.
                        if (seCanM.Value > 1)
                        {
                            if (gridView1.RowCount > 0)
                            {
                                if (gridView1.RowCount >= seCanM.Value)
                                {
                                    // When the record is complete, ckFijar checked goes to the
                                    // client field, choosing bCliente when ClienteFocus is
                                    // "Codigo". Otherwise it goes to bSuplidorNombre, because
                                    // SuplidorPrimero is "1" throughout this branch.
                                    if (ckFijar.Checked)
                                    {
                                        if (this.PL("ClienteFocus").ToString().ToUpper() == "Codigo".ToString().ToUpper())
                                        {
                                            this.bCliente.Focus();
                                        }
                                        else
                                        {
                                            this.bClienteNombre.Focus();
                                        }

                                    }
                                    else
                                    {
                                        if (PL("SuplidorPrimero") == "1")
                                        {
                                            bSuplidorNombre.Focus();
                                        }
                                        else
                                        {
                                            if (this.PL("ClienteFocus").ToString().ToUpper() == "Codigo".ToString().ToUpper())
                                            {
                                                this.bCliente.Focus();
                                            }
                                            else
                                            {
                                                this.bClienteNombre.Focus();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (PL("coContenidos") == "1")
                                    {
                                        tbContenidoID.Focus();
                                    }
                                    else
                                    {
                                        if (PL("teDescripcion") == "1")
                                        {
                                            tbContenidoID.Focus();
                                        }
                                        else
                                        {
                                            this.teDescripcion.Focus();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An empty grid is treated like a complete record: client field if
                                // ckFijar is checked, otherwise supplier.
                                if (ckFijar.Checked)
                                {
                                    if (this.PL("ClienteFocus").ToString().ToUpper() == "Codigo".ToString().ToUpper())
                                    {
                                        this.bCliente.Focus();
                                    }
                                    else
                                    {
                                        this.bClienteNombre.Focus();
                                    }

                                }
                                else
                                {
                                    if (PL("SuplidorPrimero") == "1")
                                    {
                                        bSuplidorNombre.Focus();
                                    }
                                    else
                                    {
                                        if (this.PL("ClienteFocus").ToString().ToUpper() == "Codigo".ToString().ToUpper())
                                        {
                                            this.bCliente.Focus();
                                        }
                                        else
                                        {
                                            this.bClienteNombre.Focus();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // seCanM of 1 or less needs no repeat, so entry moves straight on to
                            // the next record's first field.
                            if (ckFijar.Checked)
                            {
                                if (this.PL("ClienteFocus").ToString().ToUpper() == "Codigo".ToString().ToUpper())
                                {
                                    this.bCliente.Focus();
                                }
                                else
                                {
                                    this.bClienteNombre.Focus();
                                }

                            }
                            else
                            {
                                if (PL("SuplidorPrimero") == "1")
                                {
                                    bSuplidorNombre.Focus();
                                }
                                else
                                {
                                    if (PL("SuplidorPrimero") == "1")
                                    {
                                        bSuplidorNombre.Focus();
                                    }
                                    else
                                    {
                                        if (this.PL("ClienteFocus").ToString().ToUpper() == "Codigo".ToString().ToUpper())
                                        {
                                            this.bCliente.Focus();
                                        }
                                        else
                                        {
                                            this.bClienteNombre.Focus();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        this.tbTracking.Focus();
                    }
                }
                else
                {
                    // Without supplier-first, any text other than "N/A" goes to the client field
                    // chosen by ClienteFocus; ckFijar does not change the result.
                    if (tbTracking.Text != "N/A")
                    {


                        if (ckFijar.Checked)
                        {

                            if (this.PL("ClienteFocus").ToString().ToUpper() == "Codigo".ToString().ToUpper())
                            {

                                this.bCliente.Focus();

                            }
                            else
                            {
                                this.bClienteNombre.Focus();
                            }

                        }
                        else
                        {
                            if (this.PL("ClienteFocus").ToString().ToUpper() == "Codigo".ToString().ToUpper())
                            {
                                this.bCliente.Focus();

                            }
                            else
                            {
                                this.bClienteNombre.Focus();
                            }
                        }

                    }
                    else
                    {
                        this.tbTracking.Focus();
                    }
                }
            }
            else
            {
                // Controls not named above, such as seLargo or seAncho, just advance in tab order.
                string TABKEY = char.ConvertFromUtf32(9);
                System.Windows.Forms.SendKeys.SendWait(TABKEY);
            }
            // Runs after every SetEnter call, whatever branch was taken.
            timmerset();

        }
        /// <summary>
        /// KeyPress version of SetEnter that reacts only to char 13, the Enter key; any other key
        /// does nothing, not even timmerset. It has no seFobs or tbTracking branch, so it never
        /// saves a package. Unlisted controls either jump to tbTracking once when guardo is set, or
        /// send a Tab.
        /// </summary>
        private void SetTab(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {

                // Same quantity order as SetEnter: ckPiezas checked skips sePiezas.
                if (getnamecontrol(sender) == "seCanM")
                {
                    if (ckPiezas.Checked)
                    {
                        sePeso.Focus();
                    }
                    else
                    {
                        sePiezas.Focus();

                    }
                }


                else if (getnamecontrol(sender) == "cbEnvases")
                {
                    if (teDescripcion.Visible)
                    {
                        if (PL("coContenidos") == "1")
                        {
                            tbContenidoID.Focus();
                        }
                        else
                        {
                            if (PL("teDescripcion") == "1")
                            {
                                tbContenidoID.Focus();
                            }
                            else
                            {
                                this.teDescripcion.Focus();
                            }
                        }

                    }
                    else
                    {
                        // Unlike SetEnter, a hidden teDescripcion always leads to tbContenidoID
                        // without consulting the PL flags.
                        tbContenidoID.Focus();
                    }
                }
                else if (getnamecontrol(sender) == "cbContenido")
                {
                    // In "0" mode, a non-empty category from the description is applied. An empty
                    // one leaves cbCategoria as it was, with no "EPS-12" fallback, before the Tab.
                    if (PL("coContenidos") == "0")
                    {
                        string categoria = "";
                        DataSet ccategorias = Log.Utilidades.GetCategoria(Log);
                        var val = Log.Utilidades.ContenedioCategoria(teDescripcion.Text.ToString(), Log);
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (Log.Utilidades.GetRowData(ccategorias))
                            {
                                categoria = ccategorias.Tables[0].AsEnumerable().FirstOrDefault(x => x.Field<string>("CategoriaID") == val)["CategoriaNombre"].ToString();
                            }
                            cbCategoria.SetEditValue(val);


                        }
                        string TABKEY = char.ConvertFromUtf32(9);
                        System.Windows.Forms.SendKeys.SendWait(TABKEY);
                    }
                    else
                    {
                        // The content mode matches SetEnter: the selected text is copied, the
                        // category is set or falls back to "EPS-12", then the quantity field or a
                        // Tab follows.
                        if (cbContenido.EditValue != null)
                        {
                            string categoria = "";
                            teDescripcion.Text = cbContenido.Text;
                            DataSet ccategorias = Log.Utilidades.GetCategoria(Log);
                            var val = Log.Utilidades.ContenedioCategoria(cbContenido.EditValue.ToString(), Log);
                            if (!string.IsNullOrEmpty(val))
                            {
                                if (Log.Utilidades.GetRowData(ccategorias))
                                {
                                    categoria = ccategorias.Tables[0].AsEnumerable().FirstOrDefault(x => x.Field<string>("CategoriaID") == val)["CategoriaNombre"].ToString();
                                }
                                cbCategoria.SetEditValue(val);


                            }
                            else
                            {
                                cbCategoria.SetEditValue("EPS-12");
                            }

                            if (ckCantMuli.Checked)
                            {
                                if (ckCantMuli.Checked)
                                {
                                    if (sePiezas.Visible)
                                    {
                                        sePiezas.Focus();
                                    }
                                    else
                                    {
                                        sePeso.Focus();
                                    }
                                }
                                else
                                {
                                    string TABKEY = char.ConvertFromUtf32(9);
                                    System.Windows.Forms.SendKeys.SendWait(TABKEY);
                                }
                            }
                            else
                            {
                                string TABKEY = char.ConvertFromUtf32(9);
                                System.Windows.Forms.SendKeys.SendWait(TABKEY);
                            }
                        }
                        else
                        {
                            // Without a selected content, focus goes to tbContenidoID whatever the
                            // PL flags say.
                            tbContenidoID.Focus();
                        }
                    }

                }
                else if (getnamecontrol(sender) == "teDescripcion")
                {
                    // Typed description in "0" mode: the category comes from
                    // ContenedioNombreCategoria. ckCantMuli checked then jumps straight to sePeso,
                    // unlike SetEnter, which always sends a Tab here.
                    if (PL("coContenidos") == "0")
                    {
                        string categoria = "";
                        DataSet ccategorias = Log.Utilidades.GetCategoria(Log);
                        var val = Log.Utilidades.ContenedioNombreCategoria(teDescripcion.Text.ToString(), Log);
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (Log.Utilidades.GetRowData(ccategorias))
                            {
                                categoria = ccategorias.Tables[0].AsEnumerable().FirstOrDefault(x => x.Field<string>("CategoriaID") == val)["CategoriaNombre"].ToString();
                            }

                            cbCategoria.SetEditValue(val);

                        }
                        if (ckCantMuli.Checked)
                        {
                            sePeso.Focus();
                        }
                        else
                        {
                            string TABKEY = char.ConvertFromUtf32(9);
                            System.Windows.Forms.SendKeys.SendWait(TABKEY);
                        }
                    }
                    else
                    {
                        if (cbContenido.EditValue != null)
                        {
                            string categoria = "";
                            teDescripcion.Text = cbContenido.Text;
                            DataSet ccategorias = Log.Utilidades.GetCategoria(Log);
                            var val = Log.Utilidades.ContenedioCategoria(cbContenido.EditValue.ToString(), Log);
                            if (!string.IsNullOrEmpty(val))
                            {
                                if (Log.Utilidades.GetRowData(ccategorias))
                                {
                                    categoria = ccategorias.Tables[0].AsEnumerable().FirstOrDefault(x => x.Field<string>("CategoriaID") == val)["CategoriaNombre"].ToString();
                                }
                                cbCategoria.SetEditValue(val);
                            }
                            else
                            {
                                cbCategoria.SetEditValue("EPS-12");
                            }

                            if (ckCantMuli.Checked)
                            {
                                if (ckCantMuli.Checked)
                                {
                                    if (sePiezas.Visible)
                                    {
                                        sePiezas.Focus();
                                    }
                                    else
                                    {
                                        sePeso.Focus();
                                    }

                                }
                                else
                                {
                                    string TABKEY = char.ConvertFromUtf32(9);
                                    System.Windows.Forms.SendKeys.SendWait(TABKEY);
                                }
                            }
                            else
                            {
                                string TABKEY = char.ConvertFromUtf32(9);
                                System.Windows.Forms.SendKeys.SendWait(TABKEY);
                            }
                        }
                        else
                        {
                            tbContenidoID.Focus();
                        }
                    }
                }
                else if (getnamecontrol(sender) == "seAlto")
                {

                    var Volumen = 0d;
                    var Libras = 0d;
                    // Same volume rule as SetEnter: divisor 1792 with UsarMedidas, 166 without.
                    // For example 10 × 10 × 16.6 / 166 = 10.
                    if (UsarMedidas)
                    {
                        Volumen = double.Parse(this.seLargo.Value.ToString()) * double.Parse(this.seAncho.Value.ToString()) * double.Parse(this.seAlto.Value.ToString()) / 1792;
                        Libras = Volumen * 0.02831685;
                    }
                    else
                    {
                        Volumen = double.Parse(this.seLargo.Value.ToString()) * double.Parse(this.seAncho.Value.ToString()) * double.Parse(this.seAlto.Value.ToString()) / 166;
                        Libras = Volumen * 0.02831685;
                    }



                    this.seVol.Value = (decimal)Volumen;
                    string TABKEY = char.ConvertFromUtf32(9);
                    System.Windows.Forms.SendKeys.SendWait(TABKEY);

                }
                else
                {

                    // guardo is read and cleared here, so only the first Enter after it becomes
                    // true goes to tbTracking; later ones send a Tab.
                    if (guardo)
                    {

                        this.tbTracking.Focus();
                        guardo = false;
                    }
                    else
                    {
                        string TABKEY = char.ConvertFromUtf32(9);
                        System.Windows.Forms.SendKeys.SendWait(TABKEY);
                    }

                }
                // Reached only for Enter, after the chosen branch has moved focus or sent its Tab.
                timmerset();
            }
        }
        /// <summary>
        /// Empty event handlers: raising any of the events below runs no code in this file.
        /// </summary>
        private void accordionControlElement4_Click(object sender, EventArgs e)
        {

        }

        private void accordionControlElement8_Click(object sender, EventArgs e)
        {

        }

        private void panelControl1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void labelControl10_Click(object sender, EventArgs e)
        {

        }

        private void gridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {

        }

        /// <summary>
        /// Editing tbTracking, cbTransportista or the client fields triggers nothing here;
        /// navigation from tbTracking happens only on Enter through SetEnter.
        /// </summary>
        private void tbTracking_EditValueChanged(object sender, EventArgs e)
        {

        }
        private void cbTransportista_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void bCliente_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void bClienteNombre_EditValueChanged(object sender, EventArgs e)
        {

        }
    }
}
