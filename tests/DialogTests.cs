/*
 * Drives FormEasyRemote on its UI thread through the Ui and Connected helpers. ui.Do runs code
 * there and returns the result, and ui.WaitFor repeats a check until it holds. Each test opens a
 * dialog, finds it with Connected.Dialog, sets its controls and clicks a button. It then checks
 * what reached the server or the main form. The help page test reads only the file beside the
 * program.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuakeWarsPowerAdmin.Properties;
using Xunit;

namespace QuakeWarsPowerAdmin.Tests
{
    /// <summary>
    /// The main window's smaller dialogs: write remote config, text colours, About, and the help page.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// The texts of the execute-remote-config menu: this is how the tests see which config
        /// names the program lists.
        /// </summary>
        static string[] MenuNames(FormEasyRemote main)
        {
            return TestEnv.Get<ToolStripMenuItem>(main, "executeRemoteConfigToolStripMenuItem").DropDownItems
                .Cast<ToolStripItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void WriteRemoteConfigSendsAChosenName_NotAnEmptyNameOrACancel()
        {
            using (var gs = TestEnv.StartGameServer())
            using (var ui = Connected.Start(gs, () => Settings.Default.RemoveBinds = true))
            {
                var main = (FormEasyRemote)ui.Form;
                var menu = TestEnv.Get<ToolStripMenuItem>(main, "writeRemoteConfigToolStripMenuItem");
                string[] before = ui.Do(() => MenuNames(main));
                Assert.Contains("server.cfg", before);
                Func<FormWriteRemoteConfig> open = () =>
                {
                    // Posted rather than run with Do, so the test can go on to pick up the dialog
                    // with Connected.Dialog.
                    ui.Post(() => menu.PerformClick());
                    return Connected.Dialog<FormWriteRemoteConfig>(ui);
                };

                var dlg = open();
                // The dialog offers the same names as the execute menu.
                Assert.Equal(before, ui.Do(() => dlg.comboBoxConfigName.Items.Cast<string>().ToArray()));
                ui.Do(() => dlg.comboBoxConfigName.Text = "mine");
                Connected.Click(ui, dlg, "buttonOK");
                // The typed name gets ".cfg" appended. Because RemoveBinds was set by the start
                // action, an unbindall is sent as well.
                Assert.True(gs.WaitForOutput("rcon: WriteConfig mine.cfg"));
                Assert.Contains("rcon: unbindall", gs.Output);
                // Once written, the new config joins the execute menu.
                Assert.True(ui.WaitFor(() => MenuNames(main).Contains("mine.cfg")));

                dlg = open();
                // The second open presses OK with no name, and the third types a name and cancels.
                // After Settle, a single WriteConfig and a single unbindall show that neither of
                // them sent anything.
                Connected.Click(ui, dlg, "buttonOK");
                dlg = open();
                ui.Do(() => dlg.comboBoxConfigName.Text = "other");
                Connected.Click(ui, dlg, "buttonCancel");
                Connected.Settle(ui, gs);
                Assert.Single(gs.Output, l => l.StartsWith("rcon: WriteConfig"));
                Assert.Single(gs.Output, l => l == "rcon: unbindall");
            }
        }

        [Fact]
        public void ServerNameColoursAreEditedWithAPreview()
        {
            using (var ui = Ui.Start(() => new FormEasyRemote()))
            {
                var main = (FormEasyRemote)ui.Form;
                var box = TestEnv.Get<TextBox>(main, "textBoxServername");
                var button = TestEnv.Get<ToolStripButton>(main, "toolStripButtonEditTextColors");
                ui.Do(() =>
                {
                    box.Text = "Power Admin";
                    box.Focus();
                });
                // The colour button is clicked only once it is visible and its Tag is the text
                // box, which is the state that giving the box focus leads to.
                Assert.True(ui.WaitFor(() => button.Visible && button.Tag == box));

                Func<DialogTextColor> open = () =>
                {
                    ui.Post(() => button.PerformClick());
                    return Connected.Dialog<DialogTextColor>(ui);
                };
                var dlg = open();
                var text = TestEnv.Get<TextBox>(dlg, "textBoxText");
                var preview = TestEnv.Get<RichTextBox>(dlg, "richTextBoxPreview");
                // Puts the caret at a position in the dialog's text and clicks the colour button
                // with that code, inserting "^" and the code there.
                Action<int, string> insert = (at, code) => ui.Do(() =>
                {
                    text.Select(at, 0);
                    TestEnv.Get<FlowLayoutPanel>(dlg, "flowLayoutPanelColors").Controls.Cast<Button>().Single(b => b.Text == code).PerformClick();
                });
                Assert.Equal("Power Admin", ui.Do(() => text.Text));
                insert(0, "q");
                // After "^q" goes in at 0, position 8 falls just past "^qPower " (2 + 6
                // characters), so "^t" lands before "Admin", giving "^qPower ^tAdmin".
                insert(8, "t");
                Assert.Equal("^qPower ^tAdmin", ui.Do(() => text.Text));
                // The preview drops the codes. In "Power Admin", index 0 is "P", coloured by q,
                // and index 6 is "A", coloured by t.
                Assert.Equal("Power Admin", ui.Do(() => preview.Text));
                Func<int, Color> colourAt = i => ui.Do(() =>
                {
                    preview.Select(i, 1);
                    return preview.SelectionColor;
                });
                Assert.Equal(Tools.getColor("q"), colourAt(0));
                Assert.Equal(Tools.getColor("t"), colourAt(6));
                Connected.Click(ui, dlg, "buttonOK");
                Assert.True(ui.WaitFor(() => box.Text == "^qPower ^tAdmin"));

                // The second open types other text and cancels, and the box keeps its earlier
                // value.
                dlg = open();
                ui.Do(() => TestEnv.Get<TextBox>(dlg, "textBoxText").Text = "changed");
                Connected.Click(ui, dlg, "buttonCancel");
                Assert.True(ui.WaitFor(() => !dlg.Visible));
                Assert.Equal("^qPower ^tAdmin", ui.Do(() => box.Text));
            }
        }

        [Fact]
        public void AboutShowsNameVersionAndAQuoteByItsAuthor()
        {
            using (var ui = Ui.Start(() => new FormEasyRemote()))
            {
                var main = (FormEasyRemote)ui.Form;
                ui.Do(() => TestEnv.Get<ToolStripMenuItem>(main, "aboutToolStripMenuItem").PerformClick());
                var about = Connected.Dialog<AboutBox>(ui);
                Func<string, string> label = name => ui.Do(() => TestEnv.Get<Label>(about, name).Text);
                Assert.Equal("Quake Wars Power Admin", label("labelProductName"));
                Assert.Equal("Version " + typeof(FormEasyRemote).Assembly.GetName().Version, label("labelVersion"));
                // The quote label has the quote in double quotes. Its index in Zitat.zitat picks
                // the author at the same index in Zitat.autor.
                int i = Array.IndexOf(Zitat.zitat, label("labelQuote").Trim('"'));
                Assert.True(i >= 0);
                Assert.Equal("- " + Zitat.autor[i], label("labelAuthor"));
                Connected.Click(ui, about, "buttonOK");
                Assert.True(ui.WaitFor(() => about.IsDisposed));
            }
        }

        [Fact]
        public void HelpPageLiesBesideTheProgram()
        {
            string page = Path.Combine(TestEnv.ProgramDir, "QWPA_Help.html");
            Assert.True(File.Exists(page));
            Assert.Contains("<title>QuakeWars Power Admin - Help</title>", File.ReadAllText(page));
        }
    }
}
