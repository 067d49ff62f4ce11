/*
 * Each test seeds waybills, or a master, straight into the database, runs one program session
 * through Ejecutar, and checks the database again once the program has ended. Inside the session,
 * Abrir always comes first: it logs in, opens the screen and clears the shared fallo. The script
 * then drives the screen through Llenar, Guardada and AbrirValija and waits on its labels. Teclear
 * records any exception from a keyed handler in fallo, and Ver ends its wait with that exception
 * rather than timing out.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using sylaTro;
using Xunit;
using static Tests.Sylatro.Sesion;

namespace Tests.Sylatro
{
    /// <summary>
    /// VALIJAS (coEmpaque, jobs 51-58 of the notes): bags filled by seal, closed, opened again, moved,
    /// charged and recovered, through the screen the menu opens; the packages are waybills as Form1
    /// saves them.
    /// </summary>
    [Collection("Programa")]
    public class ValijasTests
    {
        /// <summary>
        /// Shared by every test. It gives each run fresh waybill and seal numbers, so rows that
        /// earlier runs left in the same database are not matched.
        /// </summary>
        static readonly Random azar = new Random();
        /// <summary>
        /// Static and shared across tests, which the assembly attribute runs one at a time. Teclear
        /// sets it, Ver reads it, and Abrir resets it at the start of each session.
        /// </summary>
        static Exception fallo;

        /// <summary>A waybill as Form1 saves it (coguias, coguiaspaquetes), its packages guia+0001...; contenedor: the bag they are already in.</summary>
        static string[] Guia(int paquetes, string contenedor = "0")
        {
            // Always "MI" plus eight digits, because Next's upper bound is exclusive. For example
            // "MI12345678", whose packages are "MI123456780001" and so on.
            string guia = "MI" + azar.Next(10000000, 99999999);
            // TransaccionID is max+1 computed inside the same insert, or 1 on an empty table. Peso
            // is two per package and Piezas is the package count: with two packages, Peso is 4 and
            // Piezas is 2.
            Servidores.Sql("insert into coguias (CompaniaID, OficinaID, TransaccionID, Guia, Fecha, EstatusID, Facturado, AgregadoPor, AgregadoEn, EnviaCodigo, EnviaNombre, recibeCodigo, RecibeNombre, productoID, idruta, Peso, Piezas, FOB, Contenido, CategoriaID, Retener, PrePago)"
                + " select '01', 'MI', ifnull(max(TransaccionID),0)+1, @p0, getdate(), 'RecibidoMia', 0, 'admin', getdate(), 'S0002', 'AMAZON', 'CD1001', 'Juan Perez', 'AEREO', 'R01', 2*@p1, @p1, 10, 'Ropa', '01', 0, 0 from coguias", guia, paquetes);
            // One row per piece, numbered from 1. With zero packages the waybill is still inserted
            // and an empty array is returned.
            return Enumerable.Range(1, paquetes).Select(i =>
            {
                string p = guia + i.ToString("0000");
                // GuiaID is the waybill's TransaccionID, looked up by its code. Tracking is set to
                // the same code as Paquete. ContenedorID is "0" by default; the refusal test
                // passes "77".
                Servidores.Sql("insert into coguiaspaquetes (CompaniaID, OficinaID, GuiaID, TransaccionID, Paquete, PaqueteNo, EstatusID, ContenedorID, AgregadoPor, AgregadoEn, Tracking, Descripcion, Contenido, Peso, Cantidad, FOB, ClienteID, SuplidorID, CategoriaID, Piezas)"
                    + " select '01', 'MI', (select TransaccionID from coguias where Guia=@p0), ifnull(max(TransaccionID),0)+1, @p1, @p2, 'RecibidoMia', @p3, 'admin', getdate(), @p1, 'Ropa', 'Ropa', 2, 1, 10, 'CD1001', 'S0002', '01', 1 from coguiaspaquetes", guia, p, i.ToString("0000"), contenedor);
                // Codes come back in piece order, so [0] is the first piece and [1] the second.
                return p;
            }).ToArray();
        }

        /// <summary>
        /// "S" plus seven digits.
        /// </summary>
        static string Sello() => "S" + azar.Next(1000000, 9999999);

        /// <summary>Types into an editor and presses Enter.</summary>
        static void Teclear(Control editor, string texto) => Accion(() =>
        {
            // The text is set first, then OnKeyDown is invoked by reflection on the editor's first
            // inner TextBox with the Return key. First throws if the editor has none.
            editor.Text = texto;
            // Reflection wraps the handler's exception in TargetInvocationException. The inner
            // exception is kept for Ver instead of escaping the posted action.
            try { typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor.Controls.OfType<TextBox>().First(), new object[] { new KeyEventArgs(Keys.Return) }); }
            catch (TargetInvocationException e) { fallo = e.InnerException; }
        });

        /// <summary>Waits for a condition of the screen; an error raised by a keyed action ends the wait.</summary>
        static Task Ver(Func<bool> condicion, string que) => Hasta(() => fallo != null ? throw new Exception(que, fallo) : condicion(), que);

        /// <summary>A click on a ribbon button, once it is enabled again.</summary>
        static async Task Boton(coEmpaque f, string item)
        {
            var b = Campo<BarButtonItem>(f, item);
            // Uses Hasta's default 60-second limit, then posts the click so that a box it opens
            // modally can be answered by the script.
            await Hasta(() => b.Enabled, item);
            Accion(b.PerformClick);
        }

        /// <summary>The text of the next message box, once the box has closed.</summary>
        static async Task<string> Aviso()
        {
            // Mensaje only sets DialogResult; the box closes later. Waiting until no
            // MessageBoxForm is open keeps a following Mensaje or Aviso from finding this same box
            // again.
            string texto = await Mensaje();
            await Hasta(() => !Application.OpenForms.Cast<Form>().Any(x => x.GetType().Name == "MessageBoxForm"), "the box closed");
            return texto;
        }

        /// <summary>Logs in, opens VALIJAS and ticks the packages' category (General).</summary>
        static async Task<coEmpaque> Abrir(Sesion s)
        {
            // Clears an error left by an earlier test's session.
            fallo = null;
            await Entrar("admin", "admin123");
            await s.Principal();
            s.Log.cbPrintName = s.Log.cbPrintNameFact = "Etiquetas"; // this PC's printers (Configuracion)
            // The designer field of the main window's menu entry that opens coEmpaque.
            s.Menu("accordionControlElement3");
            var f = await Esperar(() => Application.OpenForms.OfType<coEmpaque>().FirstOrDefault(), "VALIJAS");
            // The screen counts as ready once the master lookup has its data. Only then is the
            // category ticked.
            await Hasta(() => Campo<LookUpEdit>(f, "cbEmbarque").Properties.DataSource != null, "the masters");
            Accion(() => Campo<CheckedComboBoxEdit>(f, "cbCategoria").EditValue = "01");
            return f;
        }

        /// <summary>Picks the master, types the seal and scans the packages in.</summary>
        static async Task Llenar(coEmpaque f, object master, string sello, params string[] paquetes)
        {
            // The tests pass the master key as a long, such as 1L or the parsed id from Master.
            Accion(() => Campo<LookUpEdit>(f, "cbEmbarque").EditValue = master);
            Teclear(Campo<Control>(f, "tbsello"), sello);
            foreach (string p in paquetes)
            {
                // The count before the scan. For example, "0" makes the wait below look for "1".
                // If the scan is refused, the count stays the same and the wait fails with a
                // timeout, or with the exception recorded in fallo.
                int antes = int.Parse(Texto(f, "lPaquetes"));
                Teclear(Campo<Control>(f, "tbTracking"), p);
                await Ver(() => Texto(f, "lPaquetes") == (antes + 1).ToString(), "scanned " + p + " (" + Texto(f, "lError") + ")");
            }
        }

        /// <summary>Opens a saved bag through the bag list (by its seal), as the screen's "open" button does.</summary>
        static async Task AbrirValija(coEmpaque f, string sello)
        {
            await Boton(f, "barButtonItem5");
            var lista = await Flyout<ucValijas>();
            // The search by seal filters the list. Waiting for exactly one row makes simpleButton1
            // open this bag and no other.
            Teclear(Campo<Control>(lista, "teBuscar"), sello);
            await Hasta(() => Campo<GridView>(lista, "gridView1").RowCount == 1, "the bag listed");
            Clic(Campo<IButtonControl>(lista, "simpleButton1"));
            // "M" is the status an opened bag shows. A closed bag shows "A" with the count back at
            // "0", as Guardada waits for.
            await Ver(() => Texto(f, "lEstatus") == "M", "the bag opened");
        }

        /// <summary>Fills a bag and closes it, then opens it again from the bag list.</summary>
        static async Task Guardada(coEmpaque f, object master, string sello, params string[] paquetes)
        {
            await Llenar(f, master, sello, paquetes);
            await Boton(f, "barButtonItem1");
            await Ver(() => Texto(f, "lEstatus") == "A" && Texto(f, "lPaquetes") == "0", "the bag closed");
            await AbrirValija(f, sello);
        }

        /// <summary>
        /// The left join gives a bag with no detail rows a single row with a null Paquete.
        /// Rows.Count is therefore the number of packages saved, except that 0 means no bag has
        /// this seal. Rows are ordered by Paquete.
        /// </summary>
        static DataTable Valija(string sello) => Servidores.Sql("select c.TransaccionID, c.Numero, c.TransaccionESID, c.Cantidad, d.Paquete from coContenedores c left join coContenedoresDetalles d on d.CompaniaID=c.CompaniaID and d.TransaccionID=c.TransaccionID where c.Sello1=@p0 order by d.Paquete", sello);

        static string Master()
        {
            // The next coEmbarque id as a string. Numero and the document number are built from it
            // by string concatenation in the insert.
            string id = Servidores.Sql("select max(TransaccionID)+1 from coEmbarque").Rows[0][0].ToString();
            Servidores.Sql("insert into coEmbarque (CompaniaID, OficinaID, TransaccionID, Numero, NUMERO_DOCUMENTO_MASTER, FECHA_DOCUMENTO, Tipo, Peso, EstatusID, AgregadoPor, AgregadoEn) values ('01', 'MI', @p0, 'ES-' || @p0, '000-' || @p0, getdate(), 'Aereo', 0, 'Abierto', 'admin', getdate())", id);
            return id;
        }

        [Fact]
        public void Bag_BySeal_TwoInOneOut_IsSavedOnClose_AndOpensAgain()
        {
            string a = Guia(1)[0], b = Guia(1)[0], sello = Sello();
            Ejecutar(async s =>
            {
                var f = await Abrir(s);
                await Llenar(f, 1L, sello, a, b);
                // Index 1 switches the scan to taking out: scanning b again lowers the count from
                // 2 to 1.
                Accion(() => Campo<RadioGroup>(f, "radioGroup1").SelectedIndex = 1);
                Teclear(Campo<Control>(f, "tbTracking"), b);
                await Ver(() => Texto(f, "lPaquetes") == "1", "taken out");
                await Boton(f, "barButtonItem1");
                await Ver(() => Texto(f, "lEstatus") == "A" && Texto(f, "lPaquetes") == "0", "the bag closed");
                await AbrirValija(f, sello);
                // After reopening, the grid's list holds only a.
                Assert.Equal(new[] { a }, ((System.Collections.Generic.List<contenedores>)Campo<DevExpress.XtraGrid.GridControl>(f, "gridControl1").DataSource).Select(x => x.Paquete));
            });
            // Checked after Ejecutar returns, once the program has ended: the single detail row is
            // a, under master 1, with Cantidad 1.
            DataTable v = Valija(sello);
            Assert.Equal((a, "1", "1"), (v.Rows[0]["Paquete"].ToString(), v.Rows[0]["TransaccionESID"].ToString(), v.Rows[0]["Cantidad"].ToString()));
            // The saved bag's TransaccionID is written into package a's ContenedorID. b keeps the
            // status it was seeded with.
            Assert.Equal(v.Rows[0]["TransaccionID"].ToString(), Servidores.Sql("select ContenedorID from coguiaspaquetes where Paquete=@p0", a).Rows[0][0].ToString());
            Assert.Equal("RecibidoMia", Servidores.Sql("select EstatusID from coguiaspaquetes where Paquete=@p0", b).Rows[0][0].ToString());
        }
    
        [Fact]
        public void Bag_MovesToAnotherMaster_ThenIsRemovedFromIt()
        {
            string a = Guia(1)[0], sello = Sello(), otro = Master();
            Ejecutar(async s =>
            {
                var f = await Abrir(s);
                await Guardada(f, 1L, sello, a);
                var master = Campo<LookUpEdit>(f, "cbEmbarque");
                Accion(() => master.EditValue = long.Parse(otro));
                // Setting EditValue alone does not bring up the confirmation. OnLeave is invoked
                // as when the user leaves the lookup, and the confirmation is answered Yes.
                Accion(() => typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(master, new object[] { EventArgs.Empty }));
                Assert.StartsWith("Esta seguro que desea cambiar a la master", await Mensaje(DialogResult.Yes));
                // Waits for exactly one 'Cambio' row in logs whose Registro mentions this seal.
                await Hasta(() => Servidores.Sql("select count(*) from logs where Accion='Cambio' and Registro like @p0", "%" + sello + "%").Rows[0][0].ToString() == "1", "the change logged");
                await Boton(f, "barButtonItem1");
                await Ver(() => Valija(sello).Rows[0]["TransaccionESID"].ToString() == otro, "moved");
                await AbrirValija(f, sello);
                // simpleButton5 removes the bag from its master. It needs a Yes and then a plain
                // OK on the success box, after which TransaccionESID is "0".
                Clic(Campo<IButtonControl>(f, "simpleButton5"));
                Assert.StartsWith("Esta seguro que desea quitar de la master", await Mensaje(DialogResult.Yes));
                Assert.Equal("Realizada con Exito", await Mensaje());
            });
            Assert.Equal("0", Valija(sello).Rows[0]["TransaccionESID"].ToString());
        }

        [Fact]
        public void Charges_AreAddedToEveryPackageOfTheBag()
        {
            string[] g = Guia(2);
            string sello = Sello();
            Ejecutar(async s =>
            {
                var f = await Abrir(s);
                await Guardada(f, 1L, sello, g);
                await Boton(f, "barButtonItem10");
                // barButtonItem10 fills gridView3 with products. Setting Precio 5 on the first row
                // and pressing simpleButton3 adds that charge.
                var productos = Campo<GridView>(f, "gridView3");
                await Hasta(() => productos.RowCount > 0, "the products");
                Accion(() => productos.SetRowCellValue(0, "Precio", 5));
                Clic(Campo<IButtonControl>(f, "simpleButton3"));
                Assert.Equal("CARGOS AGREGADOS", await Mensaje());
            });
            // The first ten characters of a package code are its waybill: "MI123456780001" gives
            // "MI12345678". Both pieces share it, so one product row is expected per package.
            DataTable c = Servidores.Sql("select P.ProductoID, P.Precio, P.Comentario from coGuiasProductos P join coguias G on G.TransaccionID=P.GuiaID where G.Guia=@p0", g[0].Substring(0, 10));
            Assert.Equal(2, c.Rows.Count);
            // Comentario holds the bag's TransaccionID.
            Assert.Equal(("5", Valija(sello).Rows[0]["TransaccionID"].ToString()), (Convert.ToDecimal(c.Rows[0]["Precio"]).ToString("0"), c.Rows[0]["Comentario"].ToString()));
        }
    
        [Fact]
        public void ChangeSeal_SavesTheBagAndTakesTheNextSeal_ThenANewBagStarts()
        {
            string a = Guia(1)[0], sello = Sello();
            Ejecutar(async s =>
            {
                var f = await Abrir(s);
                await Llenar(f, 1L, sello, a);
                Clic(Campo<IButtonControl>(f, "simpleButton6"));
                Assert.StartsWith("Esta seguro que desea Cambiar el Sello", await Mensaje(DialogResult.Yes));
                // The expected seal is the COECS sequence number plus one. The old bag must
                // already hold package a.
                string siguiente = Servidores.Sql("select Numero+1 from siSecuencias where SecuenciaID='COECS'").Rows[0][0].ToString();
                await Ver(() => Texto(f, "tbsello") == siguiente, "the next seal");
                Assert.Equal(a, Valija(sello).Rows[0]["Paquete"].ToString());
                // barButtonItem2 starts a new bag, which shows an empty seal.
                await Boton(f, "barButtonItem2");
                await Ver(() => Texto(f, "tbsello") == "", "a new bag");
            });
        }

        [Fact]
        public void Backup_RecoversAnInterruptedRun()
        {
            string[] g = Guia(2);
            // The name includes the first package code, so each run writes its own file. The file
            // holds one package per line and is read back through the file dialog that
            // barButtonItem6 opens.
            string archivo = Path.Combine(Path.GetTempPath(), "backup-EmpaquePaquetes-" + g[0] + ".txt");
            File.WriteAllLines(archivo, g);
            Ejecutar(async s =>
            {
                var f = await Abrir(s);
                await Boton(f, "barButtonItem6");
                await Archivo(archivo);
                // Both lines of the file come back as packages, so the count reads "2".
                await Ver(() => Texto(f, "lPaquetes") == "2", "the packages recovered");
            });
            File.Delete(archivo);
        }

        [Fact]
        public void Dispatch_IsConfirmedByScanningTheBagsSeal()
        {
            string a = Guia(1)[0], sello = Sello();
            Ejecutar(async s =>
            {
                var f = await Abrir(s);
                await Guardada(f, 1L, sello, a);
                await Boton(f, "barButtonItem11");
                var despacho = await Flyout<xConfirmacionDespacho>();
                // Scanning the seal ticks the bag: the confirmed count starts with "1 /".
                // simpleButton1 then dispatches it and sets its status to Despachado.
                Teclear(Campo<Control>(despacho, "teValija"), sello);
                await Hasta(() => Campo<Control>(despacho, "lConfirmadas").Text.StartsWith("1 /"), "the bag ticked");
                Clic(Campo<IButtonControl>(despacho, "simpleButton1"));
                Assert.Equal("1 VALIJAS DESPACHADAS", await Mensaje());
            });
            Assert.Equal("Despachado", Servidores.Sql("select EstatusID from coContenedores where Sello1=@p0", sello).Rows[0][0].ToString());
        }

        [Fact]
        public void Rule_AServiceListsOnlyItsPendingPackages_AndMaritimoTurnsOnTheBoxes()
        {
            string a = Guia(1)[0];
            Ejecutar(async s =>
            {
                var f = await Abrir(s);
                var servicios = Campo<LookUpEdit>(f, "cbServicios");
                // Read again on each call: the check at 551 compares the grid's data source with
                // the list the Acceso holds at that moment.
                System.Collections.Generic.List<PaquetesPendientes> Pendientes() => s.Log.lPaquetesPendientes;
                Accion(() => servicios.EditValue = "AEREO");
                // The seeded waybill has productoID 'AEREO', so it is pending under AEREO and none
                // is pending under EXPRESS.
                await Ver(() => Pendientes().Any(p => p.Paquete.ToString() == a), "the air package pending");
                Accion(() => servicios.EditValue = "EXPRESS");
                await Ver(() => Pendientes().Count == 0 && Campo<DevExpress.XtraGrid.GridControl>(f, "gridControl2").DataSource == Pendientes(), "no express package pending");
                await Boton(f, "barButtonItem7");
                // barButtonItem7 turns on maritime mode, which is seen through the screen's Cajas
                // flag.
                Assert.Equal("Maritimo Activado", await Aviso());
                Assert.True(f.Cajas);
            });
        }

        [Fact]
        public void Rule_APackageAlreadyInAnotherBag_IsRefused()
        {
            // The package is seeded as already being in bag "77". Scanning it only sets lError,
            // and the count stays "0".
            string a = Guia(1, "77")[0];
            Ejecutar(async s =>
            {
                var f = await Abrir(s);
                Accion(() => Campo<LookUpEdit>(f, "cbEmbarque").EditValue = 1L);
                Teclear(Campo<Control>(f, "tbsello"), Sello());
                Teclear(Campo<Control>(f, "tbTracking"), a);
                await Ver(() => Texto(f, "lError").StartsWith("PAQUETE EMPACADO EN LA VALIJA #:"), "refused");
                Assert.Equal("0", Texto(f, "lPaquetes"));
            });
        }

        [Fact]
        public void Rule_AMultiPiecePackageWithPiecesPending_HoldsTheCloseUntilTheyAreFoundOrTheUserSaves()
        {
            string[] g = Guia(2);
            string c = Guia(1)[0], sello = Sello();
            // g[1] becomes the pending piece. Closing a bag that holds only c opens the
            // pending-pieces flyout, which lists g[1].
            Servidores.Sql("update coguiaspaquetes set ContenedorID='77' where Paquete=@p0", g[0]); // its first piece went in an earlier bag
            Ejecutar(async s =>
            {
                var f = await Abrir(s);
                await Llenar(f, 1L, sello, c);
                await Boton(f, "barButtonItem1");
                var pendientes = await Flyout<ucPaquetesMultiplePendiente>();
                Assert.Contains(g[1], ((DataTable)Campo<DevExpress.XtraGrid.GridControl>(pendientes, "gridControl1").DataSource).Rows.Cast<DataRow>().Select(r => r["Paquete"].ToString()));
                Clic(Campo<IButtonControl>(pendientes, "simpleButton2")); // Localizar Paquetes
                Assert.Equal("Debe Localizar paquetes", await Aviso());
                // After the answer to Localizar Paquetes, no bag has been saved with this seal.
                Assert.Equal(0, Valija(sello).Rows.Count);
                Teclear(Campo<Control>(f, "tbTracking"), g[1]);
                // The found piece joins c, so the count is 2. The second close is then saved
                // through simpleButton1, giving two detail rows.
                await Ver(() => Texto(f, "lPaquetes") == "2", "the piece found");
                await Boton(f, "barButtonItem1");
                Clic(Campo<IButtonControl>(await Flyout<ucPaquetesMultiplePendiente>(), "simpleButton1")); // Guardar Valija: the list comes from what is saved
                await Ver(() => Valija(sello).Rows.Count == 2, "the bag saved");
            });
        }

        [Fact]
        public void Rule_AnEmptySeal_IsAskedFor_AndASavedSealIsNotSavedAgain()
        {
            string a = Guia(1)[0], b = Guia(1)[0], sello = Sello();
            Ejecutar(async s =>
            {
                var f = await Abrir(s);
                Accion(() => Campo<LookUpEdit>(f, "cbEmbarque").EditValue = 1L);
                // A scan before any seal is typed only brings up the box. Llenar then sets the
                // master and the seal again before scanning a.
                Teclear(Campo<Control>(f, "tbTracking"), a);
                Assert.Equal("DEBE DEBE DIGITAR EL SELLO", await Aviso());
                await Llenar(f, 1L, sello, a);
                await Boton(f, "barButtonItem1");
                await Ver(() => Valija(sello).Rows.Count == 1 && Texto(f, "lPaquetes") == "0", "the bag closed");
                // The same seal again with a new package: closing is refused, so after the session
                // the bag still has its single row.
                await Llenar(f, 1L, sello, b);
                await Boton(f, "barButtonItem1");
                Assert.Equal("SELLO YA GUARDADO EN EL SISTEMA", await Mensaje());
            });
            Assert.Equal(1, Valija(sello).Rows.Count);
        }
    }
}
