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
    }
}
