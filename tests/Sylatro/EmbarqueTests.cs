/*
 * Drives the shipment screen (coEmbarque) and the pallet screen (PCM) through the main menu, then
 * checks what they wrote to the database. Each test first inserts its own rows with
 * Servidores.Sql: closed bags from Valija, saved shipments from Master and free ULDs from Uld, all
 * under random numbers from Nuevo and Id so that each test works on rows of its own. It then runs
 * a UI script inside Ejecutar and asserts on the tables afterwards. Escanear, Elegir, Reabrir and
 * Guardar replay the scans, look-up choices and button presses a user makes, and tests that change
 * a system parameter put it back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using sylaTro;
using Xunit;
using static Tests.Sylatro.Sesion;

namespace Tests.Sylatro
{
    /// <summary>
    /// SALIDA DE EMBARQUE (coEmbarque, shipments) and PMC (PCM, air pallets), jobs 59-64 of the
    /// notes' inventory, through the menu; each test brings its own closed bags, shipments and ULDs.
    /// </summary>
    [Collection("Programa")]
    public class EmbarqueTests
    {
        /// <summary>
        /// One generator shared by every Id call. Random is not thread-safe, so each draw takes a
        /// lock on it.
        /// </summary>
        static readonly Random azar = new Random();
        /// <summary>
        /// The prefix plus the first 8 hex digits of a new GUID in upper case. For example,
        /// Nuevo("V") gives a 9-character number: V followed by 8 hex digits.
        /// </summary>
        static string Nuevo(string prefijo) => prefijo + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// Draws from 1000000 up to int.MaxValue - 1, because the upper bound of Next is exclusive.
        /// That is why the td + 1 in Valija can never overflow.
        /// </summary>
        static int Id() { lock (azar) return azar.Next(1000000, int.MaxValue); }

        /// <summary>A closed bag as coEmpaque saves it: coContenedores, its package in coContenedoresDetalles (and the package itself).</summary>
        static (string numero, string sello) Valija(double peso)
        {
            // numero names the bag and sello is its first seal, which the seal-scanning test types
            // in place of the number.
            string numero = Nuevo("V"), sello = Nuevo("S");
            // td becomes the container's TransaccionID. The detail row takes td + 1 as its own id,
            // and the package row uses td both as its GuiaID and as its ContenedorID.
            int td = Id();
            // TransaccionESID is left empty, so the bag belongs to no shipment yet. The tests
            // later read this column to see which shipment took the bag.
            Servidores.Sql("insert into coContenedores (CompaniaID, OficinaID, TransaccionID, Numero, DestinoID, Peso, Tipo, Sello1, Sello2, Cantidad, TransaccionESID, OficinaESID, FECHA_DOCUMENTO, Alto, Largo, Ancho) values ('01', 'MI', @p0, @p1, 'R01', @p2, 'BX', @p3, '', 1, '', 'MI', date('now'), 0, 0, 0)", td, numero, peso, sello);
            // The bag holds one package, named by the bag number followed by 0001, so every bag
            // adds exactly one to the screens' package counts.
            Servidores.Sql("insert into coContenedoresDetalles (CompaniaID, OficinaID, TransaccionID, ContenedorID, Paquete, AgregadoEn, AgregadoPor) values ('01', 'MI', @p0, @p1, @p2, getdate(), 'admin')", td, td + 1, numero + "0001");
            // The package is stored as Empacado with the bag's own weight, and ContenedorID ties
            // it back to the container row inserted above.
            Servidores.Sql("insert into coguiaspaquetes (CompaniaID, OficinaID, GuiaID, Paquete, Tracking, Peso, EstatusID, ContenedorID, OficinaECID, AgregadoEn) values ('01', 'MI', @p0, @p1, @p1, @p2, 'Empacado', @p0, 'MI', getdate())", td, numero + "0001", peso);
            return (numero, sello);
        }

        /// <summary>A saved shipment (master) dated fecha (yyyy-MM-dd); returns its TransaccionID.</summary>
        static int Master(string master, string fecha)
        {
            // The PMC look-up later finds this shipment by its master and by its Numero, which is
            // E followed by this id.
            int td = Id();
            // The shipment is stored open with zero bundles; the date parameter lets a test make
            // it past-dated.
            Servidores.Sql("insert into coEmbarque (CompaniaID, OficinaID, TransaccionID, Numero, NUMERO_DOCUMENTO_MASTER, FECHA_DOCUMENTO, TRANSPORTISTA, PAIS_EMBARQUE, PUERTO_EMBARQUE, PAIS_DESTINO, PUERTO_DESTINO, CANTIDAD_BULTOS, Estatus, TipoMov, AgregadoPor, AgregadoEn) values ('01', 'MI', @p0, @p1, @p2, @p3, 'UPS', 'US', 'MIA', 'DO', 'SDQ', '0', 'Abierto', 'AIR', 'admin', getdate())", td, "E" + td, master, fecha);
            return td;
        }


        /// <summary>
        /// Returns the first column of the first row as text. It throws when the query returns no
        /// rows, and a database null comes back as an empty string through Convert.ToString.
        /// </summary>
        static string Valor(string sql, params object[] p) => Convert.ToString(Servidores.Sql(sql, p).Rows[0][0]);

        /// <summary>Enter in a text editor, as the scanner sends it after the code.</summary>
        static void Escanear(TextEdit t, string codigo)
        {
            // The text is set before the key so the Enter handler reads the scanned code.
            t.Text = codigo;
            // The key goes to the editor's inner TextBox, held in its Box field, because that is
            // where a real key press lands.
            TextBox box = Campo<TextBox>(t, "Box");
            // OnKeyDown is protected, so it is called by reflection with a Return key.
            Accion(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) }));
        }

        /// <summary>Clicks the look-up's row whose column holds valor and presses its choose button.</summary>
        static async Task Elegir(Control busqueda, string columna, object valor)
        {
            // The grid look-ups keep their grid in gridControl1 and their choose button in
            // simpleButton1.
            var vista = (GridView)Campo<GridControl>(busqueda, "gridControl1").MainView;
            // Gives the index of the first row whose cell in columna equals valor, with both
            // turned to text so an int id still matches. It gives -1 when no row matches.
            Func<int> fila = () => Enumerable.Range(0, vista.RowCount).Where(i => Equals(vista.GetRowCellValue(i, columna)?.ToString(), valor.ToString())).DefaultIfEmpty(-1).First();
            // Waits until the row is listed. fila is evaluated again afterwards, so the click uses
            // the row's current index.
            await Hasta(() => fila() >= 0, valor + " in " + busqueda.GetType().Name);
            ClicFila(Campo<GridControl>(busqueda, "gridControl1"), fila());
            Clic(Campo<IButtonControl>(busqueda, "simpleButton1"));
        }

        /// <summary>
        /// Logs in with the given user (admin by default), waits for the main Courier window and
        /// opens the menu element. It returns the first visible MDI child of type T.
        /// </summary>
        static async Task<T> Abrir<T>(Sesion s, string elemento, string usuario = "admin", string clave = "admin123") where T : Form
        {
            await Entrar(usuario, clave);
            Courier c = await s.Principal();
            s.Menu(elemento);
            return await Esperar(() => c.MdiChildren.OfType<T>().FirstOrDefault(f => f.Visible), typeof(T).Name);
        }

        /// <summary>Opens a stored shipment through ucEmbarque (barButtonItem5), found by its master.</summary>
        static async Task Reabrir(coEmbarque f, string master)
        {
            // The search button opens the ucEmbarque flyout.
            Boton(f, "barButtonItem5");
            var uc = await Flyout<ucEmbarque>();
            // The master is typed into the flyout's search box with Enter, which fills the grid
            // that Elegir then waits on.
            Escanear(Campo<TextEdit>(uc, "teBuscar"), master);
            await Elegir(uc, "NUMERO_DOCUMENTO_MASTER", master);
        }

        /// <summary>Saves (barButtonItem1) and answers the message; Guardar puts its error in lError instead.</summary>
        static async Task<string> Guardar(coEmbarque f)
        {
            // Precondition: lError must already read !!!PROCESADO!!! (as it does after a bag is
            // scanned in), or the wait ends at once and the assert fails.
            Boton(f, "barButtonItem1");
            // The wait ends either when lError changes, meaning the save failed, or when a message
            // box opens.
            await Hasta(() => Texto(f, "lError") != "!!!PROCESADO!!!" || Application.OpenForms.Cast<Form>().Any(x => x.GetType().Name == "MessageBoxForm"), "the save");
            // On failure this assert shows the screen's error text.
            Assert.Equal("!!!PROCESADO!!!", Texto(f, "lError"));
            // Returns the message box text after answering it.
            return await Mensaje();
        }

        [Fact]
        public void Shipment_PreparedFilledWithTwoBagsAndSaved_IsStoredReopensAndTakesOneMore()
        {
            var v1 = Valija(10.5);
            var v2 = Valija(4);
            var v3 = Valija(1);
            string master = Nuevo("M"), suplidor = Nuevo("SU");
            Servidores.Sql("insert into Suplidores (CompaniaID, SuplidorID, SuplidorNombre, CategoriaID, OficinaID, Estatus) values ('01', @p0, @p0, '02', 'MI', 'Activo')", suplidor);
            // The screen shows the next COSE sequence number before anything is saved. The value
            // is read before the screen opens, so a stored 41 makes the expected caption 42.
            string cose = (long.Parse(Valor("select Numero from siSecuencias where Compania='01' and SecuenciaID='COSE'")) + 1).ToString();
            Ejecutar(async s =>
            {
                coEmbarque f = await Abrir<coEmbarque>(s, "accordionControlElement4");
                // barStaticItem1 holds the shipment number the save will use.
                Assert.Equal(cose, Campo<BarStaticItem>(f, "barStaticItem1").Caption);
                var transportista = Campo<LookUpEdit>(f, "cbTransportista");
                // The carrier list must contain at least these four ids; other rows are allowed.
                Assert.Superset(new HashSet<string> { "UPS", "FEDEX", "USPS", "DHL" }, ((DataTable)transportista.Properties.DataSource).Rows.Cast<DataRow>().Select(r => r["IdViaDeEntrega"].ToString()).ToHashSet());
                Campo<TextEdit>(f, "tbGuiaRuta").Text = master;
                transportista.EditValue = "UPS";
                Campo<LookUpEdit>(f, "cbPaisOrigen").EditValue = "US";
                Campo<LookUpEdit>(f, "cbPuertoOrigen").EditValue = "MIA";
                Campo<LookUpEdit>(f, "cbPaisDestino").EditValue = "DO";
                Campo<LookUpEdit>(f, "cbPuertodestino").EditValue = "SDQ";
                // Choosing a port code puts the port's name in the editor's text.
                Assert.Equal("Santo Domingo", Campo<LookUpEdit>(f, "cbPuertodestino").Text);
                // Ocean: the container type brings its services for the carrier and destination.
                Campo<ComboBoxEdit>(f, "cbTipoMov").SelectedIndex = 1;
                // Index 0 of the container type brings exactly one service line.
                Campo<ComboBoxEdit>(f, "CBLTCON").SelectedIndex = 0;
                Assert.Equal("FLETELCL", Assert.Single(Campo<List<coGuiasProductos>>(f, "lGuiasProductos")).productoID);
                // Shipper from the supplier look-up (no exact name typed), consignee from the client look-up.
                var embarcador = Campo<ButtonEdit>(f, "bEmbarcador");
                // The text is emptied before the button is pressed, and the shipper is then picked
                // by the test's own SuplidorID, which lEmbarcador receives.
                embarcador.Text = "";
                Accion(() => embarcador.PerformClick(embarcador.Properties.Buttons[0]));
                await Elegir(await Flyout<UcsSuplidores>(), "SuplidorID", suplidor);
                await Hasta(() => Texto(f, "lEmbarcador") == suplidor, "the shipper");
                var consignatario = Campo<ButtonEdit>(f, "bConsignatario");
                // caribe narrows the client search, and the row CD1003 is picked from the results.
                consignatario.Text = "caribe";
                Accion(() => consignatario.PerformClick(consignatario.Properties.Buttons[0]));
                await Elegir(await Flyout<ucClientes>(), "idCliente", "CD1003");
                await Hasta(() => Texto(f, "lConsignatario") == "CD1003", "the consignee");
                // The notify editor receives the consignee's name; the database check below shows
                // NOTIFICAR stored as the consignee's code.
                Assert.Equal("IMPORTADORA CARIBE SRL", Campo<ButtonEdit>(f, "bNotificar").Text);
                // Bill of lading.
                Boton(f, "barButtonItem6");
                var bl = await Flyout<ucBL>();
                // The bill-of-lading flyout keeps its editors in a dictionary keyed by column
                // name; only BookingNO is filled.
                Campo<Dictionary<string, TextEdit>>(bl, "campos")["BookingNO"].Text = "BK-" + master;
                Clic(Campo<IButtonControl>(bl, "simpleButton1"));
                await Hasta(() => !bl.Visible, "the bill of lading kept");
                var tb = Campo<TextEdit>(f, "tbTracking");
                Escanear(tb, v1.numero);
                // lvalijas counts the bags taken. The wait after each scan keeps the next scan
                // from running before the first is processed.
                await Hasta(() => Texto(f, "lvalijas") == "1", "the first bag");
                Escanear(tb, v2.numero);
                await Hasta(() => Texto(f, "lvalijas") == "2", "the second bag");
                // Two bags of one package each give 2 packages.
                Assert.Equal("2", Texto(f, "lPaquetes"));
                // The save message names the shipment number shown when the screen opened.
                Assert.Equal("Embarque " + cose + " guardado", await Guardar(f));
                // The screen clears after the save; the test waits for that before reading the
                // tables.
                await Hasta(() => Campo<TextEdit>(f, "tbGuiaRuta").Text == "", "the screen cleared");

                // Single proves that exactly one shipment row was stored under this master.
                DataRow e = Servidores.Sql("select * from coEmbarque where NUMERO_DOCUMENTO_MASTER=@p0", master).Rows.Cast<DataRow>().Single();
                // The columns are compared in order. CANTIDAD_BULTOS comes back as the text 2, and
                // the ocean choice made above is stored in TipoMov as OCEAN.
                Assert.Equal(new object[] { cose, DateTime.Today.ToString("yyyy-MM-dd"), "UPS", "US", "MIA", "DO", "SDQ", suplidor, "CD1003", "CD1003", "2", "OCEAN" },
                    new[] { "Numero", "FECHA_DOCUMENTO", "TRANSPORTISTA", "PAIS_EMBARQUE", "PUERTO_EMBARQUE", "PAIS_DESTINO", "PUERTO_DESTINO", "EMBARCADOR", "CONSIGNATARIO", "NOTIFICAR", "CANTIDAD_BULTOS", "TipoMov" }.Select(c => e[c]));
                // The shipment's TransaccionID keys every detail table checked below.
                string td = e["TransaccionID"].ToString();
                // Weights come back with two decimals, for example 10.5 as 10.50.
                Assert.Equal(new[] { v1.numero + " 10.50", v2.numero + " 4.00" }, Servidores.Sql("select Numero, Peso from coEmbarqueDetalles where TransaccionID=@p0 order by ContenedorID", td).Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
                // Both bag containers now point at the shipment through TransaccionESID.
                Assert.Equal("2", Valor("select count(*) from coContenedores where TransaccionESID=@p0 and Numero in (@p1, @p2)", td, v1.numero, v2.numero));
                // Their packages point at it through EmbarqueSID.
                Assert.Equal("2", Valor("select count(*) from coguiaspaquetes where EmbarqueSID=@p0", td));
                Assert.Equal("BK-" + master, Valor("select BookingNO from coEmbarqueBillLading where TransaccionID=@p0", td));
                Assert.Equal("FLETELCL", Valor("select ProductoID from coEmbarqueProductos where TransaccionID=@p0", td));

                // Only the master is needed to reopen the shipment through the search flyout.
                await Reabrir(f, master);
                // lEstatus becomes M once a stored shipment is loaded.
                await Hasta(() => Texto(f, "lEstatus") == "M", "the shipment opened");
                // The tuple compares every reloaded field at once, including the stored
                // TransaccionID in lTransaccionID.
                Assert.Equal((master, cose, td, "2", "2", "6.58", "IMPORTADORA CARIBE SRL", "UPS"), (Campo<TextEdit>(f, "tbGuiaRuta").Text, Campo<BarStaticItem>(f, "barStaticItem1").Caption, Texto(f, "lTransaccionID"),
                    Texto(f, "lvalijas"), Texto(f, "lPaquetes"), Texto(f, "lPesoem"), Campo<ButtonEdit>(f, "bConsignatario").Text, Campo<LookUpEdit>(f, "cbTransportista").EditValue));
                // The reloaded bag list keeps the two bags in scan order.
                Assert.Equal(new[] { v1.numero, v2.numero }, Campo<List<EmbarqueDetalle>>(f, "LscontenedorES").Select(x => x.Numero));
                // Leaving its master field keeps the opened shipment's own master; it takes one more bag and is saved again (updated, same number).
                var guia = Campo<TextEdit>(f, "tbGuiaRuta");
                // OnLeave is protected and is raised by reflection, as when focus leaves the
                // master field.
                Accion(() => typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(guia, new object[] { EventArgs.Empty }));
                Escanear(Campo<TextEdit>(f, "tbTracking"), v3.numero);
                await Hasta(() => Texto(f, "lvalijas") == "3", "the third bag");
                Assert.Equal("Embarque " + cose + " guardado", await Guardar(f));
                // The shipment still has one row (it was updated, not added) and now has three
                // detail rows.
                Assert.Equal(("1", "3"), (Valor("select count(*) from coEmbarque where NUMERO_DOCUMENTO_MASTER=@p0", master), Valor("select count(*) from coEmbarqueDetalles where TransaccionID=@p0", td)));
                // The third bag is tied to the same shipment id.
                Assert.Equal(td, Valor("select TransaccionESID from coContenedores where Numero=@p0", v3.numero));
            });
        }

        [Fact]
        public void Save_WithAMasterAlreadyUsed_IsRefusedAndStoresNothing()
        {
            var v = Valija(3);
            string master = Nuevo("M");
            // A shipment dated today already uses this master.
            Master(master, DateTime.Today.ToString("yyyy-MM-dd"));
            Ejecutar(async s =>
            {
                coEmbarque f = await Abrir<coEmbarque>(s, "accordionControlElement4");
                // A bag is scanned in first, so the save is refused for the master and not for an
                // empty shipment.
                Escanear(Campo<TextEdit>(f, "tbTracking"), v.numero);
                await Hasta(() => Texto(f, "lvalijas") == "1", "the bag");
                Campo<TextEdit>(f, "tbGuiaRuta").Text = master;
                Boton(f, "barButtonItem1");
                // The refusal appears in lError, and the master field is emptied.
                await Hasta(() => Texto(f, "lError") == "!!Ya UTILIZADA!!", "the refusal");
                Assert.Equal("", Campo<TextEdit>(f, "tbGuiaRuta").Text);
            });
            // After the run, the master still has only its one seeded row.
            Assert.Equal("1", Valor("select count(*) from coEmbarque where NUMERO_DOCUMENTO_MASTER=@p0", master));
            // The bag was not attached to any shipment.
            Assert.Equal("", Valor("select TransaccionESID from coContenedores where Numero=@p0", v.numero));
        }

        [Fact]
        public void PastDatedShipment_IsLockedForAnotherRole_AndOpensForTheConfiguredOne()
        {
            string master = Nuevo("M"), rol = Nuevo("ROL"), usuario = Nuevo("sup");
            // The shipment is dated three days back.
            Master(master, DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd"));
            // A new active user whose role is the test's own role.
            Servidores.Sql("insert into SeUsuarios (UsuarioID, UsuarioNombre, CompaniaID, OficinaID, Contrasena, CambiarPassword, RolID, Estatus) values (@p0, @p0, '01', 'MI', 'clave', 0, @p1, 'Activo')", usuario, rol);
            // The '*' object and mode rows give this role every access.
            Servidores.Sql("insert into SeRolesAccesos (RolID, ObjetoID, Modo) values (@p0, '*', '*')", rol);
            // This parameter names the role allowed to edit past-dated shipments.
            Parametro("BloqueoModificacionEMBRolID", rol);
            try
            {
                Ejecutar(async s =>
                {
                    coEmbarque f = await Abrir<coEmbarque>(s, "accordionControlElement4");
                    // admin holds another role, so opening the shipment is refused.
                    await Reabrir(f, master);
                    Assert.Equal("no puede Editar Embarque, con una fecha diferente a la actual", await Mensaje());
                    // Status A and an empty master field show that nothing was loaded.
                    Assert.Equal(("A", ""), (Texto(f, "lEstatus"), Campo<TextEdit>(f, "tbGuiaRuta").Text));
                });
                Ejecutar(async s =>
                {
                    // The same shipment opened by the configured role's user loads with status M.
                    coEmbarque f = await Abrir<coEmbarque>(s, "accordionControlElement4", usuario, "clave");
                    await Reabrir(f, master);
                    await Hasta(() => Texto(f, "lEstatus") == "M", "the shipment opened");
                    Assert.Equal(master, Campo<TextEdit>(f, "tbGuiaRuta").Text);
                });
            }
            finally { Parametro("BloqueoModificacionEMBRolID", ""); }
        }

        [Fact]
        public void ScanBySeal_TakesAClosedBagOnce_AndNotABagThatIsNotClosed()
        {
            var v = Valija(3);
            // With embarqueSello at 1, the scanner field is read as a bag seal instead of a bag
            // number.
            Parametro("embarqueSello", "1");
            try
            {
                Ejecutar(async s =>
                {
                    coEmbarque f = await Abrir<coEmbarque>(s, "accordionControlElement4");
                    var tb = Campo<TextEdit>(f, "tbTracking");
                    Escanear(tb, v.sello);
                    // !!!PROCESADO!!! in lError marks a bag that was taken.
                    await Hasta(() => Texto(f, "lError") == "!!!PROCESADO!!!", "the bag taken");
                    // The seal resolves to the bag's number in the list.
                    Assert.Equal(v.numero, Assert.Single(Campo<List<EmbarqueDetalle>>(f, "LscontenedorES")).Numero);
                    Escanear(tb, v.sello);
                    // A second scan of the same seal is refused with !!Ya Registrado!! and adds no
                    // row.
                    await Hasta(() => Texto(f, "lError") == "!!Ya Registrado!!", "the repeat refused");
                    // A bag still being packed has no saved container (coEmpaque stores it when closed).
                    Escanear(tb, Nuevo("S"));
                    // A seal with no saved container is refused with NO IDENTIFICADO.
                    await Hasta(() => Texto(f, "lError") == "NO IDENTIFICADO", "the unknown seal refused");
                    // Only the first scan counted.
                    Assert.Equal("1", Texto(f, "lvalijas"));
                });
            }
            finally { Parametro("embarqueSello", "0"); }
        }

        /// <summary>A ULD of the test's own, free (no Dayout) and active.</summary>
        static (int id, string serie) Uld(string awb)
        {
            int id = Id();
            string serie = Nuevo("PMC");
            // Dayout is empty and Status is Activo, and Awbout takes the given master, which may
            // be empty.
            Servidores.Sql("insert into ULDs (ULD_ID, SerialNumber, Type, Awbout, Dayout, Status) values (@p0, @p1, 'PMC', @p2, '', 'Activo')", id, serie, awb);
            return (id, serie);
        }

        [Fact]
        public void Pmc_BuiltForAMasterFromItsBags_IsStored()
        {
            var v1 = Valija(10.5);
            var v2 = Valija(4);
            string master = Nuevo("M");
            int td = Master(master, DateTime.Today.ToString("yyyy-MM-dd"));
            var uld = Uld("");
            Ejecutar(async s =>
            {
                PCM f = await Abrir<PCM>(s, "accordionControlElement33");
                var embarque = Campo<LookUpEdit>(f, "cbEmbarque");
                // The shipment look-up lists rows as master|E plus the shipment id. The row is
                // found by that text, and its TransaccionID becomes the value.
                embarque.EditValue = ((DataTable)embarque.Properties.DataSource).Select("GuiaRuta = '" + master + "|E" + td + "'")[0]["TransaccionID"];
                Campo<LookUpEdit>(f, "cbTipo").EditValue = "1";
                // The ULD is chosen by its ULD_ID, and the editor then shows its serial.
                Campo<LookUpEdit>(f, "luUDLS").EditValue = uld.id;
                Assert.Equal(uld.serie, Campo<LookUpEdit>(f, "luUDLS").Text);
                var tb = Campo<TextEdit>(f, "tbTracking");
                Escanear(tb, v1.numero);
                await Hasta(() => Texto(f, "lvalijas") == "1", "the first bag");
                Escanear(tb, v2.numero);
                await Hasta(() => Texto(f, "lvalijas") == "2", "the second bag");
                // LPESO sums the bags with two decimals: 10.5 + 4 gives 14.50.
                Assert.Equal(("14.50", "2"), (Texto(f, "LPESO"), Texto(f, "lPaquetes")));
                Clic(Campo<IButtonControl>(f, "simpleButton1"));
                // After simpleButton1 saves, the bag count returns to 0.
                await Hasta(() => Texto(f, "lvalijas") == "0", "the PMC saved");
            });
            // The PMC row takes the ULD_ID as its TransaccionID, the ULD serial as its Numero, the
            // shipment id and type 1.
            Assert.Equal(uld.serie + " " + td + " 1", Valor("select Numero || ' ' || TransaccionESID || ' ' || Tipo from PMC where TransaccionID=@p0", uld.id));
            // TransaccionDetalleID is cast to int so the order is numeric, for example 9 before
            // 10.
            Assert.Equal(new[] { v1.numero, v2.numero }, Servidores.Sql("select Numero from PMCDetalle where TransaccionID=@p0 order by cast(TransaccionDetalleID as int)", uld.id).Rows.Cast<DataRow>().Select(r => r[0]));
            // One container movement is recorded per bag.
            Assert.Equal("2", Valor("select count(*) from Containers_Movements where ULD_ID=@p0", uld.id));
            Assert.Equal("2", Valor("select count(*) from coContenedores where TransaccionESID=@p0", td));
            // Bags put on a PMC are also added to the shipment's details.
            Assert.Equal(new[] { v1.numero, v2.numero }.OrderBy(x => x), Servidores.Sql("select Numero from coEmbarqueDetalles where TransaccionID=@p0 order by Numero", td).Rows.Cast<DataRow>().Select(r => r[0]));
            // The ULD's Awbout takes the shipment's master.
            Assert.Equal(master, Valor("select Awbout from ULDs where ULD_ID=@p0", uld.id));
        }

        [Fact]
        public void Pmc_Reopened_LosesTheRemovedBagAndTakesANewOne()
        {
            var v1 = Valija(10.5);
            var v2 = Valija(4);
            var v3 = Valija(2);
            string master = Nuevo("M");
            int td = Master(master, DateTime.Today.ToString("yyyy-MM-dd"));
            var uld = Uld(master);
            // As PCM saved it: the PMC and its two bags, which went with the shipment.
            Servidores.Sql("insert into PMC (CompaniaID, OficinaID, TransaccionID, Numero, TransaccionESID, OficinaESID, AgregadoEn, AgregadoPor, Tipo) values ('01', 'MI', @p0, @p1, @p2, 'MI', getdate(), 'admin', '1')", uld.id, uld.serie, td);
            foreach (var v in new[] { v1, v2 })
            {
                // Both seeded detail rows share TransaccionDetalleID 1, and ContenedorID is copied
                // from the bag's container.
                Servidores.Sql("insert into PMCDetalle (CompaniaID, OficinaID, TransaccionID, TransaccionDetalleID, Numero, OficinaECID, ContenedorID, AgregadoEn, AgregadoPor) select '01', 'MI', @p0, '1', Numero, 'MI', TransaccionID, getdate(), 'admin' from coContenedores where Numero=@p1", uld.id, v.numero);
                // The bags already belong to the shipment, as the PMC save leaves them.
                Servidores.Sql("update coContenedores set TransaccionESID=@p0 where Numero=@p1", td, v.numero);
            }
            Ejecutar(async s =>
            {
                PCM f = await Abrir<PCM>(s, "accordionControlElement33");
                // simpleButton2 asks for a PMC number in the ENTRAR NUMERO dialog.
                Clic(Campo<IButtonControl>(f, "simpleButton2"));
                Form pregunta = await Esperar(() => Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text == "ENTRAR NUMERO" && x.Visible), "the PMC number asked");
                pregunta.Controls.OfType<TextBox>().Single().Text = uld.serie;
                // The OK button is found by its DialogResult.
                pregunta.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
                // Estatus M means the stored PMC was loaded.
                await Hasta(() => f.Estatus == "M", "the PMC loaded");
                // The loaded PMC shows its two bags, its ULD serial, its shipment id and the type
                // text PMC.
                Assert.Equal(("2", uld.serie, td.ToString(), "PMC"), (Texto(f, "lvalijas"), Campo<LookUpEdit>(f, "luUDLS").Text, Convert.ToString(Campo<LookUpEdit>(f, "cbEmbarque").EditValue), Campo<LookUpEdit>(f, "cbTipo").Text));
                var tb = Campo<TextEdit>(f, "tbTracking");
                // With ceRemover checked, a scan takes the bag off instead of adding it.
                Campo<CheckEdit>(f, "ceRemover").Checked = true;
                Escanear(tb, v1.numero);
                await Hasta(() => Texto(f, "lvalijas") == "1", "the bag removed");
                // The removal deletes the bag's PMCDetalle row at scan time, before any save.
                Assert.Equal("0", Valor("select count(*) from PMCDetalle where Numero=@p0", v1.numero));
                Campo<CheckEdit>(f, "ceRemover").Checked = false;
                Escanear(tb, v3.numero);
                await Hasta(() => Texto(f, "lvalijas") == "2", "a new bag");
                Clic(Campo<IButtonControl>(f, "simpleButton1"));
                // The wait polls the database, since the saved state is only seen there.
                await Hasta(() => Servidores.Sql("select 1 from coEmbarqueDetalles where Numero=@p0", v3.numero).Rows.Count == 1, "the new bag saved");
            });
            // The detail rows now hold the kept bag and the new one.
            Assert.Equal(new[] { v2.numero, v3.numero }.OrderBy(x => x), Servidores.Sql("select Numero from PMCDetalle where TransaccionID=@p0 order by Numero", uld.id).Rows.Cast<DataRow>().Select(r => r[0]));
            // The new bag also joins the shipment.
            Assert.Equal(td.ToString(), Valor("select TransaccionESID from coContenedores where Numero=@p0", v3.numero));
            Assert.Equal(master, Valor("select Awbout from ULDs where ULD_ID=@p0", uld.id));
        }
    }
}
