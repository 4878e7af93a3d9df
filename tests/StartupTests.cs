/*
 * Runs the program as a whole or opens its main window, to check startup, settings saved between
 * starts, the help command and the options dialog. RunProgram calls the assembly's entry point on
 * its own STA background thread, waits for a visible main window, runs a step against it and then
 * requires Main to return once that window closes. Settings.Default is shared with the program
 * under test, so the tests set, save and reload it around each run and restore changed options at
 * the end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using QuakeWarsPowerAdmin.Properties;
using Xunit;

namespace QuakeWarsPowerAdmin.Tests
{
    public class StartupTests
    {
        /// <summary>Runs Program.Main, does step with its main window, closes it and waits for Main to return.</summary>
        static void RunProgram(Action<FormEasyRemote> step)
        {
            FormEasyRemote main = null;
            // Main is reached through the assembly's entry point, so startup runs as it does in a
            // real start rather than from a form built by the test.
            var t = new Thread(() => typeof(FormEasyRemote).Assembly.EntryPoint.Invoke(null, null));
            // The WinForms message loop needs a single-threaded apartment.
            t.SetApartmentState(ApartmentState.STA);
            // A background thread cannot keep the test process alive if Main never returns and the
            // Join below fails.
            t.IsBackground = true;
            t.Start();

            // Polls the open forms for a visible main window for up to 60 s; the assignment inside
            // the lambda keeps the window it finds.
            Assert.True(TestEnv.WaitUntil(() => (main = Application.OpenForms.OfType<FormEasyRemote>().FirstOrDefault(f => f.Visible)) != null, 60000));
            step(main);
            // A step may already have closed and disposed the window, as the Application.Exit step
            // does, and Invoke on a disposed form throws.
            if (!main.IsDisposed)
                main.Invoke((Action)(() => main.Close()));
            Assert.True(t.Join(20000), "Main returns when its window closes");
        }

        [Fact]
        public void ProgramStartsToItsMainWindow_AndSettingsAtTheirDefaultsComeBackAtTheNextStart()
        {
            // A new user: no saved settings, but a ucon login, and the version check and online
            // stats, which would reach out, off.
            foreach (var dir in Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).GetDirectories("QuakeWarsPowerAdmin.Tests*", SearchOption.AllDirectories))
                dir.Delete(true);
            // Reloading after deleting the user settings folders drops the values held in memory
            // back to their defaults.
            Settings.Default.Reload();
            Settings.Default.CheckVersion = Settings.Default.GlobalStats = false;
            Settings.Default.UconUsername = "qwpa";
            Settings.Default.UconPassword = "uconpw";
            Settings.Default.UconExternalIp = "127.0.0.1";
            Settings.Default.Save();
            // One start and close with no step is what writes the defaults back to storage.
            RunProgram(main => { });
            Settings.Default.Reload();
            // These are the default ports and host the run saved, read back by the Reload above.
            Assert.Equal(new[] { "58935", "33333", "203.0.113.10" },
                new[] { Settings.Default.UconCommandPort, Settings.Default.UconExternalPort, Settings.Default.ProgsHost });

            // At the second start Connect Ucon reaches the server on those ports.
            Environment.CurrentDirectory = TestEnv.ProgramDir;
            Connected.AcceptAgreement();
            using (var gs = TestEnv.StartGameServer())
            {
                TestEnv.UseProfile(gs);
                RunProgram(main =>
                {
                    main.Invoke((Action)(() =>
                    {
                        main.frmServer.Show();
                        main.frmServer.treeViewServer.SelectedNode = main.frmServer.treeViewServer.Nodes[0];
                    }));
                    // BeginInvoke returns at once, so this thread stays free to poll for the
                    // connection while the click runs on the window's thread.
                    main.BeginInvoke((Action)(() => TestEnv.Get<Button>(main.frmServer, "buttonConnect").PerformClick()));
                    Assert.True(TestEnv.WaitUntil(() => main.connected && main.frmUconControl.uconUse, 30000));
                    main.Invoke((Action)(() =>
                    {
                        TestEnv.Get<ToolStripMenuItem>(main, "punkbusterUconToolStripMenuItem").PerformClick();
                        main.frmUconControl.buttonUconConnect.PerformClick();
                    }));
                    // The server logs a ucon login by the saved user, coming in on the external
                    // port saved above, 33333.
                    Assert.True(gs.WaitForOutput("ucon: qwpa from 127.0.0.1:33333"));

                    // A full exit goes on past the server window, which a close by the user only hides.
                    main.BeginInvoke((Action)(() => Application.Exit()));
                    // Waiting until the window is disposed shows that Exit went through;
                    // RunProgram then skips its own Close.
                    Assert.True(TestEnv.WaitUntil(() => main.IsDisposed));
                });
            }
        }

        [Fact]
        public void HelpOpensTheHelpPageThroughXdgOpen()
        {
            // A recording xdg-open first on PATH stands for the desktop's.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), got = Path.Combine(dir, "got");
            Directory.CreateDirectory(dir);
            // The script writes to a temporary name and then renames it, so File.Exists turns true
            // only once the whole argument is in the file.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"" + got + ".new\" && mv \"" + got + ".new\" \"" + got + "\"\n");
            Process.Start("chmod", "+x \"" + Path.Combine(dir, "xdg-open") + "\"").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The recording script is put first on PATH, so it is found before any other xdg-open.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                using (var ui = Ui.Start(() => new FormEasyRemote()))
                {
                    ui.Do(() => TestEnv.Get<ToolStripMenuItem>(ui.Form, "helpToolStripMenuItem").PerformClick());
                    Assert.True(TestEnv.WaitUntil(() => File.Exists(got)));
                    // The help item passes the help page's bare file name as the first argument.
                    Assert.Equal("QWPA_Help.html", File.ReadAllText(got).Trim());
                    // Opening help leaves the main window open.
                    Assert.True(ui.Do(() => ui.Form.Visible));
                }
            }
            finally
            {
                // PATH is restored even when an assert above throws.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void ChangedOptionsTakeEffectAndAreSavedForTheNextStart()
        {
            Settings.Default.AltConsoleTheme = false;
            // These starting values make each checkbox change below show up in the window.
            Settings.Default.QuickHelp = true;
            using (var ui = Ui.Start(() => new FormEasyRemote()))
            {
                var main = (FormEasyRemote)ui.Form;
                ui.Do(() => TestEnv.Get<ToolStripMenuItem>(main, "optionsToolStripMenuItem").PerformClick());
                var options = ui.Do(() => Application.OpenForms.OfType<FormOptions>().Single());
                var console = TestEnv.Get<RichTextBox>(main, "richTextBoxConsole");
                // The default console theme gives a black background.
                Assert.Equal(Color.Black, ui.Do(() => console.BackColor));

                ui.Do(() => TestEnv.Get<CheckBox>(options, "checkBoxConAltTheme").Checked = true);
                ui.Do(() => TestEnv.Get<CheckBox>(options, "checkBoxQuickHelp").Checked = false);

                // The change takes effect while the dialog is still open, before anything is
                // saved.
                Assert.Equal(SystemColors.Window, ui.Do(() => console.BackColor));
                Assert.False(ui.Do(() => main.toolTipQuickHelp.Active));
                ui.Do(() => options.Close());
            }

            // Closing the main window saved the settings; a fresh read and a new window get them back.
            Settings.Default.AltConsoleTheme = false;
            Settings.Default.Reload();
            Assert.True(Settings.Default.AltConsoleTheme);
            Assert.False(Settings.Default.QuickHelp);
            using (var ui = Ui.Start(() => new FormEasyRemote()))
            {
                var main = (FormEasyRemote)ui.Form;
                Assert.Equal(SystemColors.Window, ui.Do(() => TestEnv.Get<RichTextBox>(main, "richTextBoxConsole").BackColor));
                Assert.False(ui.Do(() => main.toolTipQuickHelp.Active));
            }
            Settings.Default.AltConsoleTheme = false;
            Settings.Default.QuickHelp = true;
            // The defaults are saved again, so later tests start from them.
            Settings.Default.Save();
        }
    }
}
