/*
 * Drives the remote-admin program's main window through its ucon features against a game server
 * and a ucon client started as real processes, with a local web server used for the external IP
 * and version checks. Connected.Start is the common entry: it accepts the client's licence
 * agreement, writes the ucon settings, opens the main window and waits until it is both connected
 * and using ucon. Actions run on the UI thread through Ui.Do, or through Ui.Post when the action
 * opens a modal dialog that CloseDialog must then answer. Most checks wait on lines the game
 * server prints as it receives commands.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using QuakeWarsPowerAdmin.Properties;
using Xunit;

namespace QuakeWarsPowerAdmin.Tests
{
    /// <summary>
    /// A main window connected to the game server stand-in, with the ucon settings of these tests.
    /// </summary>
    internal static class Connected
    {
        /// <summary>
        /// Starts a main window (its ucon login qwpa/uconpw on free ports) and connects it to gs
        /// through the server window. The working folder is the program's, where PBUCON lies.
        /// </summary>
        public static Ui Start(GameServer gs, Action settings = null)
        {
            // The relative PBUCON paths used here and in the tests resolve against this folder, so
            // it is set before anything touches them.
            Environment.CurrentDirectory = TestEnv.ProgramDir;
            AcceptAgreement();
            TestEnv.UseProfile(gs, "ucon");
            var ui = Ui.Start(() =>
            {
                Settings.Default.UconUsername = "qwpa";
                Settings.Default.UconPassword = "uconpw";
                Settings.Default.UconExternalIp = "127.0.0.1";
                // Two separate calls, so the stream port and the command port are each taken from
                // a free UDP port.
                Settings.Default.UconExternalPort = TestEnv.FreeUdpPort().ToString();
                Settings.Default.UconCommandPort = TestEnv.FreeUdpPort().ToString();
                if (settings != null)
                    settings();
                Settings.Default.Save();
                return new FormEasyRemote();
            });
            var main = (FormEasyRemote)ui.Form;
            ui.Do(() =>
            {
                main.frmServer.Show();
                // Selects the first server entry so that the Connect press below acts on it.
                main.frmServer.treeViewServer.SelectedNode = main.frmServer.treeViewServer.Nodes[0];
            });
            // Posted rather than run with Do: connecting can open a dialog (the missing-settings
            // warning answered in one test after Start returns), and a blocking call would wait on
            // it.
            ui.Post(() => TestEnv.Get<Button>(main.frmServer, "buttonConnect").PerformClick());
            // Both the connection flag and the ucon-use flag must come up, each within 30 seconds,
            // before the window counts as ready.
            Assert.True(ui.WaitFor(() => main.connected, 30000));
            Assert.True(ui.WaitFor(() => main.frmUconControl.uconUse, 30000));
            Idle(ui);
            return ui;
        }

        /// <summary>
        /// PunkBuster's licence agreement, accepted the way a user does for the tests that need
        /// streaming: the ucon client (stand-in) is run with the agreement arguments of the ucon
        /// window and "I Agree" is typed on its input; it records the acceptance beside itself.
        /// </summary>
        public static void AcceptAgreement()
        {
            // Runs the client from the program folder with the same fixed arguments the window
            // passes for the agreement prompt; stdin and stdout are redirected so the answer can
            // be typed and the reply read.
            var psi = new ProcessStartInfo(Path.GetFullPath(Path.Combine("PBUCON", "pbucon.exe")), "server=1  myaddr=1 login=1 password=1");
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = psi.RedirectStandardOutput = true;
            using (var p = Process.Start(psi))
            {
                p.StandardInput.WriteLine("I Agree");
                // ReadToEnd returns only when the client closes its output, so the acceptance
                // message must be in the full output, not only in the first line.
                Assert.Contains("The agreement was accepted.", p.StandardOutput.ReadToEnd());
            }
        }

        /// <summary>Waits until the main window's background reads are done.</summary>
        public static void Idle(Ui ui)
        {
            Assert.True(ui.WaitIdle());
        }

        /// <summary>Clicks a button of a form (by field name) on the UI thread.</summary>
        public static void Click(Ui ui, object form, string button)
        {
            ui.Do(() => TestEnv.Get<Button>(form, button).PerformClick());
        }

        /// <summary>Waits for a dialog of type T to be open and returns it.</summary>
        public static T Dialog<T>(Ui ui) where T : Form
        {
            T dlg = null;
            // The assignment inside the predicate keeps the first visible form of type T, so the
            // wait ends with the dialog already in hand; hidden forms of that type are ignored.
            Assert.True(ui.WaitFor(() => (dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null, 10000));
            return dlg;
        }

        /// <summary>
        /// Sends a marker command and waits for it, so every command sent before it has been seen.
        /// </summary>
        public static void Settle(Ui ui, GameServer gs)
        {
            // A fresh GUID in N format (32 hex digits, no dashes) makes the marker unique, so no
            // earlier output line can satisfy the wait by chance.
            string marker = "echo settled " + Guid.NewGuid().ToString("N");
            ui.Do(() => ((FormEasyRemote)ui.Form).SendCommand(marker));
            // Commands are seen in the order sent, so once the marker shows up, every earlier
            // command has been seen too.
            Assert.True(gs.WaitForOutput(marker));
        }
    }

    /// <summary>
    /// The ucon window with the ucon client stand-in (PBUCON/pbucon.exe), the external IP and
    /// version replies of stubs/web, and the main window's ucon entry list.
    /// </summary>
    public class UconTests
    {
        /// <summary>
        /// True only while a process with this id still exists and has not exited; GetProcessById
        /// throws ArgumentException once no such process exists, which counts as not running.
        /// </summary>
        static bool Running(int pid)
        {
            try
            {
                return !Process.GetProcessById(pid).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        static string OutputPane(FormUcon ucon)
        {
            return TestEnv.Get<RichTextBox>(ucon, "richTextBoxOutput").Text;
        }

        /// <summary>
        /// libc calls are used to swap the program's own standard input for a pipe, so the test can
        /// type into the console the client is given.
        /// </summary>
        [DllImport("libc")] static extern int pipe(int[] fds);
        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int to);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);

        [Fact]
        public void ConnectStreamsServerLinesAndHitches_DisconnectEndsIt()
        {
            using (var gs = TestEnv.StartGameServer(args: "--hitch 150"))
            using (var ui = Connected.Start(gs))
            {
                var main = (FormEasyRemote)ui.Form;
                var ucon = main.frmUconControl;
                // A new user: until the licence agreement is accepted the client asks for it and
                // ends. After OK the window starts it in its agreement mode on the program's own
                // console (here a pipe), where the user types "I Agree" once the attempt is over.
                string record = Path.Combine("PBUCON", "pbucon.eula");
                File.Delete(record);
                int[] console = new int[2];
                // Keeps a copy of the real standard input so it can be put back afterwards.
                int stdin = dup(0);
                // pipe fills console[0] with the read end and console[1] with the write end; the
                // read end then takes over descriptor 0.
                Assert.True(pipe(console) == 0 && dup2(console[0], 0) == 0);
                ui.Do(() => TestEnv.Get<ToolStripMenuItem>(main, "punkbusterUconToolStripMenuItem").PerformClick());
                ui.Do(() => ucon.buttonUconConnect.PerformClick());
                // The missing-agreement message shows in a dialog that must be answered with OK
                // before the window goes on.
                Assert.Contains("You must accept PunkBuster End User License Agreement", ui.CloseDialog(DialogResult.OK, 10000));
                // The server's echo shows the connect attempt reached the server even though the
                // client ended for lack of acceptance.
                Assert.True(gs.WaitForOutput("rcon: echo QWPA Ucon Test"));
                Assert.False(ucon.uconIsStreaming || File.Exists(record));
                // "I Agree\n" is 7 characters plus the newline, so 8 bytes are written to the
                // pipe's write end.
                write(console[1], System.Text.Encoding.ASCII.GetBytes("I Agree\n"), (IntPtr)8);
                Assert.True(TestEnv.WaitUntil(() => File.Exists(record)));
                // Puts the saved standard input back on descriptor 0 before closing the saved copy
                // and both pipe ends.
                dup2(stdin, 0);
                Array.ForEach(new[] { stdin, console[0], console[1] }, fd => close(fd));
                Assert.True(gs.WaitForOutput("rcon: pb_sv_uconadd 2 127.0.0.1 qwpa uconpw"));
                Assert.True(gs.WaitForOutput("ucon: qwpa from 127.0.0.1:" + ucon.extPort));
                Assert.True(ui.WaitFor(() => main.toolStripStatusLabelUcon.Text == "Ucon streaming", 20000));
                Assert.Contains("QWPA Ucon Test", ui.Do(() => OutputPane(ucon)));
                // The process id is kept because processUcon is set to null on disconnect, and
                // Running still needs to check that this client really ended.
                int client = ucon.processUcon.Id;

                ui.Do(() => main.SendCommand("echo over the stream"));
                Assert.True(ui.WaitFor(() => OutputPane(ucon).Contains("over the stream")));

                // The stand-in reports a 150 ms hitch each second: a red bar in the status strip.
                Assert.True(ui.WaitFor(() => main.toolStripStatusLabelHitch.Visible && TestEnv.Get<List<int>>(main, "hitchList").Any(h => h > 0)));
                // read on the UI thread: the next tick replaces the graph and disposes this one
                var graph = ui.Do(() => Enumerable.Range(0, 90).Select(x => ((System.Drawing.Bitmap)main.toolStripStatusLabelHitch.Image).GetPixel(x, 14).ToArgb()).ToArray());
                // Checks only that at least one of the 90 sampled pixels along that row is red.
                Assert.Contains(System.Drawing.Color.Red.ToArgb(), graph);

                // Only output after this index counts, so a delete command sent earlier cannot
                // satisfy the check below.
                int mark = gs.Output.Count;
                ui.Do(() => ucon.buttonUconConnect.PerformClick());
                Assert.True(TestEnv.WaitUntil(() => gs.Output.Skip(mark).Contains("rcon: pb_sv_ucondel 1")));
                // The window must drop its process reference, the client must have exited and the
                // status text must have left "Ucon streaming" before the disconnect counts as
                // done.
                Assert.True(ui.WaitFor(() => ucon.processUcon == null && !Running(client) && main.toolStripStatusLabelUcon.Text != "Ucon streaming"));
                Assert.Equal("Connect Ucon", ui.Do(() => ucon.buttonUconConnect.Text));
            }
        }

        [Fact]
        public void AdvancedPanelAddsStartsChallengesKillsAndRemoves()
        {
            using (var gs = TestEnv.StartGameServer())
            using (var ui = Connected.Start(gs))
            {
                var main = (FormEasyRemote)ui.Form;
                var ucon = main.frmUconControl;
                ui.Do(() => ucon.Show());
                // Posted because checking the box asks for confirmation in a modal dialog,
                // answered with Yes on the next line.
                ui.Post(() => TestEnv.Get<CheckBox>(ucon, "checkBoxShowAdvanced").Checked = true);
                Assert.Contains("only for advanced users", ui.CloseDialog(DialogResult.Yes));
                Assert.True(ui.WaitFor(() => TestEnv.Get<Panel>(ucon, "panelAdvanced").Visible));

                Connected.Click(ui, ucon, "buttonUconAddEntry");
                Assert.True(gs.WaitForOutput("rcon: pb_sv_uconadd 2 127.0.0.1 qwpa uconpw"));
                Assert.True(ui.WaitFor(() => main.listViewUCon.Items.Cast<ListViewItem>().Any(i => i.SubItems[3].Text == "qwpa")));
                // A second entry is added straight through the console and the list reloaded; it
                // is the one expected to survive the removals at the end.
                ui.Do(() => { main.SendCommand("pb_sv_uconadd 1 127.0.0.1 second pw"); main.getUcon(); });

                // A client that could not be started is started by the next press.
                string exe = Path.Combine("PBUCON", "pbucon.exe");
                // Renaming the client away makes the Start press fail; the finally block renames
                // it back even if the assertion fails, so later tests still find the executable.
                File.Move(exe, exe + ".off");
                try
                {
                    Assert.ThrowsAny<Exception>(() => Connected.Click(ui, ucon, "buttonStartUcon"));
                }
                finally
                {
                    File.Move(exe + ".off", exe);
                }
                Connected.Click(ui, ucon, "buttonStartUcon");
                Assert.True(gs.WaitForOutput("streaming console to 127.0.0.1:" + ucon.extPort));
                // Kept for the Running check after Close, as processUcon is cleared then.
                int client = ucon.processUcon.Id;

                // Text for the client's command port is passed on to the server and run there.
                ui.Do(() => TestEnv.Get<TextBox>(ucon, "textBox1").Text = "echo challenge accepted");
                Connected.Click(ui, ucon, "buttonRechalange");
                Assert.True(gs.WaitForOutput("ucon: qwpa from 127.0.0.1:" + ucon.extPort + ": echo challenge accepted"));
                ui.Do(() => ucon.timerUconControl.Start());
                // The leading newline requires the echo's output on a line of its own, which the
                // command text "echo challenge accepted" alone would not match.
                Assert.True(ui.WaitFor(() => OutputPane(ucon).Contains("\nchallenge accepted")));

                Connected.Click(ui, ucon, "buttonUconClose");
                Assert.True(ui.WaitFor(() => ucon.processUcon == null && !Running(client)));

                // A second press finds no entry of this login left and deletes nothing.
                Connected.Click(ui, ucon, "buttonUconRemoveEntry");
                Connected.Click(ui, ucon, "buttonUconRemoveEntry");
                Assert.True(gs.WaitForOutput("rcon: pb_sv_ucondel 1"));
                Assert.Equal("second", ui.Do(() => main.listViewUCon.Items.Cast<ListViewItem>().Single().SubItems[3].Text));
            }
        }

        [Fact]
        public void AutoConnectMovesToRandomPortsWhenTheClientCannotStart()
        {
            using (var gs = TestEnv.StartGameServer())
            using (var ui = Connected.Start(gs, () =>
            {
                Settings.Default.AutoConnectUcon = true;
                Settings.Default.UconPortRandom = true;
            }))
            {
                var main = (FormEasyRemote)ui.Form;
                var ucon = main.frmUconControl;
                // The starting ports are kept to show that both change after the failed attempt.
                string ext = ucon.extPort, com = ucon.comPort;

                // The client can't bind the stream port, so the first attempt fails; the next
                // tick draws new ports and the one after connects on them.
                using (var taken = new UdpClient(new IPEndPoint(IPAddress.Any, int.Parse(ext))))
                {
                    // While the UdpClient holds the stream port, the client cannot bind it; the
                    // entry is still added, and the bind error appears in the output pane.
                    Assert.True(gs.WaitForOutput("rcon: pb_sv_uconadd 2 127.0.0.1 qwpa uconpw", 20000));
                    Assert.True(ui.WaitFor(() => OutputPane(ucon).Contains("ERROR: Unable to bind to UDP port " + ext), 20000));
                    Assert.True(ui.WaitFor(() => ucon.extPort != ext, 20000));
                }
                // With the blocked port released, the new ports must differ from the old command
                // port, from each other, and the command port box must show the new value.
                Assert.NotEqual(com, ucon.comPort);
                Assert.NotEqual(ucon.extPort, ucon.comPort);
                Assert.Equal(ucon.comPort, ui.Do(() => ucon.textBoxCommandPort.Text));

                Assert.True(ui.WaitFor(() => main.toolStripStatusLabelUcon.Text == "Ucon streaming", 30000));
                Assert.Contains("ucon: qwpa from 127.0.0.1:" + ucon.extPort, gs.Output);
                // The blank line the window sends at 3.5 s reached the client's new command port.
                Assert.Contains("command port: \" \" passed on to the server", ui.Do(() => OutputPane(ucon)));
                Connected.Idle(ui);
            }
        }

        [Fact]
        public void GetIpAsksTheProgsHost_AndWarnsWhenItCannot()
        {
            using (var web = new WebServer(Path.Combine(TestEnv.Root, "stubs", "web")))
            using (var ui = Ui.Start(() =>
            {
                Settings.Default.ProgsHost = "127.0.0.1:" + web.Port;
                Settings.Default.UconExternalIp = "";
                Settings.Default.Save();
                return new FormEasyRemote();
            }))
            {
                var ucon = ((FormEasyRemote)ui.Form).frmUconControl;
                ui.Do(() => ucon.Show());
                // The box is cleared before each press so every wait sees a fresh reply; three
                // rounds show the button asks again each time.
                for (int i = 0; i < 3; i++)
                {
                    ui.Do(() => ucon.textBoxExternalIP.Text = "");
                    ui.Post(() => ucon.buttonGetExternalIP.PerformClick());
                    Assert.True(ui.WaitFor(() => ucon.textBoxExternalIP.Text == "127.0.0.1", 10000));
                }
                Assert.Equal("127.0.0.1", ucon.externalIP);

                // Stopping the web server makes the next request fail; the using block's own
                // Dispose later finds the process already exited and does nothing.
                web.Dispose();
                ui.Post(() => ucon.buttonGetExternalIP.PerformClick());
                Assert.Contains("Error, can't get external IP", ui.CloseDialog(DialogResult.OK, 15000));
            }
        }

        [Fact]
        public void VersionCheckOffersOnlyANumberAbove17()
        {
            // A unique temporary folder per run, with a .progs subfolder because the version
            // request asks for /.progs/paver.php.
            string dir = Path.Combine(Path.GetTempPath(), "qwpa-web-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, ".progs"));
            try
            {
                using (var web = new WebServer(dir))
                {
                    Func<Form> make = () =>
                    {
                        Settings.Default.CheckVersion = true;
                        Settings.Default.ProgsHost = "127.0.0.1:" + web.Port;
                        Settings.Default.Save();
                        return new FormEasyRemote();
                    };
                    // The reply offers version number 18 (shown as 1.8); 18 is above 17, so the
                    // new-version dialog is expected and declined with No.
                    File.WriteAllText(Path.Combine(dir, ".progs", "paver.php"), "18,1.8");
                    // The first start does not wait for the window to be shown, as the version
                    // dialog is answered directly.
                    using (var ui = Ui.Start(make, waitShown: false))
                    {
                        Assert.Contains("New Version (1.8) ready to download", ui.CloseDialog(DialogResult.No, 30000));
                    }

                    // With 17 the number is not above 17, so no dialog may appear within 2 seconds
                    // and CloseDialog returns null.
                    File.WriteAllText(Path.Combine(dir, ".progs", "paver.php"), "17,1.7");
                    using (var ui = Ui.Start(make))
                    {
                        Assert.Null(ui.CloseDialog(DialogResult.No, 2000));
                    }
                    // Exactly one request per window start: two starts, two logged GETs.
                    Assert.True(web.Requests.Count(r => r.Contains("GET /.progs/paver.php")) == 2);
                }
            }
            finally
            {
                // Deletes the folder and its contents even when an assertion above fails.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void UconEntriesAreMadeEditedRemovedAndClearedThroughTheEntryDialog()
        {
            // This server's PunkBuster doesn't know pb_sv_AutoUpdBan: the session limit is still
            // read, and the refresh tells that it missed a setting.
            using (var gs = TestEnv.StartGameServer(new[] { "pb_sv_AutoUpdBan \"0\"", "" }))
            using (var ui = Connected.Start(gs))
            {
                var main = (FormEasyRemote)ui.Form;
                // The warning that not all settings were read comes up after connecting and is
                // dismissed with Cancel.
                Assert.Contains("Don't get all settings", ui.CloseDialog(DialogResult.Cancel));
                // The session limit is still read as 4 despite the missing setting.
                Assert.Equal(4m, ui.Do(() => TestEnv.Get<NumericUpDown>(main, "numericUpDownUconSessionLimit").Value));
                var frm = TestEnv.Get<UconaddFrm>(main, "uconFrm");
                Func<string[]> names = () => ui.Do(() => main.listViewUCon.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).ToArray());
                ui.Do(() => TestEnv.Get<TabControl>(main, "tabControlServer").SelectedTab = TestEnv.Get<TabPage>(main, "tabPagePunkbuster"));

                // New: each empty field is named in turn, then the entry is sent.
                Connected.Click(ui, main, "buttonUconNew");
                // Each press of OK names the first empty field (name, mask, password, in that
                // order); filling one field at a time brings up the next message until all three
                // are set.
                foreach (var step in new[] { Tuple.Create("A username is needed", frm.textBoxUconName, "bob"),
                                             Tuple.Create("A mask is needed", frm.textBoxUconMask, "127.0.0.1"),
                                             Tuple.Create("A password is needed", frm.textBoxUconPassword, "pw1") })
                {
                    ui.Post(() => Connected.Click(ui, frm, "buttonUconOK"));
                    Assert.Contains(step.Item1, ui.CloseDialog(DialogResult.OK));
                    ui.Do(() => step.Item2.Text = step.Item3);
                }
                Connected.Click(ui, frm, "buttonUconOK");
                Assert.True(gs.WaitForOutput("rcon: pb_sv_uconadd 0 127.0.0.1 bob pw1"));
                Assert.Equal(new[] { "bob" }, names());
                // A valid entry closes the dialog after sending pb_sv_uconadd with type 0.
                Assert.False(ui.Do(() => frm.Visible));

                // Edit: the row's values are offered; the entry is deleted and added anew.
                ui.Do(() => main.listViewUCon.Items[0].Selected = true);
                Connected.Click(ui, main, "buttonUconEdit");
                Assert.Equal("bob", ui.Do(() => frm.textBoxUconName.Text));
                // The password is not taken from the row, so editing needs a new one.
                Assert.Equal("", ui.Do(() => frm.textBoxUconPassword.Text));
                ui.Do(() =>
                {
                    frm.numericUpDownUconType.Value = 1;
                    frm.textBoxUconName.Text = "carl";
                    frm.textBoxUconPassword.Text = "pw2";
                });
                Connected.Click(ui, frm, "buttonUconOK");
                Assert.True(gs.WaitForOutput("rcon: pb_sv_uconadd 1 127.0.0.1 carl pw2"));
                // The edit sends a delete of the old entry as well as the add, leaving only carl
                // in the list.
                Assert.Contains("rcon: pb_sv_ucondel 1", gs.Output);
                Assert.Equal(new[] { "carl" }, names());

                Connected.Click(ui, main, "buttonUconNew");
                ui.Do(() =>
                {
                    frm.textBoxUconName.Text = "dave";
                    frm.textBoxUconMask.Text = "127.0.0.1";
                    frm.textBoxUconPassword.Text = "pw3";
                });
                Connected.Click(ui, frm, "buttonUconOK");
                // erin is added through the console and the list reloaded, bypassing the dialog,
                // so the removal below covers entries made either way.
                ui.Do(() => { main.SendCommand("pb_sv_uconadd 0 127.0.0.1 erin pw4"); main.getUcon(); });
                Assert.Equal(new[] { "carl", "dave", "erin" }, names());

                // Selects rows 0 and 2, carl and erin; removing them leaves only dave.
                ui.Do(() => main.listViewUCon.Items[0].Selected = main.listViewUCon.Items[2].Selected = true);
                Connected.Click(ui, main, "buttonUconRemove");
                Assert.Equal(new[] { "dave" }, names());

                Connected.Click(ui, main, "buttonUconClear");
                Assert.True(gs.WaitForOutput("rcon: pb_sv_UconEmpty"));
                Assert.Empty(names());
            }
        }

        [Fact]
        public void ActivateUconTurnsTheServersUconSupportOn()
        {
            using (var w = new SettingsWindow(new[] { "\nucon 1", "\nucon 0" }, ""))
            {
                // on is true once the reply read for pb_sv_uconadd contains "invalid
                // specification".
                Func<bool> on = () => w.Cvar("pb_sv_uconadd").Contains("invalid specification");
                // Before activation the reply lacks that text and the ucon group box is disabled.
                Assert.False(on() || w.Ui.Do(() => w.Get<GroupBox>("groupBoxUCon").Enabled));
                w.PostClick("buttonActivateUcon");
                Assert.Contains("Enable Punkbuster ucon beta support?", w.Answer(DialogResult.Yes));
                // After the Yes answer the reply, the enabled group box and an idle window must
                // all hold together.
                Assert.True(on() && w.Ui.Do(() => w.Get<GroupBox>("groupBoxUCon").Enabled) && w.WaitIdle());
            }
        }

        [Fact]
        public void GgcEntriesAreAddedOnlyWhenConfirmed()
        {
            using (var gs = TestEnv.StartGameServer())
            using (var ui = Connected.Start(gs))
            {
                var main = (FormEasyRemote)ui.Form;
                ui.Do(() => TestEnv.Get<TabControl>(main, "tabControlServer").SelectedTab = TestEnv.Get<TabPage>(main, "tabPagePunkbuster"));
                var ggc = TestEnv.Get<Button>(main, "buttonUconGgc");

                ui.Post(() => ggc.PerformClick());
                Assert.Contains("Gemeinsam gegen Cheater", ui.CloseDialog(DialogResult.No));
                // Settle makes sure any commands the No answer might have sent were already seen
                // before checking that none mention the ggc_ entries.
                Connected.Settle(ui, gs);
                Assert.DoesNotContain(gs.Output, l => l.Contains("ggc_"));

                ui.Post(() => ggc.PerformClick());
                ui.CloseDialog(DialogResult.Yes);
                Assert.True(gs.WaitForOutput("rcon: pb_sv_AutoUpdBan 1"));
                // After Yes the list must hold four entries and the button must be disabled, so it
                // cannot add them twice.
                Assert.True(ui.WaitFor(() => main.listViewUCon.Items.Count == 4 && !ggc.Enabled));
                Connected.Idle(ui);
                // Every entry in the list must be one of the added ggc_ entries.
                Assert.All(ui.Do(() => main.listViewUCon.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).ToList()),
                           n => Assert.StartsWith("ggc_", n));
                Assert.Contains("rcon: pb_sv_USessionLimit 5", gs.Output);
            }
        }
    }

    /// <summary>python3's http.server on a free port of 127.0.0.1, serving a folder.</summary>
    internal sealed class WebServer : IDisposable
    {
        /// <summary>
        /// The free TCP port is taken at field initialisation, before the constructor builds the
        /// command line from it.
        /// </summary>
        public readonly int Port = TestEnv.FreeTcpPort();
        readonly Process process;
        readonly List<string> requests = new List<string>();

        public WebServer(string dir)
        {
            // The folder path is quoted so folders with spaces still reach http.server as one
            // argument.
            var psi = new ProcessStartInfo("python3", "-m http.server " + Port + " --bind 127.0.0.1 --directory \"" + dir + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            psi.RedirectStandardOutput = true;
            process = Process.Start(psi);
            // http.server logs each request on stderr; the handler is attached before reading
            // starts, skips the null that ends the stream and locks the list because it runs on
            // another thread.
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (requests) requests.Add(e.Data); };
            process.BeginErrorReadLine();
            // Polls for up to 10 seconds until a TCP connection to the port succeeds, so no test
            // sends requests before the server listens.
            Assert.True(TestEnv.WaitUntil(() =>
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port))
                        return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }, 10000));
        }

        /// <summary>The request log lines so far.</summary>
        public List<string> Requests
        {
            // Returns a copy taken under the lock, so callers can enumerate it while new log lines
            // keep arriving.
            get { lock (requests) return new List<string>(requests); }
        }

        public void Dispose()
        {
            // Killing only a running process lets Dispose be called more than once, as in the
            // external IP test.
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit(5000);
            }
        }
    }
}
