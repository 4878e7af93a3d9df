namespace QuakeWarsPowerAdmin
{
    using System;

    public class FormOptions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button buttonOptionsOk;
        private System.Windows.Forms.CheckBox checkBoxRemoveBinds;
        private System.Windows.Forms.CheckBox checkBoxPingServer;
        private System.Windows.Forms.CheckBox checkBoxIrcConnectStartup;
        private System.Windows.Forms.CheckBox checkBoxProfileStartup;
        private System.Windows.Forms.CheckBox checkBoxQuickHelp;
        private System.Windows.Forms.CheckBox checkBoxFastRefresh;
        private System.Windows.Forms.CheckBox checkBoxConAltTheme;
        private System.Windows.Forms.CheckBox checkBoxPbPrefix;
        private System.Windows.Forms.CheckBox checkBoxAskOverwrite;
        private System.Windows.Forms.CheckBox checkBoxAskExecLocal;
        private System.Windows.Forms.CheckBox checkBoxAskExecRemote;
        private System.Windows.Forms.CheckBox checkBoxAutoExternalIP;
        private System.Windows.Forms.CheckBox checkBoxAutoConnectUcon;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.CheckBox checkBoxWarnranked;
        private System.Windows.Forms.CheckBox checkBoxCheckVersion;
        private System.Windows.Forms.CheckBox checkBoxChatConsole;
        private System.Windows.Forms.CheckBox checkBoxUconPort;
        private System.Windows.Forms.CheckBox checkBoxOldEncoding;
        private System.Windows.Forms.CheckBox checkBoxConsoleErrorMessages;
        private System.Windows.Forms.CheckBox checkBoxRestartServer;
        private System.Windows.Forms.GroupBox groupBoxWarnings;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBoxUcon;
        private System.Windows.Forms.GroupBox groupBoxConsole;
        private System.Windows.Forms.GroupBox groupBoxEnvironment;
        private System.Windows.Forms.GroupBox groupBoxAdvanced;
        private System.Windows.Forms.CheckBox checkBoxPlayerListAltRows;
        private System.Windows.Forms.CheckBox checkBoxPlayerListStats;
        private System.Windows.Forms.CheckBox checkBoxUpdateOnActive;
        private System.Windows.Forms.CheckBox checkBoxForceRanked;

        private FormEasyRemote main;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.buttonOptionsOk = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.checkBoxAutoExternalIP = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoConnectUcon = new System.Windows.Forms.CheckBox();
            this.groupBoxWarnings = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBoxAskOverwrite = new System.Windows.Forms.CheckBox();
            this.checkBoxAskExecLocal = new System.Windows.Forms.CheckBox();
            this.checkBoxRestartServer = new System.Windows.Forms.CheckBox();
            this.checkBoxAskExecRemote = new System.Windows.Forms.CheckBox();
            this.checkBoxWarnranked = new System.Windows.Forms.CheckBox();
            this.groupBoxUcon = new System.Windows.Forms.GroupBox();
            this.checkBoxUconPort = new System.Windows.Forms.CheckBox();
            this.checkBoxChatConsole = new System.Windows.Forms.CheckBox();
            this.groupBoxConsole = new System.Windows.Forms.GroupBox();
            this.checkBoxConAltTheme = new System.Windows.Forms.CheckBox();
            this.checkBoxPbPrefix = new System.Windows.Forms.CheckBox();
            this.checkBoxConsoleErrorMessages = new System.Windows.Forms.CheckBox();
            this.groupBoxEnvironment = new System.Windows.Forms.GroupBox();
            this.checkBoxPlayerListStats = new System.Windows.Forms.CheckBox();
            this.checkBoxPlayerListAltRows = new System.Windows.Forms.CheckBox();
            this.checkBoxQuickHelp = new System.Windows.Forms.CheckBox();
            this.checkBoxCheckVersion = new System.Windows.Forms.CheckBox();
            this.checkBoxProfileStartup = new System.Windows.Forms.CheckBox();
            this.checkBoxIrcConnectStartup = new System.Windows.Forms.CheckBox();
            this.checkBoxPingServer = new System.Windows.Forms.CheckBox();
            this.groupBoxAdvanced = new System.Windows.Forms.GroupBox();
            this.checkBoxUpdateOnActive = new System.Windows.Forms.CheckBox();
            this.checkBoxRemoveBinds = new System.Windows.Forms.CheckBox();
            this.checkBoxFastRefresh = new System.Windows.Forms.CheckBox();
            this.checkBoxOldEncoding = new System.Windows.Forms.CheckBox();
            this.checkBoxForceRanked = new System.Windows.Forms.CheckBox();
            this.groupBoxWarnings.SuspendLayout();
            this.groupBoxUcon.SuspendLayout();
            this.groupBoxConsole.SuspendLayout();
            this.groupBoxEnvironment.SuspendLayout();
            this.groupBoxAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOptionsOk
            // 
            this.buttonOptionsOk.Location = new System.Drawing.Point(606, 451);
            this.buttonOptionsOk.Name = "buttonOptionsOk";
            this.buttonOptionsOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOptionsOk.TabIndex = 0;
            this.buttonOptionsOk.Text = "Ok";
            this.buttonOptionsOk.UseVisualStyleBackColor = true;
            this.buttonOptionsOk.Click += new System.EventHandler(this.buttonOptionsOk_Click);
            // 
            // checkBoxAutoExternalIP
            // 
            this.checkBoxAutoExternalIP.AutoSize = true;
            this.checkBoxAutoExternalIP.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.AutoExternalIP;
            this.checkBoxAutoExternalIP.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "AutoExternalIP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxAutoExternalIP.Location = new System.Drawing.Point(24, 28);
            this.checkBoxAutoExternalIP.Name = "checkBoxAutoExternalIP";
            this.checkBoxAutoExternalIP.Size = new System.Drawing.Size(119, 17);
            this.checkBoxAutoExternalIP.TabIndex = 24;
            this.checkBoxAutoExternalIP.Text = "Auto get external IP";
            this.toolTip.SetToolTip(this.checkBoxAutoExternalIP, "Get external IP needed by ucon automatical, maybe this don\'t work");
            this.checkBoxAutoExternalIP.UseVisualStyleBackColor = true;
            this.checkBoxAutoExternalIP.CheckedChanged += new System.EventHandler(this.checkBoxAutoExternalIP_CheckedChanged);
            // 
            // checkBoxAutoConnectUcon
            // 
            this.checkBoxAutoConnectUcon.AutoSize = true;
            this.checkBoxAutoConnectUcon.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.AutoConnectUcon;
            this.checkBoxAutoConnectUcon.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "AutoConnectUcon", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxAutoConnectUcon.Location = new System.Drawing.Point(23, 51);
            this.checkBoxAutoConnectUcon.Name = "checkBoxAutoConnectUcon";
            this.checkBoxAutoConnectUcon.Size = new System.Drawing.Size(120, 17);
            this.checkBoxAutoConnectUcon.TabIndex = 25;
            this.checkBoxAutoConnectUcon.Text = "Auto Connect Ucon";
            this.toolTip.SetToolTip(this.checkBoxAutoConnectUcon, "Experimental!");
            this.checkBoxAutoConnectUcon.UseVisualStyleBackColor = true;
            this.checkBoxAutoConnectUcon.CheckedChanged += new System.EventHandler(this.checkBoxAutoConnectUcon_CheckedChanged);
            // 
            // groupBoxWarnings
            // 
            this.groupBoxWarnings.Controls.Add(this.checkBox1);
            this.groupBoxWarnings.Controls.Add(this.checkBoxAskOverwrite);
            this.groupBoxWarnings.Controls.Add(this.checkBoxAskExecLocal);
            this.groupBoxWarnings.Controls.Add(this.checkBoxRestartServer);
            this.groupBoxWarnings.Controls.Add(this.checkBoxAskExecRemote);
            this.groupBoxWarnings.Controls.Add(this.checkBoxWarnranked);
            this.groupBoxWarnings.Location = new System.Drawing.Point(12, 234);
            this.groupBoxWarnings.Name = "groupBoxWarnings";
            this.groupBoxWarnings.Size = new System.Drawing.Size(305, 211);
            this.groupBoxWarnings.TabIndex = 34;
            this.groupBoxWarnings.TabStop = false;
            this.groupBoxWarnings.Text = "Warnings";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.StopServerButton;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "StopServerButton", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBox1.Location = new System.Drawing.Point(23, 120);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(200, 17);
            this.checkBox1.TabIndex = 33;
            this.checkBox1.Text = "Ask before stop/restart/reload server";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBoxAskOverwrite
            // 
            this.checkBoxAskOverwrite.AutoSize = true;
            this.checkBoxAskOverwrite.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.AskBeforeOverWriteRemoteCfg;
            this.checkBoxAskOverwrite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAskOverwrite.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "AskBeforeOverWriteRemoteCfg", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxAskOverwrite.Location = new System.Drawing.Point(24, 28);
            this.checkBoxAskOverwrite.Name = "checkBoxAskOverwrite";
            this.checkBoxAskOverwrite.Size = new System.Drawing.Size(190, 17);
            this.checkBoxAskOverwrite.TabIndex = 21;
            this.checkBoxAskOverwrite.Text = "Ask before overwrite remote config";
            this.checkBoxAskOverwrite.UseVisualStyleBackColor = true;
            // 
            // checkBoxAskExecLocal
            // 
            this.checkBoxAskExecLocal.AutoSize = true;
            this.checkBoxAskExecLocal.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.AskExecLocalCfg;
            this.checkBoxAskExecLocal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAskExecLocal.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "AskExecLocalCfg", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxAskExecLocal.Location = new System.Drawing.Point(24, 51);
            this.checkBoxAskExecLocal.Name = "checkBoxAskExecLocal";
            this.checkBoxAskExecLocal.Size = new System.Drawing.Size(175, 17);
            this.checkBoxAskExecLocal.TabIndex = 22;
            this.checkBoxAskExecLocal.Text = "Ask before execute local config";
            this.checkBoxAskExecLocal.UseVisualStyleBackColor = true;
            // 
            // checkBoxRestartServer
            // 
            this.checkBoxRestartServer.AutoSize = true;
            this.checkBoxRestartServer.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.AskServerRestart;
            this.checkBoxRestartServer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRestartServer.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "AskServerRestart", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxRestartServer.Location = new System.Drawing.Point(23, 97);
            this.checkBoxRestartServer.Name = "checkBoxRestartServer";
            this.checkBoxRestartServer.Size = new System.Drawing.Size(141, 17);
            this.checkBoxRestartServer.TabIndex = 32;
            this.checkBoxRestartServer.Text = "Ask before reload server";
            this.checkBoxRestartServer.UseVisualStyleBackColor = true;
            // 
            // checkBoxAskExecRemote
            // 
            this.checkBoxAskExecRemote.AutoSize = true;
            this.checkBoxAskExecRemote.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.AskExecRemoteCfg;
            this.checkBoxAskExecRemote.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAskExecRemote.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "AskExecRemoteCfg", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxAskExecRemote.Location = new System.Drawing.Point(24, 74);
            this.checkBoxAskExecRemote.Name = "checkBoxAskExecRemote";
            this.checkBoxAskExecRemote.Size = new System.Drawing.Size(185, 17);
            this.checkBoxAskExecRemote.TabIndex = 23;
            this.checkBoxAskExecRemote.Text = "Ask before execute remote config";
            this.checkBoxAskExecRemote.UseVisualStyleBackColor = true;
            // 
            // checkBoxWarnranked
            // 
            this.checkBoxWarnranked.AutoSize = true;
            this.checkBoxWarnranked.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.WarnRanked;
            this.checkBoxWarnranked.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWarnranked.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "WarnRanked", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxWarnranked.Location = new System.Drawing.Point(24, 143);
            this.checkBoxWarnranked.Name = "checkBoxWarnranked";
            this.checkBoxWarnranked.Size = new System.Drawing.Size(88, 17);
            this.checkBoxWarnranked.TabIndex = 26;
            this.checkBoxWarnranked.Text = "Warn ranked";
            this.checkBoxWarnranked.UseVisualStyleBackColor = true;
            // 
            // groupBoxUcon
            // 
            this.groupBoxUcon.Controls.Add(this.checkBoxAutoExternalIP);
            this.groupBoxUcon.Controls.Add(this.checkBoxAutoConnectUcon);
            this.groupBoxUcon.Controls.Add(this.checkBoxUconPort);
            this.groupBoxUcon.Controls.Add(this.checkBoxChatConsole);
            this.groupBoxUcon.Location = new System.Drawing.Point(333, 137);
            this.groupBoxUcon.Name = "groupBoxUcon";
            this.groupBoxUcon.Size = new System.Drawing.Size(348, 134);
            this.groupBoxUcon.TabIndex = 35;
            this.groupBoxUcon.TabStop = false;
            this.groupBoxUcon.Text = "Ucon";
            // 
            // checkBoxUconPort
            // 
            this.checkBoxUconPort.AutoSize = true;
            this.checkBoxUconPort.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.UconPortRandom;
            this.checkBoxUconPort.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUconPort.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "UconPortRandom", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxUconPort.Location = new System.Drawing.Point(23, 74);
            this.checkBoxUconPort.Name = "checkBoxUconPort";
            this.checkBoxUconPort.Size = new System.Drawing.Size(237, 17);
            this.checkBoxUconPort.TabIndex = 29;
            this.checkBoxUconPort.Text = "Change ucon port randomly on auto connect";
            this.checkBoxUconPort.UseVisualStyleBackColor = true;
            this.checkBoxUconPort.CheckedChanged += new System.EventHandler(this.checkBoxUconPort_CheckedChanged);
            // 
            // checkBoxChatConsole
            // 
            this.checkBoxChatConsole.AutoSize = true;
            this.checkBoxChatConsole.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.ChatINConsole;
            this.checkBoxChatConsole.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "ChatINConsole", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxChatConsole.Location = new System.Drawing.Point(24, 97);
            this.checkBoxChatConsole.Name = "checkBoxChatConsole";
            this.checkBoxChatConsole.Size = new System.Drawing.Size(219, 17);
            this.checkBoxChatConsole.TabIndex = 28;
            this.checkBoxChatConsole.Text = "Show public chat in console (need ucon)";
            this.checkBoxChatConsole.UseVisualStyleBackColor = true;
            // 
            // groupBoxConsole
            // 
            this.groupBoxConsole.Controls.Add(this.checkBoxConAltTheme);
            this.groupBoxConsole.Controls.Add(this.checkBoxPbPrefix);
            this.groupBoxConsole.Controls.Add(this.checkBoxConsoleErrorMessages);
            this.groupBoxConsole.Location = new System.Drawing.Point(333, 14);
            this.groupBoxConsole.Name = "groupBoxConsole";
            this.groupBoxConsole.Size = new System.Drawing.Size(348, 114);
            this.groupBoxConsole.TabIndex = 36;
            this.groupBoxConsole.TabStop = false;
            this.groupBoxConsole.Text = "Console";
            // 
            // checkBoxConAltTheme
            // 
            this.checkBoxConAltTheme.AutoSize = true;
            this.checkBoxConAltTheme.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.AltConsoleTheme;
            this.checkBoxConAltTheme.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "AltConsoleTheme", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxConAltTheme.Location = new System.Drawing.Point(24, 28);
            this.checkBoxConAltTheme.Name = "checkBoxConAltTheme";
            this.checkBoxConAltTheme.Size = new System.Drawing.Size(153, 17);
            this.checkBoxConAltTheme.TabIndex = 19;
            this.checkBoxConAltTheme.Text = "Alternative Console Theme";
            this.checkBoxConAltTheme.UseVisualStyleBackColor = true;
            this.checkBoxConAltTheme.CheckedChanged += new System.EventHandler(this.checkBoxConAltTheme_CheckedChanged);
            // 
            // checkBoxPbPrefix
            // 
            this.checkBoxPbPrefix.AutoSize = true;
            this.checkBoxPbPrefix.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.pbprefix;
            this.checkBoxPbPrefix.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "pbprefix", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxPbPrefix.Location = new System.Drawing.Point(24, 51);
            this.checkBoxPbPrefix.Name = "checkBoxPbPrefix";
            this.checkBoxPbPrefix.Size = new System.Drawing.Size(156, 17);
            this.checkBoxPbPrefix.TabIndex = 20;
            this.checkBoxPbPrefix.Text = "Remove Console PB Prefix ";
            this.checkBoxPbPrefix.UseVisualStyleBackColor = true;
            // 
            // checkBoxConsoleErrorMessages
            // 
            this.checkBoxConsoleErrorMessages.AutoSize = true;
            this.checkBoxConsoleErrorMessages.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.ErrorMessagesConsole;
            this.checkBoxConsoleErrorMessages.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "ErrorMessagesConsole", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxConsoleErrorMessages.Location = new System.Drawing.Point(24, 74);
            this.checkBoxConsoleErrorMessages.Name = "checkBoxConsoleErrorMessages";
            this.checkBoxConsoleErrorMessages.Size = new System.Drawing.Size(181, 17);
            this.checkBoxConsoleErrorMessages.TabIndex = 31;
            this.checkBoxConsoleErrorMessages.Text = "Show Error Messages in Console";
            this.checkBoxConsoleErrorMessages.UseVisualStyleBackColor = true;
            // 
            // groupBoxEnvironment
            // 
            this.groupBoxEnvironment.Controls.Add(this.checkBoxPlayerListStats);
            this.groupBoxEnvironment.Controls.Add(this.checkBoxPlayerListAltRows);
            this.groupBoxEnvironment.Controls.Add(this.checkBoxQuickHelp);
            this.groupBoxEnvironment.Controls.Add(this.checkBoxCheckVersion);
            this.groupBoxEnvironment.Controls.Add(this.checkBoxProfileStartup);
            this.groupBoxEnvironment.Controls.Add(this.checkBoxIrcConnectStartup);
            this.groupBoxEnvironment.Controls.Add(this.checkBoxPingServer);
            this.groupBoxEnvironment.Location = new System.Drawing.Point(12, 14);
            this.groupBoxEnvironment.Name = "groupBoxEnvironment";
            this.groupBoxEnvironment.Size = new System.Drawing.Size(305, 205);
            this.groupBoxEnvironment.TabIndex = 37;
            this.groupBoxEnvironment.TabStop = false;
            this.groupBoxEnvironment.Text = "Environment";
            // 
            // checkBoxPlayerListStats
            // 
            this.checkBoxPlayerListStats.AutoSize = true;
            this.checkBoxPlayerListStats.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.GlobalStats;
            this.checkBoxPlayerListStats.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPlayerListStats.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "GlobalStats", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxPlayerListStats.Location = new System.Drawing.Point(23, 166);
            this.checkBoxPlayerListStats.Name = "checkBoxPlayerListStats";
            this.checkBoxPlayerListStats.Size = new System.Drawing.Size(170, 17);
            this.checkBoxPlayerListStats.TabIndex = 39;
            this.checkBoxPlayerListStats.Text = "Show global stats on player list";
            this.checkBoxPlayerListStats.UseVisualStyleBackColor = true;
            // 
            // checkBoxPlayerListAltRows
            // 
            this.checkBoxPlayerListAltRows.AutoSize = true;
            this.checkBoxPlayerListAltRows.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.PlayerListAltRows;
            this.checkBoxPlayerListAltRows.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "PlayerListAltRows", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxPlayerListAltRows.Location = new System.Drawing.Point(23, 143);
            this.checkBoxPlayerListAltRows.Name = "checkBoxPlayerListAltRows";
            this.checkBoxPlayerListAltRows.Size = new System.Drawing.Size(157, 17);
            this.checkBoxPlayerListAltRows.TabIndex = 28;
            this.checkBoxPlayerListAltRows.Text = "Player List Alternating Rows";
            this.checkBoxPlayerListAltRows.UseVisualStyleBackColor = true;
            // 
            // checkBoxQuickHelp
            // 
            this.checkBoxQuickHelp.AutoSize = true;
            this.checkBoxQuickHelp.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.QuickHelp;
            this.checkBoxQuickHelp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQuickHelp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "QuickHelp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxQuickHelp.Location = new System.Drawing.Point(23, 120);
            this.checkBoxQuickHelp.Name = "checkBoxQuickHelp";
            this.checkBoxQuickHelp.Size = new System.Drawing.Size(109, 17);
            this.checkBoxQuickHelp.TabIndex = 17;
            this.checkBoxQuickHelp.Text = "Show Quick Help";
            this.checkBoxQuickHelp.UseVisualStyleBackColor = true;
            this.checkBoxQuickHelp.CheckedChanged += new System.EventHandler(this.checkBoxQuickHelp_CheckedChanged);
            // 
            // checkBoxCheckVersion
            // 
            this.checkBoxCheckVersion.AutoSize = true;
            this.checkBoxCheckVersion.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.CheckVersion;
            this.checkBoxCheckVersion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCheckVersion.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "CheckVersion", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxCheckVersion.Location = new System.Drawing.Point(23, 28);
            this.checkBoxCheckVersion.Name = "checkBoxCheckVersion";
            this.checkBoxCheckVersion.Size = new System.Drawing.Size(132, 17);
            this.checkBoxCheckVersion.TabIndex = 27;
            this.checkBoxCheckVersion.Text = "Check for new version";
            this.checkBoxCheckVersion.UseVisualStyleBackColor = true;
            // 
            // checkBoxProfileStartup
            // 
            this.checkBoxProfileStartup.AutoSize = true;
            this.checkBoxProfileStartup.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.LoadProfileAtStartup;
            this.checkBoxProfileStartup.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "LoadProfileAtStartup", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxProfileStartup.Location = new System.Drawing.Point(23, 51);
            this.checkBoxProfileStartup.Name = "checkBoxProfileStartup";
            this.checkBoxProfileStartup.Size = new System.Drawing.Size(236, 17);
            this.checkBoxProfileStartup.TabIndex = 9;
            this.checkBoxProfileStartup.Text = "Load last used profile at startup and connect";
            this.checkBoxProfileStartup.UseVisualStyleBackColor = true;
            // 
            // checkBoxIrcConnectStartup
            // 
            this.checkBoxIrcConnectStartup.AutoSize = true;
            this.checkBoxIrcConnectStartup.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.IrcAtStartup;
            this.checkBoxIrcConnectStartup.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "IrcAtStartup", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxIrcConnectStartup.Location = new System.Drawing.Point(23, 97);
            this.checkBoxIrcConnectStartup.Name = "checkBoxIrcConnectStartup";
            this.checkBoxIrcConnectStartup.Size = new System.Drawing.Size(134, 17);
            this.checkBoxIrcConnectStartup.TabIndex = 10;
            this.checkBoxIrcConnectStartup.Text = "Connect IRC at startup";
            this.checkBoxIrcConnectStartup.UseVisualStyleBackColor = true;
            // 
            // checkBoxPingServer
            // 
            this.checkBoxPingServer.AutoSize = true;
            this.checkBoxPingServer.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.PingServer;
            this.checkBoxPingServer.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "PingServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxPingServer.Location = new System.Drawing.Point(23, 74);
            this.checkBoxPingServer.Name = "checkBoxPingServer";
            this.checkBoxPingServer.Size = new System.Drawing.Size(81, 17);
            this.checkBoxPingServer.TabIndex = 11;
            this.checkBoxPingServer.Text = "Ping Server";
            this.checkBoxPingServer.UseVisualStyleBackColor = true;
            this.checkBoxPingServer.CheckedChanged += new System.EventHandler(this.checkBoxPingServer_CheckedChanged);
            // 
            // groupBoxAdvanced
            // 
            this.groupBoxAdvanced.Controls.Add(this.checkBoxForceRanked);
            this.groupBoxAdvanced.Controls.Add(this.checkBoxUpdateOnActive);
            this.groupBoxAdvanced.Controls.Add(this.checkBoxRemoveBinds);
            this.groupBoxAdvanced.Controls.Add(this.checkBoxFastRefresh);
            this.groupBoxAdvanced.Controls.Add(this.checkBoxOldEncoding);
            this.groupBoxAdvanced.Location = new System.Drawing.Point(333, 283);
            this.groupBoxAdvanced.Name = "groupBoxAdvanced";
            this.groupBoxAdvanced.Size = new System.Drawing.Size(348, 162);
            this.groupBoxAdvanced.TabIndex = 38;
            this.groupBoxAdvanced.TabStop = false;
            this.groupBoxAdvanced.Text = "Advanced";
            // 
            // checkBoxUpdateOnActive
            // 
            this.checkBoxUpdateOnActive.AutoSize = true;
            this.checkBoxUpdateOnActive.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.NoUpdateOnInactive;
            this.checkBoxUpdateOnActive.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "NoUpdateOnInactive", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxUpdateOnActive.Location = new System.Drawing.Point(22, 97);
            this.checkBoxUpdateOnActive.Name = "checkBoxUpdateOnActive";
            this.checkBoxUpdateOnActive.Size = new System.Drawing.Size(324, 17);
            this.checkBoxUpdateOnActive.TabIndex = 31;
            this.checkBoxUpdateOnActive.Text = "&Deactivate player  update on inactive (less cpu and bandwidth)";
            this.checkBoxUpdateOnActive.UseVisualStyleBackColor = true;
            // 
            // checkBoxRemoveBinds
            // 
            this.checkBoxRemoveBinds.AutoSize = true;
            this.checkBoxRemoveBinds.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.RemoveBinds;
            this.checkBoxRemoveBinds.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRemoveBinds.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "RemoveBinds", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxRemoveBinds.Location = new System.Drawing.Point(23, 28);
            this.checkBoxRemoveBinds.Name = "checkBoxRemoveBinds";
            this.checkBoxRemoveBinds.Size = new System.Drawing.Size(184, 17);
            this.checkBoxRemoveBinds.TabIndex = 14;
            this.checkBoxRemoveBinds.Text = "Remove binds before write config";
            this.checkBoxRemoveBinds.UseVisualStyleBackColor = true;
            // 
            // checkBoxFastRefresh
            // 
            this.checkBoxFastRefresh.AutoSize = true;
            this.checkBoxFastRefresh.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.FastRefresh;
            this.checkBoxFastRefresh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFastRefresh.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "FastRefresh", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxFastRefresh.Location = new System.Drawing.Point(23, 51);
            this.checkBoxFastRefresh.Name = "checkBoxFastRefresh";
            this.checkBoxFastRefresh.Size = new System.Drawing.Size(108, 17);
            this.checkBoxFastRefresh.TabIndex = 18;
            this.checkBoxFastRefresh.Text = "Use Fast Refresh";
            this.checkBoxFastRefresh.UseVisualStyleBackColor = true;
            // 
            // checkBoxOldEncoding
            // 
            this.checkBoxOldEncoding.AutoSize = true;
            this.checkBoxOldEncoding.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.OldEncoding;
            this.checkBoxOldEncoding.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "OldEncoding", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxOldEncoding.Location = new System.Drawing.Point(22, 74);
            this.checkBoxOldEncoding.Name = "checkBoxOldEncoding";
            this.checkBoxOldEncoding.Size = new System.Drawing.Size(217, 17);
            this.checkBoxOldEncoding.TabIndex = 30;
            this.checkBoxOldEncoding.Text = "Old text encoding (if new connect errors)";
            this.checkBoxOldEncoding.UseVisualStyleBackColor = true;
            this.checkBoxOldEncoding.CheckedChanged += new System.EventHandler(this.checkBoxOldEncoding_CheckedChanged);
            // 
            // checkBoxForceRanked
            // 
            this.checkBoxForceRanked.AutoSize = true;
            this.checkBoxForceRanked.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.ForceRanked;
            this.checkBoxForceRanked.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "ForceRanked", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxForceRanked.Location = new System.Drawing.Point(22, 120);
            this.checkBoxForceRanked.Name = "checkBoxForceRanked";
            this.checkBoxForceRanked.Size = new System.Drawing.Size(304, 17);
            this.checkBoxForceRanked.TabIndex = 32;
            this.checkBoxForceRanked.Text = "&Force Ranked (only if ranked server is shown as unranked)";
            this.checkBoxForceRanked.UseVisualStyleBackColor = true;
            // 
            // FormOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 486);
            this.Controls.Add(this.groupBoxAdvanced);
            this.Controls.Add(this.groupBoxEnvironment);
            this.Controls.Add(this.groupBoxConsole);
            this.Controls.Add(this.groupBoxUcon);
            this.Controls.Add(this.groupBoxWarnings);
            this.Controls.Add(this.buttonOptionsOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptions";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "QW Power Admin Options";
            this.groupBoxWarnings.ResumeLayout(false);
            this.groupBoxWarnings.PerformLayout();
            this.groupBoxUcon.ResumeLayout(false);
            this.groupBoxUcon.PerformLayout();
            this.groupBoxConsole.ResumeLayout(false);
            this.groupBoxConsole.PerformLayout();
            this.groupBoxEnvironment.ResumeLayout(false);
            this.groupBoxEnvironment.PerformLayout();
            this.groupBoxAdvanced.ResumeLayout(false);
            this.groupBoxAdvanced.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public FormOptions(FormEasyRemote mainForm)
        {
            main = mainForm;
            InitializeComponent();
        }

        private void buttonOptionsOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void checkBoxQuickHelp_CheckedChanged(object sender, EventArgs e)
        {
            main.toolTipQuickHelp.Active = checkBoxQuickHelp.Checked; 
        }

        private void checkBoxConAltTheme_CheckedChanged(object sender, EventArgs e)
        {
            main.consoleColor(checkBoxConAltTheme.Checked);
        }

        private void checkBoxAutoExternalIP_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAutoExternalIP.Checked)
            {
                main.frmUconControl.buttonGetExternalIP.Enabled = false;
                main.frmUconControl.textBoxExternalIP.ReadOnly = true;
                main.frmUconControl.textBoxExternalIP.Text = string.Empty;
                main.frmUconControl.externalIP = string.Empty;
            }
            else
            {
                main.frmUconControl.buttonGetExternalIP.Enabled = true;
                main.frmUconControl.textBoxExternalIP.ReadOnly = false;
            }
        }

        private void checkBoxAutoConnectUcon_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAutoConnectUcon.Checked)
            {
                main.frmUconControl.buttonUconConnect.Enabled = false;
            }
            else
            {
                main.frmUconControl.buttonUconConnect.Enabled = true;
                main.frmUconControl.timerUconReconnect.Stop();
            }
        }

        private void checkBoxUconPort_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxUconPort.Checked)
            {
                main.frmUconControl.extPort = main.frmUconControl.textBoxExternalPort.Text = "33333";
                main.frmUconControl.comPort = main.frmUconControl.textBoxCommandPort.Text = "58935";
            }
        }

        private void checkBoxOldEncoding_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOldEncoding.Checked)
            {
                Comunication.enc = System.Text.Encoding.Default;
                main.enc = System.Text.Encoding.Default;
            }
            else
            {
                Comunication.enc = System.Text.Encoding.GetEncoding(1252);
                main.enc = System.Text.Encoding.GetEncoding(1252);
            }
        }

        private void checkBoxPingServer_CheckedChanged(object sender, EventArgs e)
        {
            main.pingServerChanged(checkBoxPingServer.Checked);
        }
    }
}
