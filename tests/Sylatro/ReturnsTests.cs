/*
 * Drives the returns screen and other menu screens of the running program, and checks their effect
 * both in the controls and in the database. Return() seeds a waybill and its wrReturns header
 * under a random transaction id, so each test owns its rows. Pantalla logs in as admin, clicks a
 * menu entry and returns the visible MDI child of the wanted type. Abrir loads a return through
 * the ucReturns search flyout. Keys are simulated by invoking Control's protected OnKeyPress and
 * OnKeyDown through reflection, because the screens react to Enter in those handlers.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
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
    /// Returns (job 65 of the notes' inventory) and the menu screens the first commit lacked (job 72),
    /// through the menu; each test brings its own return (a waybill with its wrReturns header).
    /// </summary>
    [Collection("Programa")]
    public class ReturnsTests
    {
        /// <summary>
        /// Random is not thread-safe, so every draw from the shared instance is taken under a lock
        /// on it.
        /// </summary>
        static readonly Random azar = new Random();

        static (int id, string guia) Return()
        {
            int id;
            // The upper bound is exclusive, so the largest id is 2147483636; this leaves room for
            // id+1 and id+2, which the deconsolidation test uses as package transaction ids,
            // without overflowing int.
            lock (azar) id = azar.Next(1000000, int.MaxValue - 10);
            string guia = "RT" + id;
            // The waybill gets status RecibidoMia and client CD1001 in company 01, office MI.
            Servidores.Sql("insert into coguias (CompaniaID, OficinaID, TransaccionID, Guia, Fecha, recibeCodigo, RecibeNombre, productoID, EstatusID) values ('01', 'MI', @p0, @p1, getdate(), 'CD1001', 'Juan Perez', 'AEREO', 'RecibidoMia')", id, guia);
            // The header carries the same transaction id and guide number, status Pendiente and
            // FOB 0; the search flyout finds the return by this number.
            Servidores.Sql("insert into wrReturns (CompaniaID, OficinaID, TransaccionID, Guia, ClienteID, Fecha, EstatusID, ProductoID, FOB) values ('01', 'MI', @p0, @p1, 'CD1001', getdate(), 'Pendiente', 'AEREO', 0)", id, guia);
            return (id, guia);
        }

        /// <summary>
        /// The context-menu item is looked up by its field name and clicked through Accion.
        /// </summary>
        static void Menu(object form, string item) { ToolStripItem m = Campo<ToolStripItem>(form, item); Accion(m.PerformClick); }

        /// <summary>
        /// No public member raises KeyPress, so Control's protected OnKeyPress is invoked through
        /// reflection.
        /// </summary>
        static void Tecla(Control c, char k) =>
            Accion(() => typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyPressEventArgs(k) }));

        /// <summary>
        /// The KeyDown goes to the inner TextBox held in the editor's Box field, not to the
        /// TextEdit itself.
        /// </summary>
        static void Enter(TextEdit t) =>
            Accion(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Campo<TextBox>(t, "Box"), new object[] { new KeyEventArgs(Keys.Return) }));

        static string Imagen(string nombre)
        {
            string ruta = Path.Combine(Path.GetTempPath(), nombre);
            // A blank 4x4 PNG in the temp folder is enough for a file dialog; a second call with
            // the same name overwrites the file.
            using (var b = new Bitmap(4, 4)) b.Save(ruta, ImageFormat.Png);
            return ruta;
        }

        static async Task<T> Pantalla<T>(Sesion s, string menu) where T : Form
        {
            await Entrar("admin", "admin123");
            Courier c = await s.Principal();
            s.Menu(menu);
            // Only a visible child counts, so a screen still being built is not returned.
            return await Esperar(() => c.MdiChildren.OfType<T>().FirstOrDefault(x => x.Visible), typeof(T).Name);
        }

        /// <summary>Buscar Return: the number typed into ucReturns, its list, Seleccionar.</summary>
        static async Task Abrir(returns f, string numero)
        {
            // barButtonItem2 opens the ucReturns search flyout.
            Boton(f, "barButtonItem2");
            ucReturns u = await Flyout<ucReturns>();
            var buscar = Campo<TextEdit>(u, "teBuscar");
            buscar.Text = numero;
            Enter(buscar);
            // A fixed 300 ms gives the search time to fill its list before Seleccionar is clicked;
            // no condition is polled here.
            await Task.Delay(300);
            Clic(Campo<IButtonControl>(u, "simpleButton1"));
        }

        [Fact]
        public void Return_OpenedWeighedAndSaved_IsReadBackWithItsAttachmentsAndItsLabelPrinted()
        {
            var r = Return();
            Ejecutar(async s =>
            {
                returns f = await Pantalla<returns>(s, "accordionControlElement20");
                // With "Etiquetas" chosen, printing the label later writes an Etiquetas_*.pdf file
                // into Datos.
                Campo<ComboBoxEdit>(s.Courier, "cbPrintName").SelectedItem = "Etiquetas";
                await Abrir(f, r.guia);
                // barStaticItem1 shows "Guia : " plus the number only once the return has loaded.
                await Hasta(() => Campo<BarStaticItem>(f, "barStaticItem1").Caption == "Guia : " + r.guia, "the return loaded");
                Assert.Equal("CD1001", Campo<Control>(f, "bCliente").Text);

                // A file, then a photo: no camera here, so the picture is the camera control's "no camera" face.
                Boton(f, "barButtonItem12");
                // Archivo answers the file dialog with the image's path, and a box then asks for
                // the attachment's name.
                await Archivo(Imagen("factura.png"));
                Form nombre = await Esperar(() => Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text == "Digite el Nombre"), "the name box");
                nombre.Controls.OfType<TextBox>().First().Text = "Factura";
                nombre.Controls.OfType<Button>().First(x => x.Text == "OK").PerformClick();
                Boton(f, "barButtonItem11");
                WebCamControl cam = await Flyout<WebCamControl>();
                // simpleButton2 takes the photo and simpleButton1 closes the camera flyout.
                Clic(Campo<IButtonControl>(cam, "simpleButton2"));
                Assert.Equal("Foto Tomada", await Mensaje());
                Clic(Campo<IButtonControl>(cam, "simpleButton1"));
                await Hasta(() => Campo<IList>(f, "lfotos").Count == 2, "file and photo kept");

                // A line weighed by hand; Enter on its FOB adds it and records the return.
                Campo<ButtonEdit>(f, "bSuplidor").Text = "S0002";
                Campo<TextEdit>(f, "tbTracking").Text = "1Z999";
                Campo<LookUpEdit>(f, "cbEnvases").EditValue = "BX";
                Campo<Control>(f, "teDescripcion").Text = "Zapatos";
                Campo<TextEdit>(f, "sePeso").Text = "3.5";
                var fob = Campo<SpinEdit>(f, "seFobs");
                fob.Value = 40;
                // Enter on the FOB spin adds the line and saves the return.
                Tecla(fob, '\r');
                await Hasta(() => Servidores.Sql("select 1 from wrReturnsDetalles where GuiaID=@p0", r.guia).Rows.Count == 1, "the line in wrReturnsDetalles");
                // The header receives the supplier S0002 as EnviaCodigo and the line's FOB of 40.
                Assert.Equal(("S0002", 40m), ((string)Servidores.Sql("select EnviaCodigo from wrReturns where Guia=@p0", r.guia).Rows[0][0], Convert.ToDecimal(Servidores.Sql("select FOB from wrReturns where Guia=@p0", r.guia).Rows[0][0])));
                // The package number is the guide plus "0001", and the weight typed as "3.5" is
                // stored as 3.50.
                Assert.Equal(r.guia + "0001|1Z999|Zapatos|3.50", string.Join("|", Servidores.Sql("select Paquete, Tracking, Descripcion, Peso from wrReturnsDetalles where GuiaID=@p0", r.guia).Rows[0].ItemArray));

                // Existing PDFs are listed first, so the new label is found as the one file added,
                // which Single also requires.
                string[] antes = Directory.GetFiles("Datos", "Etiquetas_*.pdf");
                Boton(f, "barEditItem1");
                // Mensaje(DialogResult.Yes) answers the print question with Yes, and it returns
                // the question's text.
                Assert.Equal("Desea Imprimir la Etiqueta", await Mensaje(DialogResult.Yes));
                await Hasta(() => Campo<BarStaticItem>(f, "barStaticItem1").Caption == "", "the screen cleared");
                string pdf = Directory.GetFiles("Datos", "Etiquetas_*.pdf").Except(antes).Single();
                // The PDF's text must contain the company, office and guide as its parameters.
                Assert.Contains("Parameters: 01|MI|" + r.guia + "|", File.ReadAllText(pdf));
                Assert.Equal("Etiquetas", s.Log.cbPrintName);

                await Abrir(f, r.guia);
                // Reopening the same return must load the one saved package.
                await Hasta(() => Campo<Acceso>(f, "Log").ldPaquetes.Count == 1, "the return again");
                Boton(f, "barButtonItem13");
                ucAdjuntos adj = await Flyout<ucAdjuntos>();
                Assert.Equal(2, Campo<IList>(adj, "lfootos").Count);
                // Setting DialogResult on the flyout's dialog closes the attachments flyout.
                Application.OpenForms.OfType<FlyoutDialog>().First(d => d.FlyoutControl == adj).DialogResult = DialogResult.Cancel;
            });
            // This runs after the program has ended; the package row is keyed by the numeric
            // transaction id r.id and keeps its tracking, weight and BX type.
            Assert.Equal("1Z999|3.50|BX", string.Join("|", Servidores.Sql("select Tracking, Peso, TipoPaqueteID from coguiaspaquetes where GuiaID=@p0", r.id).Rows[0].ItemArray));
            // Attachments are stored under the guide as ClienteID, with SQL || joining description
            // and extension; the file has the name typed above and the photo is stored as Fotos
            // .jpg.
            Assert.Equal("Factura .png, Fotos .jpg", string.Join(", ", Servidores.Sql("select Descripcion || ' ' || FileExt from Adjuntos where ClienteID=@p0 order by Descripcion", r.guia).Rows.Cast<DataRow>().Select(x => x[0])));
        }

        [Fact]
        public void ReturnLines_EditedRemovedAndDeconsolidated_TheSplitPackageGetsItsOwnWaybill()
        {
            var r = Return();
            // Three packages 0001 to 0003 go under r.id, with their own transaction ids id, id+1
            // and id+2 and FOBs 10, 20 and 30.
            Servidores.Sql("insert into coguiaspaquetes (CompaniaID, OficinaID, GuiaID, TransaccionID, Paquete, PaqueteNo, Tracking, Descripcion, Peso, Largo, Ancho, Alto, Volumen, FOB, Piezas, TipoPaqueteID, EstatusID) values"
                + " ('01','MI',@p0,@p0,@p1||'0001','0001','T1','Uno',2,1,1,1,0,10,1,'BX','RecibidoMia'), ('01','MI',@p0,@p0+1,@p1||'0002','0002','T2','Dos',3,1,1,1,0,20,1,'BX','RecibidoMia'), ('01','MI',@p0,@p0+2,@p1||'0003','0003','T3','Tres',4,1,1,1,0,30,1,'BX','RecibidoMia')", r.id, r.guia);
            Ejecutar(async s =>
            {
                returns f = await Pantalla<returns>(s, "accordionControlElement20");
                Campo<ComboBoxEdit>(s.Courier, "cbPrintName").SelectedItem = "Etiquetas"; // the split package's label is printed
                await Abrir(f, r.guia);
                var v = Campo<GridView>(f, "gridView1");
                await Hasta(() => v.RowCount == 3, "three lines");
                // Row handle 1 is package 0002, "Dos"; editing moves it out of the grid into the
                // editors, which leaves 2 rows.
                v.FocusedRowHandle = 1;
                Menu(f, "editarToolStripMenuItem");
                await Hasta(() => v.RowCount == 2, "the line taken to the editors");
                Assert.Equal("Dos", Campo<Control>(f, "teDescripcion").Text);
                Campo<ButtonEdit>(f, "bSuplidor").Text = "S0002";
                Campo<TextEdit>(f, "sePeso").Text = "5";
                // Enter on the FOB puts the edited line back, so the grid shows 3 rows again.
                Tecla(Campo<SpinEdit>(f, "seFobs"), '\r');
                await Hasta(() => v.RowCount == 3, "the edited line back");

                v.FocusedRowHandle = 0;
                Menu(f, "eliminarToolStripMenuItem");
                // Package 0001 cannot be removed; the screen shows this in lError and keeps all 3
                // rows.
                await Hasta(() => Campo<LabelControl>(f, "lError").Text == "NO SE PUEDE ELIMINAR EL PAQUETE 001", "package 0001 kept");
                Assert.Equal(3, v.RowCount);
                v.FocusedRowHandle = 1;
                // After the edit, row 1 holds package 0003, so the following removal takes 0003
                // off the list.
                Assert.Equal(r.guia + "0003", v.GetRowCellValue(1, "Paquete"));
                Menu(f, "eliminarToolStripMenuItem");
                await Hasta(() => v.RowCount == 2, "the line removed");

                v.FocusedRowHandle = 1;
                // The remaining row 1 is package 0002, and that package is the one deconsolidated.
                Assert.Equal(r.guia + "0002", v.GetRowCellValue(1, "Paquete"));
                Menu(f, "desconsolidarWRToolStripMenuItem");
                await Hasta(() => v.RowCount == 0, "the screen cleared");
            });
            // The split package is found by its own transaction id r.id+1 and joined to whatever
            // waybill now holds it.
            var split = Servidores.Sql("select g.Guia, p.Paquete, p.Tracking from coguiaspaquetes p join coguias g on g.CompaniaID=p.CompaniaID and g.TransaccionID=p.GuiaID where p.TransaccionID=@p0", r.id + 1).Rows[0];
            Assert.NotEqual(r.guia, split[0]);
            // The split package moves to a new waybill, is renumbered 0001 there, and keeps its
            // tracking T2.
            Assert.Equal((split[0] + "0001", "T2"), (split[1], split[2]));
            Assert.Equal(1, Servidores.Sql("select 1 from coguiaspaquetes where GuiaID=@p0 and Paquete=@p1", r.id, r.guia + "0003").Rows.Count); // removed from the list, not saved
        }

        [Fact]
        public void Returns_VolumeDividesBy1792OnASeaServiceAnd166Otherwise()
        {
            // A fresh active service named "Maritimo " plus its id is registered, and the test
            // expects it to use the sea divisor.
            string mar = "MAR" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Servidores.Sql("insert into coServicios (CompaniaID, idServicio, ServicioNombre, Estatus) values ('01', @p0, @p1, 'Activo')", mar, "Maritimo " + mar);
            Ejecutar(async s =>
            {
                returns f = await Pantalla<returns>(s, "accordionControlElement20");
                var servicio = Campo<LookUpEdit>(f, "cbServicios");
                var largo = Campo<SpinEdit>(f, "seLargo");
                Campo<SpinEdit>(f, "seAncho").Value = 10;
                Campo<SpinEdit>(f, "seAlto").Value = 8;
                largo.Value = 20;
                var vol = Campo<SpinEdit>(f, "seVol");
                // The volume is 20 × 10 × 8 = 1600, which gives 1600 / 1792 ≈ 0.89 on the sea
                // service and 1600 / 166 ≈ 9.64 on AEREO.
                foreach (var (id, esperado) in new[] { (mar, 1600 / 1792.0), ("AEREO", 1600 / 166.0) })
                {
                    servicio.EditValue = id;
                    // Zeroing the volume first lets the wait tell the new result apart from the
                    // previous one.
                    vol.Value = 0;
                    // Enter on Largo triggers the volume calculation.
                    Tecla(largo, '\r');
                    await Hasta(() => vol.Value != 0, "the volume");
                    // The comparison is made to 2 decimal places.
                    Assert.Equal(esperado, (double)vol.Value, 2);
                }
            });
        }

        [Fact]
        public void Returns_AnUnknownReturnNumber_ListsNothingAndTheSaveAsksForTheReturn()
        {
            Ejecutar(async s =>
            {
                returns f = await Pantalla<returns>(s, "accordionControlElement20");
                await Abrir(f, "RT-NO-EXISTE");
                // EnFlyout returns the control of an open flyout at once, or null when none is
                // open, without waiting.
                ucReturns u = EnFlyout<ucReturns>();
                Assert.Equal(0, ((GridView)Campo<DevExpress.XtraGrid.GridControl>(u, "gridControl1").MainView).RowCount);
                Clic(Campo<IButtonControl>(u, "simpleButton2"));
                await Hasta(() => EnFlyout<ucReturns>() == null, "the search closed");
                // The caption may be null, so it is compared with "" through ??.
                Assert.Equal("", Campo<BarStaticItem>(f, "barStaticItem1").Caption ?? "");
                Campo<Control>(f, "bCliente").Text = "CD1001";
                Campo<LookUpEdit>(f, "cbServicios").EditValue = "AEREO";
                // Client and service are filled, so the only thing the save can refuse for is the
                // missing return.
                Boton(f, "barEditItem1");
                await Hasta(() => Campo<LabelControl>(f, "lError").Text == "DEBE BUSCAR LA GUIA DEL RETURN", "the alert");
            });
        }

        [Fact]
        public void PaqUbicacion_PlacesTheScannedPackageAtTheLocationAndCountsIt()
        {
            var r = Return();
            string paq = r.guia + "0001";
            // The package's tracking equals its package number, which is what gets scanned.
            Servidores.Sql("insert into coguiaspaquetes (CompaniaID, OficinaID, GuiaID, TransaccionID, Paquete, PaqueteNo, Tracking, Peso, EstatusID) values ('01','MI',@p0,@p0,@p1,'0001',@p1,2,'RecibidoMia')", r.id, paq);
            string ubicacion = null;
            Ejecutar(async s =>
            {
                coUbicacion u = await Pantalla<coUbicacion>(s, "accordionControlElement29");
                // The location is read from the screen before the scan and compared with the
                // database after the program ends.
                ubicacion = Campo<LabelControl>(u, "lUbicacion").Text;
                Assert.Equal("0", Campo<LabelControl>(u, "lCantidad").Text);
                var tb = Campo<TextEdit>(u, "tbTracking");
                tb.Text = paq;
                Enter(tb);
                await Hasta(() => Campo<LabelControl>(u, "lCantidad").Text == "1", "the package counted");
            });
            Assert.Equal(ubicacion, Servidores.Sql("select Ubicacion from coguiaspaquetes where Paquete=@p0", paq).Rows[0][0]);
        }

        [Fact]
        public void CajasBoxes_ShowsTheChosenBoxAndItsPackages()
        {
            var r = Return();
            Servidores.Sql("insert into wrCajas (CompaniaID, OficinaID, TransaccionID, Numero, ClienteID, Peso) values ('01','MI',@p0,@p1,'CD1001',7)", r.id, "CJ" + r.id);
            Servidores.Sql("insert into WrCajasDetalles (CompaniaID, OficinaID, TransaccionID, Paquete) values ('01','MI',@p0,@p1), ('01','MI',@p0,@p2)", r.id, r.guia + "0001", r.guia + "0002");
            Ejecutar(async s =>
            {
                coCajas c = await Pantalla<coCajas>(s, "accordionControlElement21");
                // The box is chosen by its transaction id, which is the lookup's value.
                Campo<LookUpEdit>(c, "cbCaja").EditValue = r.id;
                await Hasta(() => Campo<LabelControl>(c, "lPaquetes").Text == "2 paquete(s)", "the box's packages");
                // StartsWith is used because the label may continue after the weight.
                Assert.StartsWith("Caja: CJ" + r.id + "   Cliente: CD1001   Peso: 7", Campo<LabelControl>(c, "lCaja").Text);
            });
        }

        [Fact]
        public void RecibirTracking_ANewDeliveryChannelThenATrackingReceivedOnce()
        {
            string via = "VIA" + Guid.NewGuid().ToString("N").Substring(0, 6), tk = "TK" + via;
            Ejecutar(async s =>
            {
                Receiving rc = await Pantalla<Receiving>(s, "accordionControlElement8");
                // btnSuplidor opens the Suplidores flyout, where the new delivery channel is saved
                // and then selected on the receiving screen.
                Clic(Campo<IButtonControl>(rc, "btnSuplidor"));
                Suplidores sp = await Flyout<Suplidores>();
                Campo<Control>(sp, "teSuplidor").Text = via;
                Clic(Campo<IButtonControl>(sp, "simpleButton1"));
                Assert.Equal("Datos Guardados", await Mensaje());
                await Hasta(() => via.Equals(Campo<LookUpEdit>(rc, "cbViaEntrega").EditValue), "the new channel chosen");
                var tb = Campo<TextEdit>(rc, "tbTracking");
                // The same tracking is scanned twice: the first scan adds it, the second only
                // reports it as already received.
                foreach (string esperado in new[] { "Agregado: " + tk, "Tracking ya recibido: " + tk })
                {
                    tb.Text = tk;
                    Enter(tb);
                    await Hasta(() => Campo<LabelControl>(rc, "lMensaje").Text == esperado, esperado);
                }
                // The received count stays at 1 after the repeated scan.
                Assert.Equal("1", Campo<LabelControl>(rc, "lRecibidos").Text);
            });
            // Single requires that exactly one reception row exists for the tracking.
            Assert.Equal(via + "|Recibido|admin", string.Join("|", Servidores.Sql("select TransportistaID, Estatus, AgregadoPor from coRecepcionesTracking where Tracking=@p0", tk).Rows.Cast<DataRow>().Single().ItemArray));
        }

        [Fact]
        public void Rastreo_FindsThePackageByItsTracking()
        {
            var r = Return();
            Servidores.Sql("insert into coguiaspaquetes (CompaniaID, OficinaID, GuiaID, TransaccionID, Paquete, PaqueteNo, Tracking, Peso, EstatusID) values ('01','MI',@p0,@p0,@p1,'0001',@p2,2,'RecibidoMia')", r.id, r.guia + "0001", "TK" + r.id);
            Ejecutar(async s =>
            {
                Rastreo ra = await Pantalla<Rastreo>(s, "accordionControlElement5");
                var tb = Campo<TextEdit>(ra, "tbTracking");
                tb.Text = "TK" + r.id;
                Enter(tb);
                await Hasta(() => Campo<LabelControl>(ra, "lMensaje").Text == "1 paquete(s)", "the package");
                // The package found by tracking belongs to the seeded waybill, which is reported
                // by its guide number.
                Assert.Equal(r.guia, Campo<Acceso>(ra, "Log").lRastreo.Single().Numero);
            });
        }

        [Fact]
        public void RecivingOcr_ALabelImage_FailsAsWhenTheCloudOcrCannotBeReached()
        {
            Ejecutar(async s =>
            {
                var oc = await Pantalla<sylaTro.ralteniaOcrReciving>(s, "accordionControlElement32");
                Clic(Campo<IButtonControl>(oc, "btnImagen"));
                await Archivo(Imagen("etiqueta.png"));
                var resultado = Campo<Control>(oc, "meResultado");
                // The wait ends on the first "Error: " text, and the asserts then check the cause
                // and that btnImagen is enabled again.
                await Hasta(() => resultado.Text.StartsWith("Error: "), "the OCR's failure");
                Assert.Contains("no cloud OCR service is reachable", resultado.Text);
                Assert.True(Campo<Control>(oc, "btnImagen").Enabled);
            });
        }
    }

}
