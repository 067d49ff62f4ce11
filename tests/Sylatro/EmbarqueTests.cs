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
    /// <summary>
    /// SALIDA DE EMBARQUE (coEmbarque: shipments) and PMC (PCM: air pallets), jobs 59-64 of the
    /// notes' inventory, through the menu; each test brings its own closed bags.
    /// </summary>
    [Collection("Programa")]
    public class EmbarqueTests
    {
        static readonly Random azar = new Random();
        static string Nuevo(string prefijo) => prefijo + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();

        /// <summary>A closed bag as coEmpaque saves it: coContenedores, one package in coContenedoresDetalles (and its waybill package).</summary>
        static (string numero, string sello) Valija(double peso)
        {
            string numero = Nuevo("V"), sello = Nuevo("S"), paquete = numero + "0001";
            int td;
            lock (azar) td = azar.Next(1000000, int.MaxValue);
            Servidores.Sql("insert into coContenedores (CompaniaID, OficinaID, TransaccionID, Numero, DestinoID, Peso, Tipo, Sello1, Sello2, Cantidad, TransaccionESID, OficinaESID, FECHA_DOCUMENTO, Alto, Largo, Ancho) values ('01', 'MI', @p0, @p1, 'R01', @p2, 'BX', @p3, '', 1, '', 'MI', date('now'), 0, 0, 0)", td, numero, peso, sello);
            Servidores.Sql("insert into coContenedoresDetalles (CompaniaID, OficinaID, TransaccionID, ContenedorID, Paquete, AgregadoEn, AgregadoPor) values ('01', 'MI', @p0, @p1, @p2, getdate(), 'admin')", td, td + 1, paquete);
            Servidores.Sql("insert into coguiaspaquetes (CompaniaID, OficinaID, GuiaID, Paquete, Tracking, Peso, EstatusID, ContenedorID, OficinaECID, AgregadoEn) values ('01', 'MI', @p0, @p1, @p1, @p2, 'Empacado', @p0, 'MI', getdate())", td, paquete, peso);
            return (numero, sello);
        }

        /// <summary>Enter in a text editor, as the scanner sends it.</summary>
        static void Enter(TextEdit t)
        {
            TextBox box = Campo<TextBox>(t, "Box");
            Accion(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) }));
        }

        static void Boton(object form, string item) { BarItem b = Campo<BarItem>(form, item); Accion(b.PerformClick); }

        async Task<coEmbarque> Embarque(Sesion s)
        {
            await Entrar("admin", "admin123");
            Courier c = await s.Principal();
            s.Menu("accordionControlElement4");
            return await Esperar(() => c.MdiChildren.OfType<coEmbarque>().FirstOrDefault(f => f.Visible), "coEmbarque");
        }

        [Fact]
        public void Shipment_PreparedFilledWithTwoBagsAndSaved_IsStoredAndReopens()
        {
            var v1 = Valija(10.5);
            var v2 = Valija(4);
            string master = Nuevo("M");
            Ejecutar(async s =>
            {
                coEmbarque f = await Embarque(s);
                var caption = Campo<BarStaticItem>(f, "barStaticItem1").Caption;
                var transp = Campo<LookUpEdit>(f, "cbTransportista");
                Assert.True(((DataTable)transp.Properties.DataSource).Rows.Count >= 4);
                Campo<TextEdit>(f, "tbGuiaRuta").Text = master;
                transp.EditValue = "UPS";
                Campo<LookUpEdit>(f, "cbPaisOrigen").EditValue = "US";
                Campo<LookUpEdit>(f, "cbPuertoOrigen").EditValue = "MIA";
                Campo<LookUpEdit>(f, "cbPaisDestino").EditValue = "DO";
                Campo<LookUpEdit>(f, "cbPuertodestino").EditValue = "SDQ";
                var tb = Campo<TextEdit>(f, "tbTracking");
                tb.Text = v1.numero; Enter(tb);
                await Hasta(() => Campo<LabelControl>(f, "lvalijas").Text == "1", "one bag");
                tb.Text = v2.numero; Enter(tb);
                await Hasta(() => Campo<LabelControl>(f, "lvalijas").Text == "2", "two bags");
                Boton(f, "barButtonItem1");
                Console.WriteLine("MSG " + await Mensaje());
                await Hasta(() => Campo<TextEdit>(f, "tbGuiaRuta").Text == "", "cleared");
                Console.WriteLine("ERR " + Campo<LabelControl>(f, "lError").Text + " cap " + caption);
                foreach (var q in new[] { "select * from coEmbarque where NUMERO_DOCUMENTO_MASTER=@p0", "select d.* from coEmbarqueDetalles d join coEmbarque e on e.TransaccionID=d.TransaccionID where NUMERO_DOCUMENTO_MASTER=@p0", "select c.* from coContenedores c join coEmbarque e on e.TransaccionID=c.TransaccionESID where NUMERO_DOCUMENTO_MASTER=@p0", "select p.* from coguiaspaquetes p join coEmbarque e on e.TransaccionID=p.EmbarqueSID where NUMERO_DOCUMENTO_MASTER=@p0" })
                    foreach (DataRow r in Servidores.Sql(q, master).Rows) Console.WriteLine("ROW " + string.Join("|", r.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName + "=" + r[c])));
                Boton(f, "barButtonItem5");
                var uc = await Esperar(() => Application.OpenForms.OfType<FlyoutDialog>().Select(d => d.FlyoutControl).OfType<ucEmbarque>().FirstOrDefault(l => l.Visible), "ucEmbarque");
                var busca = Campo<TextEdit>(uc, "teBuscar");
                busca.Text = master; Enter(busca);
                await Task.Delay(300);
                Console.WriteLine("ROWS " + ((DevExpress.XtraGrid.Views.Grid.GridView)Campo<DevExpress.XtraGrid.GridControl>(uc, "gridControl1").MainView).RowCount);
                Clic(Campo<IButtonControl>(uc, "simpleButton1"));
                await Hasta(() => Campo<LabelControl>(f, "lEstatus").Text == "M", "reopened"); Console.WriteLine("MASTER " + Campo<TextEdit>(f, "tbGuiaRuta").Text);
                Console.WriteLine("REOPEN " + Campo<LabelControl>(f, "lvalijas").Text + " " + Campo<LabelControl>(f, "lPaquetes").Text + " " + Campo<LabelControl>(f, "lPesoem").Text + " " + Campo<LookUpEdit>(f, "cbTransportista").EditValue+ " " + Campo<LookUpEdit>(f, "cbPuertodestino").EditValue + " " + Campo<BarStaticItem>(f, "barStaticItem1").Caption + " " + Campo<LabelControl>(f, "lEstatus").Text);
            });
        }

        static int Id() { lock (azar) return azar.Next(1000000, int.MaxValue); }

        /// <summary>A saved shipment (master) of the test's own; returns its TransaccionID.</summary>
        static int Master(string master, string fecha)
        {
            int td = Id();
            Servidores.Sql("insert into coEmbarque (CompaniaID, OficinaID, TransaccionID, Numero, NUMERO_DOCUMENTO_MASTER, FECHA_DOCUMENTO, TRANSPORTISTA, PAIS_EMBARQUE, PUERTO_EMBARQUE, PAIS_DESTINO, PUERTO_DESTINO, CANTIDAD_BULTOS, Estatus, TipoMov, AgregadoPor, AgregadoEn) values ('01', 'MI', @p0, @p1, @p2, @p3, 'UPS', 'US', 'MIA', 'DO', 'SDQ', '0', 'Abierto', 'AIR', 'admin', getdate())", td, "E" + td, master, fecha);
            return td;
        }

        [Fact]
        public void Pmc_BuiltForAMasterFromItsBags_IsStored()
        {
            var v1 = Valija(10.5);
            var v2 = Valija(4);
            string master = Nuevo("M");
            int td = Master(master, DateTime.Today.ToString("yyyy-MM-dd"));
            int uld = Id();
            string serie = Nuevo("PMC");
            Servidores.Sql("insert into ULDs (ULD_ID, SerialNumber, Type, Awbout, Dayout, Status) values (@p0, @p1, 'PMC', '', '', 'Activo')", uld, serie);
            Ejecutar(async s =>
            {
                await Entrar("admin", "admin123");
                Courier c = await s.Principal();
                s.Menu("accordionControlElement33");
                PCM f = await Esperar(() => c.MdiChildren.OfType<PCM>().FirstOrDefault(x => x.Visible), "PMC");
                var emb = Campo<LookUpEdit>(f, "cbEmbarque");
                emb.EditValue = ((DataTable)emb.Properties.DataSource).Select("GuiaRuta like '" + master + "|%'")[0]["TransaccionID"];
                var tipo = Campo<LookUpEdit>(f, "cbTipo");
                tipo.EditValue = ((DataTable)tipo.Properties.DataSource).Rows[0]["TransaccionID"];
                var u = Campo<LookUpEdit>(f, "luUDLS");
                u.EditValue = ((DataTable)u.Properties.DataSource).Select("SerialNumber='" + serie + "'")[0]["ULD_ID"];
                Console.WriteLine("SEL " + emb.Text + " " + tipo.Text + " " + u.Text);
                var tb = Campo<TextEdit>(f, "tbTracking");
                tb.Text = v1.numero; Enter(tb);
                await Hasta(() => Campo<LabelControl>(f, "lvalijas").Text == "1", "one bag");
                tb.Text = v2.numero; Enter(tb);
                await Hasta(() => Campo<LabelControl>(f, "lvalijas").Text == "2", "two bags");
                Console.WriteLine("PESO " + Campo<LabelControl>(f, "LPESO").Text + " " + Campo<LabelControl>(f, "lPaquetes").Text);
                Clic(Campo<IButtonControl>(f, "simpleButton1"));
                await Hasta(() => Campo<LabelControl>(f, "lvalijas").Text == "0", "cleared");
                Console.WriteLine("ERR " + Campo<LabelControl>(f, "lError").Text);
            });
            foreach (var q in new[] { "select * from PMC where TransaccionESID=@p0", "select d.* from PMCDetalle d join PMC p on p.TransaccionID=d.TransaccionID where p.TransaccionESID=@p0", "select * from Containers_Movements where ULD_ID=(select TransaccionID from PMC where TransaccionESID=@p0)", "select * from coContenedores where TransaccionESID=@p0", "select * from coEmbarqueDetalles where TransaccionID=@p0", "select * from ULDs where Awbout<>''" })
                foreach (DataRow r in Servidores.Sql(q, td.ToString()).Rows) Console.WriteLine("ROW " + string.Join("|", r.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName + "=" + r[c])));
        }

        /// <summary>Answers XtraInputBox: types the text and presses OK.</summary>
        static async Task Responder(string titulo, string texto)
        {
            Form f = await Esperar(() => Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text == titulo && x.Visible), titulo);
            f.Controls.OfType<TextBox>().First().Text = texto;
            f.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
        }

        [Fact]
        public void Pmc_Reopened_LosesTheRemovedBagAndTakesANewOne()
        {
            var v1 = Valija(10.5);
            var v2 = Valija(4);
            var v3 = Valija(2);
            string master = Nuevo("M");
            int td = Master(master, DateTime.Today.ToString("yyyy-MM-dd"));
            int uld = Id();
            string serie = Nuevo("PMC");
            Servidores.Sql("insert into ULDs (ULD_ID, SerialNumber, Type, Awbout, Dayout, Status) values (@p0, @p1, 'PMC', @p2, '', 'Activo')", uld, serie, master);
            Servidores.Sql("insert into PMC (CompaniaID, OficinaID, TransaccionID, Numero, TransaccionESID, OficinaESID, AgregadoEn, AgregadoPor, Tipo) values ('01', 'MI', @p0, @p1, @p2, 'MI', getdate(), 'admin', '1')", uld, serie, td);
            foreach (var v in new[] { v1, v2 })
            {
                Servidores.Sql("insert into PMCDetalle (CompaniaID, OficinaID, TransaccionID, TransaccionDetalleID, Numero, OficinaECID, ContenedorID, AgregadoEn, AgregadoPor) select '01', 'MI', @p0, '1', Numero, 'MI', TransaccionID, getdate(), 'admin' from coContenedores where Numero=@p1", uld, v.numero);
                Servidores.Sql("update coContenedores set TransaccionESID=@p0 where Numero=@p1", td, v.numero);
            }
            Ejecutar(async s =>
            {
                await Entrar("admin", "admin123");
                Courier c = await s.Principal();
                s.Menu("accordionControlElement33");
                PCM f = await Esperar(() => c.MdiChildren.OfType<PCM>().FirstOrDefault(x => x.Visible), "PMC");
                Clic(Campo<IButtonControl>(f, "simpleButton2"));
                await Responder("ENTRAR NUMERO", serie);
                await Hasta(() => f.Estatus == "M", "the PMC loaded");
                var emb = Campo<LookUpEdit>(f, "cbEmbarque");
                Console.WriteLine("LOADED " + Campo<LabelControl>(f, "lvalijas").Text + " emb=" + emb.EditValue + " text=" + emb.Text + " uld=" + Campo<LookUpEdit>(f, "luUDLS").Text + "/" + Campo<LookUpEdit>(f, "luUDLS").EditValue + " tipo=" + Campo<LookUpEdit>(f, "cbTipo").Text);
                var tb = Campo<TextEdit>(f, "tbTracking");
                Campo<CheckEdit>(f, "ceRemover").Checked = true;
                tb.Text = v1.numero; Enter(tb);
                await Hasta(() => Campo<LabelControl>(f, "lvalijas").Text == "1", "one bag left");
                Campo<CheckEdit>(f, "ceRemover").Checked = false;
                tb.Text = v3.numero; Enter(tb);
                await Hasta(() => Campo<LabelControl>(f, "lvalijas").Text == "2", "a new bag");
                Clic(Campo<IButtonControl>(f, "simpleButton1"));
                await Task.Delay(1500);
                Console.WriteLine("ERR " + Campo<LabelControl>(f, "lError").Text);
            });
            foreach (var q in new[] { "select * from PMC where TransaccionESID=@p0", "select d.* from PMCDetalle d join PMC p on p.TransaccionID=d.TransaccionID where p.TransaccionESID=@p0", "select c.Numero, c.TransaccionESID from coContenedores c where Numero in (@p1,@p2,@p3)", "select * from coEmbarqueDetalles where TransaccionID=@p0", "select * from ULDs where Awbout<>''" })
                foreach (DataRow r in Servidores.Sql(q, td.ToString(), v1.numero, v2.numero, v3.numero).Rows) Console.WriteLine("ROW " + string.Join("|", r.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName + "=" + r[c])));
        }
    }
}
