/*
 * Runs the whole program from its login to its main window and checks what a user would see there.
 * Each test seeds the database through Servidores.Sql and then runs the program inside Ejecutar.
 * Inside, it drives the screens with Entrar, Hasta, Esperar and Mensaje, and it reaches private
 * controls by name through Campo. Two tests await a task that never completes, so Ejecutar returns
 * only once the program itself ends; their asserts run afterwards on locals captured inside the
 * delegate. The shared "Programa" collection keeps xUnit from running these tests in parallel with
 * the other class that drives the same program.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using sylaTro;
using Xunit;
using static Tests.Sylatro.Sesion;

namespace Tests.Sylatro
{
    /// <summary>
    /// The start and the main window (jobs 1-9 of the notes' inventory), through the program as
    /// Program.Main starts it, against the stand-in servers; the seed's user is admin / admin123.
    /// </summary>
    [Collection("Programa")]
    public class ProgramaTests
    {
        /// <summary>
        /// Takes the first 8 hex digits of a new GUID, so ids stay unique across runs against the
        /// same database; for example "cambio" becomes "cambio" followed by 8 hex digits, 14
        /// characters in all.
        /// </summary>
        static string Nuevo(string prefijo) => prefijo + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// The user is active, has the ADMIN role, is in office MI, and its name equals its id;
        /// cambiar goes into CambiarPassword, where 1 makes the login demand a new password.
        /// </summary>
        static void Usuario(string id, string compania, string clave, int cambiar) =>
            Servidores.Sql("insert into SeUsuarios (UsuarioID, UsuarioNombre, CompaniaID, OficinaID, Contrasena, CambiarPassword, RolID, Estatus) values (@p0, @p0, @p1, 'MI', @p2, @p3, 'ADMIN', 'Activo')", id, compania, clave, cambiar);

        [Fact]
        public void LogIn_OpensTheMainWindowWithTheUsersCompanyAndMenu()
        {
            Ejecutar(async s =>
            {
                await Entrar("admin", "admin123");
                await s.Principal();
                // One tuple holds the login flag, user, company and office, so a failure reports
                // all four values together.
                Assert.Equal((true, "admin", "01", "MI"), (s.Log.Logueado, s.Log.usuarioID, s.Log.CompaniaID, s.Log.OficinaID));
                // Seed: Returns present, WareHouse absent, ProcesoDigitacion 1; app.config: OCR set, CFS 0.
                foreach (string e in new[] { "accordionControlElement8", "accordionControlElement32", "accordionControlElement26", "accordionControlElement28", "accordionControlElement2", "accordionControlElement20", "accordionControlElement21" })
                    Assert.True(Campo<DevExpress.XtraBars.Navigation.AccordionControlElement>(s.Courier, e).Visible, e);
            });
        }

        [Fact]
        public void LogIn_IsRefusedWithAnEmptyOrWrongPassword()
        {
            Ejecutar(async s =>
            {
                // Entrar returns the login control even when the login is refused, and it is kept
                // so its fields can be inspected after both attempts.
                usLogin l = await Entrar("admin", "");
                // The empty password is shown only as a MistyRose tint on the field, so the test
                // polls the colour instead of waiting for a message box.
                await Hasta(() => Campo<Control>(l, "txtPassword").BackColor == Color.MistyRose, "the empty password marked");
                await Entrar("admin", "otra");
                Assert.Equal("Usuario o contraseña incorrectos.", await Mensaje());
                // After a wrong password the login stays visible and the session is not logged in.
                Assert.False(l.LogL.Logueado);
                Assert.True(l.Visible);
            });
        }

        [Fact]
        public void AutoLogin_LogsInWithTheSettingsUserAndItsStoredPassword()
        {
            Ajustes(("AutoLogin", "1"), ("UsuarioID", "admin"), ("UsuarioPass", "0x61646D696E313233")); // what dbo.f_DesencriptarContrasenia takes: admin123
            // The finally block sets AutoLogin back to 0 and clears the stored user, so the later
            // tests in the collection see the login screen again.
            try
            {
                Ejecutar(async s =>
                {
                    // With AutoLogin set to 1 the main window comes up without Entrar ever being
                    // called.
                    await s.Principal();
                    Assert.Equal((true, "admin"), (s.Log.Logueado, s.Log.usuarioID));
                });
            }
            finally { Ajustes(("AutoLogin", "0"), ("UsuarioID", ""), ("UsuarioPass", "")); }
        }

        [Fact]
        public void ForcedPasswordChange_StoresTheNewPasswordThenLogsInWithIt()
        {
            string u = Nuevo("cambio");
            // The user starts with CambiarPassword set to 1, which is what brings up
            // FrmCambiarPassword after the first login.
            Usuario(u, "01", "vieja", 1);
            Ejecutar(async s =>
            {
                await Entrar(u, "vieja");
                FrmCambiarPassword f = await Esperar(() => Application.OpenForms.OfType<FrmCambiarPassword>().FirstOrDefault(), "the password change");
                Campo<Control>(f, "txtNueva").Text = "nueva1";
                Campo<Control>(f, "txtConfirmar").Text = "nueva1";
                Clic(Campo<IButtonControl>(f, "btnAceptar"));
                // The test waits for disposal because accepting a valid change closes and disposes
                // the form.
                await Hasta(() => f.IsDisposed, "the password change closed");
                usLogin l = await Login();
                // After the change, the program returns to the login with the user id kept and the
                // password field emptied, so the new password has to be typed.
                Assert.Equal((u, ""), (Campo<Control>(l, "txLogin").Text, Campo<Control>(l, "txtPassword").Text));
                await Entrar(u, "nueva1");
                await s.Principal();
                Assert.Equal(u, s.Log.usuarioID);
            });
            // This runs after the program has ended; the bit column reads "False" once the forced
            // change has been cleared.
            Assert.Equal("False", Servidores.Sql("select CambiarPassword from SeUsuarios where UsuarioID=@p0", u).Rows[0][0].ToString());
        }

        [Fact]
        public void CompanyChoice_WhenUsuarioCompaniaIs1_TakesTheClickedCompanyAndItsMiamiOffice()
        {
            string u = Nuevo("multi");
            // u is "multi" followed by 8 hex digits, so Substring(5, 6) takes the first 6 hex
            // digits as a fresh company id; for example "multi3fa9c21b" gives "3fa9c2".
            string cia = u.Substring(5, 6);
            Servidores.Sql("insert into compania (CompaniaID, CompaniaNombre) values (@p0, 'Otra')", cia);
            // UsuarioCompania set to '1' on the user's own company is the setting under which the
            // login lists the companies instead of entering directly.
            Servidores.Sql("insert into companiaparametros (CompaniaID, ParametroID, ParametroValor, Estatus) values (@p0, 'UsuarioCompania', '1', 'Activo')", cia);
            Usuario(u, cia, "clave", 0);
            // The user is linked to two companies, '01' and the new one, so the list must show
            // exactly 2 rows.
            Servidores.Sql("insert into SeUsuariosCompanias (UsuarioId, CompaniaID) values (@p0, '01'), (@p0, @p1)", u, cia);
            Ejecutar(async s =>
            {
                usLogin l = await Entrar(u, "clave");
                var grid = Campo<DevExpress.XtraGrid.GridControl>(l, "gridControl1");
                // The pattern match guards the cast while the grid's view is not yet built; the
                // wait ends only when the flyout is open and both rows are loaded.
                await Hasta(() => Campo<Control>(l, "flyoutPanel1").Visible && grid.MainView is DevExpress.XtraGrid.Views.Grid.GridView v && v.RowCount == 2, "the company list");
                var vista = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                // The row order is not assumed, so the row whose CompaniaID is "01" is looked up
                // by its value.
                int fila = Enumerable.Range(0, 2).First(i => vista.GetRowCellValue(i, "CompaniaID").ToString() == "01");
                ClicFila(grid, fila);
                await s.Principal();
                // The session takes the clicked company '01', not the user's home company,
                // together with office MI.
                Assert.Equal((u, "01", "MI"), (s.Log.usuarioID, s.Log.CompaniaID, s.Log.OficinaID));
            });
        }

        [Fact]
        public void ExitFromTheLogin_EndsTheProgramWithoutLoggingIn()
        {
            Sesion s = Ejecutar(async x =>
            {
                usLogin l = await Login();
                // The click on simpleButton2 ends the program from the login screen.
                Clic(Campo<IButtonControl>(l, "simpleButton2"));
                await new TaskCompletionSource<bool>().Task; // the program ends here
            });
            // s.Log is read after the program has ended, and it still records that no login
            // happened.
            Assert.False(s.Log.Logueado);
        }

        /// <summary>The texts of a form's controls and the captions of its bar items.</summary>
        static string[] Captions(Form f)
        {
            // The lambda starts as null so that its own body can refer to it; it then walks every
            // nested control depth-first and collects each Text.
            Func<Control, System.Collections.Generic.IEnumerable<string>> textos = null;
            textos = c => new[] { c.Text }.Concat(c.Controls.Cast<Control>().SelectMany(textos));
            // Bar items are not controls, so they are found by reflecting over the form's private
            // instance fields of a BarItem type; a null field yields "".
            var barras = f.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Where(x => typeof(DevExpress.XtraBars.BarItem).IsAssignableFrom(x.FieldType)).Select(x => ((DevExpress.XtraBars.BarItem)x.GetValue(f))?.Caption ?? "");
            return textos(f).Concat(barras).ToArray();
        }

        [Fact]
        public void Menu_OpensEachScreenAsOneMdiChild()
        {
            // Each accordion element name is paired with the exact form type that clicking it must
            // open as an MDI child.
            var pantallas = new (string elemento, Type tipo)[]
            {
                ("accordionControlElement8", typeof(Receiving)), ("accordionControlElement32", typeof(sylaTro.ralteniaOcrReciving)),
                ("accordionControlElement26", typeof(dxDigitacion)), ("accordionControlElement28", typeof(dxWarehouse)),
                ("accordionControlElement2", typeof(Form1)), ("accordionControlElement3", typeof(coEmpaque)),
                ("accordionControlElement29", typeof(coUbicacion)), ("accordionControlElement4", typeof(coEmbarque)),
                ("accordionControlElement5", typeof(Rastreo)), ("accordionControlElement20", typeof(returns)),
                ("accordionControlElement21", typeof(coCajas)), ("accordionControlElement33", typeof(PCM)),
                ("accordionControlElement34", typeof(UpdateContenido)),
            };
            Ejecutar(async s =>
            {
                await Entrar("admin", "admin123");
                Courier c = await s.Principal();
                foreach (var (elemento, tipo) in pantallas)
                {
                    s.Menu(elemento);
                    // The match uses GetType() ==, so a subclass of the expected type would not
                    // count.
                    Form f = await Esperar(() => c.MdiChildren.FirstOrDefault(x => x.GetType() == tipo && x.Visible), tipo.Name);
                    Assert.Same(c, f.MdiParent);
                    // The company's settings name Form1's captions (a missing one reads "null"); VALIJAS chooses NORMAL.
                    if (f is Form1) Assert.DoesNotContain(Captions(f), t => t.Contains("null"));
                    if (f is coEmpaque && Campo<CheckedComboBoxEdit>(f, "cbCategoria") is var cat) Assert.Equal("NORMAL", cat.Properties.GetDisplayText(cat.EditValue));
                    // A second click on the same entry while its screen is open must not open
                    // another copy; the program answers with the message "debe Cerrar la Pantalla"
                    // instead.
                    s.Menu(elemento);
                    Assert.Equal("debe Cerrar la Pantalla", await Mensaje());
                    // The next entry is clicked once the box's loop has ended, as a user can only do:
                    // opened from inside it, Form1 failed in Mono's MDI code and the program ended.
                    int dentro = Bucles();
                    // Bucles counts the running message loops, so a count below the one taken here
                    // means the box's loop has finished.
                    await Hasta(() => Bucles() < dentro, "the message box closed");
                    // Exactly one child of the type proves that the second click opened nothing.
                    Assert.Single(c.MdiChildren, x => x.GetType() == tipo);
                    f.Close();
                }
                // After all 13 screens have been opened and closed, no MDI child may remain.
                Assert.Empty(c.MdiChildren);
            });
        }

        [Fact]
        public void LabelPrinter_ChosenInTheMenu_IsSelectedAgainByTheNextStart()
        {
            string impresora = PrinterSettings.InstalledPrinters.Cast<string>().FirstOrDefault();
            // The first installed printer is used; if none is installed the test fails here with
            // the message.
            Assert.True(impresora != null, "no printer installed (CI adds the CUPS queue 'Etiquetas')");
            // Resetting the registry value to "No Selecionado" makes the first start show no
            // printer chosen, which the next asserts check.
            Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\melsaRoPrintEtiqueta", "melsaRoPrintEtiqueta", "No Selecionado");
            Ejecutar(async s =>
            {
                await Entrar("admin", "admin123");
                await s.Principal();
                var cb = Campo<ComboBoxEdit>(s.Courier, "cbPrintName");
                Assert.Null(cb.SelectedItem);
                cb.SelectedItem = impresora;
                // Choosing an item in the combo updates s.Log.cbPrintName at once.
                Assert.Equal(impresora, s.Log.cbPrintName);
            });
            // This is a second start of the program in the same test, with no input about
            // printers; it must come up with the same printer selected.
            Ejecutar(async s =>
            {
                await Entrar("admin", "admin123");
                await s.Principal();
                Assert.Equal(impresora, Campo<ComboBoxEdit>(s.Courier, "cbPrintName").SelectedItem);
                Assert.Equal(impresora, s.Log.cbPrintName);
            });
        }

        [Fact]
        public void DailyCount_ShowsTheUsersPackagesOfToday()
        {
            string u = Nuevo("cuenta");
            Usuario(u, "01", "clave", 0);
            // Three packages are added today under user u, with GuiaID 0 to 2 and package names
            // u+0 to u+2.
            for (int i = 0; i < 3; i++)
                Servidores.Sql("insert into coguiaspaquetes (CompaniaID, OficinaID, GuiaID, Paquete, AgregadoPor, AgregadoEn) values ('01', 'MI', @p0, @p1, @p2, getdate())", i, u + i, u);
            Ejecutar(async s =>
            {
                await Entrar(u, "clave");
                await s.Principal();
                // Setting timer1 to 50 ms makes the menu's daily count refresh almost at once
                // instead of on the timer's own schedule.
                Campo<Timer>(s.Courier, "timer1").Interval = 50;
                var item = Campo<DevExpress.XtraBars.Navigation.AccordionControlElement>(s.Courier, "accordionControlElement17");
                await Hasta(() => item.Text.StartsWith("Digitados al Dia :"), "the daily count");
                // The exact text is checked, including the trailing space, and it must count the 3
                // packages seeded above.
                Assert.Equal("Digitados al Dia :3 Paquetes ", item.Text);
            });
        }

        [Fact]
        public void Closing_TheMainWindow_ClosesItsScreensAndEndsTheProgram()
        {
            // These locals are declared outside the delegate so they can be checked after the
            // program has ended.
            Courier principal = null;
            PCM pantalla = null;
            Ejecutar(async s =>
            {
                await Entrar("admin", "admin123");
                principal = await s.Principal();
                s.Menu("accordionControlElement33");
                pantalla = await Esperar(() => principal.MdiChildren.OfType<PCM>().FirstOrDefault(), "PMC");
                Accion(principal.Close);
                await new TaskCompletionSource<bool>().Task; // the program ends here, as the user closes it
            });
            // Closing the main window disposes both the window and its open PCM screen.
            Assert.True(principal.IsDisposed && pantalla.IsDisposed);
        }
    }
}
