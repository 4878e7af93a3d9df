/*
 * Runs and supervises an external ucon client that streams a game server's console output into
 * this window. To connect, it first registers a ucon entry on the server through the main form's
 * commands. Three one-shot timers then start the client after 2 s, send it a blank line over UDP
 * after 3.5 s, and ask the server to echo a test line after 5 s; once that line comes back through
 * the client's standard output, the stream counts as live. Output lines are parsed on a background
 * thread into two locked queues, and a 200 ms UI timer empties the text queue into the output box
 * and updates the status labels. An 8 s reconnect timer retries, alternating between a connect
 * attempt and a switch to fresh random ports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Timer = System.Windows.Forms.Timer;

namespace QuakeWarsPowerAdmin
{
    /// <summary>
    /// A class taking control of Punkbuster's ucon beta support.
    /// </summary>
    public class FormUcon : Form
    {
        /// <summary>
        /// Used for server commands (SendCommand, getUcon), the ucon entry list, the status bar
        /// labels and the IRC bot hookup.
        /// </summary>
        private readonly FormEasyRemote main; // a reference to the main form.

        /// <summary>
        /// When false, adding an entry or a reconnect tick first asks the user to turn ucon on at
        /// the server.
        /// </summary>
        internal bool uconUse; // Punkbuster's ucon use state.
        /// <summary>
        /// Set true only when the echoed test line returns; cleared by a test, close, disconnect or
        /// client exit. The display timer mirrors it in the indicators.
        /// </summary>
        internal bool uconIsStreaming; // Punkbuster's ucon connection state.
        /// <summary>
        /// Raised when the agreement window's process exits; the next display tick reconnects once
        /// and lowers it.
        /// </summary>
        internal bool restartUcon; // restart ucon connection.
        /// <summary>
        /// Toggles across reconnect ticks: a tick that tries to connect sets it, and the next tick
        /// that finds no stream picks new ports and clears it.
        /// </summary>
        internal bool reconnectFail; // if reconnection was unsucessful even on other port.
        /// <summary>
        /// Counts "Max UCON Sessions Open" replies since the last good test. It is added to the
        /// session limit the next time an entry is added, and reset to 0 when the test line
        /// arrives.
        /// </summary>
        internal int sessionFull; // counter to incrase maximum connection.
        internal string externalIP = string.Empty; // the external IP used.
        /// <summary>
        /// Null while no client runs; startUcon will not launch another until the Exited handler or
        /// a failed start clears it.
        /// </summary>
        internal Process processUcon; // the external ucon.exe process.
        private StreamWriter uconStreamWriter; // the streamwriter used by the external process.

        /// <summary>
        /// Cleared when the client prints the agreement text, which blocks auto-connect in the
        /// display timer until the agreement window exits.
        /// </summary>
        internal bool eulaAccept = true; // the state of Punkbuster's end user license agreement.
        internal string extPort; // the loaded port that ucon use to connect to the command server.
        /// <summary>
        /// Must hold a number, because sendUconText parses it as the UDP destination port.
        /// </summary>
        internal string comPort; // the loaded port that the extenal ucon process use to listen for commands.
        /// <summary>
        /// Filled by the output thread and drained by timerUcon_Tick; both sides lock on the queue
        /// itself.
        /// </summary>
        internal Queue<string> uconQueue = new Queue<string>(); // a queue used for the ucon output.
        /// <summary>
        /// Receives parsed hitch values in milliseconds, enqueued under a lock on the queue.
        /// </summary>
        internal Queue<int> hitchQueue = new Queue<int>(); // a queue used for the game server hitch.

        /*
         * 
         *  Constructor of the ucon form.
         * 
         */
        public FormUcon(FormEasyRemote mainForm)
        {
            this.main = mainForm; // set the reference pointer to the main form.
            InitializeComponent();
            // get the saved ports.
            extPort = Properties.Settings.Default.UconExternalPort;
            // Copied once here; reconnect ticks may later overwrite both fields with random ports.
            comPort = Properties.Settings.Default.UconCommandPort;
        }

        /*
         * 
         * Start Ucon line.
         * 
         * 
         */

        /// <summary>
        /// Handler of Ucon start trigger.
        /// </summary>
        private void buttonStartUcon_Click(object sender, EventArgs e)
        {
            // resolveIP refreshes externalIP first; if it fails, no client starts.
            if (this.resolveIP()) // another IP resolve check.
            {
                this.startUcon();
            }
        }

        /// <summary>
        /// Starts Punkbuster's ucon beta process.
        /// </summary>
        private void startUcon()
        {
            // Only one client process is kept. ProcessUcon_Exited, or a failed start, sets the
            // field back to null, which allows a new start.
            if (this.processUcon != null)
            {
                return; // already running.
            }

            // create a process starting ucon.exe from the pbucon folder.
            this.processUcon = new Process();
            this.processUcon.EnableRaisingEvents = true; // enable getting exit event.
            // The Exited handler clears processUcon and the streaming flag, which allows the next
            // start.
            this.processUcon.Exited += ProcessUcon_Exited;

            // setup the process so we can use it to send commands ourselves.
            // The full path, built with the system's separator, lets mono find and run the .exe as well.
            this.processUcon.StartInfo.FileName = Path.GetFullPath(Path.Combine("PBUCON", "pbucon.exe"));
            if (ServerCfg.activeServerProfile.HOST == "127.0.0.1")
            {
                this.processUcon.StartInfo.Arguments = "server=" + ServerCfg.activeServerProfile.HOST + ":" + ServerCfg.activeServerProfile.Port +
                    " myaddr=127.0.0.1:" + this.extPort + " login=" + Properties.Settings.Default.UconUsername + " password=" + Properties.Settings.Default.UconPassword +
                    " UDPlistenPort=" + this.comPort;
            }
            else
            {
                this.processUcon.StartInfo.Arguments = "server=" + ServerCfg.activeServerProfile.HOST + ":" + ServerCfg.activeServerProfile.Port +
                    " myaddr=" + this.externalIP + ":" + this.extPort + " login=" + Properties.Settings.Default.UconUsername + " password=" + Properties.Settings.Default.UconPassword +
                    " UDPlistenPort=" + this.comPort;
            }
            // Relative to the application's current directory, matching the relative folder used
            // for the file path.
            this.processUcon.StartInfo.WorkingDirectory = "PBUCON"; // set the working directory.
            this.processUcon.StartInfo.CreateNoWindow = true; // don't create a window for it.
            this.processUcon.StartInfo.UseShellExecute = false; // don't use any shell.
            this.processUcon.StartInfo.RedirectStandardOutput = true; // we need to handle it's output.
            this.processUcon.StartInfo.RedirectStandardInput = true; // also we need to handle it's input.
            // Attaching the handler does nothing by itself; lines only flow after
            // BeginOutputReadLine below.
            this.processUcon.OutputDataReceived += UconOutputHandler; // set the handler for it's stream.
            this.processUcon.StartInfo.WindowStyle = ProcessWindowStyle.Hidden; // hide the window (although there is none) for safety.

            // start the process.
            try
            {
                this.processUcon.Start();
            }
            catch (Exception)
            {
                // A process that never started raises no Exited.
                this.processUcon.Dispose();
                this.processUcon = null;
                // The field is reset before rethrowing, so the caller sees the error and a later
                // start can try again.
                throw;
            }
            // Must come after Start. From here on, each line arrives at UconOutputHandler on a
            // background thread.
            this.processUcon.BeginOutputReadLine(); // start it's output handler.
            // Priority can only be set on a running process, so this follows Start.
            this.processUcon.PriorityClass = ProcessPriorityClass.Idle;

            // get the input writer stream so we can send input to the process.
            this.uconStreamWriter = processUcon.StandardInput;

            // start IRC bot.
            this.main.ircBotRun = true;
        }

        /// <summary>
        /// Handler of Punkbuster Ucon beta process output.
        /// </summary>
        private void UconOutputHandler(object sendingProcess, DataReceivedEventArgs outLine)
        {
            // Every exception is swallowed, so one bad line never stops the output callback.
            try
            {
                // Null Data marks the end of the client's output stream.
                if (outLine.Data == null)
                {
                    return; // nothing to do.
                }

                // On the agreement text the reconnect timer stops and the client is killed. If the
                // user answers OK, a second client starts with fixed arguments and no redirection
                // or hiding, so its own window shows the agreement. When it exits,
                // ProcessEula_Exited triggers a reconnect.
                if (outLine.Data.Contains("PunkBuster End User License Agreement"))
                {
                    // user need to read and accept the eula.
                    eulaAccept = false;
                    this.timerUconReconnect.Stop();
                    uconClose();
                    buttonUconConnect.Text = "Connect Ucon";
                    this.uconIsStreaming = false;

                    if (MessageBox.Show("You must accept PunkBuster End User License Agreement." + "\n" +
                                "After type \"I Agree\" you can close window.", "Power Admin", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        // show the eula to the user.
                        Process pbEulaCheck = new Process();
                        pbEulaCheck.EnableRaisingEvents = true; // enable getting exit event.
                        pbEulaCheck.Exited += ProcessEula_Exited;

                        // The same full path as the main client, so mono finds and runs it as well.
                        pbEulaCheck.StartInfo.FileName = Path.GetFullPath(Path.Combine("PBUCON", "pbucon.exe"));
                        pbEulaCheck.StartInfo.Arguments = "server=1  myaddr=1 login=1 password=1";
                        pbEulaCheck.StartInfo.WorkingDirectory = "PBUCON";
                        pbEulaCheck.Start();
                    }
                    // The agreement line is neither queued nor shown.
                    return;
                }

                // Reported only when random ports are off. With random ports on, the line falls
                // through and is queued like any other.
                if (outLine.Data.Contains("ERROR: Unable to bind to UDP port ") && !Properties.Settings.Default.UconPortRandom)
                {
                    // port in use, what if this is not your process?
                    MessageBox.Show("Can't start Ucon:\n"
                    + outLine.Data
                    + "\nKill all ucon.exe in task manager or set port to an other value.",
                     "QW Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The echo sent by uconTest has come back through the stream, which proves the
                // whole path works.
                if (outLine.Data.Contains("QWPA Ucon Test"))
                {
                    // the test data has arrived, so we are streaming.
                    uconIsStreaming = true;
                    sessionFull = 0;
                }

                // "->hitch (37 msec)" becomes "37" and is queued as 37. Any other text on the line
                // survives the Replace calls, so Parse throws and the value is dropped.
                if (outLine.Data.Contains("->hitch ("))
                {
                    // read the latest value for the hitch.
                    string StringHitch = outLine.Data.Replace("->hitch (", "").Replace(" msec)", "");
                    try
                    {
                        lock (hitchQueue) hitchQueue.Enqueue(int.Parse(StringHitch));
                    }
                    catch (Exception)
                    {
                        // an error here is not cvritical.
                    }
                }

                // add it to the output queue.
                // The output thread fills the queues while UI timers empty them, hence the locks.
                lock (uconQueue) uconQueue.Enqueue(outLine.Data);

                // Every line, hitch and test lines included, also goes to the IRC form while the
                // bot runs.
                if (main.ircBotRun)
                {
                    main.ircFrm.UconOutputHandler(outLine.Data);
                }

                // Counted after queuing; the count raises the session limit on the next entry add.
                if (outLine.Data.Contains("Max UCON Sessions Open. Try Again Later."))
                {
                    sessionFull++; // increase maximum if full.
                }
            }
            catch (Exception)
            {
                // shit happens.
            }
        }

        /// <summary>
        /// A handler for event, scheduled when the Ucon beta process exits.
        /// </summary>
        private void ProcessUcon_Exited(object sender, EventArgs e)
        {
            // Runs on a background thread whenever the client ends, whether it was killed or
            // exited by itself. Clearing the field lets startUcon launch a new client.
            this.uconIsStreaming = false;
            this.processUcon.Dispose();
            this.processUcon = null;
        }

        /// <summary>
        /// A handler for event, scheduled when the Ucon beta eula process exits.
        /// </summary>
        private void ProcessEula_Exited(object sender, EventArgs e)
        {
            // Only raises flags; the reconnect itself is done by the display timer on the UI
            // thread.
            Thread.Sleep(100);
            restartUcon = true;
            eulaAccept = true;
        }

        /*
         * 
         * Ucon output display and control.
         * 
         */

        /// <summary>
        /// Handler, scheduled by timerUcon, to display the ucon output.
        /// </summary>
        private void timerUcon_Tick(object sender, EventArgs e)
        {
            // Runs every 200 ms on the UI thread while timerUconControl is enabled.
            try
            {
                // control Ucon indicators.
                if (uconIsStreaming)
                {
                    labelUconStreaming.Visible = true;
                    buttonUconConnect.Text = "Disconnect Ucon";
                    main.toolStripStatusLabelUcon.Text = "Ucon streaming";
                    main.toolStripStatusLabelUcon.ForeColor = Color.Green;
                    main.toolStripStatusLabelUcon.Visible = true;
                    main.playerlist.UconInfo = true;
                }
                else
                {
                    labelUconStreaming.Visible = false;
                    buttonUconConnect.Text = "Connect Ucon";

                    // An enabled reconnect timer means a retry is pending, so the status shows
                    // connecting rather than off.
                    if (timerUconReconnect.Enabled)
                    {
                        main.toolStripStatusLabelUcon.Text = "Ucon connecting";
                    }
                    else
                    {
                        main.toolStripStatusLabelUcon.Text = "Ucon off";
                    }

                    main.toolStripStatusLabelUcon.ForeColor = SystemColors.ControlText;
                    main.toolStripStatusLabelUcon.Visible = true;

                    // user has selected auto connect.
                    if (main.connected)
                    {
                        // Auto-connect needs four things: the setting, the version label not
                        // reading "Punkbuster disabled", an accepted agreement and uconUse. When
                        // all hold, the 8 s reconnect timer takes over.
                        if ((Properties.Settings.Default.AutoConnectUcon)
                            && main.labelPunkbusterVersion.Text != "Punkbuster disabled"
                            && this.eulaAccept && this.uconUse)
                        {
                            timerUconReconnect.Enabled = true; // turn on reconnect.
                        }
                    }
                    else
                    {
                        main.toolStripStatusLabelUcon.Text = "Ucon off"; // not connected to server at all.
                    }

                    main.playerlist.UconInfo = false;
                }

                // The agreement branch already set the button caption to "Connect Ucon", so
                // uconConnect(false) takes the connect path here.
                if (restartUcon)
                {
                    uconConnect(false); // restart.
                    restartUcon = false; // Only once!  
                }

                // Drains everything queued since the last tick under one lock. Each line gets a
                // newline, and the box scrolls to the end.
                lock (uconQueue)
                {
                    while (uconQueue.Count > 0)
                    {
                        richTextBoxOutput.AppendText(uconQueue.Dequeue() + "\n");
                        richTextBoxOutput.ScrollToCaret();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to the main form's error reporting instead of escaping the timer.
                main.ErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Handle the Ucon main window's closing event.
        /// </summary>
        private void FormUcon_FormClosing(object sender, FormClosingEventArgs e)
        {
            // instead of closing it, we only want to hide the window on a user's 'close' event.
            // the user should use the 'Kill Ucon Client' button to close the window.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true; // cancel the close event.
                this.Hide();  // we only want to hide it.
            }
        }

        /// <summary>
        /// The "Initiate Challange" button sends the text box content to the client over UDP.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            sendUconText(textBox1.Text);
        }

        /// <summary>
        /// Sends one line from an ephemeral local port to the client's listen port on loopback.
        /// Parse runs before the try, so a comPort that is not a number throws to the caller.
        /// </summary>
        private void sendUconText(string command)
        {
            // The client listens on comPort (UDPlistenPort), which the random-port option changes.
            int remoteUDPPort = int.Parse(this.comPort);
            IPAddress ip = IPAddress.Parse("127.0.0.1");
            // Port 0 lets the operating system pick a free local port.
            UdpClient udpRecClient = new UdpClient(0);

            try
            {
                // A UDP Connect only fixes the default destination. There is no handshake, so a
                // missing listener does not fail here.
                udpRecClient.Connect(ip, remoteUDPPort);
                udpRecClient.Client.ReceiveTimeout = 1000;

                // The trailing newline ends the command; the " " sent by timerSendUconText goes
                // out as " \n".
                Byte[] sendBytes = Encoding.ASCII.GetBytes(command + "\n");
                udpRecClient.Send(sendBytes, sendBytes.Length);

                udpRecClient.Close();
            }
            catch (Exception e)
            {
                // Send errors are only written to the console; the socket is still closed.
                Console.WriteLine(e.Message);
                try
                {
                    udpRecClient.Close();
                }
                catch (Exception)
                {
                    // shit happens.
                }
            }
        }

        private void buttonUconAddEntry_Click(object sender, EventArgs e)
        {
            if (this.resolveIP()) // another IP resolve check.
            {
                uconAddEntry();
            }
        }

        /// <summary>
        /// Adds this user's ucon entry on the server, first offering to enable ucon there. Returns
        /// false if the user declines or anything throws. The UI thread blocks during the 20 s
        /// restart wait and the short pause before the list refresh.
        /// </summary>
        private bool uconAddEntry()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (uconUse == false)
                {
                    // Yes writes pbucon.use, restarts the server side and waits 20 s. No tears
                    // down any connection and aborts the add.
                    if (MessageBox.Show("Enable Punkbuster ucon beta support? " + "\n" + "It is needed for log streaming." + "\n"
                        + "To disable it delete pbucon.use in pb folder.", "QW Power Admin", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        main.SendCommand("pb_sv_writecfg pbucon.use");
                        main.SendCommand("pb_sv_restart");
                        Thread.Sleep(20000); // wait until PB restart.
                    }
                    else
                    {
                        uconDisconnect();
                        return false;
                    }
                }

                // Any listed entry with this username is deleted first, so the server keeps one
                // entry per user.
                uconRemoveEntry(); // remove enty first to prevent double entrys.

                // Limit is listed entries + 2 + sessionFull, capped at 10. With 3 entries and
                // sessionFull 1 it is 6; with 9 entries and sessionFull 0 it is 11, cut to 10.
                int count = main.listViewUCon.Items.Count + 2 + sessionFull;

                if (count > 10)
                {
                    count = 10;
                }

                main.SendCommand("pb_sv_USessionLimit " + count.ToString());

                // are we using a dedicated server or an server on the same machine.
                if (ServerCfg.activeServerProfile.HOST == "127.0.0.1")
                {
                    // the game server is running on the same machine.
                    main.SendCommand("pb_sv_uconadd 2 127.0.0.1 " + textBoxUsername.Text + " " + textBoxPassword.Text);
                }
                else
                {
                    // the game server is running a a dedicted machine.
                    main.SendCommand("pb_sv_uconadd 2 " + this.externalIP + " " + textBoxUsername.Text + " " + textBoxPassword.Text);
                }

                // After a short pause the list is read again, so listViewUCon holds the new entry
                // that uconRemoveEntry later looks for.
                Thread.Sleep(100);
                main.getUcon(); // refresh listView.

                // Only this form's cursor is reset here; uconConnect resets the main form's cursor
                // after starting its timers.
                this.Cursor = Cursors.Default;
                return true;
            }
            catch (Exception ex)
            {
                // reported like the display timer's errors; the wait cursors set for the connect end here.
                main.ErrorMessage(ex.Message);
                this.Cursor = main.Cursor = Cursors.Default;
                return false;
            }
        }

        /// <summary>
        /// Helper method resolving the external IP.
        /// </summary>
        internal bool resolveIP()
        {
            // With automatic IP on, the web lookup supplies the address and also overwrites the
            // text box.
            if (Properties.Settings.Default.AutoExternalIP)
            {
                // resolve ip form the internet.
                return this.getExternalIP();
            }

            // user has setup external IP manually.
            // get the external IP.
            this.externalIP = this.textBoxExternalIP.Text;

            // resolve to Hostname to IP.
            if (!IPAddress.TryParse(this.textBoxExternalIP.Text, out IPAddress tempIP))
            {
                // IP set by user is either not correct format or not otherwise valid.
                // lets try to resolve to IP. (Example Google.com in Exteral IP Box.)
                try
                {
                    // A hostname in the box is resolved by DNS, and the first address returned is
                    // used. If the lookup fails, externalIP keeps the raw text and false is
                    // returned.
                    this.externalIP = Dns.GetHostEntry(this.textBoxExternalIP.Text).AddressList[0].ToString();
                }
                catch (Exception)
                {
                    // shit happens.
                    MessageBox.Show("Check Hostname/IPAdress of external IP", "QW Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            // A valid literal IP is used exactly as typed.
            return true;
        }

        private void buttonUconConnect_Click(object sender, EventArgs e)
        {
            if (this.resolveIP())
            {
                // The display timer is switched on when this click connects and off when it
                // disconnects.
                timerUconControl.Enabled = (buttonUconConnect.Text == "Connect Ucon"); // quuck-fix for the uconConnect started after user "Connect Ucon"
                uconConnect(false);
            }
        }

        /// <summary>
        /// The button caption is the connect state: "Connect Ucon", or connect = true, takes the
        /// connect path, and anything else tears down. On connect, the three one-shot timers start
        /// together, so client start, blank line and test fire at 2, 3.5 and 5 s.
        /// </summary>
        internal void uconConnect(bool connect)
        {
            if (buttonUconConnect.Text == "Connect Ucon" || connect)
            {
                this.Cursor = Cursors.WaitCursor;
                main.Cursor = Cursors.WaitCursor;
                if (!uconAddEntry())
                {
                    // On an error uconAddEntry has already reset the cursors; after a refusal,
                    // uconDisconnect has.
                    return;
                }
                timerStartUcon.Start();
                timerSendUconText.Start();
                timerUconTest.Start();
                this.Cursor = Cursors.Default;
                main.Cursor = Cursors.Default;
                buttonUconConnect.Text = "Disconnect Ucon";
                return;
            }

            // Teardown path: kill the client, delete the entry, reset the indicators.
            uconClose();
            uconRemoveEntry();
            buttonUconConnect.Text = "Connect Ucon";
            labelUconStreaming.Visible = false;
            main.toolStripStatusLabelUcon.Text = "Ucon connecting";
            main.toolStripStatusLabelUcon.ForeColor = SystemColors.ControlText;
            uconIsStreaming = false;
        }

        /// <summary>
        /// Stops the pending one-shot timers first, so none of them starts the client or sends
        /// anything after the teardown.
        /// </summary>
        internal void uconDisconnect()
        {
            timerSendUconText.Stop();
            timerStartUcon.Stop();
            timerUconTest.Stop();
            Thread.Sleep(50);
            uconClose();
            uconRemoveEntry();
            uconIsStreaming = false;
            main.Cursor = Cursors.Default;
            this.Cursor = Cursors.Default;
        }

        private void buttonUconTest_Click(object sender, EventArgs e)
        {
            uconTest();
        }

        /// <summary>
        /// Clears the streaming state, then asks the server to echo a marker line. Only that line
        /// arriving through the client sets the state true again.
        /// </summary>
        private void uconTest()
        {
            this.uconIsStreaming = false;
            labelUconStreaming.Visible = false;
            main.toolStripStatusLabelUcon.Text = "Ucon connecting";
            main.toolStripStatusLabelUcon.ForeColor = SystemColors.ControlText;
            main.SendCommand("echo QWPA Ucon Test");
        }

        private void checkBoxShowAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowAdvanced.Checked)
            {
                if (MessageBox.Show("This is only for advanced users." + "\n" + "You are know what you are doing?", "Power Admin",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    checkBoxShowAdvanced.Text = "Hide Advanced";
                    panelAdvanced.Visible = true;
                    // Shows the current fields, which may hold random ports chosen by a reconnect
                    // tick.
                    textBoxExternalPort.Text = extPort;
                    textBoxCommandPort.Text = comPort;
                }
            }
            else
            {
                checkBoxShowAdvanced.Text = "Show Advanced";
                panelAdvanced.Visible = false;
            }
        }

        private void buttonUconRemoveEntry_Click(object sender, EventArgs e)
        {
            if (this.resolveIP()) // another IP resolve check.
            {
                uconRemoveEntry();
            }
        }

        /// <summary>
        /// Deletes every listed entry whose fourth column equals the username, passing the item's
        /// first column to pb_sv_ucondel. Errors are swallowed.
        /// </summary>
        internal void uconRemoveEntry()
        {
            try
            {
                bool deleted = false;
                foreach (ListViewItem item in main.listViewUCon.Items)
                {
                    if (item.SubItems[3].Text == textBoxUsername.Text) // there can be other users.
                    {
                        main.SendCommand("pb_sv_ucondel " + item.Text);
                        deleted = true;
                    }
                }
                // The server renumbers its entries after a deletion, so the list is read again.
                if (deleted)
                {
                    main.getUcon();
                }
            }
            catch (Exception)
            {
                // shit happens.
            }
        }

        private void buttonUconClose_Click(object sender, EventArgs e)
        {
            if (!uconClose())
            {
                MessageBox.Show("Error, killing Ucon process", "Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Helper method closing Punkbuster's ucon beta connection.
        /// </summary>
        private bool uconClose()
        {
            try
            {
                if (processUcon != null)
                {
                    processUcon.Kill();
                }

                this.uconIsStreaming = false;
                return true;
            }
            catch (Exception)
            {
                // shit happend.
                return false;
            }
        }

        /// <summary>
        /// Hides the form, the same as a user close.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void buttonGetExternalIP_Click(object sender, EventArgs e)
        {
            getExternalIP();
        }

        /// <summary>
        /// "Error" from GetWanIP2 is the failure signal. Any other value is copied to the text box
        /// and to externalIP.
        /// </summary>
        private bool getExternalIP()
        {
            string ip = this.GetWanIP2();

            if (ip == "Error")
            {
                MessageBox.Show("Error, can't get external IP", "Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // expose the acquired IP to the user.
            textBoxExternalIP.Text = ip;
            this.externalIP = ip;

            return true;
        }

        /// <summary>
        /// Asks extip.php on ProgsHost for the caller's public address. Returns the parsed IP's
        /// text, or "Error" on any exception, a null response or a body that is not a bare address.
        /// </summary>
        private string GetWanIP2()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + Properties.Settings.Default.ProgsHost + "/.progs/extip.php");
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 2.0.50727)";
                request.Accept = "*/*";
                request.Headers["Accept-Language"] = "en-us";

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                if (response != null)
                {
                    Stream dataStream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(dataStream);
                    string body = reader.ReadToEnd();
                    reader.Close();
                    response.Close();
                    // Trim removes surrounding whitespace and line breaks before the address is
                    // parsed.
                    string address = body.Trim();
                    // The body goes into a server command and the client's arguments, so only an IP
                    // address is taken.
                    return IPAddress.TryParse(address, out IPAddress parsed) ? parsed.ToString() : "Error";
                }
                return "Error";
            }
            catch (Exception)
            {
                return "Error";
            }
        }

        /// <summary>
        /// Runs every 8 s. One tick connects and sets reconnectFail. If the next tick still finds
        /// no stream, it tears down, picks new ports and clears the flag, so a fresh attempt comes
        /// every second tick.
        /// </summary>
        private void timerUconReconnect_Tick(object sender, EventArgs e)
        {
            if (!main.connected)
            {
                return;
            }

            // Streaming reached, so retrying stops and the failure flag resets.
            if (this.uconIsStreaming)
            {
                timerUconReconnect.Stop();
                reconnectFail = false;
                return;
            }

            // Makes the same offer as uconAddEntry. On Yes, after the 20 s restart wait, the list
            // is reread and retries resume.
            if (this.uconUse == false)
            {
                timerUconReconnect.Stop();
                uconDisconnect();

                if (MessageBox.Show("Enable Punkbuster ucon beta support? " + "\n" + "It is needed for log streaming." + "\n"
                    + "To disable it delete pbucon.use in pb folder.", "QW Power Admin", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    main.Cursor = Cursors.WaitCursor;
                    main.SendCommand("pb_sv_writecfg pbucon.use");
                    main.SendCommand("pb_sv_restart");
                    Thread.Sleep(20000); // wait until PB restart.
                    main.getUcon();
                    timerUconReconnect.Start();
                    main.Cursor = Cursors.Default;
                }
                else
                {
                    uconDisconnect();
                }
                return;
            }

            // check if user still want ist.
            if (!Properties.Settings.Default.AutoConnectUcon)
            {
                // Turning the setting off stops later ticks, but this tick still continues.
                timerUconReconnect.Enabled = false;
            }

            // check if we are still connected.
            if (!main.connected)
            {
                main.toolStripStatusLabelUcon.Text = "Ucon off";
                return;
            }

            // if we fail, change port.
            if (reconnectFail)
            {
                // With server-side support disabled, the user is told and retries stop, but the
                // teardown and port change below still run.
                if (main.labelPunkbusterVersion.Text == "Punkbuster disabled")
                {
                    this.timerUconReconnect.Stop();
                    main.toolStripStatusLabelUcon.Text = "Ucon off";
                    main.toolStripStatusLabelHitch.Visible = false;
                    MessageBox.Show("Can't connect ucon." + "\n" + "Please enable Punkbuster first.", "QW Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                uconDisconnect();

                int safeguard = 0; // prevent the extremely rare event of an infinite loop here.
                Random rnd = new Random();
                // Next(1025, 65535) yields 1025 to 65534. The port boxes are bound to the settings
                // with OnPropertyChanged, so new values also reach the saved ports.
                this.extPort = textBoxExternalPort.Text = rnd.Next(1025, 65535).ToString();
                do
                {
                    this.comPort = textBoxCommandPort.Text = rnd.Next(1025, 65535).ToString();
                    // comPort is redrawn until it differs from extPort, at most 100 draws. From
                    // the second draw on, the loop first sleeps safeguard ms (2, 3, ...).
                    if (safeguard++ > 0)
                    {
                        Thread.Sleep(safeguard);
                    }
                } while (this.extPort == this.comPort && safeguard < 100);

                reconnectFail = false;
                return;
            }

            // Connect is forced whatever the caption. If resolveIP fails no attempt is made, yet
            // the flag below still marks this tick as tried.
            if (resolveIP())
            {
                this.uconConnect(true);
            }

            reconnectFail = true;
        }

        /// <summary>
        /// Handler scheduled by timerStartUcon, delayed by 2 sec.
        /// </summary>
        private void timerStartUcon_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer act once per Start.
            timerStartUcon.Stop();
            startUcon(); // the startUcon sub method.
        }

        /// <summary>
        /// Handler scheduled by timerSendUconText, delayed by 3.5 sec.
        /// </summary>
        private void timerSendUconText_Tick(object sender, EventArgs e)
        {
            timerSendUconText.Stop();
            // This blank line reaches the client 1.5 s after timerStartUcon has launched it.
            sendUconText(" "); // needed for streaming.
        }

        /// <summary>
        /// Handler scheduled by timerUconTest, delayed by 5 sec.
        /// </summary>
        private void timerUconTest_Tick(object sender, EventArgs e)
        {
            // Fires 1.5 s after the blank line; the echoed marker then sets the streaming state.
            timerUconTest.Stop();
            uconTest();
        }

        /*
         * 
         * Various auto-generated Methods
         * 
         */

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Designer
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private RichTextBox richTextBoxOutput;
        private Label labelExternalIP;
        private Label labelUsername;
        private Label labelPassword;
        private TextBox textBoxUsername;
        private TextBox textBoxPassword;
        private Button buttonStartUcon;
        /// <summary>
        /// The 200 ms display timer, switched by the connect button.
        /// </summary>
        internal Timer timerUconControl;
        private TextBox textBox1;
        private Button buttonRechalange;
        private Button buttonClose;
        private Button buttonUconAddEntry;
        internal Button buttonUconConnect;
        private Button buttonUconTest;
        internal TextBox textBoxExternalIP;
        private Label labelUconStreaming;
        private CheckBox checkBoxShowAdvanced;
        private Panel panelAdvanced;
        private Button buttonUconRemoveEntry;
        private Button buttonUconClose;
        internal TextBox textBoxExternalPort;
        internal TextBox textBoxCommandPort;
        private Label labelExternalPort;
        private Label labelCommandPort;
        internal Button buttonGetExternalIP;
        private ToolTip toolTip;
        /// <summary>
        /// The 8 s retry timer, enabled by the display tick when auto-connect applies.
        /// </summary>
        internal Timer timerUconReconnect;
        /// <summary>
        /// One-shot timers started by uconConnect and stopped by uconDisconnect or their own tick.
        /// </summary>
        private Timer timerStartUcon;
        private Timer timerSendUconText;
        private Timer timerUconTest;

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.richTextBoxOutput = new RichTextBox();
            this.labelExternalIP = new Label();
            this.labelUsername = new Label();
            this.labelPassword = new Label();
            this.buttonStartUcon = new Button();
            this.timerUconControl = new Timer(this.components);
            this.textBox1 = new TextBox();
            this.buttonRechalange = new Button();
            this.buttonClose = new Button();
            this.buttonUconAddEntry = new Button();
            this.buttonUconConnect = new Button();
            this.buttonUconTest = new Button();
            this.labelUconStreaming = new Label();
            this.checkBoxShowAdvanced = new CheckBox();
            this.panelAdvanced = new Panel();
            this.textBoxExternalPort = new TextBox();
            this.textBoxCommandPort = new TextBox();
            this.labelExternalPort = new Label();
            this.labelCommandPort = new Label();
            this.buttonUconClose = new Button();
            this.buttonUconRemoveEntry = new Button();
            this.buttonGetExternalIP = new Button();
            this.toolTip = new ToolTip(this.components);
            this.textBoxPassword = new TextBox();
            this.textBoxUsername = new TextBox();
            this.textBoxExternalIP = new TextBox();
            this.timerUconReconnect = new Timer(this.components);
            this.timerStartUcon = new Timer(this.components);
            this.timerSendUconText = new Timer(this.components);
            this.timerUconTest = new Timer(this.components);
            this.panelAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBoxOutput
            // 
            this.richTextBoxOutput.Location = new Point(247, 7);
            this.richTextBoxOutput.Name = "richTextBoxOutput";
            this.richTextBoxOutput.ReadOnly = true;
            this.richTextBoxOutput.Size = new Size(440, 311);
            this.richTextBoxOutput.TabIndex = 0;
            this.richTextBoxOutput.Text = "";
            // 
            // labelExternalIP
            // 
            this.labelExternalIP.AutoSize = true;
            this.labelExternalIP.Location = new Point(3, 10);
            this.labelExternalIP.Name = "labelExternalIP";
            this.labelExternalIP.Size = new Size(75, 13);
            this.labelExternalIP.TabIndex = 3;
            this.labelExternalIP.Text = "My External IP";
            // 
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.Location = new Point(3, 36);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new Size(55, 13);
            this.labelUsername.TabIndex = 4;
            this.labelUsername.Text = "Username";
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new Point(5, 62);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new Size(53, 13);
            this.labelPassword.TabIndex = 5;
            this.labelPassword.Text = "Password";
            // 
            // buttonStartUcon
            // 
            this.buttonStartUcon.Location = new Point(7, 41);
            this.buttonStartUcon.Name = "buttonStartUcon";
            this.buttonStartUcon.Size = new Size(107, 23);
            this.buttonStartUcon.TabIndex = 9;
            this.buttonStartUcon.Text = "Start Ucon Stream";
            this.buttonStartUcon.UseVisualStyleBackColor = true;
            this.buttonStartUcon.Click += new EventHandler(this.buttonStartUcon_Click);
            // 
            // timerUconControl
            // 
            this.timerUconControl.Interval = 200;
            this.timerUconControl.Tick += new EventHandler(this.timerUcon_Tick);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(12, 365);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(142, 20);
            this.textBox1.TabIndex = 10;
            // 
            // buttonRechalange
            // 
            this.buttonRechalange.Location = new Point(7, 70);
            this.buttonRechalange.Name = "buttonRechalange";
            this.buttonRechalange.Size = new Size(107, 23);
            this.buttonRechalange.TabIndex = 11;
            this.buttonRechalange.Text = "Initiate Challange";
            this.buttonRechalange.UseVisualStyleBackColor = true;
            this.buttonRechalange.Click += new EventHandler(this.button1_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new Point(612, 324);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(75, 23);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = "Ok";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // buttonUconAddEntry
            // 
            this.buttonUconAddEntry.Location = new Point(7, 12);
            this.buttonUconAddEntry.Name = "buttonUconAddEntry";
            this.buttonUconAddEntry.Size = new Size(107, 23);
            this.buttonUconAddEntry.TabIndex = 13;
            this.buttonUconAddEntry.Text = "Add Ucon Entry";
            this.buttonUconAddEntry.UseVisualStyleBackColor = true;
            this.buttonUconAddEntry.Click += new EventHandler(this.buttonUconAddEntry_Click);
            // 
            // buttonUconConnect
            // 
            this.buttonUconConnect.Location = new Point(6, 94);
            this.buttonUconConnect.Name = "buttonUconConnect";
            this.buttonUconConnect.Size = new Size(107, 23);
            this.buttonUconConnect.TabIndex = 4;
            this.buttonUconConnect.Text = "Connect Ucon";
            this.buttonUconConnect.UseVisualStyleBackColor = true;
            this.buttonUconConnect.Click += new EventHandler(this.buttonUconConnect_Click);
            // 
            // buttonUconTest
            // 
            this.buttonUconTest.Location = new Point(120, 70);
            this.buttonUconTest.Name = "buttonUconTest";
            this.buttonUconTest.Size = new Size(107, 23);
            this.buttonUconTest.TabIndex = 15;
            this.buttonUconTest.Text = "Test Ucon Stream";
            this.buttonUconTest.UseVisualStyleBackColor = true;
            this.buttonUconTest.Click += new EventHandler(this.buttonUconTest_Click);
            // 
            // labelUconStreaming
            // 
            this.labelUconStreaming.AutoSize = true;
            this.labelUconStreaming.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelUconStreaming.ForeColor = Color.Green;
            this.labelUconStreaming.Location = new Point(119, 99);
            this.labelUconStreaming.Name = "labelUconStreaming";
            this.labelUconStreaming.Size = new Size(110, 13);
            this.labelUconStreaming.TabIndex = 16;
            this.labelUconStreaming.Text = "Ucon is Streaming";
            this.labelUconStreaming.Visible = false;
            // 
            // checkBoxShowAdvanced
            // 
            this.checkBoxShowAdvanced.Appearance = Appearance.Button;
            this.checkBoxShowAdvanced.AutoSize = true;
            this.checkBoxShowAdvanced.Location = new Point(6, 133);
            this.checkBoxShowAdvanced.Name = "checkBoxShowAdvanced";
            this.checkBoxShowAdvanced.Size = new Size(96, 23);
            this.checkBoxShowAdvanced.TabIndex = 5;
            this.checkBoxShowAdvanced.Text = "Show Advanced";
            this.checkBoxShowAdvanced.UseVisualStyleBackColor = true;
            this.checkBoxShowAdvanced.CheckedChanged += new EventHandler(this.checkBoxShowAdvanced_CheckedChanged);
            // 
            // panelAdvanced
            // 
            this.panelAdvanced.Controls.Add(this.textBoxExternalPort);
            this.panelAdvanced.Controls.Add(this.textBoxCommandPort);
            this.panelAdvanced.Controls.Add(this.labelExternalPort);
            this.panelAdvanced.Controls.Add(this.labelCommandPort);
            this.panelAdvanced.Controls.Add(this.buttonUconClose);
            this.panelAdvanced.Controls.Add(this.buttonUconRemoveEntry);
            this.panelAdvanced.Controls.Add(this.buttonUconAddEntry);
            this.panelAdvanced.Controls.Add(this.buttonStartUcon);
            this.panelAdvanced.Controls.Add(this.buttonRechalange);
            this.panelAdvanced.Controls.Add(this.buttonUconTest);
            this.panelAdvanced.Location = new Point(-1, 162);
            this.panelAdvanced.Name = "panelAdvanced";
            this.panelAdvanced.Size = new Size(237, 156);
            this.panelAdvanced.TabIndex = 18;
            this.panelAdvanced.Visible = false;
            // 
            // textBoxExternalPort
            // 
            this.textBoxExternalPort.DataBindings.Add(new Binding("Text", Properties.Settings.Default, "UconExternalPort", true, DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxExternalPort.Location = new Point(120, 99);
            this.textBoxExternalPort.Name = "textBoxExternalPort";
            this.textBoxExternalPort.Size = new Size(100, 20);
            this.textBoxExternalPort.TabIndex = 19;
            this.textBoxExternalPort.Text = Properties.Settings.Default.UconExternalPort;
            // 
            // textBoxCommandPort
            // 
            this.textBoxCommandPort.DataBindings.Add(new Binding("Text", Properties.Settings.Default, "UconCommandPort", true, DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxCommandPort.Location = new Point(120, 129);
            this.textBoxCommandPort.Name = "textBoxCommandPort";
            this.textBoxCommandPort.Size = new Size(100, 20);
            this.textBoxCommandPort.TabIndex = 20;
            this.textBoxCommandPort.Text = Properties.Settings.Default.UconCommandPort;
            // 
            // labelExternalPort
            // 
            this.labelExternalPort.AutoSize = true;
            this.labelExternalPort.Location = new Point(12, 106);
            this.labelExternalPort.Name = "labelExternalPort";
            this.labelExternalPort.Size = new Size(96, 13);
            this.labelExternalPort.TabIndex = 21;
            this.labelExternalPort.Text = "External Ucon Port";
            // 
            // labelCommandPort
            // 
            this.labelCommandPort.AutoSize = true;
            this.labelCommandPort.Location = new Point(12, 132);
            this.labelCommandPort.Name = "labelCommandPort";
            this.labelCommandPort.Size = new Size(105, 13);
            this.labelCommandPort.TabIndex = 22;
            this.labelCommandPort.Text = "Local Command Port";
            // 
            // buttonUconClose
            // 
            this.buttonUconClose.Location = new Point(120, 41);
            this.buttonUconClose.Name = "buttonUconClose";
            this.buttonUconClose.Size = new Size(107, 23);
            this.buttonUconClose.TabIndex = 19;
            this.buttonUconClose.Text = "Kill Ucon Client";
            this.buttonUconClose.UseVisualStyleBackColor = true;
            this.buttonUconClose.Click += new EventHandler(this.buttonUconClose_Click);
            // 
            // buttonUconRemoveEntry
            // 
            this.buttonUconRemoveEntry.Location = new Point(120, 12);
            this.buttonUconRemoveEntry.Name = "buttonUconRemoveEntry";
            this.buttonUconRemoveEntry.Size = new Size(107, 23);
            this.buttonUconRemoveEntry.TabIndex = 19;
            this.buttonUconRemoveEntry.Text = "Remove  Entry";
            this.buttonUconRemoveEntry.UseVisualStyleBackColor = true;
            this.buttonUconRemoveEntry.Click += new EventHandler(this.buttonUconRemoveEntry_Click);
            // 
            // buttonGetExternalIP
            // 
            this.buttonGetExternalIP.Location = new Point(178, 7);
            this.buttonGetExternalIP.Name = "buttonGetExternalIP";
            this.buttonGetExternalIP.Size = new Size(63, 23);
            this.buttonGetExternalIP.TabIndex = 19;
            this.buttonGetExternalIP.Text = "Get IP";
            this.toolTip.SetToolTip(this.buttonGetExternalIP, "try to get your external IP");
            this.buttonGetExternalIP.UseVisualStyleBackColor = true;
            this.buttonGetExternalIP.Click += new EventHandler(this.buttonGetExternalIP_Click);
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.DataBindings.Add(new Binding("Text", Properties.Settings.Default, "UconPassword", true, DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxPassword.Location = new Point(80, 59);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new Size(88, 20);
            this.textBoxPassword.TabIndex = 3;
            this.textBoxPassword.Text = Properties.Settings.Default.UconPassword;
            this.toolTip.SetToolTip(this.textBoxPassword, "password of your choice");
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.DataBindings.Add(new Binding("Text", Properties.Settings.Default, "UconUsername", true, DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxUsername.Location = new Point(80, 33);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new Size(88, 20);
            this.textBoxUsername.TabIndex = 2;
            this.textBoxUsername.Text = Properties.Settings.Default.UconUsername;
            this.toolTip.SetToolTip(this.textBoxUsername, "username of your choice");
            // 
            // textBoxExternalIP
            // 
            this.textBoxExternalIP.DataBindings.Add(new Binding("Text", Properties.Settings.Default, "UconExternalIp", true, DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxExternalIP.Location = new Point(80, 7);
            this.textBoxExternalIP.Name = "textBoxExternalIP";
            this.textBoxExternalIP.Size = new Size(88, 20);
            this.textBoxExternalIP.TabIndex = 1;
            this.textBoxExternalIP.Text = Properties.Settings.Default.UconExternalIp;
            this.toolTip.SetToolTip(this.textBoxExternalIP, "Your Online IP, not your local IP");
            // 
            // timerUconReconnect
            // 
            this.timerUconReconnect.Interval = 8000;
            this.timerUconReconnect.Tick += new EventHandler(this.timerUconReconnect_Tick);
            // 
            // timerStartUcon
            // 
            this.timerStartUcon.Interval = 2000;
            this.timerStartUcon.Tick += new EventHandler(this.timerStartUcon_Tick);
            // 
            // timerSendUconText
            // 
            this.timerSendUconText.Interval = 3500;
            this.timerSendUconText.Tick += new EventHandler(this.timerSendUconText_Tick);
            // 
            // timerUconTest
            // 
            this.timerUconTest.Interval = 5000;
            this.timerUconTest.Tick += new EventHandler(this.timerUconTest_Tick);
            // 
            // FormUcon
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(695, 351);
            this.Controls.Add(this.buttonGetExternalIP);
            this.Controls.Add(this.panelAdvanced);
            this.Controls.Add(this.checkBoxShowAdvanced);
            this.Controls.Add(this.labelUconStreaming);
            this.Controls.Add(this.buttonUconConnect);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.textBoxExternalIP);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.labelExternalIP);
            this.Controls.Add(this.richTextBoxOutput);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUcon";
            this.ShowIcon = false;
            this.Text = "Punkbuster Ucon";
            this.FormClosing += new FormClosingEventHandler(this.FormUcon_FormClosing);
            this.panelAdvanced.ResumeLayout(false);
            this.panelAdvanced.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
