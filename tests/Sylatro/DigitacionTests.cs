/*
 * Drives the running program's DIGITACION and WAREHOUSE screens the way a user would. Abrir logs
 * in, sets the first installed printer on both print combos and opens the screen from the menu.
 * Teclear and Tecla then type into named fields, and Listo waits, failing with the text of any
 * message box that appears instead. The tests check both the on-screen package list
 * s.Log.ldPaquetes and the rows Sql reads back from the database. Trackings, waybill numbers and
 * supplier names come from Nuevo, so each run keys fresh values; seeded rows and changed company
 * parameters are set up by the tests themselves.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;
using sylaTro;
using Xunit;
using static Tests.Sylatro.Sesion;

namespace Tests.Sylatro
{
    /// <summary>
    /// DIGITACION (dxDigitacion) and WAREHOUSE (dxWarehouse) as the menu opens them (jobs 45-50 and
    /// the flyouts 66-68 of the notes): a group of packages for one client keyed and saved, several
    /// trackings at once, an existing waybill updated with its change log, the look-ups while keying.
    /// </summary>
    [Collection("Programa")]
    public class DigitacionTests
    {
        /// <summary>
        /// Names of the accordion menu elements that open the two screens; they are passed to
        /// s.Menu and also serve as theory data.
        /// </summary>
        const string Digitacion = "accordionControlElement26", Warehouse = "accordionControlElement28";
        /// <summary>
        /// The first installed printer by name, or null when there is none; Abrir asserts it is
        /// set, and Trabajos counts jobs on it.
        /// </summary>
        static readonly string Impresora = PrinterSettings.InstalledPrinters.Cast<string>().FirstOrDefault();

        /// <summary>
        /// Appends the first eight hex digits of a new GUID in upper case; for example,
        /// Nuevo("TRK") gives TRK followed by eight characters from 0-9A-F.
        /// </summary>
        static string Nuevo(string prefijo) => prefijo + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();

        /// <summary>Logs in, chooses this PC's label and document printers in the menu and opens the screen.</summary>
        static async Task<Form> Abrir(Sesion s, string elemento)
        {
            await Entrar("admin", "admin123");
            await s.Principal();
            Assert.True(Impresora != null, "no printer installed (CI adds the CUPS queue 'Etiquetas')");
            // Both combos on the main form get the same printer, so label and document jobs land
            // on the one queue Trabajos counts.
            Campo<ComboBoxEdit>(s.Courier, "cbPrintName").SelectedItem = Impresora;
            Campo<ComboBoxEdit>(s.Courier, "cbPrintNameFact").SelectedItem = Impresora;
            s.Menu(elemento);
            // Looks for either screen type among the MDI children, so one helper serves both menu
            // elements.
            Form f = await Esperar(() => s.Courier.MdiChildren.FirstOrDefault(x => x is dxDigitacion || x is dxWarehouse), elemento);
            // Both screens count as ready once s.Log.Pantalla reads Recepcion.
            await Hasta(() => s.Log.Pantalla == "Recepcion", "the screen's lists");
            return f;
        }

        /// <summary>A key pressed (down and up) on an editor.</summary>
        static void Tecla(Control c, Keys k) => Accion(() =>
        {
            // OnKeyDown and OnKeyUp are protected, so they are invoked by reflection on Control;
            // both run inside Accion, and handlers on either event see the key.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyEventArgs(k) });
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyEventArgs(k) });
        });

        static void Teclear(Form f, string campo, string texto)
        {
            var c = Campo<Control>(f, campo);
            // Text is set before Enter so the field's key handlers act on the new value.
            c.Text = texto;
            Tecla(c, Keys.Enter);
        }

        /// <summary>Waits for the condition; a message box instead fails with its text.</summary>
        static async Task Listo(Func<bool> condicion, string que)
        {
            // The wait ends when the condition holds or a message box is open. Because the
            // condition is checked again afterwards, a box shown alongside a satisfied condition
            // does not fail the test.
            await Hasta(() => condicion() || Caja() != null, que);
            // Fails with the box text appended, e.g. "the client CD1001: " followed by what
            // Mensaje returns.
            if (!condicion()) Assert.True(false, que + ": " + await Mensaje());
        }

        /// <summary>
        /// Message boxes are found by their runtime type name, not by a type reference.
        /// </summary>
        static Form Caja() => Application.OpenForms.Cast<Form>().FirstOrDefault(m => m.GetType().Name == "MessageBoxForm");

        /// <summary>Client by code, supplier by name: each Enter fills its pair.</summary>
        static async Task ClienteSuplidor(Form f, string cliente, string nombre)
        {
            // Enter on the client code should fill the client name; Enter on the supplier name
            // should fill supplier code S0002.
            Teclear(f, "bCliente", cliente);
            await Listo(() => Campo<Control>(f, "bClienteNombre").Text == nombre, "the client " + cliente);
            Teclear(f, "bSuplidorNombre", "AMAZON");
            await Listo(() => Campo<Control>(f, "bSuplidor").Text == "S0002", "the supplier");
        }

        /// <summary>Envase, weight, then the tracking with Enter.</summary>
        static async Task Paquete(Form f, string tracking, string peso)
        {
            // Envase and weight are set before Enter on the tracking, since that Enter is what
            // adds the package.
            Campo<LookUpEdit>(f, "cbEnvases").EditValue = "BX";
            Campo<Control>(f, "sePeso").Text = peso;
            Teclear(f, "tbTracking", tracking);
            // A package counts as accepted when the tracking box resets to N/A, and as refused
            // when lError is non-empty; callers check which of the two happened.
            await Listo(() => Campo<Control>(f, "tbTracking").Text == "N/A" || Campo<Label>(f, "lError").Text != "", "the package " + tracking);
        }

        static DataTable Sql(string sql, params object[] v) => Servidores.Sql(sql, v);

        /// <summary>
        /// Counts the lines of lpstat -W all -o that start with the printer name and a dash, i.e.
        /// job ids on that queue, finished ones included; two such lines give 2.
        /// </summary>
        static int Trabajos() => Process.Start(new ProcessStartInfo("lpstat", "-W all -o " + Impresora) { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd().Split('\n').Count(l => l.StartsWith(Impresora + "-"));

        [Fact]
        public void Group_OfOneClient_IsSavedAsOneWaybillWhenItReachesItsSize()
        {
            string t1 = Nuevo("TRK"), t2 = Nuevo("TRK");
            Ejecutar(async s =>
            {
                Form f = await Abrir(s, Digitacion);
                // With group size 2, the first package stays in the list and only the second
                // triggers the save.
                Campo<SpinEdit>(f, "segrupo").EditValue = 2;
                await ClienteSuplidor(f, "CD1001", "JUAN PEREZ");
                await Paquete(f, t1, "3");
                Assert.Equal(t1, s.Log.ldPaquetes.Single().Tracking);
                Assert.Empty(Sql("select 1 from coguiaspaquetes where Tracking=@p0", t1).Rows); // one of two: not saved yet
                await Paquete(f, t2, "4.5");
                await Listo(() => s.Log.ldPaquetes.Count == 0, "the group saved");
                // After the save, the client code is empty and the tracking box reads N/A again,
                // ready for the next group.
                Assert.Equal(("", "N/A"), (Campo<Control>(f, "bCliente").Text, Campo<Control>(f, "tbTracking").Text));
            });
            // Packages are joined to their waybill on company, office and transaction id and
            // ordered by PaqueteNo, so row 0 is the first tracking keyed.
            var p = Sql("select g.Guia, g.recibeCodigo, g.RecibeNombre, g.EnviaCodigo, g.idruta, g.productoID, g.Peso, g.Piezas, p.Paquete, p.PaqueteNo, p.Tracking, p.Peso, p.ClienteID, p.EstatusID from coguiaspaquetes p join coguias g on g.CompaniaID=p.CompaniaID and g.OficinaID=p.OficinaID and g.TransaccionID=p.GuiaID where p.Tracking in (@p0, @p1) order by p.PaqueteNo", t1, t2).Rows;
            Assert.Equal(2, p.Count);
            DataRow g = p[0];
            string guia = g["Guia"].ToString();
            // Weight and pieces on the waybill are totals: 3 + 4.5 = 7.5 and 2 packages; the route
            // and product are not keyed, and the look-up test shows that choosing a client fills
            // them.
            Assert.Equal(("CD1001", "JUAN PEREZ", "S0002", "R01", "AEREO", 7.5m, 2m), ((string)g["recibeCodigo"], (string)g["RecibeNombre"], (string)g["EnviaCodigo"], (string)g["idruta"], (string)g["productoID"], Convert.ToDecimal(g["Peso"]), Convert.ToDecimal(g["Piezas"])));
            // Each package row flattens to Paquete, PaqueteNo, Tracking and weight. Paquete is the
            // waybill number plus the four-digit PaqueteNo, and the invariant 0.## format turns
            // 4.50 into 4.5.
            Assert.Equal(new[] { guia + "0001", "0001", t1, "3", guia + "0002", "0002", t2, "4.5" }, p.Cast<DataRow>().SelectMany(r => new[] { r[8], r[9], r[10], Convert.ToDecimal(r[11]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) }).Select(Convert.ToString));
            // Each package also gets a GuiaPaquetesRaltenia row, with the tracking as Referencia,
            // linked by guids to a Guiadyr row for the client.
            Assert.Equal(2, Sql("select count(*) from GuiaPaquetesRaltenia p join Guiadyr g on g.guids=p.guids where g.RecibeCodigo='CD1001' and p.Referencia in (@p0, @p1)", t1, t2).Rows[0][0]);
        }

        [Fact]
        public void SeveralTrackings_KeyedAtOnceInTrackingMultiple_AreOneWaybill()
        {
            string[] t = { Nuevo("TRK"), Nuevo("TRK"), Nuevo("TRK") };
            Ejecutar(async s =>
            {
                Form f = await Abrir(s, Digitacion);
                // Group size 3 with ckTracking checked: Enter on the first tracking opens
                // TrackingMultiple instead of adding a single package.
                Campo<SpinEdit>(f, "segrupo").EditValue = 3;
                Campo<CheckEdit>(f, "ckTracking").Checked = true;
                await ClienteSuplidor(f, "CD1002", "MARIA GOMEZ");
                Campo<LookUpEdit>(f, "cbEnvases").EditValue = "BX";
                Campo<Control>(f, "sePeso").Text = "2";
                Teclear(f, "tbTracking", t[0]);
                var m = await Flyout<TrackingMultiple>();
                var lineas = Campo<MemoEdit>(m, "meTracking");
                // Lines are typed only after the memo reads empty, so the memo's own clearing
                // cannot wipe them.
                await Hasta(() => lineas.Text == "", "the memo emptied on entering it");
                lineas.Text = string.Join(Environment.NewLine, t.Take(2));
                Tecla(lineas, Keys.Enter);
                // The pause gives the memo's Enter handling time to act before the flyout's
                // visibility is checked.
                await Task.Delay(300);
                Assert.True(m.Visible); // two lines for a group of three: it waits for the third
                // All three lines, including the tracking keyed first, complete the group.
                lineas.Text = string.Join(Environment.NewLine, t);
                Tecla(lineas, Keys.Enter);
                await Listo(() => s.Log.ldPaquetes.Count == 0 && !m.Visible, "the group saved");
            });
            // Distinct GuiaID rows: a single row means all three trackings share one waybill.
            var p = Sql("select distinct p.GuiaID, g.recibeCodigo from coguiaspaquetes p join coguias g on g.CompaniaID=p.CompaniaID and g.TransaccionID=p.GuiaID where p.Tracking in (@p0, @p1, @p2)", t[0], t[1], t[2]).Rows;
            Assert.Equal("CD1002", p.Cast<DataRow>().Single()["recibeCodigo"]);
            // All three packages carry the weight of 2 set before the flyout opened.
            Assert.Equal(3, Sql("select count(*) from coguiaspaquetes where GuiaID=@p0 and Peso=2", p[0]["GuiaID"]).Rows[0][0]);
        }

        [Theory]
        [InlineData(Digitacion, "coguias", "coguiaspaquetes", "Digitacion")]
        [InlineData(Warehouse, "coWareHouse", "coWareHousePaquetes", "WareHouse")]
        public void ExistingWaybill_Updated_KeepsItsChangeLogAndReprintsTheLabelOnTheMenusPrinter(string menu, string guias, string paquetes, string pantalla)
        {
            // The same steps run against each screen's own waybill and package tables, and the
            // log's Pantalla value is checked for each.
            string guia = Nuevo("U"), t1 = Nuevo("TRK"), t2 = Nuevo("TRK");
            // The seeded waybill's transaction id falls in 900000 to 999998.
            long id = 900000 + new Random().Next(99999);
            // Table names are concatenated from the theory data, while the values go in as
            // parameters.
            Sql("insert into " + guias + " (CompaniaID, OficinaID, TransaccionID, Guia, Fecha, EnviaCodigo, EnviaNombre, recibeCodigo, RecibeNombre, productoID, idruta, EstatusID) values ('01', 'MI', @p0, @p1, getdate(), 'S0002', 'AMAZON', 'CD1001', 'JUAN PEREZ', 'AEREO', 'R01', 'RecibidoMia')", id, guia);
            Sql("insert into " + paquetes + " (CompaniaID, OficinaID, GuiaID, Paquete, Tracking, Peso, EstatusID) values ('01', 'MI', @p0, @p1, @p2, 2, 'RecibidoMia')", id, guia + "0001", t1);
            // The job count is taken before the run, so the final check needs only an increase.
            int trabajos = Trabajos();
            Ejecutar(async s =>
            {
                Form f = await Abrir(s, menu);
                // Nothing on these screens loads a waybill (guiasc and the rows before are only ever
                // cleared): it is put in hand as Form1 loads one.
                foreach (var (campo, valor) in new (string, object)[] { ("guiasc", new guias { idguia = id.ToString(), guia = guia, idcompania = "01" }),
                    ("dtGuiasOld", s.Log.Utilidades.ExecSqlDirect(s.Log.token, "V", "select * from " + guias + " where CompaniaID='01' and TransaccionID=" + id, "01")),
                    ("dtGuiasPaqOld", s.Log.Utilidades.ExecSqlDirect(s.Log.token, "V", "select * from " + paquetes + " where CompaniaID='01' and GuiaID=" + id, "01")) })
                    f.GetType().GetField(campo, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, valor);
                // Group size 1, so the one package keyed completes the update.
                Campo<SpinEdit>(f, "segrupo").EditValue = 1;
                await ClienteSuplidor(f, "CD1002", "MARIA GOMEZ");
                Campo<LookUpEdit>(f, "cbEnvases").EditValue = "BX";
                Campo<Control>(f, "sePeso").Text = "9";
                Teclear(f, "tbTracking", t2);
                // The warehouse screen does not save on the tracking's Enter: the test waits for
                // the package to appear in the list, then clicks simpleButton3.
                if (f is dxWarehouse) { await Hasta(() => s.Log.ldPaquetes.Count == 1, "the package"); Clic(Campo<SimpleButton>(f, "simpleButton3")); }
                Assert.Equal("Desea Imprimir la Etiqueta", await Mensaje(DialogResult.Yes));
                await Listo(() => s.Log.ldPaquetes.Count == 0, "the waybill updated");
            });
            // The new client's code and name overwrite the seeded row.
            Assert.Equal(new object[] { "CD1002", "MARIA GOMEZ" }, Sql("select recibeCodigo, RecibeNombre from " + guias + " where TransaccionID=@p0", id).Rows[0].ItemArray);
            Assert.Equal(9m, Sql("select Peso from " + paquetes + " where GuiaID=@p0", id).Rows[0][0]);
            // The change entry is matched by a Registro starting "Guia <number>:" and the print
            // entry by one ending "Guia : <number>"; LogID order puts the change first.
            var log = Sql("select Accion, Registro, Pantalla from logs where Registro like @p0 or Registro like @p1 order by LogID", "Guia " + guia + ":%", "%Guia : " + guia).Rows;
            Assert.Equal(2, log.Count);
            Assert.Equal(("A", pantalla), ((string)log[0]["Accion"], (string)log[0]["Pantalla"]));
            Assert.Contains("RecibeCodigo CD1001 -> CD1002", log[0]["Registro"].ToString());
            // The weight may be logged with or without two decimals, so both 2 and 2.00 match.
            Assert.Matches(@"Peso 2(\.00)? -> 9(\.00)?", log[0]["Registro"].ToString());
            Assert.Equal(("I", "Impresion de Etiqueta Guia : " + guia), ((string)log[1]["Accion"], (string)log[1]["Registro"]));
            Assert.True(Trabajos() > trabajos, "no print job on " + Impresora);
        }

        [Fact]
        public void LookUps_WhileKeying_FindTheClientByNameAndCreateAnUnknownSupplier()
        {
            // A supplier name that no row holds yet, so keying it triggers the prompt to create
            // one.
            string nombre = Nuevo("Tienda ");
            Ejecutar(async s =>
            {
                Form f = await Abrir(s, Digitacion);
                // A partial, lower-case name opens the ucClientes list instead of filling the pair
                // directly.
                Teclear(f, "bClienteNombre", "gomez");
                var lista = await Flyout<ucClientes>();
                // simpleButton1 picks the listed client; the assertion below expects route R01 and
                // service AEREO to be filled along with the name.
                Clic(Campo<SimpleButton>(lista, "simpleButton1"));
                await Listo(() => Campo<Control>(f, "bCliente").Text == "CD1002", "the client chosen");
                Assert.Equal(("MARIA GOMEZ", "R01", "AEREO"), (Campo<Control>(f, "bClienteNombre").Text, Campo<LookUpEdit>(f, "cbRutas").EditValue, Campo<LookUpEdit>(f, "cbServicios").EditValue));
                Teclear(f, "bSuplidorNombre", nombre);
                // Yes opens the Suplidores flyout, where the name is typed again and saved.
                Assert.Equal("Desea Crear el Suplidor", await Mensaje(DialogResult.Yes));
                var alta = await Flyout<Suplidores>();
                Campo<Control>(alta, "teSuplidor").Text = nombre;
                Clic(Campo<SimpleButton>(alta, "simpleButton1"));
                Assert.Equal("Datos Guardados", await Mensaje());
                await Listo(() => Campo<Control>(f, "bSuplidor").Text != "", "the new supplier");
                Assert.Equal(nombre, Campo<Control>(f, "bSuplidorNombre").Text);
                // The code shown on screen must equal the SuplidorID stored under the new name.
                Assert.Equal(Campo<Control>(f, "bSuplidor").Text, Sql("select SuplidorID from Suplidores where SuplidorNombre=@p0", nombre).Rows[0][0]);
            });
        }

        [Fact]
        public void Instructions_OfATracking_AreNamedWithTheirSound_AndOneThatAllowsNoEntryRefusesTheTracking()
        {
            string t1 = Nuevo("TRK"), t2 = Nuevo("TRK");
            // t1 gets instruction type 02 and t2 type 01; adding n keeps the two transaction ids
            // apart even if both random draws match.
            foreach (var (t, tipo, n) in new[] { (t1, "02", 1), (t2, "01", 2) })
                Sql("insert into EmbarqueInstrucciones (CompaniaID, idsucursal, TransaccionID, idCliente, Tracking, TipoInstruccionID, Nota, Realizado, Estatus, Fecha) values ('01', 'MI', @p0, 'CD1001', @p1, @p2, 'Nota', '0', 'Activo', getdate())", 800000 + new Random().Next(99999) + n, t, tipo);
            Ejecutar(async s =>
            {
                Form f = await Abrir(s, Digitacion); // seed: MostarInstrucionDG 0, the name and sound only
                Campo<SpinEdit>(f, "segrupo").EditValue = 2;
                await ClienteSuplidor(f, "CD1001", "JUAN PEREZ");
                Campo<LookUpEdit>(f, "cbEnvases").EditValue = "BX";
                Campo<Control>(f, "sePeso").Text = "2";
                Teclear(f, "tbTracking", t1); // Reempacar
                // t1's instruction still lets the package in: the list holds it and lError shows
                // the instruction's name.
                await Listo(() => s.Log.ldPaquetes.Count == 1, "the package with its instruction");
                Assert.Equal("REEMPACAR", Campo<Label>(f, "lError").Text);
                Campo<Control>(f, "sePeso").Text = "2";
                Teclear(f, "tbTracking", t2); // Retener: no entry
                await Listo(() => Campo<Label>(f, "lError").Text == "RETENER", "the instruction named");
                // A refusal leaves the tracking box empty, unlike the N/A after an accepted
                // package, and the list keeps only the first package.
                await Listo(() => Campo<Control>(f, "tbTracking").Text == "", "the tracking refused");
                Assert.Single(s.Log.ldPaquetes);
            });
        }

        [Fact]
        public void Rules_AnUnknownClientOrNoWeight_SaveNothing()
        {
            string t = Nuevo("TRK");
            Ejecutar(async s =>
            {
                Form f = await Abrir(s, Digitacion);
                Campo<SpinEdit>(f, "segrupo").EditValue = 1;
                // An unknown code opens the client list with an empty grid; simpleButton2 closes
                // it and the code field is cleared.
                Teclear(f, "bCliente", "ZZ404");
                var lista = await Flyout<ucClientes>();
                Assert.Equal(0, ((DataTable)Campo<DevExpress.XtraGrid.GridControl>(lista, "gridControl1").DataSource).Rows.Count);
                Clic(Campo<SimpleButton>(lista, "simpleButton2"));
                await Listo(() => Campo<Control>(f, "bCliente").Text == "", "the unknown code cleared");
                Teclear(f, "bSuplidorNombre", "AMAZON");
                await Listo(() => Campo<Control>(f, "bSuplidor").Text == "S0002", "the supplier");
                // Weight 0 is refused before the client is checked: lError names the weight and
                // nothing is listed.
                await Paquete(f, t, "0");
                Assert.Equal(("DEBE COMPLETAR EL PESO", 0), (Campo<Label>(f, "lError").Text, s.Log.ldPaquetes.Count));
                // With weight 2 the package is listed although no client is set; lError names the
                // client, and no GuiaPaquetesRaltenia row is written.
                await Paquete(f, t, "2");
                await Listo(() => Campo<Label>(f, "lError").Text == "DEBE COMPLETAR EL CODIGO DEL CLIENTE", "the missing client");
                Assert.Single(s.Log.ldPaquetes);
            });
            Assert.Empty(Sql("select 1 from GuiaPaquetesRaltenia where Referencia=@p0", t).Rows);
        }

        [Fact]
        public void WeightLimits_AScaleReadBelowTheMinimumIsRaised_AndTheClientsDailyWeightAlertStopsTheSave()
        {
            string t = Nuevo("TRK");
            // The three parameters' current values are saved so that finally can write them back
            // whatever the outcome.
            var antes = Sql("select ParametroID, ParametroValor from companiaparametros where CompaniaID='01' and ParametroID in ('PesoTracking', 'AlertasActivas', 'PesoAlerta')").Rows.Cast<DataRow>().ToList();
            // PesoAlerta is set to 0.5 and PesoTracking and AlertasActivas to 1, so a 1 lb package
            // already exceeds the daily alert.
            Sql("update companiaparametros set ParametroValor=(case ParametroID when 'PesoAlerta' then '0.5' else '1' end) where CompaniaID='01' and ParametroID in ('PesoTracking', 'AlertasActivas', 'PesoAlerta')");
            try
            {
                Ejecutar(async s =>
                {
                    Form f = await Abrir(s, Digitacion);
                    Campo<SpinEdit>(f, "segrupo").EditValue = 1;
                    await ClienteSuplidor(f, "CD1001", "JUAN PEREZ");
                    Campo<LookUpEdit>(f, "cbEnvases").EditValue = "BX";
                    // 0.2 is typed, yet the field ends at 1, as the comment below explains.
                    Campo<Control>(f, "sePeso").Text = "0.2";
                    Teclear(f, "tbTracking", t);
                    Assert.StartsWith("Clientes Excede los Limites Permitido Por Dia.", await Mensaje()); // no scale on PortBZ: 0 read, raised to PesoMinimo (PMinimo 1)
                    // The package is listed at weight 1, but the alert message stops the save and
                    // the client stays on screen.
                    Assert.Equal(("1", "1"), (Campo<Control>(f, "sePeso").Text, s.Log.ldPaquetes.Single().Peso));
                    Assert.Equal("JUAN PEREZ", Campo<Control>(f, "bClienteNombre").Text); // 1 lb over the day's 0.5: kept, not saved
                });
            }
            finally
            {
                // Restores each saved ParametroValor by its ParametroID.
                foreach (DataRow r in antes) Sql("update companiaparametros set ParametroValor=@p1 where CompaniaID='01' and ParametroID=@p0", r[0], r[1]);
            }
            Assert.Empty(Sql("select 1 from GuiaPaquetesRaltenia where Referencia=@p0", t).Rows);
        }

        [Fact]
        public void Warehouse_SavesItsReceiptsInTheWarehouseTables_FromTrackingMultipleOrItsSaveButton()
        {
            string[] t = { Nuevo("WRK"), Nuevo("WRK"), Nuevo("WRK") };
            string numero = null;
            Ejecutar(async s =>
            {
                Form f = await Abrir(s, Warehouse);
                // The warehouse number shown on the screen label, stripped of its prefix, is the
                // number the first receipt should be saved under.
                numero = Campo<LabelControl>(f, "labelControl15").Text.Replace("WAREHOUSE NO: ", "");
                Campo<SpinEdit>(f, "segrupo").EditValue = 2;
                Campo<CheckEdit>(f, "ckTracking").Checked = true;
                await ClienteSuplidor(f, "CD1003", "IMPORTADORA CARIBE SRL");
                // The order number should reappear as Guiadyr.Commodities for the first receipt's
                // trackings.
                Campo<Control>(f, "teOrderNumero").Text = "PO-77";
                Campo<LookUpEdit>(f, "cbEnvases").EditValue = "BX";
                Campo<Control>(f, "sePeso").Text = "5";
                Teclear(f, "tbTracking", t[0]);
                var m = await Flyout<TrackingMultiple>();
                var lineas = Campo<MemoEdit>(m, "meTracking");
                await Hasta(() => lineas.Text == "", "the memo emptied on entering it");
                // Two lines fill the group of two, so this Enter saves and closes the flyout.
                lineas.Text = t[0] + Environment.NewLine + t[1];
                Tecla(lineas, Keys.Enter);
                await Listo(() => s.Log.ldPaquetes.Count == 0 && !m.Visible, "the group saved");
                // one package keyed, then Guardar
                await ClienteSuplidor(f, "CD1001", "JUAN PEREZ");
                // The client pair is keyed again because a save clears the client code.
                await Paquete(f, t[2], "6");
                Assert.Single(s.Log.ldPaquetes);
                // simpleButton3 saves a receipt that is short of its group size: only one package
                // is listed against a group of 2.
                Clic(Campo<SimpleButton>(f, "simpleButton3"));
                await Listo(() => s.Log.ldPaquetes.Count == 0, "the receipt saved");
            });
            // Rows are ordered by Paquete, so the first receipt's two packages come before the
            // later receipt's one.
            var r = Sql("select w.Guia, w.recibeCodigo, p.Paquete, p.Tracking, p.Peso from coWareHousePaquetes p join coWareHouse w on w.CompaniaID=p.CompaniaID and w.TransaccionID=p.GuiaID where p.Tracking in (@p0, @p1, @p2) order by p.Paquete", t[0], t[1], t[2]).Rows;
            // The first two packages share the screen's number and are numbered 0001 and 0002; the
            // third belongs to a later receipt and is checked only by its client.
            Assert.Equal(new[] { numero, "CD1003", numero + "0001", numero, "CD1003", numero + "0002", "CD1001" },
                new[] { r[0][0], r[0][1], r[0][2], r[1][0], r[1][1], r[1][2], r[2][1] }.Select(Convert.ToString));
            Assert.Equal("PO-77", Sql("select distinct g.Commodities from Guiadyr g join GuiaPaquetesRaltenia p on p.guids=g.guids where p.Referencia=@p0", t[0]).Rows[0][0]);
            // Warehouse receipts must leave the waybill package table untouched.
            Assert.Empty(Sql("select 1 from coguiaspaquetes where Tracking in (@p0, @p1, @p2)", t[0], t[1], t[2]).Rows);
        }
    }
}
