/*
 * Edits a list of server profiles shown as tree nodes, tests remote console access to a profile's
 * server, and starts a connection through the main form. Node index i, ServerCfg.serverList[i] and
 * item i of the main form's server drop-down stand for the same profile, and adding, removing,
 * renaming and saving keep the three in step. The renameActive flag blocks the other buttons,
 * closing and leaving the tree while a label edit runs. The profileEdit flag records field changes
 * so that Connect saves them first. Selecting a node loads its fields and copies them into
 * ServerCfg.activeServerProfile; connecting resolves the host and calls the main form's
 * connectServer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;

namespace QuakeWarsPowerAdmin
{
    /// <summary>
    /// Manage Server - Dialog
    /// </summary>
    public class ServerFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Variable set while a profile rename is active
        /// </summary>
        private bool renameActive;

        /// <summary>
        /// Variable to check profile changes
        /// </summary>
        private bool profileEdit;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button buttonConnect;
        private Label labelTestRcon;
        private Button buttonTestRcon;
        private Button buttonNewServer;
        private Button buttonRemove;
        public NumericUpDown numericUpDownPort;
        private Label labelPort;
        private Label labelRconPassword;
        public TextBox textBoxHost;
        public TextBox textBoxRcon;
        private Label labelIP;
        public TreeView treeViewServer;
        private GroupBox groupBoxServer;
        private Button buttonRename;
        private Button buttonOK;
        private Button buttonSave;

        /// <summary>
        /// Reference to Main Form
        /// </summary>
        private FormEasyRemote main;
        private RichTextBox richTextBoxServerInfo;
        private Button buttonLoadValley;
        private ToolTip toolTip1;
        public CheckBox checkBoxAllowRestart;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerFrm));
            this.buttonConnect = new System.Windows.Forms.Button();
            this.labelTestRcon = new System.Windows.Forms.Label();
            this.buttonTestRcon = new System.Windows.Forms.Button();
            this.buttonNewServer = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelRconPassword = new System.Windows.Forms.Label();
            this.textBoxHost = new System.Windows.Forms.TextBox();
            this.textBoxRcon = new System.Windows.Forms.TextBox();
            this.labelIP = new System.Windows.Forms.Label();
            this.treeViewServer = new System.Windows.Forms.TreeView();
            this.groupBoxServer = new System.Windows.Forms.GroupBox();
            this.buttonLoadValley = new System.Windows.Forms.Button();
            this.richTextBoxServerInfo = new System.Windows.Forms.RichTextBox();
            this.buttonRename = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.checkBoxAllowRestart = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            this.groupBoxServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(319, 327);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(75, 23);
            this.buttonConnect.TabIndex = 19;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // labelTestRcon
            // 
            this.labelTestRcon.AutoSize = true;
            this.labelTestRcon.ForeColor = System.Drawing.Color.Green;
            this.labelTestRcon.Location = new System.Drawing.Point(214, 89);
            this.labelTestRcon.Name = "labelTestRcon";
            this.labelTestRcon.Size = new System.Drawing.Size(0, 13);
            this.labelTestRcon.TabIndex = 18;
            // 
            // buttonTestRcon
            // 
            this.buttonTestRcon.Location = new System.Drawing.Point(136, 130);
            this.buttonTestRcon.Name = "buttonTestRcon";
            this.buttonTestRcon.Size = new System.Drawing.Size(107, 23);
            this.buttonTestRcon.TabIndex = 17;
            this.buttonTestRcon.Text = "Test Server Profile";
            this.buttonTestRcon.UseVisualStyleBackColor = true;
            this.buttonTestRcon.Click += new System.EventHandler(this.buttonTestRcon_Click);
            // 
            // buttonNewServer
            // 
            this.buttonNewServer.Location = new System.Drawing.Point(12, 327);
            this.buttonNewServer.Name = "buttonNewServer";
            this.buttonNewServer.Size = new System.Drawing.Size(61, 23);
            this.buttonNewServer.TabIndex = 16;
            this.buttonNewServer.Text = "New";
            this.buttonNewServer.UseVisualStyleBackColor = true;
            this.buttonNewServer.Click += new System.EventHandler(this.buttonNewServer_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(79, 327);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(65, 23);
            this.buttonRemove.TabIndex = 15;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.Enabled = false;
            this.numericUpDownPort.Location = new System.Drawing.Point(58, 52);
            this.numericUpDownPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new System.Drawing.Size(66, 20);
            this.numericUpDownPort.TabIndex = 14;
            this.numericUpDownPort.Value = new decimal(new int[] {
            27733,
            0,
            0,
            0});
            this.numericUpDownPort.ValueChanged += new System.EventHandler(this.numericUpDownPort_ValueChanged);
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(14, 55);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(26, 13);
            this.labelPort.TabIndex = 6;
            this.labelPort.Text = "Port";
            // 
            // labelRconPassword
            // 
            this.labelRconPassword.AutoSize = true;
            this.labelRconPassword.Location = new System.Drawing.Point(14, 81);
            this.labelRconPassword.Name = "labelRconPassword";
            this.labelRconPassword.Size = new System.Drawing.Size(33, 13);
            this.labelRconPassword.TabIndex = 7;
            this.labelRconPassword.Text = "Rcon";
            // 
            // textBoxHost
            // 
            this.textBoxHost.Enabled = false;
            this.textBoxHost.Location = new System.Drawing.Point(58, 26);
            this.textBoxHost.Name = "textBoxHost";
            this.textBoxHost.Size = new System.Drawing.Size(87, 20);
            this.textBoxHost.TabIndex = 4;
            this.textBoxHost.TextChanged += new System.EventHandler(this.textBoxHost_TextChanged);
            // 
            // textBoxRcon
            // 
            this.textBoxRcon.Enabled = false;
            this.textBoxRcon.Location = new System.Drawing.Point(58, 78);
            this.textBoxRcon.Name = "textBoxRcon";
            this.textBoxRcon.Size = new System.Drawing.Size(146, 20);
            this.textBoxRcon.TabIndex = 8;
            this.textBoxRcon.TextChanged += new System.EventHandler(this.textBoxRcon_TextChanged);
            // 
            // labelIP
            // 
            this.labelIP.AutoSize = true;
            this.labelIP.Location = new System.Drawing.Point(14, 29);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(17, 13);
            this.labelIP.TabIndex = 5;
            this.labelIP.Text = "IP";
            // 
            // treeViewServer
            // 
            this.treeViewServer.FullRowSelect = true;
            this.treeViewServer.HideSelection = false;
            this.treeViewServer.LabelEdit = true;
            this.treeViewServer.Location = new System.Drawing.Point(12, 12);
            this.treeViewServer.Name = "treeViewServer";
            this.treeViewServer.ShowLines = false;
            this.treeViewServer.Size = new System.Drawing.Size(201, 300);
            this.treeViewServer.TabIndex = 93;
            this.treeViewServer.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewServer_AfterLabelEdit);
            this.treeViewServer.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewServer_AfterSelect);
            this.treeViewServer.Leave += new System.EventHandler(this.treeViewServer_Leave);
            this.treeViewServer.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewServer_BeforeLabelEdit);
            // 
            // groupBoxServer
            // 
            this.groupBoxServer.Controls.Add(this.checkBoxAllowRestart);
            this.groupBoxServer.Controls.Add(this.buttonLoadValley);
            this.groupBoxServer.Controls.Add(this.richTextBoxServerInfo);
            this.groupBoxServer.Controls.Add(this.textBoxHost);
            this.groupBoxServer.Controls.Add(this.numericUpDownPort);
            this.groupBoxServer.Controls.Add(this.labelPort);
            this.groupBoxServer.Controls.Add(this.labelTestRcon);
            this.groupBoxServer.Controls.Add(this.labelRconPassword);
            this.groupBoxServer.Controls.Add(this.buttonTestRcon);
            this.groupBoxServer.Controls.Add(this.labelIP);
            this.groupBoxServer.Controls.Add(this.textBoxRcon);
            this.groupBoxServer.Location = new System.Drawing.Point(231, 12);
            this.groupBoxServer.Name = "groupBoxServer";
            this.groupBoxServer.Size = new System.Drawing.Size(249, 300);
            this.groupBoxServer.TabIndex = 94;
            this.groupBoxServer.TabStop = false;
            this.groupBoxServer.Text = "Server Details";
            // 
            // buttonLoadValley
            // 
            this.buttonLoadValley.Location = new System.Drawing.Point(167, 173);
            this.buttonLoadValley.Name = "buttonLoadValley";
            this.buttonLoadValley.Size = new System.Drawing.Size(76, 23);
            this.buttonLoadValley.TabIndex = 20;
            this.buttonLoadValley.Text = "Load Map";
            this.buttonLoadValley.UseVisualStyleBackColor = true;
            this.buttonLoadValley.Visible = false;
            this.buttonLoadValley.Click += new System.EventHandler(this.buttonLoadValley_Click);
            // 
            // richTextBoxServerInfo
            // 
            this.richTextBoxServerInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxServerInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxServerInfo.Location = new System.Drawing.Point(6, 168);
            this.richTextBoxServerInfo.Name = "richTextBoxServerInfo";
            this.richTextBoxServerInfo.ReadOnly = true;
            this.richTextBoxServerInfo.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBoxServerInfo.Size = new System.Drawing.Size(237, 120);
            this.richTextBoxServerInfo.TabIndex = 19;
            this.richTextBoxServerInfo.Text = "";
            // 
            // buttonRename
            // 
            this.buttonRename.Location = new System.Drawing.Point(150, 327);
            this.buttonRename.Name = "buttonRename";
            this.buttonRename.Size = new System.Drawing.Size(63, 23);
            this.buttonRename.TabIndex = 96;
            this.buttonRename.Text = "Rename";
            this.buttonRename.UseVisualStyleBackColor = true;
            this.buttonRename.Click += new System.EventHandler(this.buttonRename_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(405, 327);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 97;
            this.buttonOK.Text = "Close";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(231, 327);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 98;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // checkBoxAllowRestart
            // 
            this.checkBoxAllowRestart.AutoSize = true;
            this.checkBoxAllowRestart.Location = new System.Drawing.Point(58, 105);
            this.checkBoxAllowRestart.Name = "checkBoxAllowRestart";
            this.checkBoxAllowRestart.Size = new System.Drawing.Size(159, 17);
            this.checkBoxAllowRestart.TabIndex = 21;
            this.checkBoxAllowRestart.Text = "Server Restart Automatically";
            this.toolTip1.SetToolTip(this.checkBoxAllowRestart, "Activate if your server restart after shutdown. If you not sure leave it off.");
            this.checkBoxAllowRestart.UseVisualStyleBackColor = true;
            this.checkBoxAllowRestart.CheckedChanged += new System.EventHandler(this.checkBoxAllowRestart_CheckedChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 200;
            this.toolTip1.AutoPopDelay = 2000;
            this.toolTip1.InitialDelay = 50;
            this.toolTip1.ReshowDelay = 20;
            // 
            // ServerFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 362);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonRename);
            this.Controls.Add(this.groupBoxServer);
            this.Controls.Add(this.treeViewServer);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.buttonNewServer);
            this.Controls.Add(this.buttonRemove);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Serverlist";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServerFrm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            this.groupBoxServer.ResumeLayout(false);
            this.groupBoxServer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainForm"></param>
        public ServerFrm(FormEasyRemote mainForm)
        {
            this.main = mainForm;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Dialog Close event - a close by the user just hides the Dialog
        /// </summary>
        private void ServerFrm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // A close by the user is cancelled so the dialog is only hidden and its profile state
            // survives for the next show; an application exit or shutdown goes on. While a rename
            // is in progress the dialog stays visible so the label edit can finish.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                if (!renameActive) this.Hide();
            }
        }

        /// <summary>
        /// Edit server profile Name
        /// </summary>
        private void buttonRename_Click(object sender, System.EventArgs e)
        {
            // check if exist active server and there isn't a rename event
            if (treeViewServer.SelectedNode != null && renameActive == false )
            {
                // The flag is raised before the edit starts, so New, Remove, Save and Close are
                // refused at once; BeforeLabelEdit sets it as well.
                renameActive = true;
                treeViewServer.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Create a new server profile
        /// </summary>
        private void buttonNewServer_Click(object sender, System.EventArgs e)
        {
            if (renameActive == false)
                addNewServer();
        }

        /// <summary>
        /// Adds a placeholder node, resets the fields to their defaults, appends a matching list
        /// entry and opens the name editor. The drop-down is not touched here; it is rebuilt once
        /// the rename is accepted in treeViewServer_AfterLabelEdit.
        /// </summary>
        private void addNewServer()
        {
            // Selecting the new node runs treeViewServer_AfterSelect before the list has an entry
            // at that index, so that handler returns early and the fields are filled below
            // instead.
            treeViewServer.SelectedNode = treeViewServer.Nodes.Add("New Server");
            textBoxRcon.Enabled = true;
            textBoxHost.Enabled = true;
            numericUpDownPort.Enabled = true;
            textBoxRcon.Text = "";
            // These defaults match the values buttonRemove_Click restores when the last profile is
            // removed.
            textBoxHost.Text = "0.0.0.0";
            numericUpDownPort.Value = 27733;
            checkBoxAllowRestart.Checked = false;

            ServerCfgStruct tempServerCfg;
            tempServerCfg = new ServerCfgStruct();
            tempServerCfg.Profile = treeViewServer.SelectedNode.Text;
            tempServerCfg.HOST = textBoxHost.Text;
            tempServerCfg.Port = (int)numericUpDownPort.Value;
            tempServerCfg.Rcon = textBoxRcon.Text;
            tempServerCfg.Restart = checkBoxAllowRestart.Checked;

            // The entry is appended after the node, so both sit at the same last index.
            ServerCfg.serverList.Add(tempServerCfg);
            treeViewServer.SelectedNode.BeginEdit();
            renameActive = true;
            // Setting the fields above raised their change handlers, so the edit mark is cleared
            // here.
            profileEdit = false;
        }

        /// <summary>
        /// Removes clear Serverlist entry
        /// </summary>
        private void buttonRemove_Click(object sender, System.EventArgs e)
        {
            if (treeViewServer.SelectedNode != null && renameActive == false)
            {
                // The selected index is read for the list and the drop-down before the node is
                // removed, because removing it changes the selection.
                ServerCfg.serverList.RemoveAt(treeViewServer.SelectedNode.Index);

                main.toolStripSplitButtonServer.DropDownItems.RemoveAt(treeViewServer.SelectedNode.Index);
                treeViewServer.SelectedNode.Remove();

                // Selecting the first node runs treeViewServer_AfterSelect, which loads that
                // profile; with no nodes left the fields are only reset and stay enabled.
                if (treeViewServer.Nodes.Count > 0)
                    treeViewServer.SelectedNode = treeViewServer.Nodes[0];
                else
                {
                    textBoxRcon.Text = "";
                    textBoxHost.Text = "0.0.0.0";
                    numericUpDownPort.Value = 27733;
                    checkBoxAllowRestart.Checked = false;
                }
                profileEdit = false;
            }
        }

        /// <summary>
        /// Loads the selected profile into the fields and makes it the active profile.
        /// </summary>
        private void treeViewServer_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            richTextBoxServerInfo.Clear();
            labelTestRcon.Text = string.Empty;
            // Any new selection ends a rename state.
            renameActive = false;

            ServerCfgStruct selecedSever;
            try
            {
                // A node without a list entry at its index, such as a node just added by
                // addNewServer, makes this throw, and the handler stops.
                selecedSever = (ServerCfgStruct)ServerCfg.serverList[treeViewServer.SelectedNode.Index];
            }
            catch (Exception)
            {
                return;
            }

            changeProfile(selecedSever);

            // Runs after changeProfile so the active profile receives the values just loaded.
            selectActiveServerProfile();
            
            // The active profile has changed, so the main form is marked as not connected.
            this.main.connected = false;

            // Loading the fields raised their change handlers; the freshly loaded profile counts
            // as unedited.
            profileEdit = false;
        }

        /// <summary>
        /// Align Server configuration to main form default server profile.
        /// </summary>
        private void selectActiveServerProfile()
        {
            // Reads from the controls rather than from the list, so edits that have not been saved
            // are copied too; a node must be selected.
            ServerCfg.activeServerProfile.Profile = treeViewServer.SelectedNode.Text;
            ServerCfg.activeServerProfile.HOST = textBoxHost.Text;
            ServerCfg.activeServerProfile.Port = (int)numericUpDownPort.Value;
            ServerCfg.activeServerProfile.Rcon = textBoxRcon.Text;
            ServerCfg.activeServerProfile.Restart = checkBoxAllowRestart.Checked;
        }

        private void changeProfile(ServerCfgStruct selecedSever)
        {
            textBoxRcon.Enabled = true;
            textBoxHost.Enabled = true;
            numericUpDownPort.Enabled = true;
            checkBoxAllowRestart.Enabled = true;
            textBoxRcon.Text = selecedSever.Rcon;
            textBoxHost.Text = selecedSever.HOST;
            numericUpDownPort.Value = selecedSever.Port;
            checkBoxAllowRestart.Checked = selecedSever.Restart;
            // The Load Map button is shown only by testRcon when the server reports no game
            // running, and a change of profile hides it again.
            buttonLoadValley.Visible = false;
        }

        private void buttonTestRcon_Click(object sender, System.EventArgs e)
        {
            testRcon();
        }

        /// <summary>
        /// Sends an echo and checks that its text comes back; on success it queries serverInfo and
        /// shows the server name, the text before the first apostrophe, the version, the map and
        /// the player count.
        /// </summary>
        private void testRcon()
        {
            string testResult = SendCommand("echo QWPA Test");
            // An unresolvable host makes SendCommand return "Error Hostname", which fails this
            // check and is shown as the reply.
            if (testResult.Contains("QWPA Test"))
            {
                labelTestRcon.ForeColor = Color.Green;
                labelTestRcon.Text = "OK";

                richTextBoxServerInfo.Clear();
                string serverInfo = SendCommand("serverInfo");
                if (serverInfo == "no server found\n \n")
                {
                    richTextBoxServerInfo.AppendText(serverInfo);
                    buttonLoadValley.Visible = true;
                }
                else
                {
                    try
                    {
                        buttonLoadValley.Visible = false;
                        // Each offset skips the key plus a few separator characters: "si_name" is
                        // 7 characters plus 3 gives 10, "si_version" 10 plus 2 gives 12, and
                        // "si_map" 6 plus 3 gives 9. Each value runs to the next newline.
                        int SubStrIndex = serverInfo.IndexOf("si_name") + 10;
                        richTextBoxServerInfo.AppendText(serverInfo.Substring(SubStrIndex, serverInfo.IndexOf("\n", SubStrIndex) - SubStrIndex) + "\n");
                        richTextBoxServerInfo.AppendText(serverInfo.Substring(0, serverInfo.IndexOf('\'')).Replace("server", "") + "\n");

                        SubStrIndex = serverInfo.IndexOf("si_version") + 12;
                        string gameVersion = serverInfo.Substring(SubStrIndex, serverInfo.IndexOf("\n", SubStrIndex) - SubStrIndex).Replace("ETQW", "") + "\n";
                        // The newline appended above keeps this loop from running past the end of
                        // the text.
                        while (gameVersion[0] == ' ')
                        {
                            gameVersion = gameVersion.Remove(0, 1);
                        }
                        richTextBoxServerInfo.AppendText(gameVersion);

                        SubStrIndex = serverInfo.IndexOf("si_map") + 9;
                        richTextBoxServerInfo.AppendText(serverInfo.Substring(SubStrIndex, serverInfo.IndexOf("\n", SubStrIndex) - SubStrIndex).Replace("maps/", "").Replace(".entities", "") + "\n");

                        int clientCount = 0;
                        // Each pass removes 10 characters starting at the first "\nclient", so
                        // that match is gone and every client line is counted once.
                        while (serverInfo.Contains("\nclient "))
                        {
                            serverInfo = serverInfo.Remove(serverInfo.IndexOf("\nclient"), 10);
                            clientCount++;
                        }
                        richTextBoxServerInfo.AppendText(clientCount.ToString() + " Player");
                    }
                    catch (Exception)
                    {
                        // A reply in an unexpected layout that makes Substring or indexing throw
                        // ends here, after any lines already appended.
                        richTextBoxServerInfo.AppendText("Can't parse server info");
                    }
                }
            }
            else
            {
                labelTestRcon.ForeColor = Color.Red;
                labelTestRcon.Text = "Fail";
                richTextBoxServerInfo.Clear();
                richTextBoxServerInfo.AppendText(testResult);
            }
        }

        /// <summary>
        /// Send a rcon cmd and return the server answer
        /// </summary>
        /// <param name="command">Rcon Commnad to Send</param>
        public string SendCommand(string command)
        {
            // Resolves the host, sends one remote console command with the password from the
            // fields, then removes colour codes from the reply line by line.
            string retBuffer = string.Empty;
            QuakeWarsPowerAdmin.Comunication com = new Comunication();
            IPAddress gameserver;
            string tempHost = textBoxHost.Text;
            if (IPAddress.TryParse(textBoxHost.Text, out gameserver) == false)
            {
                try
                {
                    // A name that is not an IP address is resolved through DNS and its first
                    // address is used.
                    tempHost = Dns.GetHostEntry(textBoxHost.Text).AddressList[0].ToString();
                }
                catch (Exception)
                {
                    MessageBox.Show("Check Hostname/IPAdress", "QW Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return "Error Hostname";
                }
            }
            // Also updates the active profile's HOST with the resolved address.
            ServerCfg.activeServerProfile.HOST = tempHost;
            com.HOST = tempHost;
            com.port = (int)numericUpDownPort.Value;
            com.rconpw = textBoxRcon.Text;
            com.rcon = true;
            com.Send(command, true);
            string data = com.returnData;


            // split server return string into lines and strip the color codes
            string[] strLines = data.Split(new string[] { "\n" }, StringSplitOptions.None);
            foreach (string line in strLines)
            {
                // Each piece after a '^' begins with one code character, which is dropped below; a
                // line that does not start with '^' gets a dummy first character so its leading
                // text survives. For example, "ab^1cd" splits into "ab" and "1cd", becomes "0ab"
                // and "1cd", and yields "abcd".
                string[] strSub = line.Split(new string[] { "^" }, StringSplitOptions.None);
                if (line.StartsWith("^") == false)
                    strSub[0] = "0" + strSub[0];
                foreach (string str in strSub)
                {
                    if (str != "")
                    {
                        string temp = str.Remove(0, 1);
                        // Null characters in the reply are shown as spaces.
                        retBuffer += temp.Replace("\0", " ");
                    }
                }
                // Every split line gets a newline, so a reply "x\n" becomes "x\n\n".
                retBuffer += "\n";
            }
            return retBuffer;
        }

        /// <summary>
        /// Rename Node check for new empty and exist name
        /// </summary>
        private void treeViewServer_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            // empty rename canceld
            if (e.Label == null)
            {
                // The node gets back the name the list holds, also after a refused name was put
                // into the editor below.
                e.Node.Text = ((ServerCfgStruct)ServerCfg.serverList[e.Node.Index]).Profile;
                // A node that still has the placeholder name is sent straight back into the
                // editor, so it cannot keep that name.
                if (treeViewServer.SelectedNode.Text == "New Server")
                {
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                }
                // The rename ends only when no new edit was started.
                if (e.CancelEdit == false)
                    renameActive = false;
                return;
            }

            // The placeholder itself is refused as a name.
            if (e.Label == "New Server")
            {
                e.CancelEdit = true;
                e.Node.BeginEdit();
                return;
            }

            foreach (TreeNode node in treeViewServer.Nodes)
            {
                if ((e.Node != node) && (node.Text == e.Label))
                {
                    e.CancelEdit = true;
                    // The refused name stays in the editor so the user can correct it; cancelling
                    // then restores the stored name.
                    e.Node.Text = e.Label;
                    MessageBox.Show("Profile name exists, select differt one.", "QW Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Node.BeginEdit();
                    return;
                }
            }

            {
                // Rebuilds the list entry with the new name and the current fields and puts it at
                // the selected node's index, so the position of each profile is kept.
                ServerCfgStruct tempServerCfg;
                tempServerCfg = new ServerCfgStruct();
                tempServerCfg.Profile = e.Label;
                tempServerCfg.HOST = textBoxHost.Text;
                tempServerCfg.Port = (int)numericUpDownPort.Value;
                tempServerCfg.Rcon = textBoxRcon.Text;
                tempServerCfg.Restart = checkBoxAllowRestart.Checked;

                //save valus to Serverlist
                int selectedIndex = treeViewServer.SelectedNode.Index;
                ServerCfg.serverList.RemoveAt(selectedIndex);
                ServerCfg.serverList.Insert(selectedIndex, tempServerCfg);

                // refresh server menu in main window
                this.main.toolStripSplitButtonServer.DropDownItems.Clear();
                // The drop-down is rebuilt from the whole list, so its items match the list's
                // names and order.
                foreach (ServerCfgStruct ServerLine in ServerCfg.serverList)
                {
                    this.main.toolStripSplitButtonServer.DropDownItems.Add(ServerLine.Profile);
                }

                ServerCfg.activeServerProfile.Profile = tempServerCfg.Profile;
                // The chained assignment sets the entry's HOST and the active profile's HOST to
                // the same text.
                ServerCfg.activeServerProfile.HOST = tempServerCfg.HOST = textBoxHost.Text;
                ServerCfg.activeServerProfile.Port = tempServerCfg.Port;
                ServerCfg.activeServerProfile.Rcon = tempServerCfg.Rcon;
                ServerCfg.activeServerProfile.Restart = checkBoxAllowRestart.Checked;

                renameActive = false;
            }
        }

        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            if (renameActive == false)
                saveNode();
        }

        /// <summary>
        /// Writes the fields into the selected entry, rebuilds the tree and the drop-down from the
        /// list, then selects the same index again.
        /// </summary>
        private void saveNode()
        {
            if (treeViewServer.SelectedNode != null)
            {
                ServerCfgStruct saveServerCfg;
                saveServerCfg = new ServerCfgStruct();
                saveServerCfg.Profile = treeViewServer.SelectedNode.Text;
                saveServerCfg.HOST = textBoxHost.Text;
                saveServerCfg.Port = (int)numericUpDownPort.Value;
                saveServerCfg.Rcon = textBoxRcon.Text;
                saveServerCfg.Restart = checkBoxAllowRestart.Checked;
                int selectedIndex = treeViewServer.SelectedNode.Index;
                ServerCfg.serverList.RemoveAt(selectedIndex);
                ServerCfg.serverList.Insert(selectedIndex, saveServerCfg);

                treeViewServer.Nodes.Clear();
                main.toolStripSplitButtonServer.DropDownItems.Clear();

                foreach (ServerCfgStruct tempServerCfg in ServerCfg.serverList)
                {
                    treeViewServer.Nodes.Add(tempServerCfg.Profile);
                    main.toolStripSplitButtonServer.DropDownItems.Add(tempServerCfg.Profile);
                }

                try
                {
                    // Reselecting runs treeViewServer_AfterSelect, which reloads the fields from
                    // the saved entry, updates the active profile and marks the main form not
                    // connected; an index the new tree no longer has is ignored.
                    treeViewServer.SelectedNode = treeViewServer.Nodes[selectedIndex];
                }
                catch (Exception)
                {
                }

                profileEdit = false;
            }
        }

        private void buttonConnect_Click(object sender, System.EventArgs e)
        {
            if (renameActive == true) return;
            // Pending edits are saved first so the list holds the values that get connected.
            if (profileEdit == true)
                saveNode();

            connect();

            //to check if connection were established
            if (main.connected == true)
                this.Hide();
        }

        /// <summary>
        /// Resolves the host as SendCommand does; on failure it warns and returns without
        /// connecting.
        /// </summary>
        internal void connect()
        {
            IPAddress gameserver;
            string tempHost = textBoxHost.Text;
            if (IPAddress.TryParse(textBoxHost.Text, out gameserver) == false)
            {
                try
                {
                    tempHost = Dns.GetHostEntry(textBoxHost.Text).AddressList[0].ToString();
                }
                catch (Exception)
                {
                    MessageBox.Show("Check Hostname/IPAdress", "QW Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Profile is not set here; it was last set when a node was selected or renamed.
            ServerCfg.activeServerProfile.HOST = tempHost;
            ServerCfg.activeServerProfile.Port = (int)numericUpDownPort.Value;
            ServerCfg.activeServerProfile.Rcon = textBoxRcon.Text;
            ServerCfg.activeServerProfile.Restart = checkBoxAllowRestart.Checked;

            this.main.connectServer();
        }

        private void buttonClone_Click(object sender, System.EventArgs e)
        {
            selectActiveServerProfile();
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            if (renameActive == false)
                this.Hide();
        }

        private void treeViewServer_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            // Also covers edits started by clicking a node's label, since label editing is enabled
            // on the tree.
            renameActive = true;
        }

        private void treeViewServer_Leave(object sender, System.EventArgs e)
        {
            // While a rename runs, focus is pulled back and the editor reopened, so the user
            // cannot leave a node half renamed.
            if (renameActive == true)
            {
                treeViewServer.Focus();
                treeViewServer.SelectedNode.BeginEdit();
            }
        }

        #region Profile Changed - Mark Profile as Edited

        /// <summary>
        /// These handlers also fire when code sets the fields, which is why loading, adding,
        /// removing and saving clear the mark afterwards.
        /// </summary>
        private void textBoxHost_TextChanged(object sender, System.EventArgs e)
        {
            profileEdit = true;
        }

        private void numericUpDownPort_ValueChanged(object sender, System.EventArgs e)
        {
            profileEdit = true;
        }

        private void textBoxRcon_TextChanged(object sender, System.EventArgs e)
        {
            profileEdit = true;
        }

        private void checkBoxAllowRestart_CheckedChanged(object sender, System.EventArgs e)
        {
            profileEdit = true;
        }

        #endregion

        /// <summary>
        /// Sends the campaign command without reading its reply and blocks the calling thread for
        /// 30 000 ms. It then runs the test again to show the server's new state.
        /// </summary>
        private void buttonLoadValley_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SendCommand("admin setCampaign campaign_northamerica");
            buttonLoadValley.Visible = false;
            System.Threading.Thread.Sleep(30000);
            this.Cursor = Cursors.Default;
            testRcon();
        }
    }
}
