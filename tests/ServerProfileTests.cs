/*
 * Exercises the server profile window: creating, renaming, saving, selecting and removing profiles
 * through its buttons and tree label editor, testing rcon credentials, connecting, and keeping the
 * list across a restart. ServerCfg.serverList and ServerCfg.activeServerProfile are static state
 * read by the window and by the tests alike, so each test clears or resets them before it opens a
 * window. A name is typed by finding the visible TextBox that the tree shows while a label is
 * being edited, setting its text and committing the edit.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuakeWarsPowerAdmin.Tests
{
    public class ServerProfileTests
    {
        static void Click(ServerFrm frm, string button)
        {
            TestEnv.Get<Button>(frm, button).PerformClick();
        }

        static TextBox Editor(ServerFrm frm)
        {
            // Null means no label editor is open yet; TypeName polls on this.
            return frm.treeViewServer.Controls.OfType<TextBox>().FirstOrDefault(t => t.Visible);
        }

        /// <summary>Types a name into the label editor of the tree, once it is open, and presses Enter.</summary>
        static void TypeName(Ui ui, ServerFrm frm, string name, bool wait = true)
        {
            // The New and Rename buttons open the editor, and the wait gives it up to 5000 ms to
            // appear.
            Assert.True(ui.WaitFor(() => Editor(frm) != null, 5000));
            // With wait false, the edit is posted without blocking. This is needed when committing
            // the name shows a message box: a blocking call would not return until the box was
            // closed, and the test closes it afterwards with CloseDialog.
            if (wait)
                ui.Do(() => EnterName(frm, name));
            else
                ui.Post(() => EnterName(frm, name));
        }

        static void EnterName(ServerFrm frm, string name)
        {
            Editor(frm).Text = name;
            // EndEdit(false) commits the edit instead of cancelling it, so the window's label-edit
            // handling sees the new name.
            frm.treeViewServer.SelectedNode.EndEdit(false);
        }

        static string[] Names()
        {
            // The names come back in list order, which the asserts compare against.
            return ServerCfg.serverList.Cast<ServerCfgStruct>().Select(p => p.Profile).ToArray();
        }

        /// <summary>A main window over an empty profile list, with its server window shown.</summary>
        static Ui StartWithoutProfiles(out ServerFrm frm)
        {
            // An empty list is written out before the window starts, so the window loads no
            // profiles from storage.
            ServerCfg.serverList.Clear();
            ServerCfg.WriteServerList();
            var ui = Ui.Start(() => new FormEasyRemote());
            frm = ((FormEasyRemote)ui.Form).frmServer;
            // The out parameter is copied to a local because a lambda cannot capture an out
            // parameter.
            var f = frm;
            ui.Do(() => f.Show());
            return ui;
        }

        [Fact]
        public void ProfilesAreCreatedRenamedSavedSelectedAndRemoved()
        {
            ServerFrm frm;
            using (var ui = StartWithoutProfiles(out frm))
            {
                var main = (FormEasyRemote)ui.Form;
                ui.Do(() => Click(frm, "buttonNewServer"));
                TypeName(ui, frm, "Alpha");
                ui.Do(() =>
                {
                    frm.textBoxHost.Text = "127.0.0.1";
                    frm.numericUpDownPort.Value = 27001;
                    frm.textBoxRcon.Text = "pw1";
                    Click(frm, "buttonSave");
                    // Save runs before the second New in the same call, so Alpha's host, port and
                    // password are stored before Bravo is created.
                    Click(frm, "buttonNewServer");
                });
                TypeName(ui, frm, "Bravo");
                // The saved list and the main window's server drop-down both show the profiles in
                // the order they were created.
                Assert.Equal(new[] { "Alpha", "Bravo" }, Names());
                Assert.Equal(new[] { "Alpha", "Bravo" }, ui.Do(() => main.toolStripSplitButtonServer.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray()));
                var alpha = (ServerCfgStruct)ServerCfg.serverList[0];
                Assert.Equal(27001, alpha.Port);
                Assert.Equal("pw1", alpha.Rcon);

                // selecting a profile fills the fields and makes it the active one
                ui.Do(() => frm.treeViewServer.SelectedNode = frm.treeViewServer.Nodes[0]);
                // Selecting a node is enough to make its profile the active one; no Connect is
                // needed.
                Assert.Equal("Alpha", ServerCfg.activeServerProfile.Profile);
                Assert.Equal(27001, ServerCfg.activeServerProfile.Port);
                Assert.Equal("pw1", ui.Do(() => frm.textBoxRcon.Text));

                // a taken name is refused and the editor stays open; a new one renames
                ui.Do(() => Click(frm, "buttonRename"));
                // The taken name brings up a message box, so the edit is posted; CloseDialog then
                // returns the box's text, and the editor is still open for the next name.
                TypeName(ui, frm, "Bravo", false);
                Assert.Contains("Profile name exists", ui.CloseDialog(DialogResult.OK));
                TypeName(ui, frm, "Charlie");
                // The renamed profile keeps its place at index 0, and the active profile follows
                // the new name.
                Assert.Equal(new[] { "Charlie", "Bravo" }, Names());
                Assert.Equal("Charlie", ServerCfg.activeServerProfile.Profile);

                // Remove acts on the selected node, which is Charlie.
                ui.Do(() => Click(frm, "buttonRemove"));
                Assert.Equal(new[] { "Bravo" }, Names());
                // After the removal the remaining profile becomes the selected node.
                Assert.Equal("Bravo", ui.Do(() => frm.treeViewServer.SelectedNode.Text));
                Assert.Equal(1, ui.Do(() => main.toolStripSplitButtonServer.DropDownItems.Count));
            }
        }

        [Fact]
        public void RconTestPassesWithTheRightPasswordAndFailsWithAWrongOne()
        {
            using (var gs = TestEnv.StartGameServer())
            {
                ServerFrm frm;
                using (var ui = StartWithoutProfiles(out frm))
                {
                    var label = TestEnv.Get<Label>(frm, "labelTestRcon");
                    var info = TestEnv.Get<RichTextBox>(frm, "richTextBoxServerInfo");
                    ui.Do(() =>
                    {
                        frm.textBoxHost.Text = "127.0.0.1";
                        frm.numericUpDownPort.Value = gs.Port;
                        frm.textBoxRcon.Text = gs.Password;
                        // No profile exists here, so the test works from the field values alone.
                        Click(frm, "buttonTestRcon");
                    });
                    Assert.Equal("OK", ui.Do(() => label.Text));
                    string text = ui.Do(() => info.Text);
                    Assert.Contains("PowerAdmin Test", text);
                    Assert.Contains("unranked", text);
                    Assert.Contains("1.5.12663", text);
                    Assert.Contains("area22", text);
                    // The player count is read from the running test server.
                    Assert.Contains("5 Player", text);

                    ui.Do(() =>
                    {
                        frm.textBoxRcon.Text = "wrong";
                        Click(frm, "buttonTestRcon");
                    });
                    Assert.Equal("Fail", ui.Do(() => label.Text));
                    // With a wrong password, the text in the info box carries this string id.
                    Assert.Contains("#str_104847", ui.Do(() => info.Text));
                }
            }
        }

        [Fact]
        public void ConnectMakesTheProfileActiveAndReadsTheServer()
        {
            using (var gs = TestEnv.StartGameServer())
            {
                TestEnv.UseProfile(gs, "game");
                // The active profile is reset, so the port check below can only pass if Connect
                // took the port from the selected node.
                ServerCfg.activeServerProfile = new ServerCfgStruct();
                using (var ui = Ui.Start(() => new FormEasyRemote()))
                {
                    var main = (FormEasyRemote)ui.Form;
                    var frm = main.frmServer;
                    ui.Do(() =>
                    {
                        frm.Show();
                        frm.treeViewServer.SelectedNode = frm.treeViewServer.Nodes[0];
                    });
                    // The click is posted so the test thread can poll main.connected for up to 30
                    // s while the connection is made.
                    ui.Post(() => Click(frm, "buttonConnect"));
                    Assert.True(ui.WaitFor(() => main.connected, 30000));
                    Assert.Equal(gs.Port, ServerCfg.activeServerProfile.Port);
                    // The server window hides once the connection is made.
                    Assert.False(ui.Do(() => frm.Visible));
                    // The server's log shows the rcon commands the window sent while reading the
                    // server.
                    Assert.True(gs.WaitForOutput("rcon: serverInfo"));
                    Assert.True(gs.WaitForOutput("rcon: dir maps .entities"));
                    // The map cycle list fills in later, so the test waits until it holds three
                    // entries.
                    Assert.True(ui.WaitFor(() => TestEnv.Get<ListBox>(main, "listBoxMapCycle").Items.Count == 3));
                    // every setting was read: no "Error in comunication with server" warning
                    Assert.Null(ui.CloseDialog(DialogResult.Cancel, 3000));
                }
            }
        }

        [Fact]
        public void ProfilesSurviveARestart()
        {
            ServerCfg.serverList.Clear();
            foreach (var name in new[] { "One", "Two" })
            {
                var p = new ServerCfgStruct();
                p.Profile = name;
                p.HOST = "127.0.0.1";
                p.Port = 27733;
                p.Rcon = "pw " + name;
                // Only Two has Restart set, so the final check shows that the flag is read back,
                // not defaulted to true.
                p.Restart = name == "Two";
                ServerCfg.serverList.Add(p);
            }
            ServerCfg.WriteServerList();
            // The list is written and then cleared, so the window has to fill serverList from
            // storage on its own.
            ServerCfg.serverList.Clear();

            // A new main window reads them at load and writes them back when it closes.
            using (var ui = Ui.Start(() => new FormEasyRemote()))
            {
                var frm = ((FormEasyRemote)ui.Form).frmServer;
                Assert.Equal(new[] { "One", "Two" }, ui.Do(() => frm.treeViewServer.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
                ui.Do(() =>
                {
                    frm.Show();
                    frm.treeViewServer.SelectedNode = frm.treeViewServer.Nodes[0];
                    // One is removed while the window is open; closing the window then writes the
                    // shortened list.
                    Click(frm, "buttonRemove");
                });
            }
            ServerCfg.serverList.Clear();
            // The list is read back from storage, so the checks see what the window wrote when it
            // closed, not the list in memory.
            ServerCfg.ReadServerList();
            var two = Assert.Single(ServerCfg.serverList.Cast<ServerCfgStruct>());
            Assert.Equal("Two", two.Profile);
            Assert.Equal("pw Two", two.Rcon);
            Assert.True(two.Restart);
        }
    }
}
