/*
 * Drives the program's forms from tests. Ui runs each test body on one STA thread, where it
 * dismisses message boxes and records their text. Members reaches private handlers, fields and the
 * static GlobalSettings properties by reflection. Erp builds a database, a session and helper
 * servers for each fixture. A test opens a form with Erp.Open inside Ui.Run, presses handlers with
 * Press, then checks rows through Rows or files through WaitForText. Ui.Messages and the current
 * directory are process-wide, and parallel test runs are switched off, so only one test touches
 * them at a time.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using SqlServerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EksportImport.Tests
{
    /// <summary>
    /// Runs WinForms work on one thread and closes each message box as it opens, recording its text.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Work for the single UI thread. The consuming loop never ends, and the thread is a
        /// background thread, so it does not keep the test process alive.
        /// </summary>
        static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
        /// <summary>
        /// Texts of the boxes closed since the last Erp.Open cleared the list. The list is written
        /// on the UI thread and read by tests after Run returns.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action a in Queue.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            // The apartment must be chosen before Start, and WinForms and modal message loops
            // expect STA.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Blocks the caller until the action ends on the UI thread. Any exception the action
        /// raised is rethrown with its original stack, so an Assert failing inside the action fails
        /// the test.
        /// </summary>
        public static void Run(Action action)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            Queue.Add(() =>
            {
                // The timer is created on the UI thread, so its ticks run there every 50 ms even
                // inside a modal box's message loop. This lets CloseMessageBoxes dismiss the box
                // and MessageBox.Show return.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => CloseMessageBoxes();
                timer.Start();
                try { action(); }
                catch (Exception e) { error = e; }
                finally { timer.Dispose(); done.Set(); }
            });
            // After two minutes the test fails here, but the action still holds the UI thread, and
            // any later Run queues behind it.
            Assert.True(done.Wait(TimeSpan.FromMinutes(2)), "the form did not return");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        static void CloseMessageBoxes()
        {
            // ToList copies the matches first, because closing a form removes it from
            // Application.OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                f.Close();
            }
        }

        /// <summary>
        /// A fragment matches any box shown since the last Open, not only the latest one.
        /// </summary>
        public static bool Said(string text)
        {
            return Messages.Any(m => m.Contains(text));
        }
    }

    /// <summary>Private members of the program's forms, reached as the designer's wiring reaches them.</summary>
    public static class Members
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// A misspelt field name leaves GetField null and throws NullReferenceException. A wrong T
        /// throws InvalidCastException.
        /// </summary>
        public static T Get<T>(this object o, string field)
        {
            return (T)o.GetType().GetField(field, All).GetValue(o);
        }

        public static object Call(this object o, string method, params object[] args)
        {
            // Overloads are told apart only by parameter count; argument types are not matched.
            MethodInfo m = o.GetType().GetMethods(All).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            // The handler's own exception is unwrapped from TargetInvocationException and rethrown
            // with its stack.
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        public static void Press(this object o, string handler)
        {
            // Calls a handler as a click would, with the form itself as sender, so the handler
            // must take exactly two parameters.
            o.Call(handler, o, EventArgs.Empty);
        }

        public static void Session(string property, object value)
        {
            // GlobalSettings is found by name in the program's assembly, and its static property
            // is set with a null target.
            typeof(FrmImpExp).Assembly.GetType("EksportImport.GlobalSettings").GetProperty(property).SetValue(null, value);
        }

        public static object Session(string property)
        {
            return typeof(FrmImpExp).Assembly.GetType("EksportImport.GlobalSettings").GetProperty(property).GetValue(null);
        }
    }

    /// <summary>
    /// A fresh demo ERP database behind the SQL Server stand-in on its own port, and the session the
    /// ERP's start arguments give. The rates server stand-in, reached through http_proxy, runs and stops
    /// with it. The connection pool holds two connections, so one that the program keeps open shows.
    /// </summary>
    public class Erp : IDisposable
    {
        public static readonly string Root = FindRoot();
        public static readonly string StubsOut = Environment.GetEnvironmentVariable("STUBS_OUT") ?? Path.GetTempPath();
        /// <summary>
        /// One port serves the whole run, since http_proxy is set once from it. Each fixture's
        /// rates server listens on it in turn.
        /// </summary>
        static readonly int NbpPort = FreePort();
        readonly TdsServer server;
        readonly List<Process> processes = new List<Process>();
        public readonly string Dir;
        public readonly string Conn;
        public readonly Process Rates;

        static Erp()
        {
            // The program's HTTP requests go to the rates server, while no_proxy keeps loopback
            // addresses direct.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + NbpPort);
            Environment.SetEnvironmentVariable("no_proxy", "127.0.0.1,localhost");
        }

        public Erp()
        {
            Dir = Path.Combine(Path.GetTempPath(), "eksportimport-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            // The current directory is process-wide. Moving it here makes relative paths the
            // program writes land in this fixture's folder.
            Directory.SetCurrentDirectory(Dir);
            Engine engine = new Engine(Path.Combine(Dir, "erp.sqlite"));
            // The schema script runs before demo.sql, so its tables exist for the demo rows.
            engine.RunScript(File.ReadAllText(Path.Combine(Root, "src", "Sql", "EksportImport.sql")));
            engine.RunScript(File.ReadAllText(Path.Combine(Root, "stubs", "demo.sql")));
            int port = FreePort();
            server = new TdsServer(engine, port);
            server.Start();
            Conn = "Data Source=localhost," + port + ";USER ID=demo;Password=demo;Initial Catalog=ERP;app='EksportImport';Connect Timeout=5;Max Pool Size=2";
            // Values pair with names by position: IdUzytkownika gets "3000001" and ZakresDo gets
            // "7777", all as strings.
            string[] ids = "1,1,225,3000001,7555,7777,4,22".Split(',');
            string[] names = { "IdFirmy", "IdMagazynu", "IdObiektu", "IdUzytkownika", "ZakresOd", "ZakresDo", "Kontekst", "IdNadrzednego" };
            for (int i = 0; i < ids.Length; i++) Members.Session(names[i], ids[i]);
            Members.Session("Server", "localhost");
            Members.Session("BazaDanych", "ERP");
            Members.Session("Conn", Conn);
            Members.Session("FormatKS", false);
            Rates = Server(Path.Combine(Root, "stubs", "nbp_server.py") + " " + NbpPort, NbpPort, null);
        }

        public void Dispose()
        {
            // Kill throws InvalidOperationException for a process that has already exited, such as
            // a rates server a test killed. That process is skipped and the rest are still
            // stopped.
            foreach (Process p in processes) { try { p.Kill(); p.WaitForExit(); } catch (InvalidOperationException) { } }
            server.Dispose();
        }

        /// <summary>The main window with the modules unlocked as a matching licence would unlock them.</summary>
        public FrmImpExp Open(string flags = "1,1,1,1,1")
        {
            // Clearing here makes Ui.Said see only this form's boxes.
            Ui.Messages.Clear();
            FrmImpExp form = new FrmImpExp();
            // The array is wrapped in object[] so it arrives as one string[] argument; passed
            // bare, it would spread over params as six arguments. With the default flags it is
            // {"1234567890","1","1","1","1","1"}.
            form.Call("KonfiguracjaModulow", new object[] { ("1234567890," + flags).Split(',') });
            return form;
        }

        public string InDir(string name)
        {
            return Path.Combine(Dir, name);
        }

        public void Exec(string sql)
        {
            // Each call opens its own connection and returns it to the pool on dispose, so no
            // connection is held between calls.
            using (SqlConnection c = new SqlConnection(Conn))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        public List<object[]> Rows(string sql)
        {
            List<object[]> rows = new List<object[]>();
            using (SqlConnection c = new SqlConnection(Conn))
            {
                c.Open();
                using (SqlDataReader r = new SqlCommand(sql, c).ExecuteReader())
                {
                    while (r.Read())
                    {
                        object[] row = new object[r.FieldCount];
                        // NULL columns come back as DBNull.Value.
                        r.GetValues(row);
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        /// <summary>Starts a python3 server (rates, SMTP, FTP) that stops with this database.</summary>
        public Process Server(string arguments, int port, System.Text.StringBuilder output)
        {
            Process p = Python(arguments, output);
            // The process is registered before the wait, so Dispose kills it even if WaitForPort
            // times out.
            processes.Add(p);
            WaitForPort(port);
            return p;
        }

        static Process Python(string arguments, System.Text.StringBuilder output)
        {
            ProcessStartInfo info = new ProcessStartInfo("/usr/bin/python3", "-u " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            Process p = Process.Start(info);
            // Both streams are read even with no builder, so the child never blocks on a full
            // pipe. Lines arrive on pool threads, so appends are locked.
            DataReceivedEventHandler append = (s, e) => { if (output != null && e.Data != null) lock (output) output.AppendLine(e.Data); };
            p.OutputDataReceived += append;
            p.ErrorDataReceived += append;
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        public static int FreePort()
        {
            // Binding port 0 lets the system pick a free loopback port, which is read back and
            // released.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static void WaitForPort(int port)
        {
            // Waits about ten seconds: 100 tries 100 ms apart.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new TimeoutException("nothing listens on port " + port);
        }

        /// <summary>
        /// Polls about ten seconds. On timeout it returns whatever the file holds, or an empty
        /// string, so the caller's assertion shows the content instead of throwing.
        /// </summary>
        public static string WaitForText(string path, string text)
        {
            for (int i = 0; i < 100; i++)
            {
                if (System.IO.File.Exists(path))
                {
                    string content = System.IO.File.ReadAllText(path);
                    if (content.Contains(text)) return content;
                }
                Thread.Sleep(100);
            }
            return System.IO.File.Exists(path) ? System.IO.File.ReadAllText(path) : "";
        }

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }
}
