/*
 * Drives the DIGITACION screen (Form1) the way a user would, then checks the outcome in the
 * database or on the form. Every test starts with Abrir, which logs in, picks the label printers
 * and opens the screen from the menu. Small helpers build on each other to type into editors and
 * key package lines: Tecla raises the key events, Escribir types a text and presses Enter, and
 * Paquete keys one line with it. The helpers Guia and Lineas read back the waybill number from SQL
 * and the form's package list. Tests that change a parameter with Parametro set it back in a
 * finally block, so a failing test does not leave the setting on for the tests that follow.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using sylaTro;
using Xunit;
using static Tests.Sylatro.Sesion;

namespace Tests.Sylatro
{
    /// <summary>
    /// DIGITACION (Form1, jobs 10-44 of the notes' inventory), opened from the menu as a user does,
    /// against the stand-in servers.
    /// </summary>
    [Collection("Programa")]
    public class Form1Tests
    {
        /// <summary>A new UPS tracking number (1Z and 16 characters).</summary>
        static string Ups() => "1Z" + Guid.NewGuid().ToString("N").Substring(0, 16).ToUpper();

        /// <summary>Logs in, chooses the label printer in the menu and opens DIGITACION.</summary>
        static async Task<Form1> Abrir(Sesion s)
        {
            // The same admin login is used by every test, including the relogin in the inactivity
            // test.
            await Entrar("admin", "admin123");
            await s.Principal();
            // First() throws InvalidOperationException when no printer is installed, so the
            // machine running these tests needs at least one printer.
            string impresora = PrinterSettings.InstalledPrinters.Cast<string>().First();
            // The label printer and the invoice printer are set to the same printer, on the
            // Courier form that Sesion exposes.
            Campo<ComboBoxEdit>(s.Courier, "cbPrintName").SelectedItem = impresora;
            Campo<ComboBoxEdit>(s.Courier, "cbPrintNameFact").SelectedItem = impresora;
            s.Menu("accordionControlElement2");
            // Only a visible Form1 is accepted, so hidden instances in Application.OpenForms are
            // skipped.
            Form1 f = await Esperar(() => Application.OpenForms.OfType<Form1>().FirstOrDefault(x => x.Visible), "Form1");
            await Task.Delay(50);
            return f;
        }

        /// <summary>
        /// Shorthand for Campo on the open Form1, which keeps the long control lookups readable.
        /// </summary>
        static T C<T>(Form1 f, string nombre) => Campo<T>(f, nombre);

        /// <summary>A key pressed in an editor (its inner box, as the keyboard reaches it).</summary>
        static void Tecla(Control c, Keys k, char? caracter = null)
        {
            // DevExpress editors hold an inner TextBox that receives the keys, so the events go to
            // it when there is one; plain controls such as the DataGridView get them directly.
            Control t = c.Controls.OfType<TextBox>().FirstOrDefault() ?? c;
            Accion(() =>
            {
                // The outer control is focused rather than the inner box; a control that already
                // holds focus inside it is left alone.
                if (!c.ContainsFocus) c.Focus();
                var e = new KeyEventArgs(k);
                // OnKeyDown is protected, so it is invoked through reflection on Control; the
                // form's KeyDown handlers see the same KeyEventArgs.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(t, new object[] { e });
                // Only Enter has a default character ('\r'). Keys such as F4 or Control|T give
                // '\0', so for them only KeyDown is raised, unless a character is passed in.
                char ch = caracter ?? (k == Keys.Enter ? '\r' : '\0');
                // A handler that sets SuppressKeyPress during KeyDown stops the KeyPress, as it
                // would with a real keyboard.
                if (ch != '\0' && !e.SuppressKeyPress)
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(t, new object[] { new KeyPressEventArgs(ch) });
            });
        }

        /// <summary>Types a text into an editor and presses Enter.</summary>
        static async Task Escribir(Control c, string texto)
        {
            // Focus comes before the text, so the control's Enter handling runs before the text is
            // set.
            Accion(() => { c.Focus(); c.Text = texto; });
            Tecla(c, Keys.Enter);
            // The 100 ms pause after Enter gives the form's Enter handling time to run before the
            // next step.
            await Task.Delay(100);
        }

        /// <summary>Scans a tracking and keys the client and one package line.</summary>
        static async Task Paquete(Form1 f, string tracking, double peso, double fob, string cliente = null)
        {
            // The tracking is scanned first, because that is what starts a new line on the form.
            await Escribir(C<Control>(f, "tbTracking"), tracking);
            // A null client means a further line of the same waybill, so the client, service and
            // route already on the form are kept.
            if (cliente != null)
            {
                Accion(() =>
                {
                    C<Control>(f, "bCliente").Text = cliente;
                    C<BaseEdit>(f, "cbServicios").EditValue = "AEREO";
                    C<BaseEdit>(f, "cbRutas").EditValue = "R01";
                });
                // Moving focus to cbEnvases makes bCliente lose focus, which is when the form
                // checks the client; the ScanRules test relies on this to see an unknown code
                // cleared.
                Accion(() => C<Control>(f, "cbEnvases").Focus());
            }
            Accion(() =>
            {
                C<BaseEdit>(f, "cbEnvases").EditValue = "BX";
                C<Control>(f, "teDescripcion").Text = "Ropa";
                // The weight goes in as text through double.ToString, so 3 becomes "3", and the
                // Lines and FOB tests read it back the same way.
                C<Control>(f, "sePeso").Text = peso.ToString();
                C<BaseEdit>(f, "seFobs").EditValue = (decimal)fob;
            });
            // Enter in the FOB editor is what adds the line, and with some values it first asks
            // for confirmation.
            Tecla(C<Control>(f, "seFobs"), Keys.Enter);
            await Task.Delay(100);
        }

        [Fact]
        public void ScanTrackingClientTwoPackages_SavesTheWaybillAndItsPackages()
        {
            // Each test makes fresh UPS numbers, so reruns against the same database never collide
            // with waybills saved earlier.
            string t1 = Ups(), t2 = Ups();
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                // With a count of 2 the waybill is saved after the second line without pressing
                // any save button; the test only waits for the waybill to appear.
                Accion(() => C<SpinEdit>(f, "seCanM").Value = 2);
                await Paquete(f, t1, 3, 40, "CD1001");
                // Picking client CD1001 also fills the supplier, S0004, which the query below
                // expects in EnviaCodigo.
                Assert.Equal("CD1001|S0004", C<Control>(f, "bCliente").Text + "|" + C<Control>(f, "bSuplidor").Text);
                await Paquete(f, t2, 2, 10);
                // Guia(t2) is null until the second line has been saved.
                await Esperar(() => Guia(t2), "the waybill saved");
            });
            // The join groups every package of the waybill under its header row: two lines of 3
            // and 2 kg and 40 and 10 FOB give Peso 5, FOB 50, a count of 2 and a package weight
            // sum of 5.
            DataRow g = Servidores.Sql("select g.recibeCodigo, g.EnviaCodigo, g.EstatusID, g.Peso, g.FOB, count(p.Paquete) n, sum(p.Peso) pp from coguias g join coguiaspaquetes p on p.GuiaID=g.TransaccionID and p.CompaniaID=g.CompaniaID where g.Tracking=@p0 group by g.recibeCodigo, g.EnviaCodigo, g.EstatusID, g.Peso, g.FOB", t1).Rows[0];
            Assert.Equal(("CD1001", "S0004", "RecibidoMia", 5m, 50m, 2, 5m), ((string)g[0], (string)g[1], (string)g[2], Convert.ToDecimal(g[3]), Convert.ToDecimal(g[4]), Convert.ToInt32(g[5]), Convert.ToDecimal(g[6])));
        }
    

        /// <summary>
        /// An empty AlertaCanPaq with alerts switched on makes the daily-limit check fail with a
        /// number format error; the test expects that error to be shown and no waybill to be
        /// written.
        /// </summary>
        [Fact]
        public void Save_AnErrorWhileCheckingTheDailyLimits_IsShown_AndNothingIsSaved()
        {
            string t = Ups();
            Parametro("AlertasActivas", "1");
            Parametro("AlertaCanPaq", "");
            try
            {
                Ejecutar(async s =>
                {
                    Form1 f = await Abrir(s);
                    await Paquete(f, t, 3, 40, "CD1001");
                    // This is the .NET FormatException text, so the test relies on the English
                    // runtime messages.
                    Assert.Equal("Input string was not in a correct format.", await Mensaje());
                });
            }
            finally { Parametro("AlertasActivas", "0"); Parametro("AlertaCanPaq", "10"); }
            // Guia returns null when the tracking has no package row, so this proves nothing at
            // all was stored.
            Assert.Null(Guia(t));
        }

        [Fact]
        public void Seal_TwoWaybillsPackedIntoOneBag_BothCountInItsTotals()
        {
            // The seal is "SE" plus 10 hex characters, unique for each run so that Bolsa finds
            // only this test's bag.
            string sello = "SE" + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper(), t1 = Ups(), t2 = Ups();
            // SingleOrDefault gives null before the bag exists and throws if two bags ever share
            // the seal.
            DataRow Bolsa() => Servidores.Sql("select TransaccionID, Cantidad from coContenedores where Sello1=@p0", sello).Rows.Cast<DataRow>().SingleOrDefault();
            // RalteNiaValijaAutomatica is switched on so that saved waybills are packed into the
            // bag of the scanned seal.
            Parametro("RalteNiaValijaAutomatica", "1");
            try
            {
                Ejecutar(async s =>
                {
                    Form1 f = await Abrir(s);
                    // The seal is typed into tbEmpaque before any waybill, so both waybills that
                    // follow go into its bag.
                    await Escribir(C<TextEdit>(f, "tbEmpaque"), sello);
                    await Guardada(f, t1);
                    await Esperar(Bolsa, "the bag of the seal");
                    await Guardada(f, t2);
                    // The bag row exists after the first waybill, so the second is confirmed by
                    // Cantidad going from 1 to 2.
                    await Hasta(() => Convert.ToInt32(Bolsa()["Cantidad"]) == 2, "the second waybill counted in the bag");
                });
            }
            finally { Parametro("RalteNiaValijaAutomatica", "0"); }
            // The second package points at the bag through ContenedorID, which must equal the
            // bag's TransaccionID.
            Assert.Equal(Bolsa()["TransaccionID"].ToString(), Servidores.Sql("select ContenedorID from coguiaspaquetes where Tracking=@p0", t2).Rows[0][0].ToString());
        }

        /// <summary>
        /// Looks up the waybill number through the package's tracking; it gives null when no
        /// package has that tracking, and the first match if several do.
        /// </summary>
        static string Guia(string tracking) => Servidores.Sql("select g.Guia from coguias g join coguiaspaquetes p on p.GuiaID=g.TransaccionID and p.CompaniaID=g.CompaniaID where p.Tracking=@p0", tracking).Rows.Cast<DataRow>().Select(r => (string)r[0]).FirstOrDefault();

        /// <summary>A waybill of one package, keyed and saved through the screen.</summary>
        static async Task<string> Guardada(Form1 f, string tracking)
        {
            // Every waybill saved this way has one 3 kg, 40 FOB line for CD1001, and it is saved
            // only when the count on the form allows it after that line.
            await Paquete(f, tracking, 3, 40, "CD1001");
            return await Esperar(() => Guia(tracking), "the waybill of " + tracking, 10);
        }

        /// <summary>
        /// A package label is the waybill number followed by a four-digit package number, so
        /// scanning guia + "0001" reopens the saved waybill at its first package.
        /// </summary>
        [Fact]
        public void ScanningAPackageLabel_ReopensItsWaybill_AndSavingAddsTheNewLineAndLogsTheChange()
        {
            string t1 = Ups(), t2 = Ups();
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                string guia = await Guardada(f, t1);
                await Escribir(C<Control>(f, "tbTracking"), guia + "0001");
                // Reopening loads the client and the one saved line into the form's list.
                Assert.Equal(("CD1001", 1), (C<Control>(f, "bCliente").Text, Campo<Acceso>(f, "Log").ldPaquetes.Count));
                await Paquete(f, t2, 2, 10);
                // Saving the reopened waybill asks whether to print the label before the new line
                // is stored.
                Assert.Equal("Desea Imprimir la Etiqueta", await Mensaje());
                await Hasta(() => Guia(t2) == guia, "the new line saved");
            });
            // Both lines must now be counted on the waybill of the first tracking.
            Assert.Equal(2, Servidores.Sql("select count(*) from coguiaspaquetes p join coguias g on p.GuiaID=g.TransaccionID where g.Tracking=@p0", t1).Rows[0][0]);
            // The change log entry of a modification (Accion M) starts with the waybill number, a
            // newline, and the waybill again followed by the receiver's fields.
            Assert.StartsWith("Guia : " + Guia(t1) + "\n" + Guia(t1) + " RecibeNombre:", (string)Servidores.Sql("select Registro from logs where Accion='M' and Pantalla='Digitacion' and Registro like @p0", "Guia : " + Guia(t1) + "%").Rows[0][0]);
        }
    

        /// <summary>Searches a look-up flyout for texto and takes its first row.</summary>
        static async Task Elegir<T>(string texto) where T : ucBusqueda
        {
            // The look-up is searched with Enter in teBuscar, and simpleButton1 then takes the row
            // it finds.
            T uc = await Flyout<T>();
            Control buscar = Campo<Control>(uc, "teBuscar");
            Accion(() => buscar.Text = texto);
            Tecla(buscar, Keys.Enter);
            Clic(Campo<IButtonControl>(uc, "simpleButton1"));
        }

        /// <summary>Types texto into the input box titled titulo and presses OK.</summary>
        static async Task Entrada(string titulo, string texto)
        {
            // The input box is found by its title among the open forms, and must be visible.
            Form f = await Esperar(() => Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text == titulo && x.Visible), titulo);
            f.Controls.OfType<TextBox>().First().Text = texto;
            // Setting DialogResult on a modal form closes it with OK, so the program reads the
            // typed text.
            f.DialogResult = DialogResult.OK;
        }

        [Fact]
        public void Anular_VoidsTheChosenWaybillWithTheReasonTyped()
        {
            string t = Ups();
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                string guia = await Guardada(f, t);
                // barButtonItem10 is the void command; it asks for the waybill through the ucguias
                // look-up.
                Boton(f, "barButtonItem10");
                await Elegir<ucguias>(guia);
                // DialogResult.Yes answers the confirmation, and the comment box "Comentario
                // Anulacion" comes next.
                Assert.Equal("Desea Anular la Guia", await Mensaje(DialogResult.Yes));
                await Entrada("Comentario Anulacion", "duplicada");
                Assert.Equal("Guia Anulada", await Mensaje());
            });
            // Voiding changes the status of the waybill and of its package alike.
            Assert.Equal("Anulado|Anulado", string.Join("|", Servidores.Sql("select g.EstatusID, p.EstatusID from coguias g join coguiaspaquetes p on p.GuiaID=g.TransaccionID where p.Tracking=@p0", t).Rows[0].ItemArray));
        }

        [Fact]
        public void Scan_ATrackingWithAPreAlertAndAnInstruction_FillsTheEntryAndNamesTheInstruction()
        {
            string t = Ups();
            // A pre-alert for CD1002 with description, supplier, FOB and service lets the scan
            // fill the entry from it.
            Servidores.Sql("insert into coPreAlertas (IdCompania, Tracking, IdCliente, Descripcion, Suplidor, FOB, Servicio, LinkAnexo, AgregadoEn) values ('01', @p0, 'CD1002', 'Libros', 'AMAZON', '35', 'AEREO', '', getdate())", t);
            // The instruction's TransaccionID is random in 900000 to 999998, to keep reruns from
            // colliding; type 02 is expected to show as REEMPACAR.
            Servidores.Sql("insert into EmbarqueInstrucciones (CompaniaID, idsucursal, TransaccionID, idCliente, Tracking, TipoInstruccionID, Nota, Realizado, Estatus, Fecha) values ('01', 'MI', @p0, 'CD1002', @p1, '02', 'Nota', '0', 'Activo', getdate())", 900000 + new Random().Next(99999), t);
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                await Escribir(C<Control>(f, "tbTracking"), t);
                // The client is the sign that the pre-alert has been applied, so the other fields
                // are checked after it.
                await Hasta(() => C<Control>(f, "bCliente").Text == "CD1002", "the pre-alert's client");
                // The pre-alert's supplier name AMAZON is shown as the supplier code S0002, and
                // its FOB text '35' as 35.
                Assert.Equal(("Libros", 35m, "S0002", "AEREO"), (C<Control>(f, "teDescripcion").Text, Convert.ToDecimal(C<BaseEdit>(f, "seFobs").EditValue), C<Control>(f, "bSuplidor").Text, C<BaseEdit>(f, "cbServicios").EditValue));
                Assert.Equal("REEMPACAR", C<Control>(f, "lError").Text); // seed: MostarInstrucionDG 0, the name and sound only
            });
        }

        [Fact]
        public void Contenido_PickedFromItsListWithEnter_GivesTheDescriptionAndItsCategory()
        {
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                // Contenido needs a scanned tracking and a client on the form before the list is
                // used.
                await Escribir(C<Control>(f, "tbTracking"), Ups());
                Accion(() => C<Control>(f, "bCliente").Text = "CD1001");
                var cb = C<LookUpEdit>(f, "cbContenido");
                // F4 opens the drop-down; with no character for F4, Tecla raises only the KeyDown.
                Tecla(cb, Keys.F4);
                await Hasta(() => cb.IsPopupOpen, "the Contenido list");
                // The list is a DataGridView inside the ToolStripDropDown kept in the editor's
                // private drop field, reached through its first item's host control.
                var lista = (DataGridView)((ToolStripControlHost)Campo<ToolStripDropDown>(cb, "drop").Items[0]).Control.Controls[0];
                DataGridViewRow calzado = lista.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[0].Value == "Calzado");
                Assert.NotNull(calzado);
                Accion(() => lista.CurrentCell = calzado.Cells[0]);
                // Enter in the list chooses the current row and closes the drop-down; a second
                // Enter on the editor then fills the fields.
                Tecla(lista, Keys.Enter);
                await Hasta(() => !cb.IsPopupOpen, "the list closed");
                Tecla(cb, Keys.Enter);
                await Hasta(() => C<Control>(f, "teDescripcion").Text == "Calzado", "the description");
                // Calzado brings category 01 along with its description.
                Assert.Equal("01", C<BaseEdit>(f, "cbCategoria").EditValue);
            });
        }

        [Fact]
        public void Modificar_OpensTheChosenWaybillWithItsClaimsAndWrTicket_AndSavesTheChange()
        {
            string t = Ups();
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                string guia = await Guardada(f, t);
                // A claim whose NumeroPadre is the waybill number is what makes the claims button
                // appear when the waybill is opened.
                Servidores.Sql("insert into hdReclamaciones (CompaniaID, Numero, NumeroPadre, Estatus, Descripcion) values ('01', 'HD1', @p0, 'ABIERTA', 'Caja mojada')", guia);
                Boton(f, "barButtonItem2");
                await Elegir<ucguias>(guia);
                // Opening the waybill through barButtonItem2 loads its one saved line into the
                // form's list.
                await Hasta(() => Lineas(f).Length == 1, "the waybill opened");
                // simpleButton27 (the WR ticket) and simpleButton28 (the claims) are both expected
                // to be visible for this waybill.
                Assert.Equal(("CD1001", true, true), (C<Control>(f, "bCliente").Text, C<Control>(f, "simpleButton27").Visible, C<Control>(f, "simpleButton28").Visible));
                Clic(C<IButtonControl>(f, "simpleButton28"));
                // The claim text is shown as number, colon and description.
                Assert.Equal("HD1: Caja mojada", Campo<Control>(await Flyout<ucReclamacionText>(), "memoEdit1").Text);
                Clic(Campo<IButtonControl>(EnFlyout<ucReclamacionText>(), "sbCerrar"));
                Clic(C<IButtonControl>(f, "simpleButton27"));
                Assert.Equal("se imprimio ticket", await Mensaje());
                Accion(() => C<Control>(f, "memoEdit1").Text = "fragil");
                // barEditItem1 saves the change; the print prompt is answered No so that no label
                // is sent.
                Boton(f, "barEditItem1");
                Assert.Equal("Desea Imprimir la Etiqueta", await Mensaje(DialogResult.No));
                // The comment typed into memoEdit1 is stored in coguias.Comentario.
                await Hasta(() => (string)Servidores.Sql("select Comentario from coguias where Guia=@p0", guia).Rows[0][0] == "fragil", "the change saved");
            });
        }

        [Fact]
        public void Reprint_LabelsAndWarehouseReceipt_OfTheChosenWaybill()
        {
            string t = Ups();
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                string guia = await Guardada(f, t);
                Boton(f, "barButtonItem4");
                await Elegir<ucguias>(guia);
                // A reprint writes the log line "Impresion de Etiqueta Guia : " plus the waybill,
                // and exactly one such line is expected.
                await Hasta(() => Servidores.Sql("select count(*) from logs where Registro=@p0", "Impresion de Etiqueta Guia : " + guia).Rows[0][0].ToString() == "1", "the label reprinted");
                // Btwhr reprints the warehouse receipt through the same waybill look-up.
                Boton(f, "Btwhr");
                await Elegir<ucguias>(guia);
                await Task.Delay(300);
            });
        }
    

        /// <summary>
        /// ToArray copies the form's list, so each call reads a snapshot of the lines at that
        /// moment.
        /// </summary>
        static Paquetes[] Lineas(Form1 f) => Campo<Acceso>(f, "Log").ldPaquetes.ToArray();

        /// <summary>
        /// Row handles are used as indexes into ldPaquetes, which holds only while the grid shows
        /// the lines in list order.
        /// </summary>
        static void Fila(Form1 f, int fila) => C<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1").FocusedRowHandle = fila;

        [Fact]
        public void Lines_EditTakesALineBackIntoTheFields_RemoveDropsIt()
        {
            string t1 = Ups(), t2 = Ups();
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                // A count of 3 keeps the waybill open with only two lines keyed, so the lines stay
                // editable on the form.
                Accion(() => C<SpinEdit>(f, "seCanM").Value = 3);
                await Paquete(f, t1, 3, 40, "CD1001");
                await Paquete(f, t2, 2, 10);
                Fila(f, 0);
                // Editing takes the focused line out of the list and back into the fields, so the
                // list drops to one line.
                Accion(C<ToolStripMenuItem>(f, "editarToolStripMenuItem").PerformClick);
                await Hasta(() => Lineas(f).Length == 1, "the line taken back");
                // The fields show the line as keyed: its tracking, weight "3" and FOB 40.
                Assert.Equal((t1, "3", 40m), (C<Control>(f, "tbTracking").Text, C<Control>(f, "sePeso").Text, C<SpinEdit>(f, "seFobs").Value));
                Accion(() => C<SpinEdit>(f, "seFobs").Value = 45);
                Tecla(C<Control>(f, "seFobs"), Keys.Enter);
                await Hasta(() => Lineas(f).Length == 2, "the line back in the list");
                // The edited line returns with its package number 0001 kept and the new FOB 45.
                Assert.Equal("0001|45", Lineas(f).Where(x => x.Tracking == t1).Select(x => x.PaqueteNO + "|" + x.FOB).Single());
                // The row of t2 is found by its index in the list rather than assumed to be row 1.
                Fila(f, Lineas(f).ToList().FindIndex(x => x.Tracking == t2));
                Accion(C<ToolStripMenuItem>(f, "eliminarToolStripMenuItem").PerformClick);
                await Hasta(() => Lineas(f).Length == 1 && Lineas(f)[0].Tracking == t1, "the line removed");
            });
        }

        [Fact]
        public void Desconsolidar_MovesThePackageIntoANewWaybillAndPrintsItsLabel()
        {
            string t1 = Ups(), t2 = Ups();
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                // A count of 2 makes the second line save the waybill, which is then reopened by
                // its second package's label.
                Accion(() => C<SpinEdit>(f, "seCanM").Value = 2);
                await Paquete(f, t1, 3, 40, "CD1001");
                await Paquete(f, t2, 2, 10);
                string guia = await Esperar(() => Guia(t2), "the waybill");
                // Scanning guia + "0002" reopens the waybill at its second package; both lines are
                // loaded.
                await Escribir(C<Control>(f, "tbTracking"), guia + "0002");
                await Hasta(() => Lineas(f).Length == 2, "the waybill reopened");
                Fila(f, 1);
                Accion(C<ToolStripMenuItem>(f, "desconsolidarWRToolStripMenuItem").PerformClick);
                // Desconsolidar moves the focused package to a waybill of its own, so t2 gets a
                // new waybill number while t1 keeps the old one.
                await Hasta(() => Guia(t2) != guia, "the package moved");
                Assert.Equal(guia, Guia(t1));
                await Hasta(() => Servidores.Sql("select count(*) from logs where Registro like 'Impresion de Etiqueta%'").Rows.Count > 0, "the label");
            });
            DataRow r = Servidores.Sql("select g.recibeCodigo, p.Paquete, g.Guia from coguiaspaquetes p join coguias g on g.TransaccionID=p.GuiaID and g.CompaniaID=p.CompaniaID where p.Tracking=@p0", t2).Rows[0];
            // The moved package becomes package 0001 of its new waybill, keeping the client
            // CD1001.
            Assert.Equal(("CD1001", (string)r[2] + "0001"), ((string)r[0], (string)r[1]));
        }

        [Fact]
        public void CtrlT_GivesAParcelWithoutTrackingTheNextTrKNumberAndRecordsItsReception()
        {
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                Control tb = C<Control>(f, "tbTracking");
                // Control|T has no character in Tecla, so only the KeyDown runs, where the
                // shortcut is handled.
                Tecla(tb, Keys.Control | Keys.T);
                // N/A is what the box shows for a refused tracking, so neither N/A nor empty
                // counts as a number.
                await Hasta(() => tb.Text != "" && tb.Text != "N/A", "a number");
                string primero = tb.Text;
                Tecla(tb, Keys.Control | Keys.T);
                await Hasta(() => tb.Text != primero, "the next number");
                // The numbers are consecutive: a first number 1000 would make the second 1001.
                Assert.Equal(long.Parse(primero) + 1, long.Parse(tb.Text));
                // Each number given this way is recorded as received, under the carrier OTROS.
                Assert.Equal("OTROS|Recibido", string.Join("|", Servidores.Sql("select TransportistaID, Estatus from coRecepcionesTracking where Tracking=@p0", tb.Text).Rows[0].ItemArray));
            });
        }

        [Fact]
        public void ScanRules_AProcessedTrackingIsRefused_AnEmptyOneAddsNoLine_AnUnknownClientIsCleared()
        {
            string t = Ups();
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                string guia = await Guardada(f, t);
                await Escribir(C<Control>(f, "tbTracking"), t);
                // Rescanning a saved tracking names its package, the waybill number plus 0001, and
                // the tracking is then replaced by N/A.
                Assert.Equal("Tracking Procesado Paquete :" + guia + "0001", await Mensaje());
                await Hasta(() => C<Control>(f, "tbTracking").Text == "N/A", "the tracking refused");
                // An empty tracking is rejected when the line is keyed: the error label is set and
                // no line is added.
                await Paquete(f, "", 2, 10);
                Assert.Equal(("DEBE COMPLETAR EL TRACKING", 0), (C<Control>(f, "lError").Text, Lineas(f).Length));
                await Escribir(C<Control>(f, "tbTracking"), Ups());
                // XX0000 is not in the seed, so when bCliente loses focus the code is cleared.
                Accion(() => C<Control>(f, "bCliente").Text = "XX0000");
                Accion(() => C<Control>(f, "cbEnvases").Focus());
                await Hasta(() => C<Control>(f, "bCliente").Text == "", "the unknown client cleared");
            });
        }

        [Fact]
        public void FobAndWeightRules_ZeroAndOver200AreConfirmed_TheLimitWarns_ManualWeightHasAMinimum()
        {
            string t = Ups();
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                // A count of 5 keeps the waybill from saving after the one line this test keys.
                Accion(() => C<SpinEdit>(f, "seCanM").Value = 5);
                await Paquete(f, t, 2, 0, "CD1001");
                // A FOB of 0 asks for confirmation; No puts focus back on FOB without adding the
                // line.
                Assert.Equal("Seguro que desea continuar", await Mensaje(DialogResult.No));
                await Hasta(() => C<Control>(f, "seFobs").ContainsFocus, "back on FOB");
                Assert.Empty(Lineas(f));
                // Control|M opens the manual weight box, titled "Peso Manual".
                Tecla(C<Control>(f, "seFobs"), Keys.Control | Keys.M);
                await Entrada("Peso Manual", "0.4");
                await Hasta(() => C<Control>(f, "sePeso").Text == "0.4", "the manual weight");
                Accion(() => C<Control>(f, "sePeso").Focus());
                // The minimum weight is 1, so the manual 0.4 is raised to 1 once the weight editor
                // is focused.
                await Hasta(() => C<Control>(f, "sePeso").Text == "1", "the minimum weight (PMinimo, PesoMinimo 1)");
                Accion(() =>
                {
                    C<SpinEdit>(f, "seFobs").Value = 250;
                    // Dimensions of 10 × 10 × 16.6 give a product of 1660, and the line's Volumen
                    // is expected to round to 10.00.
                    C<SpinEdit>(f, "seLargo").Value = 10; C<SpinEdit>(f, "seAncho").Value = 10; C<SpinEdit>(f, "seAlto").Value = 16.6m;
                });
                Tecla(C<Control>(f, "seFobs"), Keys.Enter);
                // A FOB of 250 asks for confirmation as it is over 200; Yes goes on, and the limit
                // of 200 is then reported.
                Assert.Equal("Seguro que desea continuar", await Mensaje(DialogResult.Yes));
                Assert.Equal("El Valor del Monto FOB Fue Execdido? Limite: 200", await Mensaje());
                await Hasta(() => Lineas(f).Length == 1, "the line");
                // The line keeps the minimum weight "1" and the full 250 FOB even though the limit
                // was exceeded.
                Assert.Equal(("1", 250.0, 10.0), (Lineas(f)[0].Peso, Lineas(f)[0].FOB, Math.Round(Lineas(f)[0].Volumen, 2)));
            });
        }
    

        [Fact]
        public void ExtraServices_ChosenInTheFlyout_AreSavedWithTheWaybill()
        {
            string t = Ups();
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                // barButtonItem9 opens the extra services flyout before any package is keyed.
                Boton(f, "barButtonItem9");
                Servicios sv = await Flyout<Servicios>();
                Accion(() => Campo<SpinEdit>(sv, "seCantidad").Value = 2);
                // No product is chosen in the test, so the product saved is the one the flyout
                // already holds, which is expected to be MARITIMO.
                Clic(Campo<IButtonControl>(sv, "sbAgregar"));
                // The flyout closes through SendKeys, whose wait runs queued messages before the service is added.
                await Hasta(() => C<System.Collections.IList>(f, "lGuiasProductos").Count == 1, "the service added");
                // The services wait in lGuiasProductos and are written with the waybill when it is
                // saved.
                await Guardada(f, t);
            });
            DataRow r = Servidores.Sql("select s.ProductoID, s.Cantidad from coGuiasProductos s join coguias g on g.TransaccionID=s.GuiaID and g.CompaniaID=s.CompaniaID where g.Tracking=@p0", t).Rows[0];
            // The quantity chosen in the flyout is stored with the product.
            Assert.Equal(("MARITIMO", 2m), ((string)r[0], Convert.ToDecimal(r[1])));
        }

        [Fact]
        public void Supplier_AnUnknownNameIsCreatedWhenCrearSuplidorIsOn()
        {
            // The name is random, so it is unknown in Suplidores and the form offers to create it.
            string nombre = "Tienda " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // With CrearSuplidor at 1, typing an unknown supplier name asks to create it; the
            // parameter goes back to 0 in the finally block.
            Parametro("CrearSuplidor", "1");
            try
            {
                Ejecutar(async s =>
                {
                    Form1 f = await Abrir(s);
                    await Escribir(C<Control>(f, "bSuplidorNombre"), nombre);
                    Assert.Equal("Desea Crear el Suplidor", await Mensaje(DialogResult.Yes));
                    Suplidores alta = await Flyout<Suplidores>();
                    Campo<Control>(alta, "teSuplidor").Text = nombre;
                    // simpleButton1 saves the new supplier, whose new code is then put in
                    // bSuplidor on Form1.
                    Clic(Campo<IButtonControl>(alta, "simpleButton1"));
                    Assert.Equal("Datos Guardados", await Mensaje());
                    await Hasta(() => C<Control>(f, "bSuplidor").Text != "", "the new supplier");
                    // The code on the form must match the SuplidorID the database gave the name.
                    Assert.Equal(C<Control>(f, "bSuplidor").Text, Servidores.Sql("select SuplidorID from Suplidores where SuplidorNombre=@p0", nombre).Rows[0][0]);
                });
            }
            finally { Parametro("CrearSuplidor", "0"); }
        }

        [Fact]
        public void Attachments_AFileChosenBeforeSaving_IsStoredWithTheWaybill_AndListedAgain()
        {
            // The file name holds the tracking, so runs never share a file; only the ".pdf"
            // extension matters to the check below.
            string t = Ups(), archivo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "factura-" + t + ".pdf");
            System.IO.File.WriteAllText(archivo, "%PDF-1.4");
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                // barButtonItem6 picks a file before the waybill exists, and the box that follows
                // names it.
                Boton(f, "barButtonItem6");
                await Archivo(archivo);
                await Entrada("Digite el Nombre", "Factura");
                string guia = await Guardada(f, t);
                // The attachment is filed under the waybill number in ClienteID, with the name
                // typed and the file's extension.
                await Hasta(() => Servidores.Sql("select 1 from Adjuntos where ClienteID=@p0 and Descripcion='Factura' and FileExt='.pdf'", guia).Rows.Count == 1, "the file stored");
                // A second attachment is inserted directly with its content in url as bytes, so
                // the list holds two when the waybill is reopened.
                Servidores.Sql("insert into Adjuntos (CompaniaID, ClienteID, ObjetoID, Descripcion, FileExt, url) values ('01', @p0, 'Rastreo.aspx', 'Notas', '.txt', @p1)", guia, System.Text.Encoding.ASCII.GetBytes("notas"));
                // Rescanning the package label reopens the waybill, so barButtonItem7 lists its
                // attachments.
                await Escribir(C<Control>(f, "tbTracking"), guia + "0001");
                Boton(f, "barButtonItem7");
                ucAdjuntos adj = await Flyout<ucAdjuntos>();
                Assert.Equal(2, Campo<System.Collections.IList>(adj, "lfootos").Count);

                // A type the viewer does not know opens from a file of its own, under Doc.
                var galeria = adj.Controls.OfType<DevExpress.XtraBars.Ribbon.GalleryControl>().Single().Gallery;
                var notas = galeria.Groups[0].Items.Single(i => i.Caption == "Notas");
                // OnItemClick is not public, so the click on the Notas item is raised through
                // reflection, as the gallery does for a mouse click.
                Accion(() => galeria.GetType().GetMethod("OnItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(galeria, new object[] { notas }));
                var doc = await Esperar(() => Application.OpenForms.OfType<FilesView>().SelectMany(v => v.Controls.OfType<DevExpress.XtraRichEdit.RichEditControl>()).FirstOrDefault(), "the document");
                // The file is named after the item's Description and placed under a Doc folder.
                Assert.EndsWith("Doc\\" + notas.Description + ".txt", doc.FilePath);
                // The bytes stored in url become the file's text.
                Assert.Equal("notas", System.IO.File.ReadAllText(doc.FilePath));
                // The attachments flyout is closed by setting its dialog's result, which ends the
                // modal wait.
                Application.OpenForms.OfType<DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog>().First(d => d.FlyoutControl == adj).DialogResult = DialogResult.Cancel;
            });
            // The temporary PDF is removed after the test, which still ran with it in place.
            System.IO.File.Delete(archivo);
        }

        [Fact]
        public void Scanner_NotConnected_GivesNoDocuments()
        {
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                // The scan button asks this on a worker thread and reports an empty list as "Escaner No
                // conectado" from there; Mono's X11 driver does not survive a window of a second thread.
                Assert.Empty(tScanner.GetImages(s.Log, f.Handle.ToInt32(), C<global::AxFiScnLib.AxFiScn>(f, "axFiScn1")));
            });
        }

        [Fact]
        public void MagayaExcel_RowsWithAnInvoiceAndNotesAreImported()
        {
            // A random code keeps this test's rows apart in ImportData.
            string codigo = Guid.NewGuid().ToString("N").Substring(0, 10);
            // Of the three rows only the first has both an invoice and notes; the second has no
            // notes and the third an invoice of one space.
            string libro = Libro(new[] { "code", "No_FACTURA", "SHIPPER", "CONSIGNEE", "TOTAL_PALLETS", "TOTAL_PCS", "TOTAL_WEIGHT", "NOTAS" },
                new[] { codigo, "F-1", "ACME", "JUAN PEREZ", "0", "4", "120", "fragil" },
                new[] { codigo, "F-2", "ACME", "JUAN PEREZ", "2", "1", "10", "" },
                new[] { codigo, " ", "ACME", "JUAN PEREZ", "2", "1", "10", "nota" });
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                Boton(f, "barButtonItem13");
                await Archivo(libro);
                // Datos Procesados is shown once the sheet has been read.
                Assert.Equal("Datos Procesados", await Mensaje());
            });
            System.IO.File.Delete(libro);
            // Only the F-1 row is imported, and its TOTAL_PALLETS of "0" is stored as 1.
            Assert.Equal("F-1|ACME|JUAN PEREZ|1|4|120|fragil", string.Join("|", Servidores.Sql("select No_FACTURA, SHIPPER, CONSIGNEE, TOTAL_PALLETS, TOTAL_PCS, TOTAL_WEIGHT, NOTAS from ImportData where code=@p0", codigo).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray))));
        }

        /// <summary>An .xlsx of one sheet holding the rows as text (the first row is the header).</summary>
        static string Libro(params string[][] filas)
        {
            // The workbook goes to a new temporary file each call; the caller deletes it.
            string ruta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "magaya-" + Guid.NewGuid().ToString("N") + ".xlsx");
            const string rels = "http://schemas.openxmlformats.org/package/2006/relationships", doc = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            // An .xlsx is a ZIP package, so the parts are written as entries of a new archive.
            using (var zip = new System.IO.Compression.ZipArchive(System.IO.File.Create(ruta), System.IO.Compression.ZipArchiveMode.Create))
            {
                // Each part is written and its stream closed before the next entry is created, as
                // ZipArchive in Create mode allows only one open entry.
                void Parte(string nombre, string xml) { using (var w = new System.IO.StreamWriter(zip.CreateEntry(nombre).Open())) w.Write(xml); }
                // The content types say which part is the workbook and which is the sheet; the
                // package is not read without them.
                Parte("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                    + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                // The root relationship points the package at xl/workbook.xml.
                Parte("_rels/.rels", "<Relationships xmlns=\"" + rels + "\"><Relationship Id=\"r1\" Type=\"" + doc + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Parte("xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"" + doc + "\"><sheets><sheet name=\"Hoja1\" sheetId=\"1\" r:id=\"r1\"/></sheets></workbook>");
                // The workbook's relationship r1 links the sheet Hoja1 to worksheets/sheet1.xml.
                Parte("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + rels + "\"><Relationship Id=\"r1\" Type=\"" + doc + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                // Each cell is an inline string, so no shared strings part is needed; xml:space
                // preserve keeps the one-space invoice as it is.
                Parte("xl/worksheets/sheet1.xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>"
                    + string.Concat(filas.Select((fila, i) => "<row r=\"" + (i + 1) + "\">" + string.Concat(fila.Select((c, j) => "<c r=\"" + (char)('A' + j) + (i + 1) + "\" t=\"inlineStr\"><is><t xml:space=\"preserve\">" + System.Security.SecurityElement.Escape(c) + "</t></is></c>")) + "</row>"))
                    + "</sheetData></worksheet>");
            }
            // Rows are numbered from 1 in order, so the first array passed in is the header row.
            return ruta;
        }

        [Fact]
        public void NewClient_SavedFromTheFlyout_BecomesTheWaybillsClient()
        {
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                // The name typed on the form is carried into the new client flyout.
                Accion(() => C<Control>(f, "bClienteNombre").Text = "Ana Diaz");
                Boton(f, "barButtonItem11");
                ucAddCliente uc = await Flyout<ucAddCliente>();
                Assert.Equal("Ana Diaz", Campo<Control>(uc, "teNombre").Text);
                Accion(() => { Campo<Control>(uc, "teTelefono").Text = "809-555-3003"; Campo<BaseEdit>(uc, "cbRutas").EditValue = "R02"; Campo<BaseEdit>(uc, "cbServicios").EditValue = "AEREO"; });
                // sbGuardar saves the client and fills Form1 with its new code.
                Clic(Campo<IButtonControl>(uc, "sbGuardar"));
                Assert.Equal("Datos Guardados", await Mensaje());
                await Hasta(() => C<Control>(f, "bCliente").Text != "", "the new client shown");
                string codigo = C<Control>(f, "bCliente").Text;
                // The form shows the name in upper case, while the database keeps it as typed.
                Assert.Equal(("ANA DIAZ", "R02", "AEREO"), (C<Control>(f, "bClienteNombre").Text, C<BaseEdit>(f, "cbRutas").EditValue, C<BaseEdit>(f, "cbServicios").EditValue));
                Assert.Equal("Ana Diaz|809-555-3003", string.Join("|", Servidores.Sql("select ClienteNombre, Telefono from clientes where ClienteID=@p0", codigo).Rows[0].ItemArray));
            });
        }

        [Fact]
        public void Clear_DropsTheLinesAndTheEntry()
        {
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                // A count of 3 keeps the single line unsaved, so clearing has something to drop.
                Accion(() => C<SpinEdit>(f, "seCanM").Value = 3);
                await Paquete(f, Ups(), 3, 40, "CD1001");
                Assert.Single(Lineas(f));
                Boton(f, "barButtonItem5");
                // Clearing empties the list and the client together.
                await Hasta(() => Lineas(f).Length == 0 && C<Control>(f, "bCliente").Text == "", "the entry cleared");
            });
        }

        [Fact]
        public void SeaMode_SwitchesToPalletsAndBack()
        {
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                Boton(f, "barButtonItem14");
                // barButtonItem14 switches between sea and parcel mode, and each switch shows its
                // own message.
                Assert.Equal("Maritimo Activado", await Mensaje());
                // In sea mode the count label reads pallets, and in parcel mode it reads the
                // multiple count.
                await Hasta(() => C<Control>(f, "labelControl21").Text == "Total Paletas:", "sea mode");
                Boton(f, "barButtonItem14");
                Assert.Equal("Paqueteria Activado", await Mensaje());
                await Hasta(() => C<Control>(f, "labelControl21").Text == "Cantidad Mul:", "parcel mode");
            });
        }

        [Fact]
        public void CountryFilter_SetsTheChosenCountry()
        {
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                Boton(f, "barButtonItem16");
                ucFiltrosPais uc = await Flyout<ucFiltrosPais>();
                // simpleButton1 takes the first country in the filter.
                Clic(Campo<IButtonControl>(uc, "simpleButton1"));
                await Hasta(() => C<Control>(f, "lpaisID").Text != "", "the country");
                // The name shown must be the one gePaises holds for the chosen PaisID.
                Assert.Equal(Servidores.Sql("select PaisNombre from gePaises where PaisID=@p0", C<Control>(f, "lpaisID").Text).Rows[0][0], C<Control>(f, "lPaisNC").Text);
            });
        }

        [Fact]
        public void NuloLookUp_ListsTheVoidedWaybillOfANumber()
        {
            string t = Ups();
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                await Guardada(f, t);
                // The waybill is voided directly in the database, so the look-up has a voided
                // waybill to list.
                Servidores.Sql("update coguias set EstatusID='Anulado' where Tracking=@p0", t);
                Boton(f, "barButtonItem18");
                // The look-up asks for the number in the box titled "Entre el Mio Nulo"; the
                // tracking is typed there.
                await Entrada("Entre el Mio Nulo", t);
                xNulo uc = await Flyout<xNulo>();
                var g = Campo<DevExpress.XtraGrid.GridControl>(uc, "gridControl1");
                // Exactly one voided waybill is expected for this tracking.
                Assert.Equal(Guia(t), ((DataTable)g.DataSource).Rows.Cast<DataRow>().Single()["Guia"]);
                Clic(Campo<IButtonControl>(uc, "simpleButton2"));
            });
        }

        [Fact]
        public void Inactivity_LogsTheUserOutAndAsksForTheLoginAgain()
        {
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                Timer reloj = C<Timer>(f, "timer1");
                // A one-second interval makes the inactivity timer fire at once rather than after
                // the form's delay.
                Accion(() => reloj.Interval = 1000);
                await Login();
                // 540000 ms is set once the login has come up, so the timer does not keep firing
                // every second for the rest of the test.
                reloj.Interval = 540000;
                // Inactivity logs out the session that Form1 holds.
                Assert.False(Campo<Acceso>(f, "Log").Logueado);
                usLogin l = await Entrar("admin", "admin123");
                await Hasta(() => !l.Visible, "logged in again");
                // The login form holds its own Acceso, which is logged in again.
                Assert.True(l.LogL.Logueado);
            });
        }
    

        [Fact]
        public void LabelLayout_OpensTheDesignerOnTheWrLabel()
        {
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                Boton(f, "barButtonItem15");
                var d = await Esperar(() => Application.OpenForms.OfType<DevExpress.XtraReports.UserDesigner.XRDesignForm>().FirstOrDefault(x => x.Visible), "the label designer");
                // The designer is opened on the WR label, and its title is the label report's
                // DisplayName.
                Assert.Equal(new xtEtiquetasWR().DisplayName, d.Text);
                // Closing the designer keeps it from staying open for the tests that follow.
                d.Close();
            });
        }

        [Fact]
        public void Photos_WithNoCameraTheFlyoutOpensAndReturnsNoPhoto()
        {
            Ejecutar(async s =>
            {
                Form1 f = await Abrir(s);
                Boton(f, "barButtonItem8");
                WebCamControl w = await Flyout<WebCamControl>();
                // With no camera the camera control has no device.
                Assert.Null(Campo<DevExpress.XtraEditors.Camera.CameraControl>(w, "cameraControl1").Device);
                // An empty list of photos is returned, which closes the flyout without a photo.
                Accion(() => w.ReturnFotos(new System.Collections.Generic.List<Fotos>()));
                await Hasta(() => !w.Visible, "the flyout closed");
            });
        }
    }
}
