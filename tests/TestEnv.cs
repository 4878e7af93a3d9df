using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using QuakeWarsPowerAdmin.Properties;
using Xunit;

// The program keeps static state (profiles, settings) and one UI thread, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuakeWarsPowerAdmin.Tests
{
    /// <summary>
    /// Shared helpers: the stand-ins' processes, the test profile and reflection on the forms.
    /// </summary>
    public static class TestEnv
    {
        /// <summary>The checkout's root folder (the one holding the solution).</summary>
        public static readonly string Root = FindRoot();

        static string FindRoot()
        {
            var dir = Path.GetDirectoryName(new Uri(typeof(TestEnv).Assembly.CodeBase).LocalPath);
            while (dir != null && !File.Exists(Path.Combine(dir, "QuakeWarsPowerAdmin.slnx")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        /// <summary>The folder of the built program (PBUCON and the help page lie beside it).</summary>
        public static string ProgramDir
        {
            get { return Path.GetDirectoryName(new Uri(typeof(FormEasyRemote).Assembly.CodeBase).LocalPath); }
        }

        public static int FreeUdpPort()
        {
            using (var u = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)u.Client.LocalEndPoint).Port;
        }

        public static int FreeTcpPort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Starts the game server stand-in on a free UDP port of 127.0.0.1.</summary>
        public static GameServer StartGameServer(string password = "secret", string args = "")
        {
            return new GameServer(FreeUdpPort(), password, args);
        }

        /// <summary>
        /// Starts the stand-in on a copy of its data file with pairs of text replaced (each must be
        /// in it), on the given port or a free one.
        /// </summary>
        public static GameServer StartGameServer(string[] data, string args = "", int port = 0)
        {
            string text = File.ReadAllText(Path.Combine(Root, "stubs", "GameServer", "bin", "Debug", "net48", "gameserver.data"));
            for (int i = 0; i < data.Length; i += 2)
            {
                Assert.Contains(data[i], text);
                text = text.Replace(data[i], data[i + 1]);
            }
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            try
            {
                return new GameServer(port != 0 ? port : FreeUdpPort(), "secret", "--data \"" + file + "\" " + args);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Makes gs the only saved profile and the active one, and writes the profile file, so a
        /// main window started next reads it back.
        /// </summary>
        public static void UseProfile(GameServer gs, string profile = "test")
        {
            var p = new ServerCfgStruct();
            p.Profile = profile;
            p.HOST = "127.0.0.1";
            p.Port = gs.Port;
            p.Rcon = gs.Password;
            ServerCfg.serverList.Clear();
            ServerCfg.serverList.Add(p);
            ServerCfg.activeServerProfile = p;
            ServerCfg.WriteServerList();
        }

        /// <summary>Settings under which a main window starts without reaching out or auto-connecting.</summary>
        public static void SafeSettings()
        {
            var s = Settings.Default;
            s.CheckVersion = false;
            s.ProgsHost = "127.0.0.1:1";
            s.LoadProfileAtStartup = false;
            s.IrcAtStartup = false;
            s.AutoConnectUcon = false;
            s.GlobalStats = false;
            s.PingServer = false;
            s.Save();
        }

        public static T Get<T>(object o, string field)
        {
            return (T)Member(o.GetType(), field).GetValue(o);
        }

        public static void Set(object o, string field, object value)
        {
            Member(o.GetType(), field).SetValue(o, value);
        }

        public static object Call(object o, string method, params object[] args)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var m = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m != null)
                    return m.Invoke(o, args);
            }
            throw new MissingMethodException(o.GetType().Name, method);
        }

        static FieldInfo Member(Type t, string field)
        {
            for (; t != null; t = t.BaseType)
            {
                var f = t.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (f != null)
                    return f;
            }
            throw new MissingFieldException(field);
        }

        /// <summary>Waits until cond holds, polling; false after ms.</summary>
        public static bool WaitUntil(Func<bool> cond, int ms = 15000)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                if (cond())
                    return true;
                Thread.Sleep(100);
            }
            return cond();
        }
    }

    /// <summary>A process run under mono whose standard output is collected line by line.</summary>
    public class MonoProcess : IDisposable
    {
        readonly List<string> output = new List<string>();
        public Process Process;

        public MonoProcess(string exe, string args)
        {
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.WorkingDirectory = Path.GetDirectoryName(exe);
            Process = new Process { StartInfo = psi };
            Process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.Add(e.Data); };
            Process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (output) output.Add(e.Data); };
            Process.Start();
            Process.BeginOutputReadLine();
            Process.BeginErrorReadLine();
        }

        /// <summary>The lines printed so far.</summary>
        public List<string> Output
        {
            get { lock (output) return new List<string>(output); }
        }

        public bool WaitForOutput(string contains, int ms = 10000)
        {
            return TestEnv.WaitUntil(() => Output.Any(l => l.Contains(contains)), ms);
        }

        public void Dispose()
        {
            try
            {
                if (!Process.HasExited)
                    Process.Kill();
                Process.WaitForExit(5000);
            }
            catch (InvalidOperationException) { }
        }
    }

    /// <summary>The game server stand-in (stubs/GameServer) on 127.0.0.1.</summary>
    public class GameServer : MonoProcess
    {
        public readonly int Port;
        public readonly string Password;

        public GameServer(int port, string password, string args)
            : base(Path.Combine(TestEnv.Root, "stubs", "GameServer", "bin", "Debug", "net48", "GameServer.exe"),
                   port + " " + password + " " + args)
        {
            Port = port;
            Password = password;
            if (!WaitForOutput("listening on"))
                throw new InvalidOperationException("game server stand-in did not start: " + string.Join("\n", Output));
        }
    }

    /// <summary>
    /// A form on the tests' one UI thread, which runs a message loop for all tests. Do waits for
    /// the action; Post does not, for actions that open a modal dialog.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        static Control marshal;
        static readonly object gate = new object();

        public Form Form;

        static Control Marshal
        {
            get
            {
                lock (gate)
                {
                    if (marshal == null || marshal.IsDisposed)
                    {
                        var ready = new ManualResetEvent(false);
                        var t = new Thread(() =>
                        {
                            var c = new Control();
                            c.CreateControl();
                            var h = c.Handle;
                            marshal = c;
                            ready.Set();
                            Application.Run();
                        });
                        t.SetApartmentState(ApartmentState.STA);
                        t.IsBackground = true;
                        t.Start();
                        ready.WaitOne();
                    }
                    return marshal;
                }
            }
        }

        /// <summary>
        /// Saves the test-safe settings, makes the form on the UI thread and shows it; with
        /// waitShown, returns once its Load has run.
        /// </summary>
        public static Ui Start(Func<Form> make, bool waitShown = true)
        {
            TestEnv.SafeSettings();
            var ui = new Ui();
            var shown = new ManualResetEvent(false);
            Marshal.Invoke((Action)(() =>
            {
                ui.Form = make();
                ui.Form.Shown += (s, e) => shown.Set();
            }));
            Marshal.BeginInvoke((Action)(() => ui.Form.Show()));
            if (waitShown && !shown.WaitOne(60000))
                throw new TimeoutException("the window was not shown");
            return ui;
        }

        public void Do(Action a)
        {
            Marshal.Invoke(a);
        }

        public T Do<T>(Func<T> f)
        {
            return (T)Marshal.Invoke(f);
        }

        public void Post(Action a)
        {
            Marshal.BeginInvoke(a);
        }

        public bool WaitFor(Func<bool> cond, int ms = 15000)
        {
            return TestEnv.WaitUntil(() => Do(cond), ms);
        }

        /// <summary>True while one of the form's background workers runs (call it on the UI thread).</summary>
        public bool WorkersBusy()
        {
            return Form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(System.ComponentModel.BackgroundWorker))
                .Any(f => ((System.ComponentModel.BackgroundWorker)f.GetValue(Form)).IsBusy);
        }

        /// <summary>Waits until the form's background reads are done, so a stopped server doesn't make them fail.</summary>
        public bool WaitIdle(int ms = 30000)
        {
            return WaitFor(() => !WorkersBusy(), ms);
        }

        /// <summary>
        /// Waits for a modal window to open, closes it with answer and returns its caption and
        /// texts (null when none opened).
        /// </summary>
        public string CloseDialog(DialogResult answer, int ms = 5000)
        {
            string text = null;
            TestEnv.WaitUntil(() => Do(() =>
            {
                var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && x.Visible);
                if (f == null)
                    return false;
                text = f.Text + "|" + Texts(f);
                f.DialogResult = answer;
                return true;
            }), ms);
            return text;
        }

        /// <summary>The texts a dialog shows: its controls' and its own string fields (a message box keeps its message in one).</summary>
        static string Texts(Control c)
        {
            var parts = new List<string>();
            foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (f.FieldType == typeof(string))
                    parts.Add((string)f.GetValue(c));
            foreach (Control child in c.Controls)
                parts.Add(child.Text);
            return string.Join("|", parts.Where(p => !string.IsNullOrEmpty(p)));
        }

        public void Dispose()
        {
            Do(() =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                    f.DialogResult = DialogResult.Cancel;
            });
            Do(() =>
            {
                Form.Close();
                Form.Dispose();
                foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                    f.Dispose();
            });
        }
    }
}
