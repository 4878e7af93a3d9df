/*
 * Reads and writes the game server's Punkbuster settings over rcon and shows them on the remote
 * form. getPunkbuster checks the server's enable flag and reads the message prefix that later
 * replies are stripped of. It then starts the refresh worker and calls getUcon and getPunksBusted.
 * The worker queries fourteen settings off the UI thread, and its completed handler copies them
 * into the controls. setPunkbuster sends the control values back as name-value commands. GetPbVar
 * opens a new connection per query and logs each value it reads in the shared
 * Comunication.cvarChanges list; a failed read sets the shared cvarError flag instead of stopping
 * the refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuakeWarsPowerAdmin
{
    public partial class FormEasyRemote : System.Windows.Forms.Form
    {
        /// <summary>
        /// A failed read of the enable flag only sets cvarError and returns, so neither branch
        /// below runs and the cursor handling at the end is skipped.
        /// </summary>
        internal void getPunkbuster()
        {
            string response = Comunication.GetVar("net_serverPunkbusterEnabled");

            if (response == "Error")
            {
                cvarError = true;
                return;
            }

            if (response == "1")
            {
                //Punkbuster is enabled on the server
                buttonEnablePunkbuster.Visible = false;
                // The prefix is kept in the form's pbPrefix field so the version reply below can
                // be stripped of it.
                pbPrefix = GetPbVar("pb_sv_MsgPrefix");
                // A bare rcon acknowledgement instead of a prefix value means no Punkbuster
                // settings can be read, so the user is offered a restart.
                if (pbPrefix == "rcon command successful.\n\0")
                {
                    DialogResult dialogResult = MessageBox.Show("Error, geting Punkbuster Settings.\nRestart Punkbuster?", "QW Power Admin", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                    if (DialogResult.Yes == dialogResult)
                    {
                        // PB_SV_Restart is sent, the UI thread then blocks for 10 seconds (10000
                        // ms), and the whole check runs again by recursion. Each further failure
                        // shows the same prompt, so answering Yes repeatedly nests calls.
                        SetVar("PB_SV_Restart");
                        System.Threading.Thread.Sleep(10000);
                        getPunkbuster();
                    }
                    // Whether or not a restart was tried, this call stops here, so it starts none
                    // of the panels, workers or UCON reads below.
                    return;
                }
                // The prefix plus a colon and a space is removed from the version reply. For
                // example, with prefix "PB" the reply "PB: text" becomes "text".
                labelPunkbusterVersion.Text = SendCommand("PB_SV_VER").Replace(pbPrefix + ": ", "");
                labelPunkbusterVersion.ForeColor = System.Drawing.Color.Green;
                panelPunkbusterSettings.Visible = true;
                groupBoxPunkbuster.Visible = true;
                // The worker is only started when idle, because RunWorkerAsync throws
                // InvalidOperationException on a worker that is still busy.
                if (!backgroundWorkerRefreshPunkbuster.IsBusy) backgroundWorkerRefreshPunkbuster.RunWorkerAsync();
                // getUcon and getPunksBusted run synchronously on this thread, and each opens its
                // own connections through GetPbVar.
                getUcon();
                getPunksBusted();
            }
            else
            {
                // Any value other than "1", "0" included, is shown as disabled, and the settings
                // panels are hidden.
                this.buttonEnablePunkbuster.Visible = true;
                this.labelPunkbusterVersion.Text = "Punkbuster disabled";
                labelPunkbusterVersion.ForeColor = System.Drawing.Color.Red;
                this.panelPunkbusterSettings.Visible = false;
                this.groupBoxPunkbuster.Visible = false;
            }
            // With FastRefresh off, the TV worker is started next. With it on, the cursor is reset
            // here; the Punkbuster refresh worker also resets the cursor when it completes.
            if (!Properties.Settings.Default.FastRefresh)
            {
                if (!backgroundWorkerTV.IsBusy) backgroundWorkerTV.RunWorkerAsync();
            }
            else
            {
                CursorReady();
            }
        }


        /// <summary>
        /// Logging counts as active only when both the log address and the log port match the fixed
        /// values below. Because &amp;&amp; short-circuits, the port is only queried when the
        /// address matches. The shown ID is the pb_sv_loguser reply.
        /// </summary>
        internal void getPunksBusted()
        {
            //check if the server sends its log to PunksBusted
            try
            {
                if (GetPbVar("pb_sv_logaddr") == "rep.punksbusted.com" && GetPbVar("pb_sv_logport") == "24424")
                {
                    labelPunksBusted.Text = "ID: " + GetPbVar("pb_sv_loguser");
                    buttonPunksBusted.Text = "Disable PunksBusted";
                }
                else
                {
                    labelPunksBusted.Text = "not active";
                    buttonPunksBusted.Text = "Enable PunksBusted";
                }
            }
            catch (Exception)
            {
                // Any exception from the queries or the controls leads to this prompt. Retry calls
                // the method again recursively, and Cancel leaves the label and button as they
                // were.
                DialogResult dialogResult = MessageBox.Show("Error, geting PunksBusted log settings.", "QW Power Admin", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.Retry) getPunksBusted();
            }
        }


        /// <summary>
        /// Runs on the worker thread and touches no controls. It only collects name and reply pairs
        /// for the completed handler, which matches them by name, so the order here only sets the
        /// order of queries and of updates.
        /// </summary>
        private void backgroundWorkerRefreshPunkbuster_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Collections.ArrayList cvarList = new System.Collections.ArrayList();
            Tools.cvarListItem tmpListItem = new Tools.cvarListItem();

            tmpListItem.Cvar = "PB_SV_AUTOSS";
            // Each GetPbVar call opens a new rcon connection, so this handler makes fourteen round
            // trips one after another and also adds each value read to Comunication.cvarChanges.
            tmpListItem.Response = GetPbVar(tmpListItem.Cvar);
            cvarList.Add(tmpListItem);

            tmpListItem.Cvar = "PB_SV_HttpPort";
            tmpListItem.Response = GetPbVar(tmpListItem.Cvar);
            cvarList.Add(tmpListItem);

            tmpListItem.Cvar = "PB_SV_HttpAddr";
            tmpListItem.Response = GetPbVar(tmpListItem.Cvar);
            cvarList.Add(tmpListItem);

            tmpListItem.Cvar = "PB_SV_HttpKey";
            tmpListItem.Response = GetPbVar(tmpListItem.Cvar);
            cvarList.Add(tmpListItem);

            tmpListItem.Cvar = "pb_sv_Sleep";
            tmpListItem.Response = GetPbVar(tmpListItem.Cvar);
            cvarList.Add(tmpListItem);

            tmpListItem.Cvar = "pb_sv_KickLen";
            tmpListItem.Response = GetPbVar(tmpListItem.Cvar);
            cvarList.Add(tmpListItem);

            tmpListItem.Cvar = "PB_SV_SsWidth";
            tmpListItem.Response = GetPbVar(tmpListItem.Cvar);
            cvarList.Add(tmpListItem);

            tmpListItem.Cvar = "PB_SV_SsHeight";
            tmpListItem.Response = GetPbVar(tmpListItem.Cvar);
            cvarList.Add(tmpListItem);

            tmpListItem.Cvar = "PB_SV_SsSRate";
            tmpListItem.Response = GetPbVar(tmpListItem.Cvar);
            cvarList.Add(tmpListItem);

            tmpListItem.Cvar = "pb_sv_SsCeiling";
            tmpListItem.Response = GetPbVar(tmpListItem.Cvar);
            cvarList.Add(tmpListItem);

            tmpListItem.Cvar = "PB_SV_SsXPct";
            tmpListItem.Response = GetPbVar(tmpListItem.Cvar);
            cvarList.Add(tmpListItem);

            tmpListItem.Cvar = "PB_SV_SsYPct";
            tmpListItem.Response = GetPbVar(tmpListItem.Cvar);
            cvarList.Add(tmpListItem);

            tmpListItem.Cvar = "PB_SV_AutoSsFrom";
            tmpListItem.Response = GetPbVar(tmpListItem.Cvar);
            cvarList.Add(tmpListItem);

            tmpListItem.Cvar = "PB_SV_AutoSsTo";
            tmpListItem.Response = GetPbVar(tmpListItem.Cvar);
            cvarList.Add(tmpListItem);

            // An exception thrown by any query ends the work early and reaches the completed
            // handler as e.Error, with no Result.
            e.Result = cvarList;
        }

        private void backgroundWorkerRefreshPunkbuster_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A query that threw in the worker leaves no list: that counts as a failed read, and
            // the cursor is still reset below.
            if (e.Error != null)
                cvarError = true;
            System.Collections.ArrayList cvarList = e.Error == null ? (System.Collections.ArrayList)e.Result : new System.Collections.ArrayList();
            // Each item has its own try, so a parse failure on one setting only stops the loop if
            // the user picks Abort or Retry.
            foreach (Tools.cvarListItem item in cvarList)
            {
                try
                {
                    switch (item.Cvar)
                    {
                        case "PB_SV_AUTOSS":
                            // A reply of "Error" marks a failed read: cvarError is set and the
                            // control keeps its current value. The same pattern repeats for most
                            // settings below.
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                                break;
                            }
                            // Only "1" checks the box; any other reply, such as "0", clears it.
                            this.checkBoxAutoSS.Checked = item.Response == "1";
                            break;
                        case "PB_SV_HttpPort":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                                break;
                            }
                            // Port "0" means the web interface is off, and the port control then
                            // keeps its previous value.
                            if (item.Response == "0")
                            {
                                this.checkBoxPbWebinterface.Checked = false;
                                break;
                            }
                            else
                            {
                                this.checkBoxPbWebinterface.Checked = true;
                                // int.Parse throws on text that is not a plain integer, and
                                // setting a NumericUpDown Value outside its Minimum and Maximum
                                // also throws. Both cases land in the catch below.
                                this.numericUpDownPbPort.Value = int.Parse(item.Response);
                            }
                            break;
                        case "PB_SV_HttpAddr":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                                break;
                            }
                            // An empty address is replaced by a fixed default so the field is
                            // never left blank.
                            if (item.Response == "")
                            {
                                textBoxPbIp.Text = "127.0.0.1";
                            }
                            else
                            {
                                textBoxPbIp.Text = item.Response;
                            }
                            break;
                        // Unlike the other settings, a failed key read still writes "Error" into
                        // the password box. A successful read unchecks the use-rcon box and shows
                        // the key that was read.
                        case "PB_SV_HttpKey":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                                this.textBoxPbPassword.Text = item.Response;
                            }
                            else
                            {
                                checkBoxPbUseRcon.Checked = false;
                                this.textBoxPbPassword.Text = item.Response;
                            }
                            break;
                        case "pb_sv_Sleep":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                                break;
                            }
                            this.numericUpDownPbSleep.Value = int.Parse(item.Response);
                            break;
                        case "pb_sv_KickLen":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                                break;
                            }
                            this.numericUpDownPbKickLen.Value = int.Parse(item.Response);
                            break;
                        case "PB_SV_SsWidth":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                                break;
                            }
                            this.numericUpDownPbSsWidth.Value = int.Parse(item.Response);
                            break;
                        case "PB_SV_SsHeight":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                                break;
                            }
                            this.numericUpDownPbSsHeight.Value = int.Parse(item.Response);
                            break;
                        case "PB_SV_SsSRate":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                                break;
                            }
                            this.numericUpDownPbSsSampleRate.Value = int.Parse(item.Response);
                            break;
                        case "pb_sv_SsCeiling":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                                break;
                            }
                            this.numericUpDownPbSSHigh.Value = int.Parse(item.Response);
                            break;
                        case "PB_SV_SsXPct":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                                break;
                            }
                            this.numericUpDownPbXPct.Value = int.Parse(item.Response);
                            break;
                        case "PB_SV_SsYPct":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                                break;
                            }
                            this.numericUpDownPbSsYPct.Value = int.Parse(item.Response);
                            break;
                        case "PB_SV_AutoSsFrom":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                                break;
                            }
                            this.numericUpDownPbAutoSsFrom.Value = int.Parse(item.Response);
                            break;
                        case "PB_SV_AutoSsTo":
                            if (item.Response == "Error")
                            {
                                cvarError = true;
                                break;
                            }
                            this.numericUpDownPbAutoSsTo.Value = int.Parse(item.Response);
                            break;
                    }
                }
                catch (Exception)
                {
                    // Abort disconnects and returns at once, skipping the remaining items and the
                    // cursor reset. Retry also disconnects and then starts timerRefreshSettings.
                    // Ignore, or any other result, moves on to the next item.
                    DialogResult dialogResult = MessageBox.Show("Error on prase cvar " + item.Cvar + " with value " + item.Response + "\n", "QW Power Admin", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning);
                    switch (dialogResult)
                    {
                        case DialogResult.Abort:
                            disconnect();
                            return;
                        case DialogResult.Retry:
                            disconnect();
                            timerRefreshSettings.Start();
                            return;
                        case DialogResult.Ignore:
                            break;
                        default:
                            break;
                    }

                }
            }
            // With FastRefresh off, only the mouse cursor is reset here; otherwise CursorReady
            // does the work.
            if (!Properties.Settings.Default.FastRefresh)
            {
                Cursor = Cursors.Default;
            }
            else
            {
                CursorReady();
            }
        }


        private struct UpdateArgs
        {
            public long ping;
            public byte[] serverInfo;
            public string nextMap;
        }

        /// <summary>
        /// Writes the controls back only when a fresh query of the enable flag returns "1"; if
        /// Punkbuster is off or the read fails, nothing is sent. Each SetVar gets one "name value"
        /// string, for example "pb_sv_Sleep 5" when the sleep control is at 5.
        /// </summary>
        private void setPunkbuster()
        {
            if (Comunication.GetVar("net_serverPunkbusterEnabled") == "1")
            {
                SetVar("PB_SV_AUTOSS " + Tools.boolToValue(checkBoxAutoSS.Checked));
                SetVar("pb_sv_AutoUpdBan " + Tools.boolToValue(checkBoxPbAutoUpdateban.Checked));
                // The web interface is turned off by writing port 0, the same value the refresh
                // handler reads as off. Address and key are only written while it is on.
                if (checkBoxPbWebinterface.Checked)
                {
                    SetVar("PB_SV_HttpPort " + numericUpDownPbPort.Value);
                    SetVar("PB_SV_HttpAddr " + textBoxPbIp.Text);
                    if (checkBoxPbUseRcon.Checked)
                    {
                        // With the use-rcon box checked, the key sent is the server's current rcon
                        // password, read from the server at this moment.
                        SetVar("PB_SV_HttpKey " + Comunication.GetVar("net_serverRemoteConsolePassword"));
                    }
                    else
                    {
                        SetVar("PB_SV_HttpKey " + textBoxPbPassword.Text);
                    }
                }
                else
                {
                    SetVar("PB_SV_HttpPort 0");
                }
                SetVar("pb_sv_Sleep " + numericUpDownPbSleep.Value);
                SetVar("pb_sv_KickLen " + numericUpDownPbKickLen.Value);
                SetVar("PB_SV_SsWidth " + numericUpDownPbSsWidth.Value);
                SetVar("PB_SV_SsHeight " + numericUpDownPbSsHeight.Value);
                SetVar("PB_SV_SsSRate " + numericUpDownPbSsSampleRate.Value);
                SetVar("pb_sv_SsCeiling " + numericUpDownPbSSHigh.Value);
                SetVar("PB_SV_SsXPct " + numericUpDownPbXPct.Value);
                SetVar("PB_SV_SsYPct " + numericUpDownPbSsYPct.Value);
                SetVar("PB_SV_AutoSsFrom " + numericUpDownPbAutoSsFrom.Value);
                SetVar("PB_SV_AutoSsTo " + numericUpDownPbAutoSsTo.Value);
                // The session limit is only sent when getUcon found UCON available and enabled its
                // group box.
                if (groupBoxUCon.Enabled)
                {
                    SetVar("pb_sv_USessionLimit " + numericUpDownUconSessionLimit.Value);
                }
            }
        }

        /// <summary>
        /// Sends one rcon query on a fresh connection and returns the value text. It returns "0"
        /// when the server answers with the unknown-variable string, and "Error" when the reply
        /// holds no value for the name. A bare acknowledgement is passed back unchanged so callers
        /// can detect it.
        /// </summary>
        internal string GetPbVar(string varCommand)
        {
            string returnStr = "0";
            // Each call uses its own connection object, set from the active profile's host, port
            // and rcon password.
            Comunication tmpCon = new Comunication();
            tmpCon.HOST = ServerCfg.activeServerProfile.HOST;
            tmpCon.port = ServerCfg.activeServerProfile.Port;
            tmpCon.rconpw = ServerCfg.activeServerProfile.Rcon;
            tmpCon.rcon = true;
            tmpCon.Send(varCommand, true);
            string response = tmpCon.returnData;

            if (response == "rcon command successful.\n\0")
            {
                return response;
            }

            // For the unknown-variable reply, parsing is skipped and the default "0" is still
            // logged below as the old value.
            if (response != "#str_104848\0")
            {
                // Only the first line of the reply is parsed; any later lines are ignored.
                string[] result = response.Split(new string[] { "\n" }, StringSplitOptions.None);

                // Skips past the variable name and 3 more characters, taken as the separator
                // before the value. Example: in 'pb_sv_Sleep is "5"' the value starts after
                // 'pb_sv_Sleep is'. A reply without the name, or one that ends before a value
                // (a failed query or a short error reply), gives "Error", as GetVar does.
                int index = result[0].IndexOf(varCommand, StringComparison.CurrentCultureIgnoreCase);
                if (index == -1 || index + varCommand.Length + 3 > result[0].Length)
                    return "Error";
                index += varCommand.Length + 3;
                returnStr = result[0].Remove(0, index);

                if (!returnStr.Contains("*")) //QW Plugins have an * at end of string
                {
                    // Cuts off a trailing bracketed part together with the character before the
                    // '('. For example, ' "5" (x)' has '(' at 5, so pos is 4 and the text becomes
                    // ' "5"'. With no '(' IndexOf gives -1 and pos is -2, so the text is left as
                    // it is.
                    int pos = returnStr.IndexOf('(') - 1;
                    if (pos != -2)
                        returnStr = returnStr.Remove(pos);
                }
            }
            // Every read except the enable flag appends its name and old value to the shared
            // Comunication.cvarChanges list. Only the logged copy has its double quotes removed;
            // the returned text keeps them. The early returns for the acknowledgement or "Error"
            // log nothing.
            if (varCommand != "net_serverPunkbusterEnabled")
            {
                Tools.cvarChangesItem tmpChangesItem = new Tools.cvarChangesItem();
                tmpChangesItem.Cvar = varCommand;
                tmpChangesItem.OldValue = returnStr.Replace("\"", "");
                Comunication.cvarChanges.Add(tmpChangesItem);
            }
            return returnStr;
        }

        /// <summary>
        /// Detects UCON by sending pb_sv_uconadd with no arguments. A reply saying the profile was
        /// not added because of an invalid specification is taken to mean UCON is available; the
        /// UCON controls are then enabled and the profile list is filled. The method then reads the
        /// auto-update-ban flag and the session limit. Any exception ends it silently, and the
        /// steps after the failing one are not done.
        /// </summary>
        internal void getUcon()
        {
            try
            {
                Comunication tmpCon = new Comunication();
                tmpCon.HOST = ServerCfg.activeServerProfile.HOST;
                tmpCon.port = ServerCfg.activeServerProfile.Port;
                tmpCon.rconpw = ServerCfg.activeServerProfile.Rcon;
                tmpCon.rcon = true;
                tmpCon.Send("pb_sv_uconadd", true);
                var response = tmpCon.returnData;

                if (response.Contains("PB UCON Profile not added due to invalid specification"))
                {
                    groupBoxUCon.Enabled = true;
                    buttonActivateUcon.Visible = false;
                    frmUconControl.uconUse = true;

                    listViewUCon.Items.Clear();
                    // The list query reuses this connection object. The prefix is read again into
                    // a local variable that hides the form's pbPrefix field.
                    tmpCon.Send("pb_sv_uconlist", true);
                    string pbPrefix = GetPbVar("pb_sv_MsgPrefix");

                    string[] uconList = tmpCon.returnData.Split('\n');
                    buttonUconGgc.Enabled = true;
                    foreach (string item in uconList)
                    {
                        // Only prefixed lines count, leaving out the header and end-of-list lines.
                        // Removing the prefix length plus 2 drops "PB: " for prefix "PB", so "PB:
                        // 3 a b c" becomes "3 a b c", and its first four space-separated columns
                        // fill one list row.
                        if (item.StartsWith(pbPrefix + ":") && !item.Contains("[Slot] [Type] [Mask] [Name]") && !item.Contains("End of PB UCON Profile List"))
                        {
                            string itemData = item.Remove(0, pbPrefix.Length + 2);
                            string[] column = itemData.Split(' ');
                            if (column.Length > 3)
                            {
                                System.Windows.Forms.ListViewItem newUCon = listViewUCon.Items.Add(column[0]);
                                newUCon.SubItems.Add(column[1]);
                                newUCon.SubItems.Add(column[2]);
                                newUCon.SubItems.Add(column[3]);
                            }

                            // A line naming any of these four ggc profiles disables the button,
                            // unless one of the checks further down enables it again.
                            if (item.Contains("ggc_87.106.128.186") || item.Contains("ggc_85.214.107.154") || item.Contains("ggc_85.214.107.155") || item.Contains("ggc_85.214.107.156"))
                            {
                                buttonUconGgc.Enabled = false;
                            }

                        }
                    }
                    // A reply of fewer than four lines enables the button again, whatever the loop
                    // found.
                    if (uconList.Length < 4)
                    {
                        buttonUconGgc.Enabled = true;
                    }
                }
                else
                {
                    groupBoxUCon.Enabled = false;
                    buttonActivateUcon.Visible = true;
                    frmUconControl.uconUse = false;
                }

                string responseData = GetPbVar("pb_sv_AutoUpdBan");
                if (responseData == "Error")
                {
                    cvarError = true;
                }
                else
                {
                    checkBoxPbAutoUpdateban.Checked = responseData == "1";
                    // When auto-update-ban is anything other than "1", the ggc button is enabled
                    // again, even if a ggc profile was found.
                    if (responseData != "1")
                    {
                        buttonUconGgc.Enabled = true;
                    }
                }

                responseData = GetPbVar("pb_sv_USessionLimit");
                if (responseData == "Error")
                {
                    cvarError = true;
                }
                else
                {
                    // If int.Parse fails, or the value is outside the control's range, the
                    // exception goes to the empty catch.
                    numericUpDownUconSessionLimit.Value = int.Parse(responseData);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
