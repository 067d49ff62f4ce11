using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Customization;
using sylaTro;
using Xunit;
using Xunit.Abstractions;

// WinForms under Mono is driven from one thread at a time: the tests do not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Tests.Sylatro.ProgramaPrimero", "Tests")]

namespace Tests.Sylatro
{
    /// <summary>
    /// The program's tests run first. Mono's X11 driver belongs to the thread that first makes a
    /// control, and it posts the end of a message loop with no main form (Application.Exit) to that
    /// thread; a test making a Form on the runner's thread beforehand would keep the sessions'
    /// loop from ever ending.
    /// </summary>
    public sealed class ProgramaPrimero : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> colecciones) =>
            colecciones.OrderBy(c => c.DisplayName == "Programa" ? 0 : 1);
    }

    /// <summary>
    /// The program's servers for the tests that run it: the stand-ins of stubs/Servers on
    /// 127.0.0.1, started once (or used as they are when they already listen).
    /// </summary>
    public sealed class Servidores : IDisposable
    {
        public const string Conexion = "Data Source=127.0.0.1,14330;Initial Catalog=sylaTro;User ID=sa;Password=standin";
        readonly bool iniciados;

        public Servidores()
        {
            if (Escucha(14330) && Escucha(18080)) return;
            Bash("stubs/Servers/start.sh");
            iniciados = true;
        }

        public void Dispose()
        {
            if (iniciados) Bash("stubs/Servers/start.sh stop");
        }

        static bool Escucha(int puerto)
        {
            try { using (var c = new TcpClient()) { c.Connect("127.0.0.1", puerto); return true; } }
            catch (SocketException) { return false; }
        }

        static void Bash(string comando)
        {
            var p = Process.Start(new ProcessStartInfo("bash", comando) { WorkingDirectory = Raiz(), UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string salida = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new InvalidOperationException(comando + ": " + salida);
        }

        static string Raiz()
        {
            for (var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "stubs", "Servers", "start.sh"))) return d.FullName;
            throw new DirectoryNotFoundException("stubs/Servers/start.sh");
        }

        /// <summary>A test's own setup or check, straight on the stand-in database.</summary>
        public static DataTable Sql(string sql, params object[] valores)
        {
            using (var cn = new SqlConnection(Conexion))
            using (var cmd = new SqlCommand(sql, cn))
            {
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
                cn.Open();
                var t = new DataTable();
                using (var r = cmd.ExecuteReader()) t.Load(r);
                return t;
            }
        }
    }

    [CollectionDefinition("Programa")]
    public class ProgramaColeccion : ICollectionFixture<Servidores> { }

    /// <summary>
    /// Runs the program as Program.Main does — a Courier over a new Acceso, whose constructor shows
    /// the login — on a thread of its own with a message loop. The script runs on that thread
    /// between messages (also inside the modal login and message boxes) and drives the program as a
    /// user would; when it ends, the application is closed.
    /// </summary>
    public sealed class Sesion
    {
        public Courier Courier { get; private set; }

        // One thread runs every session in turn, under the context Program.Main gives the program,
        // made here, on this thread, so that the script's awaits come back to the thread that runs it.
        static readonly BlockingCollection<Action> sesiones = new BlockingCollection<Action>();
        static readonly Thread hilo = Iniciar();
        static ContextoUI contexto;

        static Thread Iniciar()
        {
            var h = new Thread(() =>
            {
                WindowsFormsSynchronizationContext.AutoInstall = false;
                contexto = new ContextoUI();
                foreach (Action a in sesiones.GetConsumingEnumerable()) a();
            }) { IsBackground = true };
            h.SetApartmentState(ApartmentState.STA);
            h.Start();
            return h;
        }

        /// <summary>Runs one session; returns it once the program has ended.</summary>
        public static Sesion Ejecutar(Func<Sesion, Task> guion)
        {
            ExceptionDispatchInfo error = null;
            var s = new Sesion();
            var hecho = new ManualResetEventSlim();
            sesiones.Add(() =>
            {
                // A new start of the program: what an earlier session's end left in the queue
                // goes, and the screens' static Abierto flags start false again.
                Application.DoEvents();
                foreach (Type t in typeof(Courier).Assembly.GetTypes())
                    t.GetProperty("Abierto", BindingFlags.Public | BindingFlags.Static)?.SetValue(null, false);
                SynchronizationContext.SetSynchronizationContext(contexto);
                bool terminado = false;
                contexto.Post(_ => Terminar(guion(s), e => error = e, () => terminado), null);
                try
                {
                    s.Courier = new Courier(new Acceso());
                    // As Application.Run(form) does, but with no main form: Mono posts the end of
                    // the loop to the main form's window, lost once the window is gone.
                    s.Courier.Show();
                    Application.Run();
                }
                catch (Exception e) { error = error ?? ExceptionDispatchInfo.Capture(e); }
                terminado = true;
                hecho.Set();
            });
            if (!hecho.Wait(TimeSpan.FromMinutes(5))) throw new TimeoutException("the program did not end; open: " + string.Join(", ", Abiertas().Select(f => f.GetType().Name + " '" + f.Text + "'")));
            error?.Throw();
            return s;
        }

        static async Task Terminar(Task guion, Action<ExceptionDispatchInfo> fallo, Func<bool> terminado)
        {
            try { await guion; }
            catch (Exception e) { fallo(ExceptionDispatchInfo.Capture(e)); }
            // Once a message box the script answered has closed, so that the end reaches the
            // program's own loop and not the box's; again until that loop has ended (an exit taken
            // by a loop inside it, or by Courier's own FormClosing, ends only that one).
            await Task.Delay(200);
            while (!terminado()) { contexto.Post(_ => Application.Exit(), null); await Task.Delay(200); }
        }

        /// <summary>Waits, between messages, until buscar finds something.</summary>
        public static async Task<T> Esperar<T>(Func<T> buscar, string que, int segundos = 60) where T : class
        {
            var limite = DateTime.Now.AddSeconds(segundos);
            while (true)
            {
                T r = buscar();
                if (r != null) return r;
                if (DateTime.Now > limite) throw new TimeoutException("not seen: " + que + "; open: " + string.Join(", ", Abiertas().Select(f => f.GetType().Name + " '" + f.Text + "'")));
                await Task.Delay(100);
            }
        }

        public static Task Hasta(Func<bool> condicion, string que) => Esperar(() => condicion() ? "" : null, que);

        static IEnumerable<Form> Abiertas() => Application.OpenForms.Cast<Form>().ToArray();

        /// <summary>The login flyout, once it shows.</summary>
        public static Task<usLogin> Login() => Esperar(EnFlyout<usLogin>, "the login");

        /// <summary>The control of type T in a flyout that shows, or null.</summary>
        public static T EnFlyout<T>() where T : Control => Abiertas().OfType<FlyoutDialog>().Select(d => d.FlyoutControl).OfType<T>().FirstOrDefault(c => c.Visible);

        /// <summary>Waits for a flyout that shows a T.</summary>
        public static Task<T> Flyout<T>() where T : Control => Esperar(EnFlyout<T>, typeof(T).Name);

        /// <summary>Types user and password into the login and presses Entrar.</summary>
        public static async Task<usLogin> Entrar(string usuario, string clave)
        {
            usLogin l = await Login();
            Campo<Control>(l, "txLogin").Text = usuario;
            Campo<Control>(l, "txtPassword").Text = clave;
            Clic(Campo<IButtonControl>(l, "simpleButton1"));
            return l;
        }

        /// <summary>
        /// A user's action: it runs from the message loop, after the script goes on to wait, so
        /// that a window it opens modally can be waited for and answered.
        /// </summary>
        public static void Accion(Action a) => contexto.Post(_ => a(), null);

        public static void Clic(IButtonControl b) => Accion(b.PerformClick);

        /// <summary>A click on a ribbon (bar) button of a form.</summary>
        public static void Boton(object form, string item) { var b = Campo<DevExpress.XtraBars.BarItem>(form, item); Accion(b.PerformClick); }

        /// <summary>The text a control of a form shows.</summary>
        public static string Texto(object form, string control) => Campo<Control>(form, control).Text;

        /// <summary>The text of the next message box; the box is closed with respuesta.</summary>
        public static async Task<string> Mensaje(DialogResult respuesta = DialogResult.OK)
        {
            Form caja = await Esperar(() => Abiertas().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"), "a message box");
            string texto = (string)caja.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caja);
            caja.DialogResult = respuesta;
            return texto;
        }

        /// <summary>How many message loops the caller runs in: a modal window runs its own inside the one that opened it.</summary>
        public static int Bucles() => new StackTrace().GetFrames().Count(f => f.GetMethod().Name == "RunLoop" && f.GetMethod().DeclaringType == typeof(Application));

        /// <summary>Chooses the file in the open-file dialog that shows.</summary>
        public static async Task Archivo(string ruta)
        {
            Form d = await Esperar(() => Abiertas().FirstOrDefault(x => x.GetType().Name == "DialogForm" && x.Visible), "the file dialog");
            object dlg = d.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);
            // Into the file's folder first: the dialog opens in the folder it last used (kept in
            // ~/.mono/mwf_config), and refuses a file while that folder no longer exists.
            foreach (string texto in new[] { Path.GetDirectoryName(ruta), ruta })
            {
                Campo<ComboBox>(dlg, "fileNameComboBox").Text = texto;
                Campo<Button>(dlg, "openSaveButton").PerformClick();
            }
        }

        /// <summary>Sets a company parameter of the seed (read by the next login).</summary>
        public static void Parametro(string id, string valor) => Servidores.Sql("update companiaparametros set ParametroValor=@p1 where CompaniaID='01' and ParametroID=@p0", id, valor);

        /// <summary>Waits until the login is over and the main window shows.</summary>
        public Task<Courier> Principal() => Esperar(() => Courier != null && Courier.Visible ? Courier : null, "the main window");

        /// <summary>The Acceso the main window works with after the login.</summary>
        public Acceso Log => Campo<Acceso>(Courier, "Log");

        /// <summary>A click on a menu entry of the main window.</summary>
        public void Menu(string elemento)
        {
            object e = Campo<object>(Courier, elemento);
            Accion(() => e.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(e, null));
        }

        /// <summary>Sets appSettings values of the running program's config (Mono keeps them in its cached Configuration).</summary>
        public static void Ajustes(params (string clave, string valor)[] ajustes)
        {
            object sistema = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var config = (System.Configuration.Configuration)sistema.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sistema);
            foreach (var (clave, valor) in ajustes) config.AppSettings.Settings[clave].Value = valor;
        }

        /// <summary>A designer field (control, timer, ...) of a form or control.</summary>
        public static T Campo<T>(object o, string nombre)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, nombre);
        }

        /// <summary>A user's click on a row of a grid.</summary>
        public static void ClicFila(Control grid, int fila)
        {
            DataGridView g = grid.Controls.OfType<DataGridView>().First();
            var e = new DataGridViewCellMouseEventArgs(0, fila, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            Accion(() => typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { e }));
        }
    }
}
