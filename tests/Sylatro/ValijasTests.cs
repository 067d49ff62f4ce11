using System;
using System.Data;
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
    /// VALIJAS (coEmpaque, jobs 51-58): bags filled by seal and closed, through the menu's screen.
    /// </summary>
    [Collection("Programa")]
    public class ValijasTests
    {
        static readonly Random azar = new Random();

        /// <summary>A waybill as Form1 saves it, with its packages (guia + 0001, 0002 ...); returns the package numbers.</summary>
        static string[] Guia(int paquetes, string contenedor = "0")
        {
            string guia = "MI" + azar.Next(10000000, 99999999);
            Servidores.Sql("insert into coguias (CompaniaID, OficinaID, TransaccionID, Guia, Fecha, EstatusID, Facturado, AgregadoPor, AgregadoEn, EnviaCodigo, EnviaNombre, recibeCodigo, RecibeNombre, productoID, idruta, Peso, Piezas, FOB, Contenido, CategoriaID, Retener, PrePago)"
                + " select '01', 'MI', ifnull(max(TransaccionID),0)+1, @p0, getdate(), 'RecibidoMia', 0, 'admin', getdate(), 'S0002', 'AMAZON', 'CD1001', 'Juan Perez', 'AEREO', 'R01', 2*@p1, @p1, 10, 'Ropa', '01', 0, 0 from coguias", guia, paquetes);
            return Enumerable.Range(1, paquetes).Select(i =>
            {
                string p = guia + i.ToString("0000");
                Servidores.Sql("insert into coguiaspaquetes (CompaniaID, OficinaID, GuiaID, TransaccionID, Paquete, PaqueteNo, EstatusID, ContenedorID, AgregadoPor, AgregadoEn, Tracking, Descripcion, Contenido, Peso, Cantidad, FOB, ClienteID, SuplidorID, CategoriaID, Piezas)"
                    + " select '01', 'MI', (select TransaccionID from coguias where Guia=@p0), ifnull(max(TransaccionID),0)+1, @p1, @p2, 'RecibidoMia', @p3, 'admin', getdate(), @p1, 'Ropa', 'Ropa', 2, 1, 10, 'CD1001', 'S0002', '01', 1 from coguiaspaquetes", guia, p, i.ToString("0000"), contenedor);
                return p;
            }).ToArray();
        }

        /// <summary>Types into an editor and presses Enter.</summary>
        static void Teclear(Control editor, string texto) => Accion(() =>
        {
            editor.Text = texto;
            Control caja = editor.Controls.OfType<TextBox>().First();
            try { typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(caja, new object[] { new KeyEventArgs(Keys.Return) }); }
            catch (Exception e) { Console.WriteLine("DEBUG " + e); }
            Console.WriteLine("DEBUG lError=" + Campo<Control>(editor.FindForm(), "lError").Text);
        });

        static async Task<coEmpaque> Abrir(Sesion s)
        {
            await Entrar("admin", "admin123");
            await s.Principal();
            s.Log.cbPrintName = s.Log.cbPrintNameFact = "Etiquetas";
            s.Menu("accordionControlElement3");
            var f = await Esperar(() => Application.OpenForms.OfType<coEmpaque>().FirstOrDefault(), "VALIJAS");
            await Hasta(() => Campo<LookUpEdit>(f, "cbEmbarque").Properties.DataSource != null, "the masters");
            Accion(() => Campo<CheckedComboBoxEdit>(f, "cbCategoria").EditValue = "01"); // the packages' category, ticked
            return f;
        }

        static void Master(coEmpaque f, object transaccion) => Accion(() => Campo<LookUpEdit>(f, "cbEmbarque").EditValue = transaccion);

        static DataTable Valija(string sello) => Servidores.Sql("select c.TransaccionID, c.Numero, c.TransaccionESID, c.Cantidad, d.Paquete from coContenedores c left join coContenedoresDetalles d on d.CompaniaID=c.CompaniaID and d.TransaccionID=c.TransaccionID where c.Sello1=@p0 order by d.Paquete", sello);

        [Fact]
        public void Bag_BySeal_TakesPackagesInAndOut_AndIsSavedOnClose()
        {
            string[] a = Guia(1), b = Guia(1), c = Guia(1);
            string sello = "S" + azar.Next(100000, 999999);
            Ejecutar(async s =>
            {
                var f = await Abrir(s);
                Master(f, 1);
                Control tracking = Campo<Control>(f, "tbTracking");
                Teclear(Campo<Control>(f, "tbsello"), sello);
                foreach (string p in new[] { a[0], b[0], c[0] })
                {
                    Teclear(tracking, p);
                    await Hasta(() => Campo<Control>(f, "lPaquetes").Text == (Array.IndexOf(new[] { a[0], b[0], c[0] }, p) + 1).ToString(), "scanned " + p);
                }
                Accion(() => Campo<RadioGroup>(f, "radioGroup1").SelectedIndex = 1);
                Teclear(tracking, c[0]);
                await Hasta(() => Campo<Control>(f, "lPaquetes").Text == "2", "taken out");
                Accion(() => Campo<RadioGroup>(f, "radioGroup1").SelectedIndex = 0);
                Campo<DevExpress.XtraBars.BarButtonItem>(f, "barButtonItem1").PerformClick();
                await Hasta(() => Valija(sello).Rows.Count == 2, "the bag saved");
            });
            DataTable v = Valija(sello);
            Assert.Equal(new[] { a[0], b[0] }, v.Rows.Cast<DataRow>().Select(r => r["Paquete"].ToString()).ToArray());
            Assert.Equal(("1", "2"), (v.Rows[0]["TransaccionESID"].ToString(), v.Rows[0]["Cantidad"].ToString()));
            Assert.Equal(v.Rows[0]["TransaccionID"].ToString(), Servidores.Sql("select ContenedorID from coguiaspaquetes where Paquete=@p0", a[0]).Rows[0][0].ToString());
        }
    }
}
