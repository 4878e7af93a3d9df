/*
 * Event handlers of the main remote-admin form: kicking TV repeater clients, sorting the player
 * grid, editing colored text, building the map cycle by drag and drop, acting on a right-clicked
 * player row, filling the pro settings panel, and running rcon commands sent over IRC private
 * messages. The player context menu works through shared state: a right click stores the row index
 * in contextMenuStripPlayerList.Tag, and each menu item reads that row back. The pro panel is
 * refreshed in two steps. backgroundWorkerPro_DoWork queries each control's cvar off the UI
 * thread, and RunWorkerCompleted writes the answers into the matching controls, then either starts
 * backgroundWorkerAdvanced or calls CursorReady. IRC users must send login with the password
 * before rcon commands are accepted; a login stays valid for one day, and commands go to the
 * server of the profile the user picked with rcon profile.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Net;
using Meebey.SmartIrc4net;
using QuakeWarsPowerAdmin.Serverinfo;
using System.Timers;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.Resources;
using System.ComponentModel;

namespace QuakeWarsPowerAdmin
{
    public partial class FormEasyRemote : Form
    {
        #region DedicatedServer

        /// <summary>
        /// Asks the server for its repeater client list and kicks each listed entry that matches a
        /// selected row of listViewTVClients. Each reply line is split on spaces: field 0 is the id
        /// passed to kickRepeaterClient, and field 1 says whether the entry is a repeater or a
        /// client. The wait cursor is reset at the end whether or not an error was shown, because
        /// the catch does not rethrow.
        /// </summary>
        private void buttonTvKickClients_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                string response = SendCommand("listRepeaterClients");
                string[] lines = response.Split('\n');
                foreach (string nextLine in lines)
                {
                    string[] Cut = nextLine.Split(' ');
                    if (Cut.Length < 4) continue; // skip all broken lines

                    // Repeater rows are matched by their Tag holding field 3 of the line, not by
                    // their text.
                    if (Cut[1] == "repeater")
                    {
                        // Kick TV server with repeaterId
                        foreach (ListViewItem item in listViewTVClients.SelectedItems)
                        {
                            if (item.Text.StartsWith("repeater") && item.Tag.ToString() == Cut[3])
                            {
                                SendCommand("kickRepeaterClient " + Cut[0]);
                            }
                        }
                    }
                    // Client rows are matched by their text against field 5 of the line.
                    if (Cut[1] == "client")
                    {
                        // Kick TV client with clientId
                        foreach (ListViewItem item in listViewTVClients.SelectedItems)
                        {
                            if (item.Text == Cut[5])
                            {
                                SendCommand("kickRepeaterClient " + Cut[0]);
                            }
                        }
                    }
                }
                // Runs once after the loop, however many kick commands were sent.
                listTVClients();
            }
            catch (Exception exc)
            {
                ErrorMessage(exc.Message);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Uses the clicked column's header text as the player list's sort key and redraws the
        /// grid; any failure is only shown as a message.
        /// </summary>
        private void dataGridViewPlayer_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                playerlist.SortColumn = dataGridViewPlayer.Columns[e.ColumnIndex].HeaderText;
                ShowPlayerList(1);
            }
            catch (Exception ex)
            {
                ErrorMessage(ex.Message);
            }
        }
        #endregion

        #region TextColorSelector
        /// <summary>
        /// Opens the color editor on whichever TextBox the context menu was opened over, and writes
        /// the edited text back only when the dialog returns OK. If the source control is not a
        /// TextBox, SourceBox is null and the resulting exception is shown by ErrorMessage.
        /// </summary>
        private void editColToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TextBox SourceBox = contextMenuStripTextBox.SourceControl as TextBox;
                DialogTextColor myTComCfrm = new DialogTextColor(SourceBox.Text);
                if (myTComCfrm.ShowDialog() == DialogResult.OK)
                {
                    SourceBox.Text = myTComCfrm.EditedText;
                }
            }
            catch (Exception ex)
            {
                ErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same editing as the context menu item, but the target TextBox comes from the button's
        /// Tag, which textBoxServername_Enter sets to the control that last got focus.
        /// </summary>
        private void toolStripButtonEditTextColors_Click(object sender, EventArgs e)
        {
            //sender is being a toolStripButton, so cast Tag to TextBox
            TextBox SourceBox = toolStripButtonEditTextColors.Tag as TextBox;
            DialogTextColor myTComCfrm = new DialogTextColor(SourceBox.Text);
            if (myTComCfrm.ShowDialog() == DialogResult.OK)
            {
                SourceBox.Text = myTComCfrm.EditedText;
            }
        }

        /// <summary>
        /// Shared Enter handler: shows the color button and remembers the focused control in its
        /// Tag, so the button's click handler knows which text to edit.
        /// </summary>
        private void textBoxServername_Enter(object sender, System.EventArgs e)
        {
            toolStripButtonEditTextColors.Visible = true;
            toolStripButtonEditTextColors.Tag = sender; //store sender for later use, mainly we think about a textBox as sender
        }

        /// <summary>
        /// Hides the button again when the text box is left; its Tag keeps the last control.
        /// </summary>
        private void textBoxServername_Leave(object sender, System.EventArgs e)
        {
            toolStripButtonEditTextColors.Visible = false;
        }
        #endregion
        #region Mapcyle

        /// <summary>
        /// Shared handler for both map lists; every selection change recomputes which map buttons
        /// are usable.
        /// </summary>
        private void listBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            mapButtonState();
        }

        /// <summary>
        /// Derives each map button's Enabled state from the current selections. Moving up or down,
        /// setting the next map and changing the map need exactly one selected entry, removing and
        /// adding need at least one, and saving needs a non-empty cycle.
        /// </summary>
        private void mapButtonState()
        {
            buttonRemoveMaps.Enabled = listBoxMapCycle.SelectedItems.Count > 0;
            buttonAddMaps.Enabled = listBoxMaps.SelectedItems.Count > 0;
            buttonUpCycle.Enabled = listBoxMapCycle.SelectedItems.Count == 1;
            buttonDownCycle.Enabled = listBoxMapCycle.SelectedItems.Count == 1;
            buttonSaveCycle.Enabled = listBoxMapCycle.Items.Count > 0;
            buttonSetNextmap.Enabled = listBoxMaps.SelectedItems.Count == 1;
            buttonChangeMap.Enabled = listBoxMaps.SelectedItems.Count == 1;
        }

        private void listBox_Enter(object sender, System.EventArgs e)
        {
            ListBox TmpListBox = sender as ListBox;
            // Add is enabled as soon as either list gets focus; the next selection change
            // recomputes it through mapButtonState.
            buttonAddMaps.Enabled = true;
            // Entering one list clears the selection in the other, so the selection follows the
            // list just entered.
            if (TmpListBox == listBoxMaps)
            {
                listBoxMapCycle.SelectedItems.Clear();
            }
            else
            {
                listBoxMaps.SelectedItems.Clear();
            }
        }

        private void listBoxMaps_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-button press with at least one map selected starts a drag of all selected
            // maps under the custom format "dragdrop", which listBoxMapCycle_DragDrop reads back.
            if (listBoxMaps.SelectedItems.Count > 0
                && e.Button.Equals(MouseButtons.Right))
            {
                //Copy selected items from sending control to dataObject class
                Object[] MapDrag = new Object[listBoxMaps.SelectedItems.Count];
                listBoxMaps.SelectedItems.CopyTo(MapDrag, 0);
                DataObject dataObject = new DataObject("dragdrop", MapDrag);

                //Let's DragNDrop!
                listBoxMaps.DoDragDrop(dataObject, DragDropEffects.Move);
            }
        }
        /// <summary>
        /// Any drag entering the cycle list is shown as a move without checking its format;
        /// unsuitable data is handled by the catch in listBoxMapCycle_DragDrop.
        /// </summary>
        private void listBoxMapCycle_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Inserts the dragged maps at the drop point, or appends them when the drop is below the
        /// last entry. A drag started in the cycle list also carries its source index, and that
        /// entry is removed first so the map is moved rather than copied. Example: with cycle
        /// A,B,C,D, B (from 1) is dropped on D (index 3). Removing B gives A,C,D, index drops to 2,
        /// and inserting there gives A,C,B,D.
        /// </summary>
        private void listBoxMapCycle_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                Object[] ItemsToInsert = (Object[])e.Data.GetData("dragdrop");

                //get index of item at point p from listbox2
                Point p = new Point(e.X, e.Y);
                // The drag coordinates are in screen space, so they are turned into client
                // coordinates before the hit test.
                p = listBoxMapCycle.PointToClient(p);
                int index = listBoxMapCycle.IndexFromPoint(p);
                // IndexFromPoint gives a negative value when no item is under the point; that case
                // becomes an append.
                if (index < 0)
                    index = listBoxMapCycle.Items.Count;
                // A drag within the cycle moves its entry: the original is taken out first.
                if (e.Data.GetDataPresent("cycleIndex"))
                {
                    int from = (int)e.Data.GetData("cycleIndex");
                    listBoxMapCycle.Items.RemoveAt(from);
                    // Removing an entry ahead of the target shifts the target one place up; a
                    // target before the source needs no change.
                    if (index > from)
                        index--;
                }

                //insert draged item on index position of listbox 2
                foreach (String ItemToInsert in ItemsToInsert)
                {
                    // The index moves on after each insert, so several dropped maps keep the order
                    // they had in the source list.
                    listBoxMapCycle.Items.Insert(index++, ItemToInsert);
                }
            }
            catch (Exception ex)
            {
                ErrorMessage(ex.Message);
            }
        }

        private void listBoxMapCycle_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-button drag inside the cycle list, allowed only with exactly one selected
            // entry. Besides the map, it stores the entry's index as "cycleIndex" so the drop
            // handler can remove the entry from its old place.
            if (listBoxMapCycle.SelectedItems.Count == 1
                && e.Button.Equals(MouseButtons.Right))
            {
                //Copy selected items from sending control to dataObject class
                Object[] MapDrag = new Object[listBoxMapCycle.SelectedItems.Count];
                listBoxMapCycle.SelectedItems.CopyTo(MapDrag, 0);
                DataObject dataObject = new DataObject("dragdrop", MapDrag);
                dataObject.SetData("cycleIndex", listBoxMapCycle.SelectedIndex);

                //Let's DragNDrop!
                listBoxMapCycle.DoDragDrop(dataObject, DragDropEffects.Move);
            }
        }

        private void listBoxMapCycle_DragOver(object sender, DragEventArgs e)
        {
            // Keeps the move effect while the pointer moves over the list.
            e.Effect = DragDropEffects.Move;
        }

        private void listBoxMapCycle_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Each time the list draws an item, the map buttons are recomputed, which also covers
            // changes to the cycle's items made by drag and drop.
            mapButtonState();
        }
        #endregion

        #region PlayerList Context
        private void dataGridViewPlayer_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // Stores the row under the pointer as a boxed int in the menu's Tag; the player menu
            // items read the row index from there.
            contextMenuStripPlayerList.Tag = e.RowIndex;
        }

        private void dataGridViewPlayer_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Mono never raises CellContextMenuStripNeeded, so a right click stores the row as well.
            if (e.Button == MouseButtons.Right)
                dataGridViewPlayer_CellContextMenuStripNeeded(sender, new DataGridViewCellContextMenuStripNeededEventArgs(e.ColumnIndex, e.RowIndex));
        }

        #endregion
        #region PlayerContextMenu
        /// <summary>
        /// Opens the online stats profile page of the player on the stored row. Cell 1 holds the
        /// shown name, GetName turns it into the key for the playerlist indexer, and the player's
        /// StatsNr completes the page address.
        /// </summary>
        private void viewOnlineStatsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string name = playerlist.GetName(dataGridViewPlayer.Rows[(int)contextMenuStripPlayerList.Tag].Cells[1].Value.ToString());
                if (contextMenuStripPlayerList.Tag.GetType() == typeof(int))
                    Tools.OpenPage("http://stats.enemyterritory.com/profile/" + playerlist[name].StatsNr);
            }
            catch (Exception ex)
            {
                ErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Copies the cell 1 text of the stored row as it stands, unlike copyNick, which passes it
        /// through GetName first.
        /// </summary>
        private void copyNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (contextMenuStripPlayerList.Tag.GetType() == typeof(int))
                    Clipboard.SetText(dataGridViewPlayer.Rows[(int)contextMenuStripPlayerList.Tag].Cells[1].Value.ToString());
            }
            catch (Exception ex)
            {
                ErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Copies the stored row's cells joined by semicolons, skipping the first and the last
        /// column. Example: cells [a, Name, 10, 5, z] give Name;10;5 once the trailing semicolon is
        /// removed.
        /// </summary>
        private void copyAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (contextMenuStripPlayerList.Tag.GetType() == typeof(int))
                {
                    string copystring = string.Empty;
                    // Starting at 1 and stopping before Count - 1 leaves out the first and last
                    // cells.
                    for (int i = 1; i < dataGridViewPlayer.Rows[(int)contextMenuStripPlayerList.Tag].Cells.Count - 1; i++)
                    {
                        DataGridViewCell cell = dataGridViewPlayer.Rows[(int)contextMenuStripPlayerList.Tag].Cells[i];
                        copystring += cell.Value.ToString() + ";";
                    }
                    // Drops the separator after the last value.
                    Clipboard.SetText(copystring.Remove(copystring.Length - 1));
                }
            }
            catch (Exception ex)
            {
                ErrorMessage(ex.Message);
            }
        }


        /// <summary>
        /// Copies the name that playerlist.GetName returns for the row's cell 1 text.
        /// </summary>
        private void copyNickToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (contextMenuStripPlayerList.Tag.GetType() == typeof(int))
                {
                    string name = dataGridViewPlayer.Rows[(int)contextMenuStripPlayerList.Tag].Cells[1].Value.ToString();
                    name = playerlist.GetName(name);
                    Clipboard.SetText(name);
                }
            }
            catch (Exception ex)
            {
                ErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resets the stored StatsMilit value of the player on the stored row to an empty string.
        /// </summary>
        private void refreshOnlineStatsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                playerlist[playerlist.GetName(dataGridViewPlayer.Rows[(int)contextMenuStripPlayerList.Tag].Cells[1].Value.ToString())].StatsMilit = string.Empty;
            }
            catch (Exception ex)
            {
                ErrorMessage(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Tracks through the active field whether the form is the active window; Deactivate sets
        /// it back to false.
        /// </summary>
        private void FormEasyRemote_Activated(object sender, EventArgs e)
        {
            active = true;
        }

        private void FormEasyRemote_Deactivate(object sender, EventArgs e)
        {
            active = false;
        }

        #region ProMode

        /// <summary>
        /// Runs on the worker thread. For each IPAControl inside a GroupBox of panelPro on tab page
        /// 8, it reads the control's cvar name, asks the server for its value with
        /// Comunication.GetVar, and collects name and reply in a list. A failure for one control is
        /// shown and the rest are still queried; with the panel disabled the list stays empty.
        /// </summary>
        private void backgroundWorkerPro_DoWork(object sender, DoWorkEventArgs e)
        {
            ArrayList cvList = new ArrayList();
            Tools.cvarListItem lItem = new Tools.cvarListItem();

            if (panelPro.Enabled)
            {
                try
                {
                    // Only direct GroupBox children of the panel are searched, and within them
                    // only direct children, so controls nested deeper are not queried.
                    foreach (Control ctrl in tabControlServer.TabPages[8].Controls["panelPro"].Controls)
                    {
                        if (ctrl is GroupBox)
                        {
                            foreach (Control CtrlChild in ctrl.Controls)
                            {
                                if (CtrlChild is IPAControl)
                                {
                                    try
                                    {
                                        IPAControl PAChild = CtrlChild as IPAControl;
                                        lItem.Cvar = PAChild.CVar;
                                        lItem.Response = Comunication.GetVar(lItem.Cvar);
                                        cvList.Add(lItem);
                                    }
                                    catch (Exception exc)
                                    {
                                        ErrorMessage(exc.Message);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    ErrorMessage(exc.Message);
                }
            }
            // Set even when nothing was queried, so the completion handler gets a list to iterate.
            e.Result = cvList;
        }

        /// <summary>
        /// Runs after DoWork and writes each collected reply into every pro control whose cvar
        /// matches, ignoring case. A reply of exactly "Error" is not applied but sets cvarError.
        /// When applying a value throws, the user chooses: Abort disconnects, Retry disconnects and
        /// starts timerRefreshSettings again, and Ignore goes on with the next cvar. Once all cvars
        /// are handled, a full refresh goes on to backgroundWorkerAdvanced, while FastRefresh ends
        /// here with CursorReady.
        /// </summary>
        private void backgroundWorkerPro_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ArrayList cvList = (ArrayList)e.Result;

            foreach (Tools.cvarListItem lItem in cvList)
            {
                try
                {
                    if (panelPro.Enabled)
                    {
                        foreach (Control ctrl in tabControlServer.TabPages[8].Controls["panelPro"].Controls)
                        {
                            if (ctrl is GroupBox)
                            {
                                foreach (Control CtrlChild in ctrl.Controls)
                                {
                                    if (CtrlChild is IPAControl)
                                    {
                                        IPAControl PAChild = CtrlChild as IPAControl;
                                        if (PAChild.CVar.Equals(lItem.Cvar, StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            if (lItem.Response == "Error")
                                            {
                                                cvarError = true; //#*V*#
                                            }
                                            else
                                            {
                                                PAChild.SetCVar(lItem.Response);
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

                    switch (MessageBox.Show("Error on prase cvar " + lItem.Cvar + " with value " + lItem.Response + "\n", "QW Power Admin", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning))
                    {
                        case DialogResult.Abort: disconnect(); return;
                        case DialogResult.Retry: disconnect(); timerRefreshSettings.Start(); return;
                        case DialogResult.Ignore: continue;
                    }
                }
            }
            if (!Properties.Settings.Default.FastRefresh)
            {
                // The busy check is needed because RunWorkerAsync throws on a worker that is still
                // running.
                if (!backgroundWorkerAdvanced.IsBusy)
                {
                    backgroundWorkerAdvanced.RunWorkerAsync();
                }
            }
            else
            {
                CursorReady();
            }
        }
        #endregion

        /// <summary>
        /// Index 0 of paComboBox1 disables paNumericUpDown3 with its label and every PACheckbox in
        /// groupBox8. Other indices enable the number field and enable or disable each checkbox by
        /// words in its cvar name.
        /// </summary>
        private void paComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (paComboBox1.SelectedIndex == 0)
            {
                paNumericUpDown3.Enabled = false;
                label33.Enabled = false;
            }
            else
            {
                paNumericUpDown3.Enabled = true;
                label33.Enabled = true;
            }

            foreach (object obj in groupBox8.Controls)
            {
                if (obj is PACheckbox)
                {
                    switch (paComboBox1.SelectedIndex)
                    {
                        case 0:
                            ((PACheckbox)obj).Enabled = false;
                            break;
                        // Index 1 disables checkboxes whose cvar contains allow but not Last and
                        // enables all others, so a cvar containing both allow and Last stays
                        // enabled.
                        case 1:
                            if (((PACheckbox)obj).CVar.Contains("allow") && !((PACheckbox)obj).CVar.Contains("Last"))
                                ((PACheckbox)obj).Enabled = false;
                            else
                                ((PACheckbox)obj).Enabled = true;
                            break;
                        // Index 2 disables checkboxes whose cvar names Bumblebee, Anansi or
                        // Tormentor, and index 3 those naming Titan, Desecrator or Cyclops; the
                        // rest are enabled in both cases.
                        case 2:
                            if (((PACheckbox)obj).CVar.Contains("Bumblebee") ||
                                ((PACheckbox)obj).CVar.Contains("Anansi") ||
                                ((PACheckbox)obj).CVar.Contains("Tormentor"))
                                ((PACheckbox)obj).Enabled = false;
                            else
                                ((PACheckbox)obj).Enabled = true;
                            break;
                        case 3:
                            if (((PACheckbox)obj).CVar.Contains("Titan") ||
                                ((PACheckbox)obj).CVar.Contains("Desecrator") ||
                                ((PACheckbox)obj).CVar.Contains("Cyclops"))
                                ((PACheckbox)obj).Enabled = false;
                            else
                                ((PACheckbox)obj).Enabled = true;
                            break;
                        // Index 4 enables every checkbox. An index without a case, such as -1 when
                        // nothing is selected, leaves the checkboxes as they are.
                        case 4:
                            ((PACheckbox)obj).Enabled = true;
                            break;
                    }
                }
            }
        }
        #region IRC

        /// <summary>
        /// Handles IRC private messages by their first word; only login and rcon are answered, and
        /// anything else is ignored. Both are refused while the IrcRconAccess setting is off.
        /// </summary>
        public void OnQueryMessage(object sender, IrcEventArgs e)
        {
            switch (e.Data.MessageArray[0])
            {
                case "login":
                    {
                        #region login
                        if (Properties.Settings.Default.IrcRconAccess == false)
                        {
                            irc.SendMessage(SendType.Message, e.Data.Nick, "rcon access is disabled");
                            break;
                        }
                        if (e.Data.MessageArray.Length < 2)
                        {
                            irc.SendMessage(SendType.Message, e.Data.Nick, "Login: login <password>");
                            break;
                        }
                        // A correct password adds a new entry with the sender's full From value
                        // and the login time. A wrong password gets no reply, and logging in again
                        // adds another entry.
                        if (e.Data.MessageArray[1] == ircFrm.textBoxIrcPassword.Text)
                        {
                            irc.SendMessage(SendType.Message, e.Data.Nick, "\u00033RemoteConsole is activated, type rcon help for help");
                            ircUser TmpUser = new ircUser(); //new user
                            TmpUser.User = e.Data.From;
                            TmpUser.LoginTime = DateTime.Now;
                            ServerCfg.ircUserList.Add(TmpUser); //new user in List
                            break;
                        }
                        break;
                        #endregion
                    }
                case "rcon":
                    {
                        #region rcon
                        if (Properties.Settings.Default.IrcRconAccess == false)
                        {
                            irc.SendMessage(SendType.Message, e.Data.Nick, "rcon access is disabled");
                            break;
                        }
                        if (e.Data.MessageArray.Length < 2)
                        {
                            irc.SendMessage(SendType.Message, e.Data.Nick, "Type rcon help for help");
                            break;
                        }
                        // userindex counts the entries passed so far, so it is the position of
                        // TmpUser when a match is found and is used to write the profile back.
                        int userindex = 0;
                        foreach (ircUser TmpUser in ServerCfg.ircUserList)
                        {
                            if (e.Data.From == TmpUser.User)
                            {
                                // A login is accepted for one day: a user who logged in at 10:00
                                // can send commands until 10:00 the next day. Older entries are
                                // passed over, and if no fresh entry matches, the not-allowed
                                // reply follows.
                                if (DateTime.Compare(TmpUser.LoginTime.AddDays(1), DateTime.Now) > 0)
                                {
                                    #region cmd
                                    switch (e.Data.MessageArray[1])
                                    {
                                        // help, profile and profilelist are handled here; any
                                        // other second word is sent to the server as a command.
                                        case "help":
                                        case "Help":
                                            #region help
                                            irc.SendMessage(SendType.Message, e.Data.Nick, "Show profile list: rcon profilelist");
                                            irc.SendMessage(SendType.Message, e.Data.Nick, "Choose profile: rcon profile <profile>");
                                            irc.SendMessage(SendType.Message, e.Data.Nick, "Send rcon command: rcon <command>");
                                            #endregion
                                            break;
                                        case "profile":
                                            if (e.Data.MessageArray.Length < 3)
                                            {
                                                irc.SendMessage(SendType.Message, e.Data.Nick, "Show profile list: rcon profilelist");
                                                break;
                                            }
                                            ircUser NewUserinfo = (ircUser)ServerCfg.ircUserList[userindex];
                                            //Add Serverport to SelectedServer information
                                            if (e.Data.MessageArray.Length > 3)
                                            {
                                                NewUserinfo.Profile = e.Data.Message.Remove(0, e.Data.MessageArray[1].Length + e.Data.MessageArray[0].Length + 2);
                                            }
                                            else
                                            {
                                                NewUserinfo.Profile = e.Data.MessageArray[2];
                                            }
                                            // The entry is read at userindex, given the new
                                            // profile and assigned back at the same position.
                                            ServerCfg.ircUserList[userindex] = NewUserinfo;
                                            break;
                                        case "profilelist":
                                            foreach (ServerCfgStruct TmpServer in ServerCfg.serverList)
                                            {
                                                irc.SendMessage(SendType.Message, e.Data.Nick, "Profile: " + TmpServer.Profile + " IP: " + TmpServer.HOST + " Port: " + TmpServer.Port.ToString());
                                            }
                                            break;
                                        default:
                                            // Without a chosen profile, no command is sent.
                                            if (TmpUser.Profile == "")
                                            {
                                                irc.SendMessage(SendType.Message, e.Data.Nick, "Choose a profile first");
                                            }
                                            else
                                            {
                                                // Removing five characters drops the leading "rcon
                                                // ", so "rcon status" sends "status".
                                                IRCConsole(e.Data.Message.Remove(0, 5), e.Data.Nick, TmpUser.Profile);
                                            }
                                            break;
                                    }
                                    #endregion
                                    // Returning here ends the search at the first matching fresh
                                    // login, so the not-allowed reply below is only sent when none
                                    // was found.
                                    return;
                                }
                            }
                            userindex++;
                        }
                        irc.SendMessage(SendType.Message, e.Data.Nick, "\u00032You are not allowed, you need to login");
                        irc.SendMessage(SendType.Message, e.Data.Nick, "Login: login <password>");
                        break;
                        #endregion
                    }
            }
        }
        /// <summary>
        /// Sends one rcon command to the server of the named profile and relays the reply to the
        /// IRC nick. The connection data comes from the matching entry of ServerCfg.serverList; a
        /// host name that is not an IP address is resolved through DNS, and its first address is
        /// used. The first reply line is checked against three fixed status lines, and any other
        /// reply is sent line by line with its ^ color codes turned into IRC color codes.
        /// </summary>
        private void IRCConsole(string command, string nick, string profile)
        {
            Comunication rconCommand = new Comunication();
            // The loop does not stop at a match, so with several entries of the same profile the
            // last one is used.
            foreach (ServerCfgStruct TmpServer in ServerCfg.serverList)
            {
                if (profile == TmpServer.Profile)
                {
                    string strAddress = TmpServer.HOST;
                    if (!IPAddress.TryParse(TmpServer.HOST, out _))
                    {
                        try
                        {
                            strAddress = Dns.GetHostEntry(TmpServer.HOST).AddressList[0].ToString();
                        }
                        catch (Exception)
                        {
                            irc.SendMessage(SendType.Message, nick, "Error, Check Hostname/IPAdress");
                            return;
                        }
                    }
                    rconCommand.HOST = strAddress;
                    rconCommand.port = TmpServer.Port;
                    rconCommand.rconpw = TmpServer.Rcon;
                    rconCommand.rcon = true;
                }
            }
            // Stops before sending when host, port or password is missing, for example when no
            // profile matched.
            if ((rconCommand.HOST == null) || (rconCommand.port == 0) || (rconCommand.rconpw == null))
            {
                irc.SendMessage(SendType.Message, nick, "Check the serverprofile, type rcon help for help");
                return;
            }

            // add & sent command to dedicated server...	
            comboBoxConsole.Items.Add(command);
            rconCommand.Send(command, true);

            //This isn't that great, but it'll do for now...
            #region General Ircstuf
            string[] st = rconCommand.returnData.Split(new string[] { "\n" }, StringSplitOptions.None);
            // Each of these first lines, null character included, is answered with its fixed
            // status message instead of the reply text.
            switch (st[0])
            {
                case "#str_104846\0":
                    irc.SendMessage(SendType.Message, nick, "\u00034No rcon available.\n");
                    break;
                case "#str_104847\0":
                    irc.SendMessage(SendType.Message, nick, "\u00034Bad rcon password.\n");
                    break;
                case "#str_104848\0":
                    irc.SendMessage(SendType.Message, nick, "\u00033rcon command successful.\n");
                    break;
                default:
                    {
                        string[] ss;
                        foreach (string l in st)
                        {
                            // Splitting on ^ leaves each color digit as the first character of a
                            // piece. A line not starting with ^ gets 0 put in front of its first
                            // piece, so that text is treated as having no color code.
                            ss = l.Split(new string[] { "^" }, StringSplitOptions.None);
                            if (!l.StartsWith("^"))
                                ss[0] = "0" + ss[0];
                            string cleanstring = "";
                            foreach (string s in ss)
                            {
                                if (s != "")
                                {
                                    var laststring = s;
                                    // Digits 1 to 9 add an IRC color code (control character 3
                                    // followed by a number) before the text and drop the digit. 0
                                    // only drops the digit, and any other first character gets the
                                    // code for color 1 and is kept. Example: "abc^2def" gives
                                    // pieces "0abc" and "2def", producing abc, then the color 3
                                    // code, a space and def.
                                    switch (s[0])
                                    {
                                        case '0':
                                            laststring = s.Remove(0, 1);
                                            break;
                                        case '1':
                                            cleanstring = cleanstring + "\u00034 ";
                                            laststring = s.Remove(0, 1);
                                            break;
                                        case '2':
                                            cleanstring = cleanstring + "\u00033 ";
                                            laststring = s.Remove(0, 1);
                                            break;
                                        case '3':
                                            cleanstring = cleanstring + "\u00038 ";
                                            laststring = s.Remove(0, 1);
                                            break;
                                        case '4':
                                            cleanstring = cleanstring + "\u00032";
                                            laststring = s.Remove(0, 1);
                                            break;
                                        case '5':
                                            cleanstring = cleanstring + "\u000311";
                                            laststring = s.Remove(0, 1);
                                            break;
                                        case '6':
                                            cleanstring = cleanstring + "\u000313";
                                            laststring = s.Remove(0, 1);
                                            break;
                                        case '7':
                                            cleanstring = cleanstring + "\u000315";
                                            laststring = s.Remove(0, 1);
                                            break;
                                        case '8':
                                            cleanstring = cleanstring + "\u000315";
                                            laststring = s.Remove(0, 1);
                                            break;
                                        case '9':
                                            cleanstring = cleanstring + "\u00031 ";
                                            laststring = s.Remove(0, 1);
                                            break;
                                        default:
                                            cleanstring = cleanstring + "\u00031 ";
                                            break;
                                    }
                                    // Null characters in the reply become spaces.
                                    cleanstring = cleanstring + laststring.Replace("\0", " ");
                                }
                            }
                            // A line that comes out as a single space is not sent. Example: a line
                            // holding only a null character becomes "0\0", loses the 0, and its
                            // null turns into " ".
                            if (cleanstring != " ")
                            {
                                irc.SendMessage(SendType.Message, nick, cleanstring);
                            }
                        }
                        break;
                    }
            }
            //Back to black
            richTextBoxConsole.SelectionColor = Color.Black;
            richTextBoxConsole.ScrollToCaret();
            #endregion
        }
        #endregion

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components only for an explicit Dispose call, not on
            // the finalizer path, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
