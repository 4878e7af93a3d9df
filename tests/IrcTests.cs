using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using QuakeWarsPowerAdmin.Properties;
using Xunit;

namespace QuakeWarsPowerAdmin.Tests
{
    /// <summary>
    /// The IRC bot against ngircd on 127.0.0.1:6667, with raw TCP clients as the people on IRC.
    /// </summary>
    public class IrcTests : IClassFixture<IrcTests.Ngircd>
    {
        /// <summary>
        /// Covers one bot from connect to a failed connect: join, disconnect by the same button,
        /// reconnect, hide and show the window, then a connect to a port where nothing listens.
        /// </summary>
        [Fact]
        public void ConnectJoinsAndDisconnectLeaves_AFailedConnectResets()
        {
            using (var user = new IrcUser("watcher1"))
            using (var bot = new Bot("QWPABot1"))
            {
                Assert.True(user.Wait("QWPABot1!~qwpa@127.0.0.1 JOIN :#qwpa"));
                Assert.Equal("Disconnect", bot.Ui.Do(() => bot.Frm.buttonIrcConnect.Text));
                Assert.True(bot.Ui.Do(() => bot.Main.timerIRC.Enabled));
                Assert.True(bot.Ui.WaitFor(() => bot.Frm.richTextBoxIrc.Text.Contains("Received: :irc.qwpa.test 001 QWPABot1")));
                // More than one Received line shows that the log writes server lines one by one
                // rather than as one block.
                Assert.True(bot.Ui.Do(() => bot.Frm.richTextBoxIrc.Lines).Count(l => l.StartsWith("Received: ")) > 1, "one received line a line");

                // The connect button toggles: while its text is Disconnect a click disconnects,
                // and the user then sees the bot's QUIT.
                bot.Click(bot.Frm.buttonIrcConnect);
                Assert.True(user.Wait("QWPABot1!~qwpa@127.0.0.1 QUIT"));
                Assert.Equal("Connect", bot.Ui.Do(() => bot.Frm.buttonIrcConnect.Text));

                // After a reconnect a private message is still answered once.
                bot.Connect();
                // count is 2 because the JOIN from before the disconnect is still among the user's
                // kept lines.
                Assert.True(user.Wait("QWPABot1!~qwpa@127.0.0.1 JOIN :#qwpa", count: 2));
                user.Say("QWPABot1", "login");
                Assert.True(user.Wait("PRIVMSG watcher1 :Login: login <password>"));
                // The pause gives a duplicate reply time to arrive, so Assert.Single shows that
                // one message got exactly one answer after the reconnect.
                Thread.Sleep(1000);
                Assert.Single(user.Lines("PRIVMSG watcher1 :"));
                bot.Click(bot.Frm.buttonIrcConnect);

                // Closing the window only hides it; the menu shows it again.
                bot.Ui.Do(() => bot.Frm.Close());
                // Neither visible nor disposed: closing kept the form object, so ShowFromMenu can
                // show the same window again.
                Assert.False(bot.Ui.Do(() => bot.Frm.Visible || bot.Frm.IsDisposed));
                bot.ShowFromMenu();
                // The port is changed after the window is shown and before the click, so the
                // click's connect attempt goes to a free port where nothing listens.
                Settings.Default.IRCPort = TestEnv.FreeTcpPort();
                bot.Click(bot.Frm.buttonIrcConnect);
                // A failed connect leaves the button on Connect, the IRC timer off, and couldn't
                // connect! in the log.
                Assert.Equal("Connect", bot.Ui.Do(() => bot.Frm.buttonIrcConnect.Text));
                Assert.False(bot.Ui.Do(() => bot.Main.timerIRC.Enabled));
                Assert.Contains("couldn't connect!", bot.Ui.Do(() => bot.Frm.richTextBoxIrc.Text));
            }
        }

        [Fact]
        public void ChatAndReportsReachTheChannelWhileReporting()
        {
            // The GameServer is started and its profile chosen before the Bot, so the main window
            // opens with that profile active.
            using (var gs = TestEnv.StartGameServer())
            using (var user = new IrcUser("watcher5"))
            {
                TestEnv.UseProfile(gs);
                using (var bot = new Bot("QWPABot5"))
                {
                    Assert.True(user.Wait("QWPABot5!~qwpa@127.0.0.1 JOIN :#qwpa"));
                    // The ucon window hands each server console line over on its output thread.
                    Task.Run(() => bot.Frm.UconOutputHandler("server: before reporting")).Wait();

                    // Starting reporting sends exactly three rcon commands in this order: cheats
                    // on, proficiency debug on, cheats off. The sequence compare holds both the
                    // order and the count.
                    bot.Click(bot.Frm.buttonIRCReportStart);
                    Assert.Equal("Stop Reporting", bot.Ui.Do(() => bot.Frm.buttonIRCReportStart.Text));
                    Assert.Equal(new[] { "rcon: net_allowCheats 1", "rcon: g_debugProficiency 1", "rcon: net_allowCheats 0" },
                        gs.Output.Where(l => l.StartsWith("rcon: ")));
                    Task.Run(() => bot.Frm.UconOutputHandler("server: hello")).Wait();
                    Assert.True(user.Wait("PRIVMSG #qwpa :server: hello"));
                    Assert.Empty(user.Lines("before reporting"));
                }
                // Closing the main window while reporting switches the proficiency output off.
                Assert.True(gs.WaitForOutput("rcon: g_debugProficiency 0"));
            }
        }

        /// <summary>
        /// Logs in by private message, then uses the rcon subcommands; a profile must be picked
        /// with rcon profile before any command reaches the server.
        /// </summary>
        [Fact]
        public void RconThroughPrivateMessages()
        {
            using (var gs = TestEnv.StartGameServer())
            using (var user = new IrcUser("admin2"))
            using (var bot = new Bot("QWPABot2"))
            {
                // The name test is what rcon profilelist reports and what rcon profile picks.
                TestEnv.UseProfile(gs, "test");
                user.Say("QWPABot2", "login botpw");
                Assert.True(user.Wait("PRIVMSG admin2 :\u00033RemoteConsole is activated, type rcon help for help"));
                user.Say("QWPABot2", "rcon help");
                Assert.True(user.Wait("PRIVMSG admin2 :Send rcon command: rcon <command>"));
                Assert.True(user.Wait("PRIVMSG admin2 :Choose profile: rcon profile <profile>"));
                user.Say("QWPABot2", "rcon profilelist");
                Assert.True(user.Wait("PRIVMSG admin2 :Profile: test IP: 127.0.0.1 Port: " + gs.Port));
                // Before a profile is picked, a server command is refused with Choose a profile
                // first.
                user.Say("QWPABot2", "rcon status");
                Assert.True(user.Wait("PRIVMSG admin2 :Choose a profile first"));

                user.Say("QWPABot2", "rcon profile test");
                // One command is both sent to the server and added to the main window's console
                // history, and the server's reply is relayed to the user line by line.
                user.Say("QWPABot2", "rcon listCmds say");
                Assert.True(gs.WaitForOutput("rcon: listCmds say"));
                Assert.Contains("listCmds say", bot.Ui.Do(() => TestEnv.Get<ComboBox>(bot.Main, "comboBoxConsole").Items.Cast<string>().ToList()));
                // The reply line keeps its two leading spaces as the server sent them.
                Assert.True(user.Wait("PRIVMSG admin2 :  say "));
                Assert.True(user.Wait("PRIVMSG admin2 :1 commands"));
            }
        }

        [Fact]
        public void RconIsRefusedWithoutLoginOrAccess()
        {
            using (var user = new IrcUser("guest3"))
            using (var bot = new Bot("QWPABot3"))
            {
                // Before login every rcon message gets two replies: the refusal, then the login
                // hint.
                user.Say("QWPABot3", "rcon help");
                Assert.True(user.Wait("PRIVMSG guest3 :\u00032You are not allowed, you need to login"));
                Assert.True(user.Wait("PRIVMSG guest3 :Login: login <password>"));

                // A wrong password gets no answer and no login.
                user.Say("QWPABot3", "login wrong");
                // A wrong password gets no reply, so this second rcon help is what produces the
                // second login hint. Count 2 and exactly two refusals show that no login took
                // place.
                user.Say("QWPABot3", "rcon help");
                Assert.True(user.Wait("PRIVMSG guest3 :Login: login <password>", count: 2));
                Assert.Equal(2, user.Lines("PRIVMSG guest3 :\u00032You are not allowed, you need to login").Count);

                var access = TestEnv.Get<CheckBox>(bot.Frm, "checkBoxIrcRconAccess");
                // Unchecking rcon access hides the password box and its label.
                bot.Ui.Do(() => access.Checked = false);
                Assert.False(bot.Ui.Do(() => bot.Frm.textBoxIrcPassword.Visible || bot.Frm.labelPwIrcRcon.Visible));
                user.Say("QWPABot3", "login botpw");
                user.Say("QWPABot3", "rcon help");
                // With access off even the right password is refused, so count 2 expects rcon
                // access is disabled for both the login and the rcon help.
                Assert.True(user.Wait("PRIVMSG guest3 :rcon access is disabled", count: 2));
            }
        }

        [Fact]
        public void AServerErrorLineResetsTheButton()
        {
            // A plain TcpListener on a free port acts as the IRC server, so the test decides
            // exactly what the bot receives.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            try
            {
                // The bot connects in its constructor, so AcceptTcpClient returns its link; the
                // listener therefore has to be started first.
                using (var bot = new Bot("QWPABot4", ((IPEndPoint)server.LocalEndpoint).Port))
                using (var link = server.AcceptTcpClient())
                {
                    // IRC lines end in CR LF, and AutoFlush sends the ERROR line at once.
                    var w = new StreamWriter(link.GetStream()) { NewLine = "\r\n", AutoFlush = true };
                    w.WriteLine("ERROR :Closing connection: test");
                    Assert.True(bot.Ui.WaitFor(() => bot.Frm.buttonIrcConnect.Text == "Connect"));
                    Assert.Contains("Error: Closing connection: test", bot.Ui.Do(() => bot.Frm.richTextBoxIrc.Text));
                    // After an ERROR line the bot logs it, resets the button and is no longer
                    // connected.
                    Assert.False(bot.Main.irc.IsConnected);
                }
            }
            finally
            {
                // Stopping in finally frees the port even when an assertion has failed.
                server.Stop();
            }
        }

        /// <summary>
        /// The main window with the IRC window opened from its menu, the bot's settings made and
        /// the bot connected by its button.
        /// </summary>
        sealed class Bot : IDisposable
        {
            public readonly Ui Ui;
            public readonly FormEasyRemote Main;
            /// <summary>
            /// The IRC window belongs to the main window; ShowFromMenu shows it.
            /// </summary>
            public readonly FormIRC Frm;

            public Bot(string nick, int port = 6667)
            {
                // Written before the window is made. The channel key is the same one IrcUser joins
                // with.
                var s = Settings.Default;
                s.IRCServer = "127.0.0.1";
                s.IRCPort = port;
                s.IrcCannel = "#qwpa";
                s.ChannelPw = "qwpakey";
                s.IrcRconAccess = true;
                Ui = Ui.Start(() => new FormEasyRemote());
                Main = (FormEasyRemote)Ui.Form;
                Frm = Main.ircFrm;
                // The IRC window is shown through the menu before its boxes are filled, as a user
                // would do it.
                ShowFromMenu();
                Ui.Do(() =>
                {
                    Frm.textBoxIrcNick.Text = nick;
                    Frm.textBoxIrcPassword.Text = "botpw";
                });
                Connect();
            }

            public void Connect()
            {
                Click(Frm.buttonIrcConnect);
                // The program spaces replies 2 s apart; the tests need no flood protection.
                Ui.Do(() => Main.irc.SendDelay = 50);
            }

            public void ShowFromMenu()
            {
                // The menu item is reached by field name; clicking it after a close shows the
                // hidden window again.
                Ui.Do(() => TestEnv.Get<ToolStripMenuItem>(Main, "iRCBotToolStripMenuItem").PerformClick());
            }

            public void Click(Button button)
            {
                Ui.Do(() => button.PerformClick());
            }

            public void Dispose()
            {
                // The IRC link is closed first, while the window still exists, and only then is
                // the Ui disposed.
                Ui.Do(() => Main.IrcDisconnect());
                Ui.Dispose();
            }
        }

        /// <summary>A person on IRC: registers, joins the bot's channel and keeps every line it gets.</summary>
        sealed class IrcUser : IDisposable
        {
            /// <summary>
            /// Connecting in the field initializer needs ngircd to be listening already, which the
            /// class fixture ensures.
            /// </summary>
            readonly TcpClient tcp = new TcpClient("127.0.0.1", 6667);
            readonly StreamWriter writer;
            /// <summary>
            /// Every received line is kept for the whole test. The list is locked because the
            /// reader thread adds to it while the test reads it.
            /// </summary>
            readonly List<string> lines = new List<string>();

            public IrcUser(string nick)
            {
                writer = new StreamWriter(tcp.GetStream()) { NewLine = "\r\n", AutoFlush = true };
                var reader = new StreamReader(tcp.GetStream());
                // The thread is a background thread, so it never keeps the process alive. It ends
                // at end of stream or on any exception, such as when Dispose closes the socket.
                new Thread(() =>
                {
                    try
                    {
                        for (string l; (l = reader.ReadLine()) != null;)
                            lock (lines) lines.Add(l);
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
                // Standard IRC registration, NICK then USER, followed by JOIN with the channel key
                // the Bot sets.
                writer.WriteLine("NICK " + nick);
                writer.WriteLine("USER user 0 * :" + nick);
                writer.WriteLine("JOIN #qwpa qwpakey");
                // 366 ends the NAMES list that follows a successful join, so a match with this
                // nick means the user is in #qwpa.
                Assert.True(Wait(" 366 " + nick + " #qwpa"), "the test user joins #qwpa");
            }

            public void Say(string to, string text)
            {
                writer.WriteLine("PRIVMSG " + to + " :" + text);
            }

            public List<string> Lines(string part)
            {
                // Substring match; a copy is returned, so callers can count it without holding the
                // lock.
                lock (lines) return lines.Where(l => l.Contains(part)).ToList();
            }

            public bool Wait(string part, int count = 1)
            {
                // Earlier matches count too: count 2 succeeds once two matching lines are kept in
                // total. The result is whatever TestEnv.WaitUntil returns.
                return TestEnv.WaitUntil(() => Lines(part).Count >= count);
            }

            public void Dispose()
            {
                tcp.Close();
            }
        }

        /// <summary>Starts ngircd from .ci/ngircd.conf unless an IRC server already listens on 127.0.0.1:6667.</summary>
        public sealed class Ngircd : IDisposable
        {
            readonly Process process;

            public Ngircd()
            {
                // An IRC server that is already running is used as it is; process then stays null,
                // which Dispose checks.
                if (Listening())
                    return;
                // -n keeps ngircd in the foreground so that this Process is the server itself; -f
                // points it at the repository's config.
                var psi = new ProcessStartInfo("ngircd", "-n -f \"" + Path.Combine(TestEnv.Root, ".ci", "ngircd.conf") + "\"");
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = true;
                psi.RedirectStandardError = true;
                process = Process.Start(psi);
                // Both redirected streams are read asynchronously, so full pipes cannot stall
                // ngircd.
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                Assert.True(TestEnv.WaitUntil(Listening, 10000), "ngircd listens on 127.0.0.1:6667");
            }

            static bool Listening()
            {
                try
                {
                    // A connect that succeeds means something is listening; the client is closed
                    // again right away.
                    using (new TcpClient("127.0.0.1", 6667))
                        return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }

            public void Dispose()
            {
                // Kills only a process this fixture started, and only if it is still running.
                if (process != null && !process.HasExited)
                    process.Kill();
            }
        }
    }
}
