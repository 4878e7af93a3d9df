/*
 * Runs an IRC session for the owning FormEasyRemote through the SmartIrc4net client the form
 * exposes as irc, and writes status and traffic to the IRC window's text box. IrcConnect reads the
 * server, port, channel and channel password from Settings.Default, wires the client's event
 * handlers, connects, logs in, joins the channel and starts timerIRC. On failure it disconnects if
 * a link is up, stops that timer and sets the connect button back to "Connect". OnError does the
 * same reset for errors the client raises. SendIRCMessage posts to the channel named by the same
 * setting that IrcConnect joins.
 */
using System;
using Meebey.SmartIrc4net;
using QuakeWarsPowerAdmin.Properties;

namespace QuakeWarsPowerAdmin
{
    public class PaIrc
    {
        /// <summary>
        /// Owning form, through which every member reaches the IRC client, the IRC window and
        /// timerIRC.
        /// </summary>
        private readonly FormEasyRemote _main;
        public PaIrc(FormEasyRemote main)
        {
            this._main = main;
        }
        public void OnError(object sender, ErrorEventArgs e)
        {
            _main.ircFrm.richTextBoxIrc.AppendText("Error: " + e.ErrorMessage + "\n");
            _main.ircFrm.richTextBoxIrc.ScrollToCaret();

            // Any exception from Disconnect is swallowed, so the button reset below still runs.
            try
            {
                _main.irc.Disconnect();
            }
            catch (Exception) { }

            _main.ircFrm.buttonIrcConnect.Text = "Connect";

        }
        public void OnRawMessage(object sender, IrcEventArgs e)
        {
            _main.ircFrm.richTextBoxIrc.AppendText("Received: " + e.Data.RawMessage + "\n");
            _main.ircFrm.richTextBoxIrc.ScrollToCaret();

        }
        internal void SendIRCMessage(string message)
        {

            // Sends a channel message to the IrcCannel setting, not a private reply to whoever
            // sent a query.
            _main.irc.SendMessage(SendType.Message, Settings.Default.IrcCannel, message);

        }
        public void IrcConnect()
        {
            string ircserver = Settings.Default.IRCServer;
            if(ircserver == "")
                ircserver = "irc.quakenet.org";
            string ircport = Settings.Default.IRCPort.ToString();
            if (ircport == "")
                ircport = "6667";
            // SmartIrc4net reads SendDelay in milliseconds, so queued outgoing lines are spaced
            // two seconds apart.
            _main.irc.SendDelay = 2000;
            _main.irc.ActiveChannelSyncing = true;
            // Handlers are removed before they are added, so a reconnect delivers each event once.
            _main.irc.OnQueryMessage -= new IrcEventHandler(_main.OnQueryMessage);
            _main.irc.OnError -= new ErrorEventHandler(OnError);
            _main.irc.OnRawMessage -= new IrcEventHandler(OnRawMessage);
            _main.irc.OnDeop -= new DeopEventHandler(irc_OnDeop);
            _main.irc.OnQueryMessage += new IrcEventHandler(_main.OnQueryMessage);
            _main.irc.OnError += new ErrorEventHandler(OnError);
            _main.irc.OnRawMessage += new IrcEventHandler(OnRawMessage);
            _main.irc.OnDeop += new DeopEventHandler(irc_OnDeop);

            string[] serverlist;
            int port;
            string channel, channelpw;


            serverlist = new[] { ircserver };
            port = int.Parse(ircport);
            channel = Settings.Default.IrcCannel;
            channelpw = Settings.Default.ChannelPw;
            

            try
            {
                _main.irc.Connect(serverlist, port);
            }
            catch (ConnectionException e)
            {
                _main.ircFrm.richTextBoxIrc.AppendText("couldn't connect! Reason: " + e.Message + "\n");
                if (_main.irc.IsConnected)
                    _main.irc.Disconnect();
            }

            try
            {
                // The nick text is passed as both nick and real name, and 105 goes in the usermode
                // argument.
                _main.irc.Login(_main.ircFrm.textBoxIrcNick.Text, _main.ircFrm.textBoxIrcNick.Text, 105, _main.ircFrm.textBoxUsername.Text);
                _main.irc.RfcJoin(channel, channelpw);

                _main.timerIRC.Start();
            }

            catch (ConnectionException)
            {
                // A connection failure here resets the session without writing anything to the
                // text box.
                if (_main.irc.IsConnected)
                    _main.irc.Disconnect();

                _main.timerIRC.Stop();

                _main.ircFrm.buttonIrcConnect.Text = "Connect";


            }
            catch (Exception ex)
            {
                _main.ircFrm.richTextBoxIrc.AppendText("Error occurred! Message: " + ex.Message);
                _main.ircFrm.richTextBoxIrc.AppendText("Exception: " + ex.StackTrace);

                if (_main.irc.IsConnected)
                    _main.irc.Disconnect();

                _main.timerIRC.Stop();

                _main.ircFrm.buttonIrcConnect.Text = "Connect";
            }
        }

        /// <summary>
        /// Registered for OnDeop, but it takes no action.
        /// </summary>
        private static void irc_OnDeop(object sender, DeopEventArgs e)
        {
        }
        
    }
}
