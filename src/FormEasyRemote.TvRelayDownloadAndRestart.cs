/*
 * Loads and edits the server's ETQW:TV (repeater) and download-server settings, restarts or
 * reloads the game server, and reads competition-mod cvars. Background workers fetch cvar/response
 * pairs, and their completed handlers apply them to controls on the UI thread; any response
 * reading "Error" only sets the shared cvarError flag. The TV enable, download-port and reload
 * actions send "seta" commands first and then start backgroundWorkerServerRestart. That worker
 * polls the server with an echo until it answers, and its completed handler starts
 * timerRefreshSettings so the settings are read again. The port boxes keep their previous value in
 * Tag so that the download URL can be rewritten when the port changes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using Tools = QuakeWarsPowerAdmin.Tools;

namespace QuakeWarsPowerAdmin
{
    public partial class FormEasyRemote : Form
    {
        /// <summary>
        /// Runs on the UI thread after the TV worker ends and applies each cvar/response pair in
        /// e.Result to its control; cvar names not listed in the switch are skipped. Each item has
        /// its own try block, so a value that fails to parse only opens the Abort/Retry/Ignore
        /// prompt, and Ignore goes on to the next item.
        /// </summary>
        private void backgroundWorkerTV_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

            // RunWorkerCompletedEventArgs.Result rethrows the worker's exception if DoWork failed,
            // so this cast only gets a list when the worker finished normally.
            var listItems = (ArrayList)e.Result;

            foreach (Tools.cvarListItem item in listItems)
            {
                try
                {
                    switch (item.Cvar)
                    {
                        // A response of "1" puts the tab in enabled mode: the panel is active, the
                        // button offers Disable, and the port is locked until Edit is pressed. Any
                        // other value that is not an error gives disabled mode, with the port
                        // editable and no Edit or Test buttons.
                        case "net_spawnRepeater":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                            }
                            else
                            {
                                if (item.Response == "1")
                                {
                                    labelETQWTV.Text = "ETQW:TV enabled";
                                    labelETQWTV.ForeColor = Color.Green;
                                    panelTV.Enabled = true;
                                    buttonTvEnable.Text = "Disable";
                                    labelTvPort.Enabled = false;
                                    numericUpDownTvPort.Enabled = false;
                                    buttonTvEdit.Visible = true;
                                    buttonTvTest.Visible = true;
                                    labelTvTest.Text = "";
                                }
                                else
                                {
                                    labelETQWTV.Text = "ETQW:TV disabled";
                                    labelETQWTV.ForeColor = Color.Red;
                                    panelTV.Enabled = false;
                                    buttonTvEnable.Text = "Enable";
                                    labelTvPort.Enabled = true;
                                    numericUpDownTvPort.Enabled = true;
                                    buttonTvEdit.Visible = false;
                                    buttonTvTest.Visible = false;
                                    labelTvTest.Text = "";
                                }
                            }
                            // This sits outside the if/else, so the button is enabled again even
                            // when the cvar read returned "Error".
                            buttonTvEnable.Enabled = true;
                            break;
                        case "net_repeaterPort":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                            }
                            else
                            {
                                // int.Parse throws on text that is not a number, which sends this
                                // item to the catch block below. The clamp keeps the value inside
                                // the TCP port range before it reaches the control, so "70000"
                                // becomes 65535.
                                var port = int.Parse(item.Response);
                                if (port < 0)
                                {
                                    port = 0;
                                }

                                if (port > 65535)
                                {
                                    port = 65535;
                                }

                                numericUpDownTvPort.Value = port;
                                // Setting Value raises ValueChanged, and tvPort_ValueChanged then
                                // colours the box; this puts back the default background after a
                                // load.
                                numericUpDownTvPort.BackColor = SystemColors.Window;
                            }
                            break;
                        case "password":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                            }
                            else
                            {
                                textBoxTvConnectPassword.Text = item.Response;
                            }
                            break;
                        case "ri_name":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                            }
                            else
                            {
                                textBoxTvName.Text = item.Response;
                            }
                            break;
                        case "ri_maxViewers":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                            }
                            else
                            {
                                // Clamped to 0..5000 before assignment, so "-3" shows as 0 and
                                // "9000" shows as 5000.
                                var maxViewers = int.Parse(item.Response);
                                if (maxViewers < 0)
                                {
                                    maxViewers = 0;
                                }

                                if (maxViewers > 5000)
                                {
                                    maxViewers = 5000;
                                }

                                numericUpDownTvMaxViewer.Value = maxViewers;
                                // Clears the warning colour that tvMaxViewer_ValueChanged applies
                                // when Value is set.
                                numericUpDownTvMaxViewer.BackColor = SystemColors.Window;
                            }
                            break;
                        case "ri_privateViewers":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                            }
                            else
                            {
                                var privateViewers = int.Parse(item.Response);
                                if (privateViewers < 0)
                                {
                                    privateViewers = 0;
                                }

                                if (privateViewers > 5000)
                                {
                                    privateViewers = 5000;
                                }

                                // Setting Value can run tvPrivateViewer_ValueChanged, which caps
                                // it at the max-viewer box as it stands at that moment. The order
                                // of items in the list therefore decides which maximum is used.
                                numericUpDownTvPrivateViewer.Value = privateViewers;
                            }
                            break;
                        case "ri_useViewerPass":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                            }
                            else
                            {
                                // Only the exact text "1" checks the box; "Error" is handled
                                // above, and any other value unchecks it.
                                checkBoxTvUseViewerPass.Checked = item.Response == "1";
                            }
                            break;
                        case "g_viewerPassword":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                            }
                            else
                            {
                                textBoxTVPassword.Text = item.Response;
                            }
                            break;
                        case "g_privateViewerPassword":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                            }
                            else
                            {
                                textBoxTvPrivatePassword.Text = item.Response;
                            }
                            break;
                        case "g_repeaterPassword":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                            }
                            else
                            {
                                textBoxTvRepeaterPw.Text = item.Response;
                            }
                            break;
                        case "net_clientRepeaterAutoDownload":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                            }
                            else
                            {
                                checkBoxTvAutoDownload.Checked = item.Response == "1";
                            }
                            break;
                        case "net_clientRepeaterDelay":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                            }
                            else
                            {
                                // Parsing with en-US number formatting reads "." as the decimal
                                // point on any machine culture, so "2.5" is read as 2.5 and is not
                                // misread under a comma-decimal culture.
                                var nfi = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
                                var delay = decimal.Parse(item.Response, nfi);
                                if (delay < 0m)
                                {
                                    delay = 0m;
                                }

                                // Clamped to 0..60, so "75" shows as 60.
                                if (delay > 60m)
                                {
                                    delay = 60m;
                                }

                                numericUpDownTvDelay.Value = delay;
                                // Setting Value raised numericUpDownTvDelay_ValueChanged, which
                                // enables Apply; disabling it afterwards keeps a freshly loaded
                                // delay from looking like an unsaved edit.
                                buttonTvApply.Enabled = false;
                            }
                            break;
                        case "g_noTVChat":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                            }
                            else
                            {
                                checkBoxTvNoChat.Checked = item.Response == "1";
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Abort disconnects and stops applying the list. Retry disconnects and starts
                    // the refresh timer so everything is read again. Ignore falls through to the
                    // next item.
                    this.ErrorMessage(ex.Message);
                    var answer = MessageBox.Show("Error on prase cvar " + item.Cvar + " with value " + item.Response + "\n", "QW Power Admin", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Exclamation);
                    if (answer == DialogResult.Abort)
                    {
                        this.disconnect();
                        return;
                    }
                    else
                    {
                        if (answer == DialogResult.Retry)
                        {
                            this.disconnect();
                            timerRefreshSettings.Start();
                            return;
                        }
                    }
                }
            }

            // With FastRefresh off the cursor is reset here; with it on, this handler leaves the
            // cursor as it is.
            if (!Properties.Settings.Default.FastRefresh)
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs on a worker thread. A ranked server whose profile does not restart automatically
        /// only gets a warning and no command. Otherwise the worker sends "exit" (the profile
        /// restarts the process) or "reloadEngine", then waits until the server answers again.
        /// </summary>
        private void backgroundWorkerServerRestart_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (ranked && !ServerCfg.activeServerProfile.Restart)
            {
                MessageBox.Show("Ranked server need to be restarted! \nIf your server restart automatically, activate this in server profile.",
                                "QW Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // A 3 s pause before the restart command; callers send their "seta" commands just
                // before starting this worker.
                System.Threading.Thread.Sleep(3000);
                try
                {
                    if (ServerCfg.activeServerProfile.Restart)
                    {
                        this.SendCommand("exit");
                    }
                    else
                    {
                        this.SendCommandOnce("reloadEngine");
                    }

                    // Each pass of the outer loop sends up to 30 echoes 10 s apart, about 5
                    // minutes in total. checkServerLoaded is cleared by the first reply that
                    // contains the echoed text.
                    var echoReply = string.Empty;
                    var checkServerLoaded = true;
                    var idx = 0;
                    do
                    {
                        for (idx = 0; idx < 30; idx++)
                        {
                            System.Threading.Thread.Sleep(10000);
                            echoReply = this.SendCommandOnce("echo QWPA Test");
                            if (echoReply.Contains("QWPA Test"))
                            {
                                checkServerLoaded = false;
                                break;
                            }
                        }

                        // In reload mode a campaign is set after the wait, followed by up to 10
                        // more echoes 10 s apart. Even if the first loop got an answer, this adds
                        // at least one more 10 s wait.
                        if (!ServerCfg.activeServerProfile.Restart)
                        {
                            this.SendCommandOnce("admin setCampaign campaign_northamerica");
                            for (idx = 0; idx < 10; idx++)
                            {
                                System.Threading.Thread.Sleep(10000);
                                echoReply = this.SendCommand("echo QWPA Test");
                                if (echoReply.Contains("QWPA Test"))
                                {
                                    checkServerLoaded = false;
                                    break;
                                }
                            }
                        }

                        // If neither loop got an echo back, the user chooses: No ends the worker,
                        // and Yes runs the whole wait again, including another setCampaign in
                        // reload mode.
                        if (checkServerLoaded)
                        {
                            var answer = MessageBox.Show("Server not responding. \nWait longer?", "QW Power Admin", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                            if (answer == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                    while (checkServerLoaded);
                    // A final 5 s pause before the completed handler starts reading settings
                    // again.
                    System.Threading.Thread.Sleep(5000);
                }
                catch (Exception ex)
                {
                    // A failed send is only reported; the worker still completes, so the refresh
                    // timer is restarted anyway.
                    ErrorMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Runs after every outcome of the worker, including the ranked warning and a No answer, so
        /// the refresh timer always starts again.
        /// </summary>
        private void backgroundWorkerServerRestart_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.timerRefreshSettings.Start();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// When the button reads "Disable" the flag is sent as false, and for any other text
        /// ("Enable", "Apply", "--&gt;Apply&lt;--") it is sent as true. After Edit, Apply therefore
        /// keeps TV enabled on the new port. A restart or reload follows so the server picks the
        /// change up.
        /// </summary>
        private void buttonTvEnable_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.AskServerRestart && MessageBox.Show("To enable/disable tv mode the server need to complete reload or restart. \nThis may crash the server! You are sure?", "QW Power Admin", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            this.SendCommand("seta net_repeaterPort " + this.numericUpDownTvPort.Value.ToString());
            this.SendCommand("seta net_spawnRepeater " + Tools.boolToValue(buttonTvEnable.Text != "Disable"));
            // RunWorkerAsync throws if the worker is already running, so a click during a restart
            // only sends the seta commands, and the restart already under way goes on.
            if (!this.backgroundWorkerServerRestart.IsBusy)
            {
                this.backgroundWorkerServerRestart.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Checks first that the TV server answers. Retry checks again, Ignore connects anyway, and
        /// Abort cancels. The password box is then passed to SetVarText with the "password" cvar
        /// before connecting.
        /// </summary>
        private void buttonTvConnect_Click(object sender, EventArgs e)
        {
            if (!tvTest(this.textBoxTvServer.Text))
            {
                DialogResult dlgr;
                do
                {
                    if (tvTest(this.textBoxTvServer.Text))
                    {
                        break;
                    }
                    dlgr = MessageBox.Show("TV server not responding,check ip and port.", "QW Power Admin", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Hand);
                    if (dlgr == DialogResult.Abort)
                    {
                        return;
                    }
                }
                while (dlgr == DialogResult.Retry);
            }
            this.SetVarText(textBoxTvConnectPassword,"password");
            var response = this.SendCommand("connect " + this.textBoxTvServer.Text);
            // If the server reports that it is already running a server, connecting needs a
            // disconnect first. After the user confirms, the code sends disconnect, waits 500 ms,
            // and then connects.
            if (response.Contains("already running a server"))
            {
                if (MessageBox.Show("All Players will be disconnected if you continue to connect!\nYou are sure?", "QW Power Admin", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
                {
                    this.SendCommand("disconnect");
                    System.Threading.Thread.Sleep(500);
                    this.SendCommand("connect " + this.textBoxTvServer.Text);
                }
            }
        }

        private void numericUpDownTvMaxViewer_ValueChanged(object sender, EventArgs e)
        {
            this.tvMaxViewer_ValueChanged();
        }

        private void numericUpDownTvMaxViewer_KeyUp(object sender, KeyEventArgs e)
        {
            this.tvMaxViewer_ValueChanged();
        }

        /// <summary>
        /// Colour bands for the max-viewer box: below 100 green, 100–499 gold, 500–1999 orange-red,
        /// and 2000 or more red. For example, 250 shows gold.
        /// </summary>
        private void tvMaxViewer_ValueChanged()
        {
            if (this.numericUpDownTvMaxViewer.Value < 100)
            {
                this.numericUpDownTvMaxViewer.BackColor = Color.Green;
                return;
            }
            if (this.numericUpDownTvMaxViewer.Value < 500)
            {
                this.numericUpDownTvMaxViewer.BackColor = Color.Gold;
                return;
            }
            if (this.numericUpDownTvMaxViewer.Value < 2000)
            {
                this.numericUpDownTvMaxViewer.BackColor = Color.OrangeRed;
                return;
            }
            this.numericUpDownTvMaxViewer.BackColor = Color.Red;
        }

        private void numericUpDownTvPrivateViewer_ValueChanged(object sender, EventArgs e)
        {
            this.tvPrivateViewer_ValueChanged();
        }

        private void numericUpDownTvPrivateViewer_KeyUp(object sender, KeyEventArgs e)
        {
            this.tvPrivateViewer_ValueChanged();
        }

        /// <summary>
        /// Keeps private viewers at or below max viewers, so 300 against a max of 200 becomes 200.
        /// Setting Value raises ValueChanged again, but the second check finds the two equal and
        /// stops. Changing the max box does not run this check.
        /// </summary>
        private void tvPrivateViewer_ValueChanged()
        {
            if (this.numericUpDownTvPrivateViewer.Value > this.numericUpDownTvMaxViewer.Value)
            {
                this.numericUpDownTvPrivateViewer.Value = this.numericUpDownTvMaxViewer.Value;
            }
        }

        /// <summary>
        /// Any change of the delay marks Apply as pending; the cvar loader disables it again after
        /// filling in the value.
        /// </summary>
        private void numericUpDownTvDelay_ValueChanged(object sender, EventArgs e)
        {
            this.buttonTvApply.Enabled = true;
        }

        private void numericUpDownTvDelay_KeyUp(object sender, KeyEventArgs e)
        {
            this.buttonTvApply.Enabled = true;
        }

        /// <summary>
        /// Sets the client repeater delay, waits 2 s on the UI thread, and then reconnects so the
        /// new delay is used.
        /// </summary>
        private void buttonTvApply_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SetVar("net_clientRepeaterDelay " + this.numericUpDownTvDelay.Value.ToString());
            System.Threading.Thread.Sleep(2000);
            this.SendCommand("reconnect");
            Cursor = Cursors.Default;
        }

        private void numericUpDownTvPort_ValueChanged(object sender, EventArgs e)
        {
            this.tvPort_ValueChanged();
        }

        private void numericUpDownTvPort_KeyUp(object sender, KeyEventArgs e)
        {
            this.tvPort_ValueChanged();
        }

        /// <summary>
        /// The first port change after Edit turns "Apply" into "--&gt;Apply&lt;--" to show a
        /// pending change; later changes see the new text and leave it. Colours: below 1024 red,
        /// 1024–49151 green, 49152 and above gold. A port equal to the game port is always red,
        /// whatever its band.
        /// </summary>
        private void tvPort_ValueChanged()
        {
            if (buttonTvEnable.Text == "Apply")
            {
                buttonTvEnable.Text = "-->Apply<--";
            }
            if (this.numericUpDownTvPort.Value < 1024)
            {
                this.numericUpDownTvPort.BackColor = Color.Red;
            }
            else if (this.numericUpDownTvPort.Value < 49152)
            {
                this.numericUpDownTvPort.BackColor = Color.Green;
            }
            else
            {
                this.numericUpDownTvPort.BackColor = Color.Gold;
            }
            if (this.numericUpDownTvPort.Value == ServerCfg.activeServerProfile.Port)
            {
                this.numericUpDownTvPort.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Replaces the download URL box with the server's current net_httpServerBaseURL value; a
        /// failed read is only reported, and the box keeps its text.
        /// </summary>
        private void buttonDlUrlDefault_Click(object sender, EventArgs e)
        {
            try
            {
                this.textBoxDownloadURL.Text = Comunication.GetVar("net_httpServerBaseURL");
            }
            catch (Exception ex)
            {
                this.ErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Starts the same restart worker as the TV and download-port actions, without sending any
        /// seta first.
        /// </summary>
        private void reloadServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.AskServerRestart && MessageBox.Show("This will do a complete server reload. \nThis may crash the server! You are sure?", "QW Power Admin", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            if (!this.backgroundWorkerServerRestart.IsBusy)
            {
                this.backgroundWorkerServerRestart.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Builds "net_ip:port" from the server's IP cvar. A port of 0 is tested as 27833, and the
        /// label then names that port.
        /// </summary>
        private void buttonTvTest_Click(object sender, EventArgs e)
        {
            string address = Comunication.GetVar("net_ip") + ":";
            int port = (int)this.numericUpDownTvPort.Value;
            if (port == 0)
            {
                address += "27833";
            }
            else
            {
                address += port;
            }
            if (tvTest(address))
            {
                this.labelTvTest.ForeColor = Color.Green;
                this.labelTvTest.Text = "TV Server responding";
                if (port == 0)
                {
                    this.labelTvTest.Text = "TV responding (port 27833)";
                }
            }
            else
            {
                this.labelTvTest.ForeColor = Color.Red;
                this.labelTvTest.Text = "TV Server not responding";
            }
        }

        /// <summary>
        /// Asks a new Comunication for server info at the given address and, if the answer is null,
        /// tries once more after 500 ms. A null second answer or any exception gives false.
        /// labelTvTest is cleared on every call, including calls from the Connect button.
        /// </summary>
        private bool tvTest(string url)
        {
            try
            {
                this.labelTvTest.Text = string.Empty;
                var comunication = new Comunication();
                comunication.URL = url;
                var data = comunication.getServerInfo();
                if (data == null)
                {
                    System.Threading.Thread.Sleep(500);
                    data = comunication.getServerInfo();
                    if (data == null)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                this.ErrorMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Unlocks the port box and relabels Enable as "Apply"; buttonTvEnable_Click then sends the
        /// new port together with an enabled flag.
        /// </summary>
        private void buttonTvEdit_Click(object sender, EventArgs e)
        {
            this.numericUpDownTvPort.Enabled = true;
            this.buttonTvEnable.Text = "Apply";
            this.buttonTvEdit.Visible = false;
            this.numericUpDownTvPort.Select();
        }

        /// <summary>
        /// The boolean result of dlTest is not used here; the outcome is shown only through
        /// labelDlTest.
        /// </summary>
        private void buttonDlTest_Click(object sender, EventArgs e)
        {
            try
            {
                this.dlTest();
            }
            catch (Exception ex)
            {
                this.ErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Selection 1 tests the redirect URL, and selections 2 and 3 test the download URL; any
        /// other index, including none selected, returns false without touching the label. An empty
        /// URL clears the label and counts as success. Any scheme typed in is replaced by http.
        /// </summary>
        private bool dlTest()
        {
            try
            {
                HttpWebRequest httpWebRequest = null;
                switch (this.comboBoxServerDownload.SelectedIndex)
                {
                    case 1:
                        {
                            if (this.textBoxRedirectURL.Text == string.Empty)
                            {
                                this.labelDlTest.Text = string.Empty;
                                return true;
                            }
                            var uriBuilder = new UriBuilder(this.textBoxRedirectURL.Text);
                            uriBuilder.Scheme = "http";
                            httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(uriBuilder.Uri);
                            break;
                        }
                    case 2:
                        if (this.textBoxDownloadURL.Text == string.Empty)
                        {
                            this.labelDlTest.Text = string.Empty;
                            return true;
                        }
                        else
                        {
                            var uriBuilder = new UriBuilder(this.textBoxDownloadURL.Text);
                            uriBuilder.Scheme = "http";
                            httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(uriBuilder.Uri);
                            break;
                        }
                    case 3:
                        {
                            if (this.textBoxDownloadURL.Text == string.Empty)
                            {
                                this.labelDlTest.Text = string.Empty;
                                return true;
                            }
                            var uriBuilder = new UriBuilder(this.textBoxDownloadURL.Text);
                            uriBuilder.Scheme = "http";
                            httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(uriBuilder.Uri);
                            break;
                        }
                    default:
                        {
                            return false;
                        }
                }

                // Sends browser-like headers. GetResponse throws a WebException for error status
                // codes, so only a success reply reaches "Server responding".
                httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 2.0.50727)";
                httpWebRequest.Accept = "*/*";
                httpWebRequest.Headers["Accept-Language"] = "en-us";
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                    this.labelDlTest.Text = "Server responding";
                    this.labelDlTest.ForeColor = Color.Green;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // An error reply (e.g. 404) comes with its response, which is closed as well.
                WebException webException = ex as WebException;
                if (webException != null && webException.Response != null)
                    webException.Response.Close();
                // A dropped or abruptly closed connection counts as "Server up": something
                // accepted the connection, even without a valid HTTP reply.
                if (webException != null && (webException.Status == WebExceptionStatus.ConnectionClosed || webException.Status == WebExceptionStatus.ReceiveFailure))
                {
                    this.labelDlTest.Text = "Server up";
                    this.labelDlTest.ForeColor = Color.Green;
                    return true;
                }
                // Any other failure, including an error status such as 404, shows "Error" in red.
                this.ErrorMessage(ex.Message);
                this.labelDlTest.Text = "Error";
                this.labelDlTest.ForeColor = Color.Red;
                return false;
            }

        }

        /// <summary>
        /// The button works in two steps. While it reads "Edit Port", a click unlocks the port box
        /// and relabels it "Apply". A click on any other text, after confirmation, calls
        /// applySettings(true), sends the new net_httpServerPort and starts a restart so the server
        /// uses the port.
        /// </summary>
        private void buttonDlPort_Click(object sender, EventArgs e)
        {
            if (this.buttonDlPort.Text == "Edit Port")
            {
                this.numericUpDownDlPort.Enabled = true;
                this.buttonDlPort.Text = "Apply";
            }
            else
            {
                if (Properties.Settings.Default.AskServerRestart && MessageBox.Show("To change internal download server port the game server need to complete reload or restart. \nThis may crash the server! You are sure?", "QW Power Admin", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
                {
                    return;
                }
                labelDlTest.Text = string.Empty;
                applySettings(true);
                this.Cursor = Cursors.WaitCursor;
                this.SendCommand("seta net_httpServerPort " + this.numericUpDownDlPort.Value.ToString());
                if (!this.backgroundWorkerServerRestart.IsBusy)
                {
                    this.backgroundWorkerServerRestart.RunWorkerAsync();
                }
            }
        }

        private void numericUpDownDlPort_KeyUp(object sender, KeyEventArgs e)
        {
            this.dlPort_ValueChanged();
        }

        private void numericUpDownDlPort_ValueChanged(object sender, EventArgs e)
        {
            this.dlPort_ValueChanged();
        }

        /// <summary>
        /// Keeps the download URL in step with the port box: Tag holds the port text from before
        /// the edit, which the KeyDown and Enter handlers capture. A port of 0 is written into the
        /// URL as 27733.
        /// </summary>
        private void dlPort_ValueChanged()
        {
            try
            {
                if (this.buttonDlPort.Text == "Apply")
                {
                    labelDlTest.Text = string.Empty;
                }
                decimal port = this.numericUpDownDlPort.Value;
                if (this.numericUpDownDlPort.Value == 0)
                {
                    port = 27733;
                }

                if (this.numericUpDownDlPort.Tag != null && textBoxDownloadURL.Text.Contains(":" + numericUpDownDlPort.Tag))
                {
                    var idx = this.textBoxDownloadURL.Text.IndexOf(":" + numericUpDownDlPort.Tag);
                    if (idx + numericUpDownDlPort.Tag.ToString().Length + 1 == textBoxDownloadURL.Text.Length)
                    {
                        this.textBoxDownloadURL.Text = this.textBoxDownloadURL.Text.Replace(":" + numericUpDownDlPort.Tag, ":" + port);
                    }
                    if (idx + numericUpDownDlPort.Tag.ToString().Length + 2 == textBoxDownloadURL.Text.Length
                        && textBoxDownloadURL.Text[textBoxDownloadURL.Text.Length-1] =='/')
                    {
                        this.textBoxDownloadURL.Text = this.textBoxDownloadURL.Text.Replace(":" + numericUpDownDlPort.Tag, ":" + port);
                    }
                }

                if (this.textBoxDownloadURL.Text == string.Empty || this.textBoxDownloadURL.Text == (string)this.textBoxDownloadURL.Tag)
                {
                    var idx = ((string)this.textBoxDownloadURL.Tag).IndexOf(':', 7);
                    this.textBoxDownloadURL.Text = ((string)this.textBoxDownloadURL.Tag).Remove(idx) + ":" + port+"/";
                }
                // Stores the current value as the previous port for the next change.
                this.numericUpDownDlPort.Tag = this.numericUpDownDlPort.Value.ToString();

                // Equal to the game port or 0 shows green; otherwise below 1024 red, 1024–49151
                // green, and 49152 and above gold.
                if (this.numericUpDownDlPort.Value == ServerCfg.activeServerProfile.Port
                    || this.numericUpDownDlPort.Value == 0)
                {
                    this.numericUpDownDlPort.BackColor = Color.Green;
                }
                else if (this.numericUpDownDlPort.Value < 1024)
                {
                    this.numericUpDownDlPort.BackColor = Color.Red;
                }
                else if (this.numericUpDownDlPort.Value < 49152)
                {
                    this.numericUpDownDlPort.BackColor = Color.Green;
                }
                else
                {
                    this.numericUpDownDlPort.BackColor = Color.Gold;
                }
            }
            catch (Exception ex)
            {
                this.ErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Records the port before a key changes it, so dlPort_ValueChanged can find the old port
        /// in the URL.
        /// </summary>
        private void numericUpDownDlPort_KeyDown(object sender, KeyEventArgs e)
        {
            this.numericUpDownDlPort.Tag = this.numericUpDownDlPort.Value.ToString();
        }

        private void numericUpDownDlPort_Enter(object sender, EventArgs e)
        {
            this.numericUpDownDlPort.Tag = this.numericUpDownDlPort.Value.ToString();
        }

        /// <summary>
        /// Runs on a worker thread and, only when competitionMod is set, reads one cvar for each
        /// IPAControl found directly inside a GroupBox on panelCompetition of tab page index 7.
        /// Controls nested deeper are not reached. An exception stops the walk, but the items
        /// already read are still returned.
        /// </summary>
        private void backgroundWorkerCompetition_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var cvarList = new ArrayList();
            Tools.cvarListItem item = default(Tools.cvarListItem);
            if (competitionMod)
            {
                try
                {
                    foreach (Control control in this.tabControlServer.TabPages[7].Controls["panelCompetition"].Controls)
                    {
                        if (control is GroupBox)
                        {
                            foreach (Control childControl in control.Controls)
                            {
                                if (childControl is IPAControl)
                                {
                                    var paControl = childControl as IPAControl;
                                    item.Cvar = paControl.CVar;
                                    item.Response = Comunication.GetVar(item.Cvar);
                                    cvarList.Add(item);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.ErrorMessage(ex.Message);
                }
            }
            e.Result = cvarList;
        }

        /// <summary>
        /// For each fetched item, all IPAControls in the competition group boxes are scanned again.
        /// Each control whose CVar matches, ignoring case, gets the value through SetCVar, or sets
        /// cvarError on "Error". Afterwards the refresh chain goes on: backgroundWorkerPro starts
        /// when FastRefresh is off, and otherwise the cursor is reset.
        /// </summary>
        private void backgroundWorkerCompetition_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

            var listItems = (ArrayList)e.Result;

            foreach (Tools.cvarListItem item in listItems)
            {
                try
                {
                    if (competitionMod)
                    {
                        foreach (Control control in this.tabControlServer.TabPages[7].Controls["panelCompetition"].Controls)
                        {
                            if (control is GroupBox)
                            {
                                foreach (Control childControl in control.Controls)
                                {
                                    if (childControl is IPAControl)
                                    {
                                        var paControl = childControl as IPAControl;
                                        if (paControl.CVar.Equals(item.Cvar, StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            if (item.Response == "Error")
                                            {
                                                this.cvarError = true;
                                            }
                                            else
                                            {
                                                paControl.SetCVar(item.Response);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // The same Abort/Retry/Ignore handling as the TV handler, except that the
                    // exception text is not passed to ErrorMessage.
                    var answer = MessageBox.Show("Error on prase cvar " + item.Cvar + " with value " + item.Response + "\n", "QW Power Admin", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Exclamation);
                    if (answer == DialogResult.Abort)
                    {
                        this.disconnect();
                        return;
                    }
                    else
                    {
                        if (answer == DialogResult.Retry)
                        {
                            this.disconnect();
                            this.timerRefreshSettings.Start();
                            return;
                        }
                    }
                }
            }

            if (!Properties.Settings.Default.FastRefresh)
            {
                if (!this.backgroundWorkerPro.IsBusy)
                {
                    this.backgroundWorkerPro.RunWorkerAsync();
                }
            }
            else
            {
                this.CursorReady();
            }
        }

        /// <summary>
        /// Builds the server menu each time it opens. Profiles that restart automatically get
        /// "Restart Server" only, and other profiles get "Stop Server" plus the reload item.
        /// </summary>
        private void toolStripDropDownButton2_DropDownOpening(object sender, EventArgs e)
        {
            if (ServerCfg.activeServerProfile.Restart)
            {
                this.restartServerToolStripMenuItem.Text = "Restart Server";
                this.restartServerToolStripMenuItem.Image = global::QuakeWarsPowerAdmin.Properties.Resources.server_lightning;
                this.restartServerToolStripMenuItem.Visible = true;
                this.reloadServerToolStripMenuItem.Visible = false;
            }
            else
            {
                this.restartServerToolStripMenuItem.Text = "Stop Server";
                this.restartServerToolStripMenuItem.Image = global::QuakeWarsPowerAdmin.Properties.Resources.server_delete;
                this.restartServerToolStripMenuItem.Visible = true;
                this.reloadServerToolStripMenuItem.Visible = true;
            }
        }

        /// <summary>
        /// On auto-restart profiles this item runs the restart worker, which sends "exit" and waits
        /// for the server. Otherwise it only sends "exit", and the server stays down. The
        /// confirmation is asked only when the StopServerButton setting is on.
        /// </summary>
        private void restartServerToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (ServerCfg.activeServerProfile.Restart)
            {
                if (!Properties.Settings.Default.StopServerButton || MessageBox.Show("Really want to restart server?", "QW Power Admin", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Cursor = Cursors.WaitCursor;
                    if (!this.backgroundWorkerServerRestart.IsBusy)
                    {
                        this.backgroundWorkerServerRestart.RunWorkerAsync();
                    }
                }
            }
            else
            {
                if (!Properties.Settings.Default.StopServerButton || MessageBox.Show("Really want to stop server? \nYou need to start it manualy.", "QW Power Admin", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                {
                    this.SendCommand("exit");
                }
            }
        }

        private void buttonTvListClients_Click(object sender, EventArgs e)
        {
            listTVClients();
        }

        /// <summary>
        /// Parses the reply of listRepeaterClients line by line. A line needs at least 3
        /// space-separated fields. "repeater" in field 1 with more than 3 fields adds a numbered
        /// entry whose Tag is field 3. "client" with more than 5 fields adds field 5, so "0 client
        /// a b c viewer" lists "viewer". Runs of spaces give empty fields and shift these indices.
        /// </summary>
        private void listTVClients()
        {
            this.Cursor=Cursors.WaitCursor;
            try
            {
                var lines = this.SendCommand("listRepeaterClients").Split('\n');
                var repeaterCount = 0;
                listViewTVClients.Items.Clear();
                foreach (var line in lines)
                {
                    var fields = line.Split(' ');
                    if (fields.Length >= 3)
                    {
                        if (fields[1] == "repeater" && fields.Length > 3)
                        {
                            repeaterCount++;
                            var item = new ListViewItem("repeater (" + repeaterCount.ToString() + ")");
                            item.Tag = fields[3];
                            this.listViewTVClients.Items.Add(item);
                        } 
                        if (fields[1] == "client" && fields.Length > 5)
                        {
                            this.listViewTVClients.Items.Add(fields[5]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrorMessage(ex.Message);
            }
            // Reached after the catch as well, so the wait cursor is cleared even when the command
            // fails.
            Cursor = Cursors.Default;
        }
    }
}
