using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;
using sylaTro;
using Xunit;
using static Tests.Sylatro.Sesion;

namespace Tests.Sylatro
{
    [Collection("Programa")]
    public class ReturnsTests
    {
        static readonly Random azar = new Random();

        static (int id, string guia) Return()
        {
            int id; lock (azar) id = azar.Next(1000000, int.MaxValue);
            string guia = "RT" + id;
            Servidores.Sql("insert into coguias (CompaniaID, OficinaID, TransaccionID, Guia, Fecha, recibeCodigo, RecibeNombre, productoID, EstatusID) values ('01', 'MI', @p0, @p1, getdate(), 'CD1001', 'Juan Perez', 'AEREO', 'RecibidoMia')", id, guia);
            Servidores.Sql("insert into wrReturns (CompaniaID, OficinaID, TransaccionID, Guia, ClienteID, Fecha, EstatusID, ProductoID, FOB) values ('01', 'MI', @p0, @p1, 'CD1001', getdate(), 'Pendiente', 'AEREO', 0)", id, guia);
            return (id, guia);
        }

        static void Boton(object form, string item) { BarItem b = Campo<BarItem>(form, item); Accion(b.PerformClick); }

        static void Tecla(Control c, char k) =>
            Accion(() => typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyPressEventArgs(k) }));

        [Fact]
        public void Return_OpenedWeighedAndSaved_IsReadBackFromWrReturns()
        {
            var r = Return();
            Ejecutar(async s =>
            {
                await Entrar("admin", "admin123");
                Courier c = await s.Principal();
                s.Menu("accordionControlElement20");
                returns f = await Esperar(() => c.MdiChildren.OfType<returns>().FirstOrDefault(x => x.Visible), "returns");
                Boton(f, "barButtonItem2");
                ucReturns u = await Esperar(() => Application.OpenForms.OfType<FlyoutDialog>().Select(d => d.FlyoutControl).OfType<ucReturns>().FirstOrDefault(x => x.Visible), "ucReturns");
                Campo<TextEdit>(u, "teBuscar").Text = r.guia;
                Accion(() => typeof(ucBusqueda).GetMethod("Cargar", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(u, null));
                await Task.Delay(500);
                Clic(Campo<IButtonControl>(u, "simpleButton1"));
                await Hasta(() => Campo<BarStaticItem>(f, "barStaticItem1").Caption == "Guia : " + r.guia, "the return loaded");
                Campo<ComboBoxEdit>(s.Courier, "cbPrintName").SelectedItem = "Etiquetas";
                Campo<ButtonEdit>(f, "bSuplidor").Text = "S0002";
                Campo<TextEdit>(f, "tbTracking").Text = "1Z999";
                Campo<LookUpEdit>(f, "cbEnvases").EditValue = "BX";
                Campo<Control>(f, "teDescripcion").Text = "Zapatos";
                Campo<TextEdit>(f, "sePeso").Text = "3.5";
                var fobs = Campo<SpinEdit>(f, "seFobs");
                fobs.Value = 40;
                Tecla(fobs, '\r');
                await Task.Delay(1500);
                Console.WriteLine("ERR " + Campo<LabelControl>(f, "lError").Text + " n " + Campo<Acceso>(f, "Log").ldPaquetes.Count);
                // attach a file
                string archivo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "factura.png");
                using (var b = new System.Drawing.Bitmap(4, 4)) b.Save(archivo, System.Drawing.Imaging.ImageFormat.Png);
                Boton(f, "barButtonItem12");
                var dlg = Campo<OpenFileDialog>(Campo<XtraOpenFileDialog>(f, "xtraOpenFileDialog1"), "d");
                Form df = await Esperar(() => { var x = Campo<Form>(dlg, "form"); return x != null && x.Visible ? x : null; }, "file dialog");
                Campo<ComboBox>(dlg, "fileNameComboBox").Text = archivo;
                Campo<Button>(dlg, "openSaveButton").PerformClick();
                Form ib = await Esperar(() => Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text == "Digite el Nombre"), "input box");
                ib.Controls.OfType<TextBox>().First().Text = "Factura";
                ib.Controls.OfType<Button>().First(x => x.Text == "OK").PerformClick();
                await Task.Delay(300);
                Console.WriteLine("FOTOS " + Campo<System.Collections.IList>(f, "lfotos").Count);
                // photo
                Boton(f, "barButtonItem11");
                WebCamControl w = await Esperar(() => Application.OpenForms.OfType<FlyoutDialog>().Select(d => d.FlyoutControl).OfType<WebCamControl>().FirstOrDefault(x => x.Visible), "webcam");
                Clic(Campo<IButtonControl>(w, "simpleButton2"));
                Console.WriteLine("MSG " + await Mensaje());
                Clic(Campo<IButtonControl>(w, "simpleButton1"));
                await Task.Delay(500);
                Console.WriteLine("FOTOS " + Campo<System.Collections.IList>(f, "lfotos").Count);
                Boton(f, "barEditItem1");
                Form box = await Esperar(() => Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "MessageBoxForm"), "box");
                Console.WriteLine("MSG " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.DialogResult = DialogResult.Yes;
                await Task.Delay(3000);
                Console.WriteLine("DATOS " + string.Join(",", System.IO.Directory.GetFiles("Datos")) + " cwd " + Environment.CurrentDirectory);
                // view attachments: reopen
                Boton(f, "barButtonItem2");
                u = await Esperar(() => Application.OpenForms.OfType<FlyoutDialog>().Select(d => d.FlyoutControl).OfType<ucReturns>().FirstOrDefault(x => x.Visible), "ucReturns");
                Campo<TextEdit>(u, "teBuscar").Text = r.guia;
                Accion(() => typeof(ucBusqueda).GetMethod("Cargar", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(u, null));
                await Task.Delay(500);
                Clic(Campo<IButtonControl>(u, "simpleButton1"));
                await Hasta(() => Campo<BarStaticItem>(f, "barStaticItem1").Caption == "Guia : " + r.guia, "the return loaded again");
                Console.WriteLine("PAQS " + Campo<Acceso>(f, "Log").ldPaquetes.Count + " " + string.Join(";", Campo<Acceso>(f, "Log").ldPaquetes.Select(x => x.Paquete + "/" + x.PaqueteNO + "/" + x.idguiaPaquetes)));
                Boton(f, "barButtonItem13");
                ucAdjuntos ua = await Esperar(() => Application.OpenForms.OfType<FlyoutDialog>().Select(d => d.FlyoutControl).OfType<ucAdjuntos>().FirstOrDefault(x => x.Visible), "adjuntos");
                Console.WriteLine("ADJ " + Campo<System.Collections.IList>(ua, "lfootos").Count);
                Application.OpenForms.OfType<FlyoutDialog>().First(d => d.FlyoutControl == ua).DialogResult = DialogResult.Cancel;
                await Task.Delay(500);
            });
            foreach (var q in new[]{"select * from wrReturns where Guia=@p0","select * from wrReturnsDetalles where GuiaID=@p0 or GuiaID=@p1","select * from coguiaspaquetes where GuiaID=@p1","select * from coguias where GuiaID=@p1".Replace("GuiaID","TransaccionID"),"select AdjuntoID, ClienteID, Descripcion, FileExt from Adjuntos where ClienteID=@p0"}) foreach (DataRow x in Servidores.Sql(q, r.guia, r.id).Rows) Console.WriteLine("ROW "+q.Substring(14,20)+": "+string.Join("|", x.ItemArray));
        }

        [Fact]
        public void Lines()
        {
            var r = Return();
            Servidores.Sql("insert into coguiaspaquetes (CompaniaID, OficinaID, GuiaID, TransaccionID, Paquete, PaqueteNo, Tracking, Descripcion, Peso, Largo, Ancho, Alto, Volumen, FOB, Piezas, TipoPaqueteID, EstatusID) values ('01','MI',@p0,@p0,@p1||'0001','0001','T1','Uno',2,1,1,1,0,10,1,'BX','RecibidoMia'), ('01','MI',@p0,@p0+1,@p1||'0002','0002','T2','Dos',3,1,1,1,0,20,1,'BX','RecibidoMia'), ('01','MI',@p0,@p0+2,@p1||'0003','0003','T3','Tres',4,1,1,1,0,30,1,'BX','RecibidoMia')", r.id, r.guia);
            Ejecutar(async s =>
            {
                await Entrar("admin", "admin123");
                Courier c = await s.Principal();
                s.Menu("accordionControlElement20");
                returns f = await Esperar(() => c.MdiChildren.OfType<returns>().FirstOrDefault(x => x.Visible), "returns");
                Boton(f, "barButtonItem2");
                ucReturns u = await Esperar(() => Application.OpenForms.OfType<FlyoutDialog>().Select(d => d.FlyoutControl).OfType<ucReturns>().FirstOrDefault(x => x.Visible), "ucReturns");
                Campo<TextEdit>(u, "teBuscar").Text = r.guia;
                Accion(() => typeof(ucBusqueda).GetMethod("Cargar", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(u, null));
                await Task.Delay(500);
                Clic(Campo<IButtonControl>(u, "simpleButton1"));
                await Hasta(() => Campo<BarStaticItem>(f, "barStaticItem1").Caption == "Guia : " + r.guia, "the return loaded");
                var v = Campo<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1");
                Console.WriteLine("ROWS " + v.RowCount);
                v.FocusedRowHandle = 1;
                Campo<ToolStripMenuItem>(f, "editarToolStripMenuItem").PerformClick();
                Console.WriteLine("EDIT " + Campo<Control>(f, "teDescripcion").Text + " " + v.RowCount + " " + Campo<TextEdit>(f, "sePeso").Text);
                Campo<ButtonEdit>(f, "bSuplidor").Text = "S0002";
                Campo<TextEdit>(f, "sePeso").Text = "5";
                Tecla(Campo<SpinEdit>(f, "seFobs"), '\r');
                await Task.Delay(500);
                Console.WriteLine("ERR " + Campo<LabelControl>(f, "lError").Text + " rows " + v.RowCount);
                v.FocusedRowHandle = 0;
                Campo<ToolStripMenuItem>(f, "eliminarToolStripMenuItem").PerformClick();
                Console.WriteLine("DEL0 " + Campo<LabelControl>(f, "lError").Text + " rows " + v.RowCount);
                v.FocusedRowHandle = 1;
                Console.WriteLine("focus " + v.GetRowCellValue(1, "Paquete"));
                Campo<ToolStripMenuItem>(f, "eliminarToolStripMenuItem").PerformClick();
                Console.WriteLine("DEL1 rows " + v.RowCount + " " + string.Join(";", (System.Collections.Generic.List<string>)typeof(returns).GetProperty("PaquetesDel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)));
                v.FocusedRowHandle = 1;
                Console.WriteLine("focus " + v.GetRowCellValue(1, "Paquete"));
                Campo<ToolStripMenuItem>(f, "desconsolidarWRToolStripMenuItem").PerformClick();
                await Task.Delay(2000);
                Console.WriteLine("DES " + Campo<LabelControl>(f, "lError").Text + " rows " + v.RowCount + " cap " + Campo<BarStaticItem>(f, "barStaticItem1").Caption);
            });
            foreach (DataRow x in Servidores.Sql("select g.Guia, p.Paquete, p.PaqueteNo, p.Tracking, p.Peso from coguiaspaquetes p join coguias g on g.TransaccionID=p.GuiaID where p.TransaccionID between @p0 and @p0+2", r.id).Rows) Console.WriteLine("ROW " + string.Join("|", x.ItemArray));
        }

        /// <summary>Chooses the file in the open-file dialog that shows.</summary>
        static async Task Archivo(string ruta)
        {
            Form d = await Esperar(() => Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "DialogForm" && x.Visible), "the file dialog");
            object dlg = d.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);
            Campo<ComboBox>(dlg, "fileNameComboBox").Text = ruta;
            Campo<Button>(dlg, "openSaveButton").PerformClick();
        }

        static void Enter(TextEdit t)
        {
            TextBox box = Campo<TextBox>(t, "Box");
            Accion(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) }));
        }

        static async Task<T> Pantalla<T>(Sesion s, string menu) where T : Form
        {
            await Entrar("admin", "admin123");
            Courier c = await s.Principal();
            s.Menu(menu);
            return await Esperar(() => c.MdiChildren.OfType<T>().FirstOrDefault(x => x.Visible), typeof(T).Name);
        }

        [Fact]
        public void Screens()
        {
            var r = Return();
            string paq = r.guia + "0001";
            Servidores.Sql("insert into coguiaspaquetes (CompaniaID, OficinaID, GuiaID, TransaccionID, Paquete, PaqueteNo, Tracking, Peso, EstatusID) values ('01','MI',@p0,@p0,@p1,'0001',@p2,2,'RecibidoMia')", r.id, paq, "TK" + r.id);
            Servidores.Sql("insert into wrCajas (CompaniaID, OficinaID, TransaccionID, Numero, ClienteID, Peso) values ('01','MI',@p0,@p1,'CD1001',7)", r.id, "CJ" + r.id);
            Servidores.Sql("insert into WrCajasDetalles (CompaniaID, OficinaID, TransaccionID, Paquete) values ('01','MI',@p0,@p1)", r.id, paq);
            Ejecutar(async s =>
            {
                var u = await Pantalla<coUbicacion>(s, "accordionControlElement29");
                Console.WriteLine("UB " + Campo<LabelControl>(u, "lUbicacion").Text + " " + Campo<LabelControl>(u, "lCantidad").Text);
                var tb = Campo<TextEdit>(u, "tbTracking"); tb.Text = paq; Enter(tb);
                await Task.Delay(500);
                Console.WriteLine("UB " + Campo<LabelControl>(u, "lMensaje").Text + " " + Campo<LabelControl>(u, "lCantidad").Text);
                s.Menu("accordionControlElement21");
                var cj = await Esperar(() => s.Courier.MdiChildren.OfType<coCajas>().FirstOrDefault(x => x.Visible), "cajas");
                Campo<LookUpEdit>(cj, "cbCaja").EditValue = r.id;
                await Task.Delay(300);
                Console.WriteLine("CJ " + Campo<LabelControl>(cj, "lCaja").Text + " " + Campo<LabelControl>(cj, "lPaquetes").Text);
                s.Menu("accordionControlElement5");
                var ra = await Esperar(() => s.Courier.MdiChildren.OfType<Rastreo>().FirstOrDefault(x => x.Visible), "rastreo");
                tb = Campo<TextEdit>(ra, "tbTracking"); tb.Text = "TK" + r.id; Enter(tb);
                await Task.Delay(500);
                Console.WriteLine("RA " + Campo<LabelControl>(ra, "lMensaje").Text);
                s.Menu("accordionControlElement34");
                var uc = await Esperar(() => s.Courier.MdiChildren.OfType<UpdateContenido>().FirstOrDefault(x => x.Visible), "upd");
                Console.WriteLine("UC " + uc.Text);
                s.Menu("accordionControlElement8");
                var rc = await Esperar(() => s.Courier.MdiChildren.OfType<Receiving>().FirstOrDefault(x => x.Visible), "receiving");
                Clic(Campo<IButtonControl>(rc, "btnSuplidor"));
                var sp = await Esperar(() => Application.OpenForms.OfType<FlyoutDialog>().Select(d => d.FlyoutControl).OfType<Suplidores>().FirstOrDefault(x => x.Visible), "suplidores");
                Campo<Control>(sp, "teSuplidor").Text = "VIA" + r.id;
                Clic(Campo<IButtonControl>(sp, "simpleButton1"));
                Console.WriteLine("MSG " + await Mensaje());
                await Task.Delay(500);
                Console.WriteLine("RC via " + Campo<LookUpEdit>(rc, "cbViaEntrega").EditValue);
                tb = Campo<TextEdit>(rc, "tbTracking"); tb.Text = "NEW" + r.id; Enter(tb);
                await Task.Delay(500);
                Console.WriteLine("RC " + Campo<LabelControl>(rc, "lMensaje").Text + " " + Campo<LabelControl>(rc, "lRecibidos").Text);
                s.Menu("accordionControlElement32");
                var oc = await Esperar(() => s.Courier.MdiChildren.OfType<sylaTro.ralteniaOcrReciving>().FirstOrDefault(x => x.Visible), "ocr");
                Console.WriteLine("OC " + oc.Text);
                string archivo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "etiqueta.png");
                using (var b = new System.Drawing.Bitmap(4, 4)) b.Save(archivo, System.Drawing.Imaging.ImageFormat.Png);
                Clic(Campo<IButtonControl>(oc, "btnImagen"));
                await Archivo(archivo);
                await Task.Delay(3000);
                Console.WriteLine("OC " + Campo<Control>(oc, "meResultado").Text + " | " + Campo<Control>(oc, "lCliente").Text);
            });
            foreach (DataRow x in Servidores.Sql("select * from coRecepcionesTracking where Tracking=@p0", "NEW" + r.id).Rows) Console.WriteLine("ROW " + string.Join("|", x.ItemArray));
            foreach (DataRow x in Servidores.Sql("select Ubicacion from coguiaspaquetes where Paquete=@p0", paq).Rows) Console.WriteLine("ROW " + string.Join("|", x.ItemArray));
        }
    }
}
