namespace QuakeWarsPowerAdmin
{
    partial class FormEasyRemote
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlServer = new System.Windows.Forms.TabControl();
            this.tabPageServer = new System.Windows.Forms.TabPage();
            this.groupBoxServerSettings = new System.Windows.Forms.GroupBox();
            this.labelServername = new System.Windows.Forms.Label();
            this.textBoxServername = new System.Windows.Forms.TextBox();
            this.labelMaxplayers = new System.Windows.Forms.Label();
            this.numericUpDownMaxplayers = new System.Windows.Forms.NumericUpDown();
            this.labelMinPlayers = new System.Windows.Forms.Label();
            this.numericUpDownMinPlayers = new System.Windows.Forms.NumericUpDown();
            this.labelPrivateSlots = new System.Windows.Forms.Label();
            this.numericUpDownPrivateSlots = new System.Windows.Forms.NumericUpDown();
            this.labelTimelimit = new System.Windows.Forms.Label();
            this.numericUpDownTimelimit = new System.Windows.Forms.NumericUpDown();
            this.checkBoxUsePW = new System.Windows.Forms.CheckBox();
            this.textBoxPass = new System.Windows.Forms.TextBox();
            this.labelPrivatePass = new System.Windows.Forms.Label();
            this.textBoxPrivatePass = new System.Windows.Forms.TextBox();
            this.checkBoxPure = new System.Windows.Forms.CheckBox();
            this.radioButtonInternet = new System.Windows.Forms.RadioButton();
            this.radioButtonLan = new System.Windows.Forms.RadioButton();
            this.checkBoxLogfile = new System.Windows.Forms.CheckBox();
            this.textBoxLogfile = new System.Windows.Forms.TextBox();
            this.checkBoxBufferLog = new System.Windows.Forms.CheckBox();
            this.groupBoxMotd = new System.Windows.Forms.GroupBox();
            this.textBoxMotd1 = new System.Windows.Forms.TextBox();
            this.textBoxMotd2 = new System.Windows.Forms.TextBox();
            this.textBoxMotd3 = new System.Windows.Forms.TextBox();
            this.textBoxMotd4 = new System.Windows.Forms.TextBox();
            this.groupBoxServerInfo = new System.Windows.Forms.GroupBox();
            this.labelAdminName = new System.Windows.Forms.Label();
            this.textBoxAdminName = new System.Windows.Forms.TextBox();
            this.labelEMail = new System.Windows.Forms.Label();
            this.textBoxEMail = new System.Windows.Forms.TextBox();
            this.labelIRC = new System.Windows.Forms.Label();
            this.textBoxIRC = new System.Windows.Forms.TextBox();
            this.labelWebsite = new System.Windows.Forms.Label();
            this.textBoxWebsite = new System.Windows.Forms.TextBox();
            this.groupBoxServerStatus = new System.Windows.Forms.GroupBox();
            this.labelServerVersion = new System.Windows.Forms.Label();
            this.labelRanked = new System.Windows.Forms.Label();
            this.labelMod = new System.Windows.Forms.Label();
            this.buttonTestRcon = new System.Windows.Forms.Button();
            this.buttonStopServer = new System.Windows.Forms.Button();
            this.groupBoxDemos = new System.Windows.Forms.GroupBox();
            this.labelDemo = new System.Windows.Forms.Label();
            this.textBoxDemo = new System.Windows.Forms.TextBox();
            this.buttonRecordDemo = new System.Windows.Forms.Button();
            this.buttonStopDemo = new System.Windows.Forms.Button();
            this.buttonStartClientDemos = new System.Windows.Forms.Button();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.groupBoxGameplay = new System.Windows.Forms.GroupBox();
            this.checkBoxAutoteam = new System.Windows.Forms.CheckBox();
            this.checkBoxSpectrators = new System.Windows.Forms.CheckBox();
            this.checkBoxWarmupDamage = new System.Windows.Forms.CheckBox();
            this.checkBoxTeamDamage = new System.Windows.Forms.CheckBox();
            this.checkBoxProficiency = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveXP = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowLateJoin = new System.Windows.Forms.CheckBox();
            this.checkBoxExecMapCfg = new System.Windows.Forms.CheckBox();
            this.checkBoxReviewReady = new System.Windows.Forms.CheckBox();
            this.checkBoxMuteSpectators = new System.Windows.Forms.CheckBox();
            this.checkBoxDisableGlobalChat = new System.Windows.Forms.CheckBox();
            this.checkBoxDisableVoting = new System.Windows.Forms.CheckBox();
            this.groupBoxComplaints = new System.Windows.Forms.GroupBox();
            this.checkBoxComplaintCharge = new System.Windows.Forms.CheckBox();
            this.checkBoxComplaintExplosives = new System.Windows.Forms.CheckBox();
            this.checkBoxComplaintFireSupport = new System.Windows.Forms.CheckBox();
            this.checkBoxComplaintVehicles = new System.Windows.Forms.CheckBox();
            this.labelComplaintLimit = new System.Windows.Forms.Label();
            this.numericUpDownComplaintLimit = new System.Windows.Forms.NumericUpDown();
            this.labelUniqueComplaintLimit = new System.Windows.Forms.Label();
            this.numericUpDownUniqueComplaintLimit = new System.Windows.Forms.NumericUpDown();
            this.labelWarningLimit = new System.Windows.Forms.Label();
            this.numericUpDownWarningLimit = new System.Windows.Forms.NumericUpDown();
            this.groupBoxMatchStart = new System.Windows.Forms.GroupBox();
            this.labelReadyPercent = new System.Windows.Forms.Label();
            this.numericUpDownReadyPercent = new System.Windows.Forms.NumericUpDown();
            this.labelAutoReadyPercent = new System.Windows.Forms.Label();
            this.numericUpDownAutoReadyPercent = new System.Windows.Forms.NumericUpDown();
            this.labelAutoReadyWait = new System.Windows.Forms.Label();
            this.numericUpDownAutoReadyWait = new System.Windows.Forms.NumericUpDown();
            this.labelWarmupLength = new System.Windows.Forms.Label();
            this.numericUpDownWarmupLength = new System.Windows.Forms.NumericUpDown();
            this.labelReviewPause = new System.Windows.Forms.Label();
            this.numericUpDownReviewPause = new System.Windows.Forms.NumericUpDown();
            this.groupBoxVoting = new System.Windows.Forms.GroupBox();
            this.labelVotePercent = new System.Windows.Forms.Label();
            this.numericUpDownVotePercent = new System.Windows.Forms.NumericUpDown();
            this.tabPageBots = new System.Windows.Forms.TabPage();
            this.checkBoxEnableBots = new System.Windows.Forms.CheckBox();
            this.panelBots = new System.Windows.Forms.Panel();
            this.labelBotMin = new System.Windows.Forms.Label();
            this.numericUpDownBots = new QuakeWarsPowerAdmin.PANumericUpDown();
            this.checkBoxBotsManual = new System.Windows.Forms.CheckBox();
            this.labelBotSkill = new System.Windows.Forms.Label();
            this.comboBoxBotSkill = new QuakeWarsPowerAdmin.PAComboBox();
            this.labelBotTacticalSkill = new System.Windows.Forms.Label();
            this.comboBoxBotTacticalSkill = new QuakeWarsPowerAdmin.PAComboBox();
            this.labelBotWeaponSkill = new System.Windows.Forms.Label();
            this.comboBoxBotWeaponSkill = new QuakeWarsPowerAdmin.PAComboBox();
            this.panelBotsAdd = new System.Windows.Forms.Panel();
            this.labelBotRace = new System.Windows.Forms.Label();
            this.comboBoxBotRace = new System.Windows.Forms.ComboBox();
            this.labelBotClass = new System.Windows.Forms.Label();
            this.comboBoxBotClass = new System.Windows.Forms.ComboBox();
            this.buttonAddBot = new System.Windows.Forms.Button();
            this.buttonKickAllBots = new System.Windows.Forms.Button();
            this.tabPagePlayers = new System.Windows.Forms.TabPage();
            this.groupBoxGameInfo = new System.Windows.Forms.GroupBox();
            this.labelMapCurrent = new System.Windows.Forms.Label();
            this.labelMapRule = new System.Windows.Forms.Label();
            this.labelMapGameState = new System.Windows.Forms.Label();
            this.labelMapTimeleft = new System.Windows.Forms.Label();
            this.labelMapNext = new System.Windows.Forms.Label();
            this.labelMapCampaign = new System.Windows.Forms.Label();
            this.labelPlayerCount = new System.Windows.Forms.Label();
            this.labelTvClients = new System.Windows.Forms.Label();
            this.dataGridViewPlayer = new System.Windows.Forms.DataGridView();
            this.columnPlayerNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPlayerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPlayerPing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPlayerTeam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPlayerType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPlayerXP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPlayerKills = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPlayerDeath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxMatch = new System.Windows.Forms.GroupBox();
            this.buttonUpdatePlayers = new System.Windows.Forms.Button();
            this.buttonStartMatch = new System.Windows.Forms.Button();
            this.buttonNextMap = new System.Windows.Forms.Button();
            this.buttonPause = new System.Windows.Forms.Button();
            this.buttonUnPause = new System.Windows.Forms.Button();
            this.buttonRestartMap = new System.Windows.Forms.Button();
            this.groupBoxPlayerActions = new System.Windows.Forms.GroupBox();
            this.buttonKick = new System.Windows.Forms.Button();
            this.buttonBanPlayer = new System.Windows.Forms.Button();
            this.buttonWarnPlayer = new System.Windows.Forms.Button();
            this.buttonMutePlayer = new System.Windows.Forms.Button();
            this.buttonUnmuteChat = new System.Windows.Forms.Button();
            this.buttonMuteVoip = new System.Windows.Forms.Button();
            this.buttonUnmuteVoip = new System.Windows.Forms.Button();
            this.buttonTeamChange = new System.Windows.Forms.Button();
            this.buttonMakeGDF = new System.Windows.Forms.Button();
            this.buttonMakeStrogg = new System.Windows.Forms.Button();
            this.comboBoxGroup = new System.Windows.Forms.ComboBox();
            this.buttonGroup = new System.Windows.Forms.Button();
            this.groupBoxTeams = new System.Windows.Forms.GroupBox();
            this.comboBoxShuffle = new System.Windows.Forms.ComboBox();
            this.buttonShuffleTeams = new System.Windows.Forms.Button();
            this.groupBoxPbPlayer = new System.Windows.Forms.GroupBox();
            this.labelPbReason = new System.Windows.Forms.Label();
            this.textBoxPbReason = new System.Windows.Forms.TextBox();
            this.labelPbKickLen = new System.Windows.Forms.Label();
            this.numericUpDownPbKickLen = new System.Windows.Forms.NumericUpDown();
            this.buttonPbKick = new System.Windows.Forms.Button();
            this.buttonPbBan = new System.Windows.Forms.Button();
            this.buttonPbSS = new System.Windows.Forms.Button();
            this.groupBoxBans = new System.Windows.Forms.GroupBox();
            this.comboBoxUnban = new System.Windows.Forms.ComboBox();
            this.buttonUnban = new System.Windows.Forms.Button();
            this.tabPageMaps = new System.Windows.Forms.TabPage();
            this.labelMapsRule = new System.Windows.Forms.Label();
            this.comboBoxMapsRule = new System.Windows.Forms.ComboBox();
            this.buttonRefreshMaps = new System.Windows.Forms.Button();
            this.labelMaps = new System.Windows.Forms.Label();
            this.listBoxMaps = new System.Windows.Forms.ListBox();
            this.buttonAddMaps = new System.Windows.Forms.Button();
            this.buttonRemoveMaps = new System.Windows.Forms.Button();
            this.buttonUpCycle = new System.Windows.Forms.Button();
            this.buttonDownCycle = new System.Windows.Forms.Button();
            this.labelMapCycle = new System.Windows.Forms.Label();
            this.labelMapcycleRule = new System.Windows.Forms.Label();
            this.listBoxMapCycle = new System.Windows.Forms.ListBox();
            this.buttonChangeMap = new System.Windows.Forms.Button();
            this.buttonSetNextmap = new System.Windows.Forms.Button();
            this.buttonSaveCycle = new System.Windows.Forms.Button();
            this.buttonMapcycleActivate = new System.Windows.Forms.Button();
            this.tabPageAdvanced2 = new System.Windows.Forms.TabPage();
            this.groupBoxAdvanced2 = new System.Windows.Forms.GroupBox();
            this.checkBoxAdminStart = new System.Windows.Forms.CheckBox();
            this.checkBoxStopWatchMode = new System.Windows.Forms.CheckBox();
            this.checkBoxDisableVehicles = new System.Windows.Forms.CheckBox();
            this.checkBoxMaskDestruction = new System.Windows.Forms.CheckBox();
            this.checkBoxConstraintKick = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowServerMod = new System.Windows.Forms.CheckBox();
            this.checkBoxDisableVoIP = new System.Windows.Forms.CheckBox();
            this.groupBoxTimes = new System.Windows.Forms.GroupBox();
            this.labelVoteWait = new System.Windows.Forms.Label();
            this.numericUpDownVoteWait = new System.Windows.Forms.NumericUpDown();
            this.labelTimeoutToSpec = new System.Windows.Forms.Label();
            this.numericUpDownTimeoutToSpec = new System.Windows.Forms.NumericUpDown();
            this.labelMaxSpectateTime = new System.Windows.Forms.Label();
            this.numericUpDownMaxSpectateTime = new System.Windows.Forms.NumericUpDown();
            this.tabPageConsole = new System.Windows.Forms.TabPage();
            this.richTextBoxConsole = new System.Windows.Forms.RichTextBox();
            this.comboBoxConsole = new System.Windows.Forms.ComboBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.buttonConsoleSay = new System.Windows.Forms.Button();
            this.tabPageCompetition = new System.Windows.Forms.TabPage();
            this.panelCompetition = new System.Windows.Forms.Panel();
            this.groupBoxCompetition = new System.Windows.Forms.GroupBox();
            this.labelCompetitionInfo = new System.Windows.Forms.Label();
            this.tabPagePro = new System.Windows.Forms.TabPage();
            this.panelPro = new System.Windows.Forms.Panel();
            this.labelProVersion = new System.Windows.Forms.Label();
            this.labelProMod = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.labelVehicleMode = new System.Windows.Forms.Label();
            this.paComboBox1 = new QuakeWarsPowerAdmin.PAComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.paNumericUpDown3 = new QuakeWarsPowerAdmin.PANumericUpDown();
            this.paCheckbox1 = new QuakeWarsPowerAdmin.PACheckbox();
            this.paCheckbox2 = new QuakeWarsPowerAdmin.PACheckbox();
            this.paCheckbox3 = new QuakeWarsPowerAdmin.PACheckbox();
            this.paCheckbox4 = new QuakeWarsPowerAdmin.PACheckbox();
            this.paCheckbox5 = new QuakeWarsPowerAdmin.PACheckbox();
            this.paCheckbox6 = new QuakeWarsPowerAdmin.PACheckbox();
            this.paCheckbox7 = new QuakeWarsPowerAdmin.PACheckbox();
            this.tabPageDownload = new System.Windows.Forms.TabPage();
            this.labelServerDownload = new System.Windows.Forms.Label();
            this.comboBoxServerDownload = new System.Windows.Forms.ComboBox();
            this.labelDownloadURL = new System.Windows.Forms.Label();
            this.textBoxDownloadURL = new System.Windows.Forms.TextBox();
            this.buttonDlUrlDefault = new System.Windows.Forms.Button();
            this.labelRedirectURL = new System.Windows.Forms.Label();
            this.textBoxRedirectURL = new System.Windows.Forms.TextBox();
            this.checkBoxDownloadTable = new System.Windows.Forms.CheckBox();
            this.labelDlGlobal = new System.Windows.Forms.Label();
            this.numericUpDownDlGlobal = new System.Windows.Forms.NumericUpDown();
            this.labelDlPlayer = new System.Windows.Forms.Label();
            this.numericUpDownDlPlayer = new System.Windows.Forms.NumericUpDown();
            this.labelDlPort = new System.Windows.Forms.Label();
            this.numericUpDownDlPort = new System.Windows.Forms.NumericUpDown();
            this.buttonDlPort = new System.Windows.Forms.Button();
            this.buttonDlTest = new System.Windows.Forms.Button();
            this.labelDlTest = new System.Windows.Forms.Label();
            this.tabPageTV = new System.Windows.Forms.TabPage();
            this.labelETQWTV = new System.Windows.Forms.Label();
            this.buttonTvEnable = new System.Windows.Forms.Button();
            this.labelTvPort = new System.Windows.Forms.Label();
            this.numericUpDownTvPort = new System.Windows.Forms.NumericUpDown();
            this.buttonTvEdit = new System.Windows.Forms.Button();
            this.buttonTvTest = new System.Windows.Forms.Button();
            this.labelTvTest = new System.Windows.Forms.Label();
            this.labelTvRepeaterPw = new System.Windows.Forms.Label();
            this.textBoxTvRepeaterPw = new System.Windows.Forms.TextBox();
            this.panelTV = new System.Windows.Forms.Panel();
            this.labelTvName = new System.Windows.Forms.Label();
            this.textBoxTvName = new System.Windows.Forms.TextBox();
            this.labelTvMaxViewer = new System.Windows.Forms.Label();
            this.numericUpDownTvMaxViewer = new System.Windows.Forms.NumericUpDown();
            this.labelTvPrivateViewer = new System.Windows.Forms.Label();
            this.numericUpDownTvPrivateViewer = new System.Windows.Forms.NumericUpDown();
            this.checkBoxTvUseViewerPass = new System.Windows.Forms.CheckBox();
            this.labelTVPassword = new System.Windows.Forms.Label();
            this.textBoxTVPassword = new System.Windows.Forms.TextBox();
            this.labelTvPrivatePassword = new System.Windows.Forms.Label();
            this.textBoxTvPrivatePassword = new System.Windows.Forms.TextBox();
            this.checkBoxTvNoChat = new System.Windows.Forms.CheckBox();
            this.labelTvClientList = new System.Windows.Forms.Label();
            this.listViewTVClients = new System.Windows.Forms.ListView();
            this.buttonTvListClients = new System.Windows.Forms.Button();
            this.buttonTvKickClients = new System.Windows.Forms.Button();
            this.groupBoxTvRelay = new System.Windows.Forms.GroupBox();
            this.labelTvServer = new System.Windows.Forms.Label();
            this.textBoxTvServer = new System.Windows.Forms.TextBox();
            this.buttonTvConnect = new System.Windows.Forms.Button();
            this.labelTvConnectPassword = new System.Windows.Forms.Label();
            this.textBoxTvConnectPassword = new System.Windows.Forms.TextBox();
            this.labelTvDelay = new System.Windows.Forms.Label();
            this.numericUpDownTvDelay = new System.Windows.Forms.NumericUpDown();
            this.buttonTvApply = new System.Windows.Forms.Button();
            this.checkBoxTvAutoDownload = new System.Windows.Forms.CheckBox();
            this.tabPagePunkbuster = new System.Windows.Forms.TabPage();
            this.labelPunkbusterVersion = new System.Windows.Forms.Label();
            this.buttonEnablePunkbuster = new System.Windows.Forms.Button();
            this.panelPunkbusterSettings = new System.Windows.Forms.Panel();
            this.groupBoxPbScreens = new System.Windows.Forms.GroupBox();
            this.checkBoxAutoSS = new System.Windows.Forms.CheckBox();
            this.labelPbAutoSsFrom = new System.Windows.Forms.Label();
            this.numericUpDownPbAutoSsFrom = new System.Windows.Forms.NumericUpDown();
            this.labelPbAutoSsTo = new System.Windows.Forms.Label();
            this.numericUpDownPbAutoSsTo = new System.Windows.Forms.NumericUpDown();
            this.labelPbSsWidth = new System.Windows.Forms.Label();
            this.numericUpDownPbSsWidth = new System.Windows.Forms.NumericUpDown();
            this.labelPbSsHeight = new System.Windows.Forms.Label();
            this.numericUpDownPbSsHeight = new System.Windows.Forms.NumericUpDown();
            this.labelPbXPct = new System.Windows.Forms.Label();
            this.numericUpDownPbXPct = new System.Windows.Forms.NumericUpDown();
            this.labelPbSsYPct = new System.Windows.Forms.Label();
            this.numericUpDownPbSsYPct = new System.Windows.Forms.NumericUpDown();
            this.labelPbSsSampleRate = new System.Windows.Forms.Label();
            this.numericUpDownPbSsSampleRate = new System.Windows.Forms.NumericUpDown();
            this.labelPbSSHigh = new System.Windows.Forms.Label();
            this.numericUpDownPbSSHigh = new System.Windows.Forms.NumericUpDown();
            this.groupBoxPbWeb = new System.Windows.Forms.GroupBox();
            this.checkBoxPbWebinterface = new System.Windows.Forms.CheckBox();
            this.labelPbPort = new System.Windows.Forms.Label();
            this.numericUpDownPbPort = new System.Windows.Forms.NumericUpDown();
            this.labelPbIp = new System.Windows.Forms.Label();
            this.textBoxPbIp = new System.Windows.Forms.TextBox();
            this.buttonGetRconIP = new System.Windows.Forms.Button();
            this.checkBoxPbUseRcon = new System.Windows.Forms.CheckBox();
            this.labelPbPassword = new System.Windows.Forms.Label();
            this.textBoxPbPassword = new System.Windows.Forms.TextBox();
            this.labelPbSleep = new System.Windows.Forms.Label();
            this.numericUpDownPbSleep = new System.Windows.Forms.NumericUpDown();
            this.buttonPbUpdate = new System.Windows.Forms.Button();
            this.buttonWritePbCfg = new System.Windows.Forms.Button();
            this.buttonPbRestart = new System.Windows.Forms.Button();
            this.buttonPbScreenAll = new System.Windows.Forms.Button();
            this.buttonPbClearBans = new System.Windows.Forms.Button();
            this.groupBoxPunkbuster = new System.Windows.Forms.GroupBox();
            this.labelPunksBustedTitle = new System.Windows.Forms.Label();
            this.labelPunksBusted = new System.Windows.Forms.Label();
            this.buttonPunksBusted = new System.Windows.Forms.Button();
            this.checkBoxPbAutoUpdateban = new System.Windows.Forms.CheckBox();
            this.buttonActivateUcon = new System.Windows.Forms.Button();
            this.buttonUconGgc = new System.Windows.Forms.Button();
            this.groupBoxUCon = new System.Windows.Forms.GroupBox();
            this.listViewUCon = new System.Windows.Forms.ListView();
            this.columnHeaderUconSlot = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUconType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUconMask = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUconName = new System.Windows.Forms.ColumnHeader();
            this.buttonUconNew = new System.Windows.Forms.Button();
            this.buttonUconEdit = new System.Windows.Forms.Button();
            this.buttonUconRemove = new System.Windows.Forms.Button();
            this.buttonUconClear = new System.Windows.Forms.Button();
            this.labelUconSessionLimit = new System.Windows.Forms.Label();
            this.numericUpDownUconSessionLimit = new System.Windows.Forms.NumericUpDown();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelImageConnected = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelPing = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelHitch = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelUcon = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelHelp = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButtonFile = new System.Windows.Forms.ToolStripDropDownButton();
            this.executeRemoteConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executeLocalConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorLocalConfig = new System.Windows.Forms.ToolStripSeparator();
            this.writeRemoteConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorFile1 = new System.Windows.Forms.ToolStripSeparator();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorFile2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSplitButtonServer = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.restartServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelRefresh = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelApply = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonEditTextColors = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButtonTools = new System.Windows.Forms.ToolStripDropDownButton();
            this.punkbusterUconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iRCBotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorTools = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButtonHelp = new System.Windows.Forms.ToolStripDropDownButton();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorHelp = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipQuickHelp = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundWorkerPlayerUpdate = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerRefreshBots = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerAdvanced = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerServer = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerAdvanced2 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerDisableCheat = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerTV = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerCompetition = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerPro = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerMapUpdate = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerRefreshPunkbuster = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerServerRestart = new System.ComponentModel.BackgroundWorker();
            this.timerPlayerList = new System.Windows.Forms.Timer(this.components);
            this.timerPlayerListUpdate = new System.Windows.Forms.Timer(this.components);
            this.timerRefreshSettings = new System.Windows.Forms.Timer(this.components);
            this.timerTimeleft = new System.Windows.Forms.Timer(this.components);
            this.timerIRC = new System.Windows.Forms.Timer(this.components);
            this.timerConsole = new System.Windows.Forms.Timer(this.components);
            this.timerHitch = new System.Windows.Forms.Timer(this.components);
            this.timerNextMap = new System.Windows.Forms.Timer(this.components);
            this.openFileDialogLocalConfig = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStripPlayerList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewOnlineStatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshOnlineStatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorPlayerList = new System.Windows.Forms.ToolStripSeparator();
            this.copyNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyNickToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTextBox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editColToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlServer.SuspendLayout();
            this.tabPageServer.SuspendLayout();
            this.groupBoxServerSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxplayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinPlayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrivateSlots)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimelimit)).BeginInit();
            this.groupBoxMotd.SuspendLayout();
            this.groupBoxServerInfo.SuspendLayout();
            this.groupBoxServerStatus.SuspendLayout();
            this.groupBoxDemos.SuspendLayout();
            this.tabPageAdvanced.SuspendLayout();
            this.groupBoxGameplay.SuspendLayout();
            this.groupBoxComplaints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownComplaintLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUniqueComplaintLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWarningLimit)).BeginInit();
            this.groupBoxMatchStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownReadyPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoReadyPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoReadyWait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWarmupLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownReviewPause)).BeginInit();
            this.groupBoxVoting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVotePercent)).BeginInit();
            this.tabPageBots.SuspendLayout();
            this.panelBots.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBots)).BeginInit();
            this.panelBotsAdd.SuspendLayout();
            this.tabPagePlayers.SuspendLayout();
            this.groupBoxGameInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPlayer)).BeginInit();
            this.groupBoxMatch.SuspendLayout();
            this.groupBoxPlayerActions.SuspendLayout();
            this.groupBoxTeams.SuspendLayout();
            this.groupBoxPbPlayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbKickLen)).BeginInit();
            this.groupBoxBans.SuspendLayout();
            this.tabPageMaps.SuspendLayout();
            this.tabPageAdvanced2.SuspendLayout();
            this.groupBoxAdvanced2.SuspendLayout();
            this.groupBoxTimes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVoteWait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeoutToSpec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSpectateTime)).BeginInit();
            this.tabPageConsole.SuspendLayout();
            this.tabPageCompetition.SuspendLayout();
            this.panelCompetition.SuspendLayout();
            this.groupBoxCompetition.SuspendLayout();
            this.tabPagePro.SuspendLayout();
            this.panelPro.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paNumericUpDown3)).BeginInit();
            this.tabPageDownload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDlGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDlPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDlPort)).BeginInit();
            this.tabPageTV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTvPort)).BeginInit();
            this.panelTV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTvMaxViewer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTvPrivateViewer)).BeginInit();
            this.groupBoxTvRelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTvDelay)).BeginInit();
            this.tabPagePunkbuster.SuspendLayout();
            this.panelPunkbusterSettings.SuspendLayout();
            this.groupBoxPbScreens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbAutoSsFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbAutoSsTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbSsWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbSsHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbXPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbSsYPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbSsSampleRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbSSHigh)).BeginInit();
            this.groupBoxPbWeb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbSleep)).BeginInit();
            this.groupBoxPunkbuster.SuspendLayout();
            this.groupBoxUCon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUconSessionLimit)).BeginInit();
            this.statusStripMain.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.contextMenuStripPlayerList.SuspendLayout();
            this.contextMenuStripTextBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlServer
            // 
            this.tabControlServer.Controls.Add(this.tabPageServer);
            this.tabControlServer.Controls.Add(this.tabPageAdvanced);
            this.tabControlServer.Controls.Add(this.tabPageBots);
            this.tabControlServer.Controls.Add(this.tabPagePlayers);
            this.tabControlServer.Controls.Add(this.tabPageMaps);
            this.tabControlServer.Controls.Add(this.tabPageAdvanced2);
            this.tabControlServer.Controls.Add(this.tabPageConsole);
            this.tabControlServer.Controls.Add(this.tabPageCompetition);
            this.tabControlServer.Controls.Add(this.tabPagePro);
            this.tabControlServer.Controls.Add(this.tabPageDownload);
            this.tabControlServer.Controls.Add(this.tabPageTV);
            this.tabControlServer.Controls.Add(this.tabPagePunkbuster);
            this.tabControlServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlServer.Location = new System.Drawing.Point(0, 25);
            this.tabControlServer.Name = "tabControlServer";
            this.tabControlServer.SelectedIndex = 0;
            this.tabControlServer.Size = new System.Drawing.Size(860, 593);
            this.tabControlServer.TabIndex = 0;
            this.tabControlServer.SelectedIndexChanged += new System.EventHandler(this.tabControlServer_SelectedIndexChanged);
            // 
            // tabPageServer
            // 
            this.tabPageServer.AutoScroll = true;
            this.tabPageServer.Controls.Add(this.groupBoxServerSettings);
            this.tabPageServer.Controls.Add(this.groupBoxMotd);
            this.tabPageServer.Controls.Add(this.groupBoxServerInfo);
            this.tabPageServer.Controls.Add(this.groupBoxServerStatus);
            this.tabPageServer.Controls.Add(this.groupBoxDemos);
            this.tabPageServer.Location = new System.Drawing.Point(4, 22);
            this.tabPageServer.Name = "tabPageServer";
            this.tabPageServer.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageServer.Size = new System.Drawing.Size(852, 567);
            this.tabPageServer.TabIndex = 0;
            this.tabPageServer.Text = "Server";
            this.tabPageServer.UseVisualStyleBackColor = true;
            // 
            // groupBoxServerSettings
            // 
            this.groupBoxServerSettings.Controls.Add(this.labelServername);
            this.groupBoxServerSettings.Controls.Add(this.textBoxServername);
            this.groupBoxServerSettings.Controls.Add(this.labelMaxplayers);
            this.groupBoxServerSettings.Controls.Add(this.numericUpDownMaxplayers);
            this.groupBoxServerSettings.Controls.Add(this.labelMinPlayers);
            this.groupBoxServerSettings.Controls.Add(this.numericUpDownMinPlayers);
            this.groupBoxServerSettings.Controls.Add(this.labelPrivateSlots);
            this.groupBoxServerSettings.Controls.Add(this.numericUpDownPrivateSlots);
            this.groupBoxServerSettings.Controls.Add(this.labelTimelimit);
            this.groupBoxServerSettings.Controls.Add(this.numericUpDownTimelimit);
            this.groupBoxServerSettings.Controls.Add(this.checkBoxUsePW);
            this.groupBoxServerSettings.Controls.Add(this.textBoxPass);
            this.groupBoxServerSettings.Controls.Add(this.labelPrivatePass);
            this.groupBoxServerSettings.Controls.Add(this.textBoxPrivatePass);
            this.groupBoxServerSettings.Controls.Add(this.checkBoxPure);
            this.groupBoxServerSettings.Controls.Add(this.radioButtonInternet);
            this.groupBoxServerSettings.Controls.Add(this.radioButtonLan);
            this.groupBoxServerSettings.Controls.Add(this.checkBoxLogfile);
            this.groupBoxServerSettings.Controls.Add(this.textBoxLogfile);
            this.groupBoxServerSettings.Controls.Add(this.checkBoxBufferLog);
            this.groupBoxServerSettings.Location = new System.Drawing.Point(6, 6);
            this.groupBoxServerSettings.Name = "groupBoxServerSettings";
            this.groupBoxServerSettings.Size = new System.Drawing.Size(420, 214);
            this.groupBoxServerSettings.TabIndex = 0;
            this.groupBoxServerSettings.TabStop = false;
            this.groupBoxServerSettings.Text = "Server";
            // 
            // labelServername
            // 
            this.labelServername.AutoSize = true;
            this.labelServername.Location = new System.Drawing.Point(12, 25);
            this.labelServername.Name = "labelServername";
            this.labelServername.Size = new System.Drawing.Size(70, 13);
            this.labelServername.TabIndex = 0;
            this.labelServername.Text = "Server name";
            // 
            // textBoxServername
            // 
            this.textBoxServername.ContextMenuStrip = this.contextMenuStripTextBox;
            this.textBoxServername.Location = new System.Drawing.Point(110, 22);
            this.textBoxServername.Name = "textBoxServername";
            this.textBoxServername.Size = new System.Drawing.Size(298, 20);
            this.textBoxServername.TabIndex = 1;
            this.toolTipQuickHelp.SetToolTip(this.textBoxServername, "Right click or use the toolbar button to edit the colors");
            this.textBoxServername.TextChanged += new System.EventHandler(this.textBoxServername_TextChanged);
            this.textBoxServername.Enter += new System.EventHandler(this.textBoxServername_Enter);
            this.textBoxServername.Leave += new System.EventHandler(this.textBoxServername_Leave);
            // 
            // labelMaxplayers
            // 
            this.labelMaxplayers.AutoSize = true;
            this.labelMaxplayers.Location = new System.Drawing.Point(12, 51);
            this.labelMaxplayers.Name = "labelMaxplayers";
            this.labelMaxplayers.Size = new System.Drawing.Size(76, 13);
            this.labelMaxplayers.TabIndex = 2;
            this.labelMaxplayers.Text = "Max. players";
            // 
            // numericUpDownMaxplayers
            // 
            this.numericUpDownMaxplayers.Location = new System.Drawing.Point(110, 49);
            this.numericUpDownMaxplayers.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDownMaxplayers.Name = "numericUpDownMaxplayers";
            this.numericUpDownMaxplayers.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownMaxplayers.TabIndex = 3;
            // 
            // labelMinPlayers
            // 
            this.labelMinPlayers.AutoSize = true;
            this.labelMinPlayers.Location = new System.Drawing.Point(190, 51);
            this.labelMinPlayers.Name = "labelMinPlayers";
            this.labelMinPlayers.Size = new System.Drawing.Size(76, 13);
            this.labelMinPlayers.TabIndex = 4;
            this.labelMinPlayers.Text = "Min. players";
            // 
            // numericUpDownMinPlayers
            // 
            this.numericUpDownMinPlayers.Location = new System.Drawing.Point(290, 49);
            this.numericUpDownMinPlayers.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDownMinPlayers.Name = "numericUpDownMinPlayers";
            this.numericUpDownMinPlayers.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownMinPlayers.TabIndex = 5;
            // 
            // labelPrivateSlots
            // 
            this.labelPrivateSlots.AutoSize = true;
            this.labelPrivateSlots.Location = new System.Drawing.Point(12, 77);
            this.labelPrivateSlots.Name = "labelPrivateSlots";
            this.labelPrivateSlots.Size = new System.Drawing.Size(82, 13);
            this.labelPrivateSlots.TabIndex = 6;
            this.labelPrivateSlots.Text = "Private slots";
            // 
            // numericUpDownPrivateSlots
            // 
            this.numericUpDownPrivateSlots.Location = new System.Drawing.Point(110, 75);
            this.numericUpDownPrivateSlots.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDownPrivateSlots.Name = "numericUpDownPrivateSlots";
            this.numericUpDownPrivateSlots.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownPrivateSlots.TabIndex = 7;
            // 
            // labelTimelimit
            // 
            this.labelTimelimit.AutoSize = true;
            this.labelTimelimit.Location = new System.Drawing.Point(190, 77);
            this.labelTimelimit.Name = "labelTimelimit";
            this.labelTimelimit.Size = new System.Drawing.Size(101, 13);
            this.labelTimelimit.TabIndex = 8;
            this.labelTimelimit.Text = "Time limit (min)";
            // 
            // numericUpDownTimelimit
            // 
            this.numericUpDownTimelimit.DecimalPlaces = 1;
            this.numericUpDownTimelimit.Location = new System.Drawing.Point(290, 75);
            this.numericUpDownTimelimit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownTimelimit.Name = "numericUpDownTimelimit";
            this.numericUpDownTimelimit.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownTimelimit.TabIndex = 9;
            // 
            // checkBoxUsePW
            // 
            this.checkBoxUsePW.AutoSize = true;
            this.checkBoxUsePW.Location = new System.Drawing.Point(12, 103);
            this.checkBoxUsePW.Name = "checkBoxUsePW";
            this.checkBoxUsePW.Size = new System.Drawing.Size(69, 17);
            this.checkBoxUsePW.TabIndex = 10;
            this.checkBoxUsePW.Text = "Password";
            this.checkBoxUsePW.UseVisualStyleBackColor = true;
            this.checkBoxUsePW.CheckedChanged += new System.EventHandler(this.checkBoxUsePW_CheckedChanged);
            // 
            // textBoxPass
            // 
            this.textBoxPass.Enabled = false;
            this.textBoxPass.Location = new System.Drawing.Point(110, 101);
            this.textBoxPass.Name = "textBoxPass";
            this.textBoxPass.Size = new System.Drawing.Size(160, 20);
            this.textBoxPass.TabIndex = 11;
            // 
            // labelPrivatePass
            // 
            this.labelPrivatePass.AutoSize = true;
            this.labelPrivatePass.Location = new System.Drawing.Point(12, 129);
            this.labelPrivatePass.Name = "labelPrivatePass";
            this.labelPrivatePass.Size = new System.Drawing.Size(101, 13);
            this.labelPrivatePass.TabIndex = 12;
            this.labelPrivatePass.Text = "Private password";
            // 
            // textBoxPrivatePass
            // 
            this.textBoxPrivatePass.Location = new System.Drawing.Point(110, 127);
            this.textBoxPrivatePass.Name = "textBoxPrivatePass";
            this.textBoxPrivatePass.Size = new System.Drawing.Size(160, 20);
            this.textBoxPrivatePass.TabIndex = 13;
            // 
            // checkBoxPure
            // 
            this.checkBoxPure.AutoSize = true;
            this.checkBoxPure.Location = new System.Drawing.Point(12, 155);
            this.checkBoxPure.Name = "checkBoxPure";
            this.checkBoxPure.Size = new System.Drawing.Size(88, 17);
            this.checkBoxPure.TabIndex = 14;
            this.checkBoxPure.Text = "Pure server";
            this.checkBoxPure.UseVisualStyleBackColor = true;
            // 
            // radioButtonInternet
            // 
            this.radioButtonInternet.AutoSize = true;
            this.radioButtonInternet.Checked = true;
            this.radioButtonInternet.Location = new System.Drawing.Point(110, 155);
            this.radioButtonInternet.Name = "radioButtonInternet";
            this.radioButtonInternet.Size = new System.Drawing.Size(61, 17);
            this.radioButtonInternet.TabIndex = 15;
            this.radioButtonInternet.TabStop = true;
            this.radioButtonInternet.Text = "Internet";
            this.radioButtonInternet.UseVisualStyleBackColor = true;
            // 
            // radioButtonLan
            // 
            this.radioButtonLan.AutoSize = true;
            this.radioButtonLan.Location = new System.Drawing.Point(190, 155);
            this.radioButtonLan.Name = "radioButtonLan";
            this.radioButtonLan.Size = new System.Drawing.Size(46, 17);
            this.radioButtonLan.TabIndex = 16;
            this.radioButtonLan.Text = "LAN";
            this.radioButtonLan.UseVisualStyleBackColor = true;
            // 
            // checkBoxLogfile
            // 
            this.checkBoxLogfile.AutoSize = true;
            this.checkBoxLogfile.Location = new System.Drawing.Point(12, 183);
            this.checkBoxLogfile.Name = "checkBoxLogfile";
            this.checkBoxLogfile.Size = new System.Drawing.Size(69, 17);
            this.checkBoxLogfile.TabIndex = 17;
            this.checkBoxLogfile.Text = "Log file";
            this.checkBoxLogfile.UseVisualStyleBackColor = true;
            this.checkBoxLogfile.CheckedChanged += new System.EventHandler(this.checkBoxLogfile_CheckedChanged);
            // 
            // textBoxLogfile
            // 
            this.textBoxLogfile.Enabled = false;
            this.textBoxLogfile.Location = new System.Drawing.Point(110, 181);
            this.textBoxLogfile.Name = "textBoxLogfile";
            this.textBoxLogfile.Size = new System.Drawing.Size(160, 20);
            this.textBoxLogfile.TabIndex = 18;
            // 
            // checkBoxBufferLog
            // 
            this.checkBoxBufferLog.AutoSize = true;
            this.checkBoxBufferLog.Enabled = false;
            this.checkBoxBufferLog.Location = new System.Drawing.Point(290, 183);
            this.checkBoxBufferLog.Name = "checkBoxBufferLog";
            this.checkBoxBufferLog.Size = new System.Drawing.Size(94, 17);
            this.checkBoxBufferLog.TabIndex = 19;
            this.checkBoxBufferLog.Text = "Buffered log";
            this.checkBoxBufferLog.UseVisualStyleBackColor = true;
            // 
            // groupBoxMotd
            // 
            this.groupBoxMotd.Controls.Add(this.textBoxMotd1);
            this.groupBoxMotd.Controls.Add(this.textBoxMotd2);
            this.groupBoxMotd.Controls.Add(this.textBoxMotd3);
            this.groupBoxMotd.Controls.Add(this.textBoxMotd4);
            this.groupBoxMotd.Location = new System.Drawing.Point(6, 226);
            this.groupBoxMotd.Name = "groupBoxMotd";
            this.groupBoxMotd.Size = new System.Drawing.Size(420, 128);
            this.groupBoxMotd.TabIndex = 1;
            this.groupBoxMotd.TabStop = false;
            this.groupBoxMotd.Text = "Message of the day";
            // 
            // textBoxMotd1
            // 
            this.textBoxMotd1.ContextMenuStrip = this.contextMenuStripTextBox;
            this.textBoxMotd1.Location = new System.Drawing.Point(12, 19);
            this.textBoxMotd1.Name = "textBoxMotd1";
            this.textBoxMotd1.Size = new System.Drawing.Size(396, 20);
            this.textBoxMotd1.TabIndex = 0;
            // 
            // textBoxMotd2
            // 
            this.textBoxMotd2.ContextMenuStrip = this.contextMenuStripTextBox;
            this.textBoxMotd2.Location = new System.Drawing.Point(12, 45);
            this.textBoxMotd2.Name = "textBoxMotd2";
            this.textBoxMotd2.Size = new System.Drawing.Size(396, 20);
            this.textBoxMotd2.TabIndex = 1;
            // 
            // textBoxMotd3
            // 
            this.textBoxMotd3.ContextMenuStrip = this.contextMenuStripTextBox;
            this.textBoxMotd3.Location = new System.Drawing.Point(12, 71);
            this.textBoxMotd3.Name = "textBoxMotd3";
            this.textBoxMotd3.Size = new System.Drawing.Size(396, 20);
            this.textBoxMotd3.TabIndex = 2;
            // 
            // textBoxMotd4
            // 
            this.textBoxMotd4.ContextMenuStrip = this.contextMenuStripTextBox;
            this.textBoxMotd4.Location = new System.Drawing.Point(12, 97);
            this.textBoxMotd4.Name = "textBoxMotd4";
            this.textBoxMotd4.Size = new System.Drawing.Size(396, 20);
            this.textBoxMotd4.TabIndex = 3;
            // 
            // groupBoxServerInfo
            // 
            this.groupBoxServerInfo.Controls.Add(this.labelAdminName);
            this.groupBoxServerInfo.Controls.Add(this.textBoxAdminName);
            this.groupBoxServerInfo.Controls.Add(this.labelEMail);
            this.groupBoxServerInfo.Controls.Add(this.textBoxEMail);
            this.groupBoxServerInfo.Controls.Add(this.labelIRC);
            this.groupBoxServerInfo.Controls.Add(this.textBoxIRC);
            this.groupBoxServerInfo.Controls.Add(this.labelWebsite);
            this.groupBoxServerInfo.Controls.Add(this.textBoxWebsite);
            this.groupBoxServerInfo.Location = new System.Drawing.Point(6, 360);
            this.groupBoxServerInfo.Name = "groupBoxServerInfo";
            this.groupBoxServerInfo.Size = new System.Drawing.Size(420, 128);
            this.groupBoxServerInfo.TabIndex = 2;
            this.groupBoxServerInfo.TabStop = false;
            this.groupBoxServerInfo.Text = "Server information";
            // 
            // labelAdminName
            // 
            this.labelAdminName.AutoSize = true;
            this.labelAdminName.Location = new System.Drawing.Point(12, 22);
            this.labelAdminName.Name = "labelAdminName";
            this.labelAdminName.Size = new System.Drawing.Size(64, 13);
            this.labelAdminName.TabIndex = 0;
            this.labelAdminName.Text = "Admin name";
            // 
            // textBoxAdminName
            // 
            this.textBoxAdminName.Location = new System.Drawing.Point(110, 19);
            this.textBoxAdminName.Name = "textBoxAdminName";
            this.textBoxAdminName.Size = new System.Drawing.Size(298, 20);
            this.textBoxAdminName.TabIndex = 1;
            // 
            // labelEMail
            // 
            this.labelEMail.AutoSize = true;
            this.labelEMail.Location = new System.Drawing.Point(12, 48);
            this.labelEMail.Name = "labelEMail";
            this.labelEMail.Size = new System.Drawing.Size(39, 13);
            this.labelEMail.TabIndex = 2;
            this.labelEMail.Text = "E-Mail";
            // 
            // textBoxEMail
            // 
            this.textBoxEMail.Location = new System.Drawing.Point(110, 45);
            this.textBoxEMail.Name = "textBoxEMail";
            this.textBoxEMail.Size = new System.Drawing.Size(298, 20);
            this.textBoxEMail.TabIndex = 3;
            // 
            // labelIRC
            // 
            this.labelIRC.AutoSize = true;
            this.labelIRC.Location = new System.Drawing.Point(12, 74);
            this.labelIRC.Name = "labelIRC";
            this.labelIRC.Size = new System.Drawing.Size(20, 13);
            this.labelIRC.TabIndex = 4;
            this.labelIRC.Text = "IRC";
            // 
            // textBoxIRC
            // 
            this.textBoxIRC.Location = new System.Drawing.Point(110, 71);
            this.textBoxIRC.Name = "textBoxIRC";
            this.textBoxIRC.Size = new System.Drawing.Size(298, 20);
            this.textBoxIRC.TabIndex = 5;
            // 
            // labelWebsite
            // 
            this.labelWebsite.AutoSize = true;
            this.labelWebsite.Location = new System.Drawing.Point(12, 100);
            this.labelWebsite.Name = "labelWebsite";
            this.labelWebsite.Size = new System.Drawing.Size(45, 13);
            this.labelWebsite.TabIndex = 6;
            this.labelWebsite.Text = "Website";
            // 
            // textBoxWebsite
            // 
            this.textBoxWebsite.Location = new System.Drawing.Point(110, 97);
            this.textBoxWebsite.Name = "textBoxWebsite";
            this.textBoxWebsite.Size = new System.Drawing.Size(298, 20);
            this.textBoxWebsite.TabIndex = 7;
            // 
            // groupBoxServerStatus
            // 
            this.groupBoxServerStatus.Controls.Add(this.labelServerVersion);
            this.groupBoxServerStatus.Controls.Add(this.labelRanked);
            this.groupBoxServerStatus.Controls.Add(this.labelMod);
            this.groupBoxServerStatus.Controls.Add(this.buttonTestRcon);
            this.groupBoxServerStatus.Controls.Add(this.buttonStopServer);
            this.groupBoxServerStatus.Location = new System.Drawing.Point(432, 6);
            this.groupBoxServerStatus.Name = "groupBoxServerStatus";
            this.groupBoxServerStatus.Size = new System.Drawing.Size(408, 104);
            this.groupBoxServerStatus.TabIndex = 3;
            this.groupBoxServerStatus.TabStop = false;
            this.groupBoxServerStatus.Text = "Status";
            // 
            // labelServerVersion
            // 
            this.labelServerVersion.Location = new System.Drawing.Point(12, 22);
            this.labelServerVersion.Name = "labelServerVersion";
            this.labelServerVersion.Size = new System.Drawing.Size(280, 13);
            this.labelServerVersion.TabIndex = 0;
            this.labelServerVersion.Text = "Version";
            // 
            // labelRanked
            // 
            this.labelRanked.Location = new System.Drawing.Point(12, 44);
            this.labelRanked.Name = "labelRanked";
            this.labelRanked.Size = new System.Drawing.Size(280, 13);
            this.labelRanked.TabIndex = 1;
            // 
            // labelMod
            // 
            this.labelMod.Location = new System.Drawing.Point(12, 66);
            this.labelMod.Name = "labelMod";
            this.labelMod.Size = new System.Drawing.Size(280, 13);
            this.labelMod.TabIndex = 2;
            // 
            // buttonTestRcon
            // 
            this.buttonTestRcon.Location = new System.Drawing.Point(298, 17);
            this.buttonTestRcon.Name = "buttonTestRcon";
            this.buttonTestRcon.Size = new System.Drawing.Size(98, 23);
            this.buttonTestRcon.TabIndex = 3;
            this.buttonTestRcon.Text = "Test rcon";
            this.buttonTestRcon.UseVisualStyleBackColor = true;
            this.buttonTestRcon.Click += new System.EventHandler(this.buttonTestRcon_Click);
            // 
            // buttonStopServer
            // 
            this.buttonStopServer.Location = new System.Drawing.Point(298, 46);
            this.buttonStopServer.Name = "buttonStopServer";
            this.buttonStopServer.Size = new System.Drawing.Size(98, 23);
            this.buttonStopServer.TabIndex = 4;
            this.buttonStopServer.Text = "Stop Server";
            this.buttonStopServer.UseVisualStyleBackColor = true;
            this.buttonStopServer.Click += new System.EventHandler(this.buttonStopServer_Click);
            // 
            // groupBoxDemos
            // 
            this.groupBoxDemos.Controls.Add(this.labelDemo);
            this.groupBoxDemos.Controls.Add(this.textBoxDemo);
            this.groupBoxDemos.Controls.Add(this.buttonRecordDemo);
            this.groupBoxDemos.Controls.Add(this.buttonStopDemo);
            this.groupBoxDemos.Controls.Add(this.buttonStartClientDemos);
            this.groupBoxDemos.Location = new System.Drawing.Point(432, 116);
            this.groupBoxDemos.Name = "groupBoxDemos";
            this.groupBoxDemos.Size = new System.Drawing.Size(408, 80);
            this.groupBoxDemos.TabIndex = 4;
            this.groupBoxDemos.TabStop = false;
            this.groupBoxDemos.Text = "Demos";
            // 
            // labelDemo
            // 
            this.labelDemo.AutoSize = true;
            this.labelDemo.Location = new System.Drawing.Point(12, 22);
            this.labelDemo.Name = "labelDemo";
            this.labelDemo.Size = new System.Drawing.Size(57, 13);
            this.labelDemo.TabIndex = 0;
            this.labelDemo.Text = "Demo name";
            // 
            // textBoxDemo
            // 
            this.textBoxDemo.Location = new System.Drawing.Point(100, 19);
            this.textBoxDemo.Name = "textBoxDemo";
            this.textBoxDemo.Size = new System.Drawing.Size(130, 20);
            this.textBoxDemo.TabIndex = 1;
            // 
            // buttonRecordDemo
            // 
            this.buttonRecordDemo.Location = new System.Drawing.Point(240, 17);
            this.buttonRecordDemo.Name = "buttonRecordDemo";
            this.buttonRecordDemo.Size = new System.Drawing.Size(75, 23);
            this.buttonRecordDemo.TabIndex = 2;
            this.buttonRecordDemo.Text = "Record";
            this.buttonRecordDemo.UseVisualStyleBackColor = true;
            this.buttonRecordDemo.Click += new System.EventHandler(this.buttonRecordDemo_Click);
            // 
            // buttonStopDemo
            // 
            this.buttonStopDemo.Location = new System.Drawing.Point(321, 17);
            this.buttonStopDemo.Name = "buttonStopDemo";
            this.buttonStopDemo.Size = new System.Drawing.Size(75, 23);
            this.buttonStopDemo.TabIndex = 3;
            this.buttonStopDemo.Text = "Stop";
            this.buttonStopDemo.UseVisualStyleBackColor = true;
            this.buttonStopDemo.Click += new System.EventHandler(this.buttonStopDemo_Click);
            // 
            // buttonStartClientDemos
            // 
            this.buttonStartClientDemos.Location = new System.Drawing.Point(100, 46);
            this.buttonStartClientDemos.Name = "buttonStartClientDemos";
            this.buttonStartClientDemos.Size = new System.Drawing.Size(130, 23);
            this.buttonStartClientDemos.TabIndex = 4;
            this.buttonStartClientDemos.Text = "Start client demos";
            this.buttonStartClientDemos.UseVisualStyleBackColor = true;
            this.buttonStartClientDemos.Click += new System.EventHandler(this.buttonStartClientDemos_Click);
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.AutoScroll = true;
            this.tabPageAdvanced.Controls.Add(this.groupBoxGameplay);
            this.tabPageAdvanced.Controls.Add(this.groupBoxComplaints);
            this.tabPageAdvanced.Controls.Add(this.groupBoxMatchStart);
            this.tabPageAdvanced.Controls.Add(this.groupBoxVoting);
            this.tabPageAdvanced.Location = new System.Drawing.Point(4, 22);
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAdvanced.Size = new System.Drawing.Size(852, 567);
            this.tabPageAdvanced.TabIndex = 1;
            this.tabPageAdvanced.Text = "Advanced";
            this.tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // groupBoxGameplay
            // 
            this.groupBoxGameplay.Controls.Add(this.checkBoxAutoteam);
            this.groupBoxGameplay.Controls.Add(this.checkBoxSpectrators);
            this.groupBoxGameplay.Controls.Add(this.checkBoxWarmupDamage);
            this.groupBoxGameplay.Controls.Add(this.checkBoxTeamDamage);
            this.groupBoxGameplay.Controls.Add(this.checkBoxProficiency);
            this.groupBoxGameplay.Controls.Add(this.checkBoxSaveXP);
            this.groupBoxGameplay.Controls.Add(this.checkBoxAllowLateJoin);
            this.groupBoxGameplay.Controls.Add(this.checkBoxExecMapCfg);
            this.groupBoxGameplay.Controls.Add(this.checkBoxReviewReady);
            this.groupBoxGameplay.Controls.Add(this.checkBoxMuteSpectators);
            this.groupBoxGameplay.Controls.Add(this.checkBoxDisableGlobalChat);
            this.groupBoxGameplay.Controls.Add(this.checkBoxDisableVoting);
            this.groupBoxGameplay.Location = new System.Drawing.Point(6, 6);
            this.groupBoxGameplay.Name = "groupBoxGameplay";
            this.groupBoxGameplay.Size = new System.Drawing.Size(260, 340);
            this.groupBoxGameplay.TabIndex = 0;
            this.groupBoxGameplay.TabStop = false;
            this.groupBoxGameplay.Text = "Game play";
            // 
            // checkBoxAutoteam
            // 
            this.checkBoxAutoteam.AutoSize = true;
            this.checkBoxAutoteam.Location = new System.Drawing.Point(15, 22);
            this.checkBoxAutoteam.Name = "checkBoxAutoteam";
            this.checkBoxAutoteam.Size = new System.Drawing.Size(125, 17);
            this.checkBoxAutoteam.TabIndex = 0;
            this.checkBoxAutoteam.Text = "Auto team balance";
            this.checkBoxAutoteam.UseVisualStyleBackColor = true;
            // 
            // checkBoxSpectrators
            // 
            this.checkBoxSpectrators.AutoSize = true;
            this.checkBoxSpectrators.Location = new System.Drawing.Point(15, 47);
            this.checkBoxSpectrators.Name = "checkBoxSpectrators";
            this.checkBoxSpectrators.Size = new System.Drawing.Size(119, 17);
            this.checkBoxSpectrators.TabIndex = 1;
            this.checkBoxSpectrators.Text = "Allow spectators";
            this.checkBoxSpectrators.UseVisualStyleBackColor = true;
            // 
            // checkBoxWarmupDamage
            // 
            this.checkBoxWarmupDamage.AutoSize = true;
            this.checkBoxWarmupDamage.Location = new System.Drawing.Point(15, 72);
            this.checkBoxWarmupDamage.Name = "checkBoxWarmupDamage";
            this.checkBoxWarmupDamage.Size = new System.Drawing.Size(100, 17);
            this.checkBoxWarmupDamage.TabIndex = 2;
            this.checkBoxWarmupDamage.Text = "Warmup damage";
            this.checkBoxWarmupDamage.UseVisualStyleBackColor = true;
            // 
            // checkBoxTeamDamage
            // 
            this.checkBoxTeamDamage.AutoSize = true;
            this.checkBoxTeamDamage.Location = new System.Drawing.Point(15, 97);
            this.checkBoxTeamDamage.Name = "checkBoxTeamDamage";
            this.checkBoxTeamDamage.Size = new System.Drawing.Size(88, 17);
            this.checkBoxTeamDamage.TabIndex = 3;
            this.checkBoxTeamDamage.Text = "Team damage";
            this.checkBoxTeamDamage.UseVisualStyleBackColor = true;
            // 
            // checkBoxProficiency
            // 
            this.checkBoxProficiency.AutoSize = true;
            this.checkBoxProficiency.Location = new System.Drawing.Point(15, 122);
            this.checkBoxProficiency.Name = "checkBoxProficiency";
            this.checkBoxProficiency.Size = new System.Drawing.Size(88, 17);
            this.checkBoxProficiency.TabIndex = 4;
            this.checkBoxProficiency.Text = "Proficiency";
            this.checkBoxProficiency.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveXP
            // 
            this.checkBoxSaveXP.AutoSize = true;
            this.checkBoxSaveXP.Location = new System.Drawing.Point(15, 147);
            this.checkBoxSaveXP.Name = "checkBoxSaveXP";
            this.checkBoxSaveXP.Size = new System.Drawing.Size(63, 17);
            this.checkBoxSaveXP.TabIndex = 5;
            this.checkBoxSaveXP.Text = "Save XP";
            this.checkBoxSaveXP.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllowLateJoin
            // 
            this.checkBoxAllowLateJoin.AutoSize = true;
            this.checkBoxAllowLateJoin.Location = new System.Drawing.Point(15, 172);
            this.checkBoxAllowLateJoin.Name = "checkBoxAllowLateJoin";
            this.checkBoxAllowLateJoin.Size = new System.Drawing.Size(113, 17);
            this.checkBoxAllowLateJoin.TabIndex = 6;
            this.checkBoxAllowLateJoin.Text = "Allow late join";
            this.checkBoxAllowLateJoin.UseVisualStyleBackColor = true;
            // 
            // checkBoxExecMapCfg
            // 
            this.checkBoxExecMapCfg.AutoSize = true;
            this.checkBoxExecMapCfg.Location = new System.Drawing.Point(15, 197);
            this.checkBoxExecMapCfg.Name = "checkBoxExecMapCfg";
            this.checkBoxExecMapCfg.Size = new System.Drawing.Size(137, 17);
            this.checkBoxExecMapCfg.TabIndex = 7;
            this.checkBoxExecMapCfg.Text = "Execute map configs";
            this.checkBoxExecMapCfg.UseVisualStyleBackColor = true;
            // 
            // checkBoxReviewReady
            // 
            this.checkBoxReviewReady.AutoSize = true;
            this.checkBoxReviewReady.Location = new System.Drawing.Point(15, 222);
            this.checkBoxReviewReady.Name = "checkBoxReviewReady";
            this.checkBoxReviewReady.Size = new System.Drawing.Size(168, 17);
            this.checkBoxReviewReady.TabIndex = 8;
            this.checkBoxReviewReady.Text = "Wait for ready in review";
            this.checkBoxReviewReady.UseVisualStyleBackColor = true;
            // 
            // checkBoxMuteSpectators
            // 
            this.checkBoxMuteSpectators.AutoSize = true;
            this.checkBoxMuteSpectators.Location = new System.Drawing.Point(15, 247);
            this.checkBoxMuteSpectators.Name = "checkBoxMuteSpectators";
            this.checkBoxMuteSpectators.Size = new System.Drawing.Size(113, 17);
            this.checkBoxMuteSpectators.TabIndex = 9;
            this.checkBoxMuteSpectators.Text = "Mute spectators";
            this.checkBoxMuteSpectators.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableGlobalChat
            // 
            this.checkBoxDisableGlobalChat.AutoSize = true;
            this.checkBoxDisableGlobalChat.Location = new System.Drawing.Point(15, 272);
            this.checkBoxDisableGlobalChat.Name = "checkBoxDisableGlobalChat";
            this.checkBoxDisableGlobalChat.Size = new System.Drawing.Size(137, 17);
            this.checkBoxDisableGlobalChat.TabIndex = 10;
            this.checkBoxDisableGlobalChat.Text = "Disable global chat";
            this.checkBoxDisableGlobalChat.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableVoting
            // 
            this.checkBoxDisableVoting.AutoSize = true;
            this.checkBoxDisableVoting.Location = new System.Drawing.Point(15, 297);
            this.checkBoxDisableVoting.Name = "checkBoxDisableVoting";
            this.checkBoxDisableVoting.Size = new System.Drawing.Size(106, 17);
            this.checkBoxDisableVoting.TabIndex = 11;
            this.checkBoxDisableVoting.Text = "Disable voting";
            this.checkBoxDisableVoting.UseVisualStyleBackColor = true;
            this.checkBoxDisableVoting.CheckedChanged += new System.EventHandler(this.checkBoxDisableVoting_CheckedChanged);
            // 
            // groupBoxComplaints
            // 
            this.groupBoxComplaints.Controls.Add(this.checkBoxComplaintCharge);
            this.groupBoxComplaints.Controls.Add(this.checkBoxComplaintExplosives);
            this.groupBoxComplaints.Controls.Add(this.checkBoxComplaintFireSupport);
            this.groupBoxComplaints.Controls.Add(this.checkBoxComplaintVehicles);
            this.groupBoxComplaints.Controls.Add(this.labelComplaintLimit);
            this.groupBoxComplaints.Controls.Add(this.numericUpDownComplaintLimit);
            this.groupBoxComplaints.Controls.Add(this.labelUniqueComplaintLimit);
            this.groupBoxComplaints.Controls.Add(this.numericUpDownUniqueComplaintLimit);
            this.groupBoxComplaints.Controls.Add(this.labelWarningLimit);
            this.groupBoxComplaints.Controls.Add(this.numericUpDownWarningLimit);
            this.groupBoxComplaints.Location = new System.Drawing.Point(272, 6);
            this.groupBoxComplaints.Name = "groupBoxComplaints";
            this.groupBoxComplaints.Size = new System.Drawing.Size(280, 164);
            this.groupBoxComplaints.TabIndex = 1;
            this.groupBoxComplaints.TabStop = false;
            this.groupBoxComplaints.Text = "Complaints and warnings";
            // 
            // checkBoxComplaintCharge
            // 
            this.checkBoxComplaintCharge.AutoSize = true;
            this.checkBoxComplaintCharge.Location = new System.Drawing.Point(15, 22);
            this.checkBoxComplaintCharge.Name = "checkBoxComplaintCharge";
            this.checkBoxComplaintCharge.Size = new System.Drawing.Size(57, 17);
            this.checkBoxComplaintCharge.TabIndex = 0;
            this.checkBoxComplaintCharge.Text = "Charge";
            this.checkBoxComplaintCharge.UseVisualStyleBackColor = true;
            // 
            // checkBoxComplaintExplosives
            // 
            this.checkBoxComplaintExplosives.AutoSize = true;
            this.checkBoxComplaintExplosives.Location = new System.Drawing.Point(150, 22);
            this.checkBoxComplaintExplosives.Name = "checkBoxComplaintExplosives";
            this.checkBoxComplaintExplosives.Size = new System.Drawing.Size(82, 17);
            this.checkBoxComplaintExplosives.TabIndex = 1;
            this.checkBoxComplaintExplosives.Text = "Explosives";
            this.checkBoxComplaintExplosives.UseVisualStyleBackColor = true;
            // 
            // checkBoxComplaintFireSupport
            // 
            this.checkBoxComplaintFireSupport.AutoSize = true;
            this.checkBoxComplaintFireSupport.Location = new System.Drawing.Point(15, 47);
            this.checkBoxComplaintFireSupport.Name = "checkBoxComplaintFireSupport";
            this.checkBoxComplaintFireSupport.Size = new System.Drawing.Size(94, 17);
            this.checkBoxComplaintFireSupport.TabIndex = 2;
            this.checkBoxComplaintFireSupport.Text = "Fire support";
            this.checkBoxComplaintFireSupport.UseVisualStyleBackColor = true;
            // 
            // checkBoxComplaintVehicles
            // 
            this.checkBoxComplaintVehicles.AutoSize = true;
            this.checkBoxComplaintVehicles.Location = new System.Drawing.Point(150, 47);
            this.checkBoxComplaintVehicles.Name = "checkBoxComplaintVehicles";
            this.checkBoxComplaintVehicles.Size = new System.Drawing.Size(69, 17);
            this.checkBoxComplaintVehicles.TabIndex = 3;
            this.checkBoxComplaintVehicles.Text = "Vehicles";
            this.checkBoxComplaintVehicles.UseVisualStyleBackColor = true;
            // 
            // labelComplaintLimit
            // 
            this.labelComplaintLimit.AutoSize = true;
            this.labelComplaintLimit.Location = new System.Drawing.Point(15, 80);
            this.labelComplaintLimit.Name = "labelComplaintLimit";
            this.labelComplaintLimit.Size = new System.Drawing.Size(95, 13);
            this.labelComplaintLimit.TabIndex = 4;
            this.labelComplaintLimit.Text = "Complaint limit";
            // 
            // numericUpDownComplaintLimit
            // 
            this.numericUpDownComplaintLimit.Location = new System.Drawing.Point(200, 78);
            this.numericUpDownComplaintLimit.Name = "numericUpDownComplaintLimit";
            this.numericUpDownComplaintLimit.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownComplaintLimit.TabIndex = 5;
            // 
            // labelUniqueComplaintLimit
            // 
            this.labelUniqueComplaintLimit.AutoSize = true;
            this.labelUniqueComplaintLimit.Location = new System.Drawing.Point(15, 106);
            this.labelUniqueComplaintLimit.Name = "labelUniqueComplaintLimit";
            this.labelUniqueComplaintLimit.Size = new System.Drawing.Size(138, 13);
            this.labelUniqueComplaintLimit.TabIndex = 6;
            this.labelUniqueComplaintLimit.Text = "Unique complaint limit";
            // 
            // numericUpDownUniqueComplaintLimit
            // 
            this.numericUpDownUniqueComplaintLimit.Location = new System.Drawing.Point(200, 104);
            this.numericUpDownUniqueComplaintLimit.Name = "numericUpDownUniqueComplaintLimit";
            this.numericUpDownUniqueComplaintLimit.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownUniqueComplaintLimit.TabIndex = 7;
            // 
            // labelWarningLimit
            // 
            this.labelWarningLimit.AutoSize = true;
            this.labelWarningLimit.Location = new System.Drawing.Point(15, 132);
            this.labelWarningLimit.Name = "labelWarningLimit";
            this.labelWarningLimit.Size = new System.Drawing.Size(82, 13);
            this.labelWarningLimit.TabIndex = 8;
            this.labelWarningLimit.Text = "Warning limit";
            // 
            // numericUpDownWarningLimit
            // 
            this.numericUpDownWarningLimit.Location = new System.Drawing.Point(200, 130);
            this.numericUpDownWarningLimit.Name = "numericUpDownWarningLimit";
            this.numericUpDownWarningLimit.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownWarningLimit.TabIndex = 9;
            // 
            // groupBoxMatchStart
            // 
            this.groupBoxMatchStart.Controls.Add(this.labelReadyPercent);
            this.groupBoxMatchStart.Controls.Add(this.numericUpDownReadyPercent);
            this.groupBoxMatchStart.Controls.Add(this.labelAutoReadyPercent);
            this.groupBoxMatchStart.Controls.Add(this.numericUpDownAutoReadyPercent);
            this.groupBoxMatchStart.Controls.Add(this.labelAutoReadyWait);
            this.groupBoxMatchStart.Controls.Add(this.numericUpDownAutoReadyWait);
            this.groupBoxMatchStart.Controls.Add(this.labelWarmupLength);
            this.groupBoxMatchStart.Controls.Add(this.numericUpDownWarmupLength);
            this.groupBoxMatchStart.Controls.Add(this.labelReviewPause);
            this.groupBoxMatchStart.Controls.Add(this.numericUpDownReviewPause);
            this.groupBoxMatchStart.Location = new System.Drawing.Point(272, 176);
            this.groupBoxMatchStart.Name = "groupBoxMatchStart";
            this.groupBoxMatchStart.Size = new System.Drawing.Size(280, 160);
            this.groupBoxMatchStart.TabIndex = 2;
            this.groupBoxMatchStart.TabStop = false;
            this.groupBoxMatchStart.Text = "Match start";
            // 
            // labelReadyPercent
            // 
            this.labelReadyPercent.AutoSize = true;
            this.labelReadyPercent.Location = new System.Drawing.Point(15, 24);
            this.labelReadyPercent.Name = "labelReadyPercent";
            this.labelReadyPercent.Size = new System.Drawing.Size(82, 13);
            this.labelReadyPercent.TabIndex = 0;
            this.labelReadyPercent.Text = "Ready percent";
            // 
            // numericUpDownReadyPercent
            // 
            this.numericUpDownReadyPercent.Location = new System.Drawing.Point(200, 22);
            this.numericUpDownReadyPercent.Name = "numericUpDownReadyPercent";
            this.numericUpDownReadyPercent.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownReadyPercent.TabIndex = 1;
            // 
            // labelAutoReadyPercent
            // 
            this.labelAutoReadyPercent.AutoSize = true;
            this.labelAutoReadyPercent.Location = new System.Drawing.Point(15, 50);
            this.labelAutoReadyPercent.Name = "labelAutoReadyPercent";
            this.labelAutoReadyPercent.Size = new System.Drawing.Size(113, 13);
            this.labelAutoReadyPercent.TabIndex = 2;
            this.labelAutoReadyPercent.Text = "Auto ready percent";
            // 
            // numericUpDownAutoReadyPercent
            // 
            this.numericUpDownAutoReadyPercent.Location = new System.Drawing.Point(200, 48);
            this.numericUpDownAutoReadyPercent.Name = "numericUpDownAutoReadyPercent";
            this.numericUpDownAutoReadyPercent.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownAutoReadyPercent.TabIndex = 3;
            // 
            // labelAutoReadyWait
            // 
            this.labelAutoReadyWait.AutoSize = true;
            this.labelAutoReadyWait.Location = new System.Drawing.Point(15, 76);
            this.labelAutoReadyWait.Name = "labelAutoReadyWait";
            this.labelAutoReadyWait.Size = new System.Drawing.Size(95, 13);
            this.labelAutoReadyWait.TabIndex = 4;
            this.labelAutoReadyWait.Text = "Auto ready wait";
            // 
            // numericUpDownAutoReadyWait
            // 
            this.numericUpDownAutoReadyWait.DecimalPlaces = 1;
            this.numericUpDownAutoReadyWait.Location = new System.Drawing.Point(200, 74);
            this.numericUpDownAutoReadyWait.Name = "numericUpDownAutoReadyWait";
            this.numericUpDownAutoReadyWait.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownAutoReadyWait.TabIndex = 5;
            // 
            // labelWarmupLength
            // 
            this.labelWarmupLength.AutoSize = true;
            this.labelWarmupLength.Location = new System.Drawing.Point(15, 102);
            this.labelWarmupLength.Name = "labelWarmupLength";
            this.labelWarmupLength.Size = new System.Drawing.Size(82, 13);
            this.labelWarmupLength.TabIndex = 6;
            this.labelWarmupLength.Text = "Warmup length";
            // 
            // numericUpDownWarmupLength
            // 
            this.numericUpDownWarmupLength.DecimalPlaces = 1;
            this.numericUpDownWarmupLength.Location = new System.Drawing.Point(200, 100);
            this.numericUpDownWarmupLength.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownWarmupLength.Name = "numericUpDownWarmupLength";
            this.numericUpDownWarmupLength.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownWarmupLength.TabIndex = 7;
            // 
            // labelReviewPause
            // 
            this.labelReviewPause.AutoSize = true;
            this.labelReviewPause.Location = new System.Drawing.Point(15, 128);
            this.labelReviewPause.Name = "labelReviewPause";
            this.labelReviewPause.Size = new System.Drawing.Size(76, 13);
            this.labelReviewPause.TabIndex = 8;
            this.labelReviewPause.Text = "Review pause";
            // 
            // numericUpDownReviewPause
            // 
            this.numericUpDownReviewPause.DecimalPlaces = 1;
            this.numericUpDownReviewPause.Location = new System.Drawing.Point(200, 126);
            this.numericUpDownReviewPause.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownReviewPause.Name = "numericUpDownReviewPause";
            this.numericUpDownReviewPause.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownReviewPause.TabIndex = 9;
            // 
            // groupBoxVoting
            // 
            this.groupBoxVoting.Controls.Add(this.labelVotePercent);
            this.groupBoxVoting.Controls.Add(this.numericUpDownVotePercent);
            this.groupBoxVoting.Location = new System.Drawing.Point(558, 6);
            this.groupBoxVoting.Name = "groupBoxVoting";
            this.groupBoxVoting.Size = new System.Drawing.Size(282, 60);
            this.groupBoxVoting.TabIndex = 3;
            this.groupBoxVoting.TabStop = false;
            this.groupBoxVoting.Text = "Voting";
            // 
            // labelVotePercent
            // 
            this.labelVotePercent.AutoSize = true;
            this.labelVotePercent.Location = new System.Drawing.Point(15, 26);
            this.labelVotePercent.Name = "labelVotePercent";
            this.labelVotePercent.Size = new System.Drawing.Size(126, 13);
            this.labelVotePercent.TabIndex = 0;
            this.labelVotePercent.Text = "Vote pass percentage";
            // 
            // numericUpDownVotePercent
            // 
            this.numericUpDownVotePercent.Location = new System.Drawing.Point(200, 24);
            this.numericUpDownVotePercent.Name = "numericUpDownVotePercent";
            this.numericUpDownVotePercent.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownVotePercent.TabIndex = 1;
            // 
            // tabPageBots
            // 
            this.tabPageBots.AutoScroll = true;
            this.tabPageBots.Controls.Add(this.checkBoxEnableBots);
            this.tabPageBots.Controls.Add(this.panelBots);
            this.tabPageBots.Location = new System.Drawing.Point(4, 22);
            this.tabPageBots.Name = "tabPageBots";
            this.tabPageBots.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBots.Size = new System.Drawing.Size(852, 567);
            this.tabPageBots.TabIndex = 2;
            this.tabPageBots.Text = "Bots";
            this.tabPageBots.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableBots
            // 
            this.checkBoxEnableBots.AutoSize = true;
            this.checkBoxEnableBots.Location = new System.Drawing.Point(12, 12);
            this.checkBoxEnableBots.Name = "checkBoxEnableBots";
            this.checkBoxEnableBots.Size = new System.Drawing.Size(88, 17);
            this.checkBoxEnableBots.TabIndex = 0;
            this.checkBoxEnableBots.Text = "Enable bots";
            this.checkBoxEnableBots.UseVisualStyleBackColor = true;
            this.checkBoxEnableBots.CheckedChanged += new System.EventHandler(this.checkBoxEnableBots_CheckedChanged);
            // 
            // panelBots
            // 
            this.panelBots.Controls.Add(this.labelBotMin);
            this.panelBots.Controls.Add(this.numericUpDownBots);
            this.panelBots.Controls.Add(this.checkBoxBotsManual);
            this.panelBots.Controls.Add(this.labelBotSkill);
            this.panelBots.Controls.Add(this.comboBoxBotSkill);
            this.panelBots.Controls.Add(this.labelBotTacticalSkill);
            this.panelBots.Controls.Add(this.comboBoxBotTacticalSkill);
            this.panelBots.Controls.Add(this.labelBotWeaponSkill);
            this.panelBots.Controls.Add(this.comboBoxBotWeaponSkill);
            this.panelBots.Controls.Add(this.panelBotsAdd);
            this.panelBots.Controls.Add(this.buttonKickAllBots);
            this.panelBots.Location = new System.Drawing.Point(6, 38);
            this.panelBots.Name = "panelBots";
            this.panelBots.Size = new System.Drawing.Size(600, 260);
            this.panelBots.TabIndex = 1;
            this.panelBots.Visible = false;
            // 
            // labelBotMin
            // 
            this.labelBotMin.AutoSize = true;
            this.labelBotMin.Location = new System.Drawing.Point(6, 11);
            this.labelBotMin.Name = "labelBotMin";
            this.labelBotMin.Size = new System.Drawing.Size(76, 13);
            this.labelBotMin.TabIndex = 0;
            this.labelBotMin.Text = "Min. clients";
            // 
            // numericUpDownBots
            // 
            this.numericUpDownBots.CVar = "bot_minClients";
            this.numericUpDownBots.Location = new System.Drawing.Point(130, 9);
            this.numericUpDownBots.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDownBots.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericUpDownBots.Name = "numericUpDownBots";
            this.numericUpDownBots.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownBots.TabIndex = 1;
            this.toolTipQuickHelp.SetToolTip(this.numericUpDownBots, "-1 means manual bots only");
            // 
            // checkBoxBotsManual
            // 
            this.checkBoxBotsManual.AutoSize = true;
            this.checkBoxBotsManual.Location = new System.Drawing.Point(210, 10);
            this.checkBoxBotsManual.Name = "checkBoxBotsManual";
            this.checkBoxBotsManual.Size = new System.Drawing.Size(125, 17);
            this.checkBoxBotsManual.TabIndex = 2;
            this.checkBoxBotsManual.Text = "Add bots manually";
            this.checkBoxBotsManual.UseVisualStyleBackColor = true;
            this.checkBoxBotsManual.CheckedChanged += new System.EventHandler(this.checkBoxBotsManual_CheckedChanged);
            // 
            // labelBotSkill
            // 
            this.labelBotSkill.AutoSize = true;
            this.labelBotSkill.Location = new System.Drawing.Point(6, 40);
            this.labelBotSkill.Name = "labelBotSkill";
            this.labelBotSkill.Size = new System.Drawing.Size(33, 13);
            this.labelBotSkill.TabIndex = 3;
            this.labelBotSkill.Text = "Skill";
            // 
            // comboBoxBotSkill
            // 
            this.comboBoxBotSkill.CVar = "bot_skill";
            this.comboBoxBotSkill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBotSkill.FormattingEnabled = true;
            this.comboBoxBotSkill.Items.AddRange(new object[] {
            "Novice",
            "Intermediate",
            "Expert",
            "Master",
            "Custom"});
            this.comboBoxBotSkill.Location = new System.Drawing.Point(130, 37);
            this.comboBoxBotSkill.Name = "comboBoxBotSkill";
            this.comboBoxBotSkill.Size = new System.Drawing.Size(150, 21);
            this.comboBoxBotSkill.TabIndex = 4;
            this.comboBoxBotSkill.SelectedIndexChanged += new System.EventHandler(this.comboBoxBotSkill_SelectedIndexChanged);
            // 
            // labelBotTacticalSkill
            // 
            this.labelBotTacticalSkill.AutoSize = true;
            this.labelBotTacticalSkill.Enabled = false;
            this.labelBotTacticalSkill.Location = new System.Drawing.Point(6, 67);
            this.labelBotTacticalSkill.Name = "labelBotTacticalSkill";
            this.labelBotTacticalSkill.Size = new System.Drawing.Size(88, 13);
            this.labelBotTacticalSkill.TabIndex = 5;
            this.labelBotTacticalSkill.Text = "Tactical skill";
            // 
            // comboBoxBotTacticalSkill
            // 
            this.comboBoxBotTacticalSkill.CVar = "bot_tacticalSkill";
            this.comboBoxBotTacticalSkill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBotTacticalSkill.Enabled = false;
            this.comboBoxBotTacticalSkill.FormattingEnabled = true;
            this.comboBoxBotTacticalSkill.Items.AddRange(new object[] {
            "Novice",
            "Intermediate",
            "Expert",
            "Master"});
            this.comboBoxBotTacticalSkill.Location = new System.Drawing.Point(130, 64);
            this.comboBoxBotTacticalSkill.Name = "comboBoxBotTacticalSkill";
            this.comboBoxBotTacticalSkill.Size = new System.Drawing.Size(150, 21);
            this.comboBoxBotTacticalSkill.TabIndex = 6;
            // 
            // labelBotWeaponSkill
            // 
            this.labelBotWeaponSkill.AutoSize = true;
            this.labelBotWeaponSkill.Enabled = false;
            this.labelBotWeaponSkill.Location = new System.Drawing.Point(6, 94);
            this.labelBotWeaponSkill.Name = "labelBotWeaponSkill";
            this.labelBotWeaponSkill.Size = new System.Drawing.Size(76, 13);
            this.labelBotWeaponSkill.TabIndex = 7;
            this.labelBotWeaponSkill.Text = "Weapon skill";
            // 
            // comboBoxBotWeaponSkill
            // 
            this.comboBoxBotWeaponSkill.CVar = "bot_weaponSkill";
            this.comboBoxBotWeaponSkill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBotWeaponSkill.Enabled = false;
            this.comboBoxBotWeaponSkill.FormattingEnabled = true;
            this.comboBoxBotWeaponSkill.Items.AddRange(new object[] {
            "Novice",
            "Intermediate",
            "Expert",
            "Master"});
            this.comboBoxBotWeaponSkill.Location = new System.Drawing.Point(130, 91);
            this.comboBoxBotWeaponSkill.Name = "comboBoxBotWeaponSkill";
            this.comboBoxBotWeaponSkill.Size = new System.Drawing.Size(150, 21);
            this.comboBoxBotWeaponSkill.TabIndex = 8;
            // 
            // panelBotsAdd
            // 
            this.panelBotsAdd.Controls.Add(this.labelBotRace);
            this.panelBotsAdd.Controls.Add(this.comboBoxBotRace);
            this.panelBotsAdd.Controls.Add(this.labelBotClass);
            this.panelBotsAdd.Controls.Add(this.comboBoxBotClass);
            this.panelBotsAdd.Controls.Add(this.buttonAddBot);
            this.panelBotsAdd.Enabled = false;
            this.panelBotsAdd.Location = new System.Drawing.Point(0, 124);
            this.panelBotsAdd.Name = "panelBotsAdd";
            this.panelBotsAdd.Size = new System.Drawing.Size(600, 36);
            this.panelBotsAdd.TabIndex = 9;
            // 
            // labelBotRace
            // 
            this.labelBotRace.AutoSize = true;
            this.labelBotRace.Location = new System.Drawing.Point(6, 11);
            this.labelBotRace.Name = "labelBotRace";
            this.labelBotRace.Size = new System.Drawing.Size(26, 13);
            this.labelBotRace.TabIndex = 0;
            this.labelBotRace.Text = "Team";
            // 
            // comboBoxBotRace
            // 
            this.comboBoxBotRace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBotRace.FormattingEnabled = true;
            this.comboBoxBotRace.Items.AddRange(new object[] {
            "gdf",
            "strogg"});
            this.comboBoxBotRace.Location = new System.Drawing.Point(50, 8);
            this.comboBoxBotRace.Name = "comboBoxBotRace";
            this.comboBoxBotRace.Size = new System.Drawing.Size(90, 21);
            this.comboBoxBotRace.TabIndex = 1;
            this.comboBoxBotRace.SelectedIndexChanged += new System.EventHandler(this.comboBoxBotRace_SelectedIndexChanged);
            // 
            // labelBotClass
            // 
            this.labelBotClass.AutoSize = true;
            this.labelBotClass.Location = new System.Drawing.Point(160, 11);
            this.labelBotClass.Name = "labelBotClass";
            this.labelBotClass.Size = new System.Drawing.Size(33, 13);
            this.labelBotClass.TabIndex = 2;
            this.labelBotClass.Text = "Class";
            // 
            // comboBoxBotClass
            // 
            this.comboBoxBotClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBotClass.FormattingEnabled = true;
            this.comboBoxBotClass.Items.AddRange(new object[] {
            "soldier",
            "medic",
            "engineer",
            "fieldops",
            "covertops"});
            this.comboBoxBotClass.Location = new System.Drawing.Point(200, 8);
            this.comboBoxBotClass.Name = "comboBoxBotClass";
            this.comboBoxBotClass.Size = new System.Drawing.Size(110, 21);
            this.comboBoxBotClass.TabIndex = 3;
            // 
            // buttonAddBot
            // 
            this.buttonAddBot.Location = new System.Drawing.Point(330, 7);
            this.buttonAddBot.Name = "buttonAddBot";
            this.buttonAddBot.Size = new System.Drawing.Size(75, 23);
            this.buttonAddBot.TabIndex = 4;
            this.buttonAddBot.Text = "Add bot";
            this.buttonAddBot.UseVisualStyleBackColor = true;
            this.buttonAddBot.Click += new System.EventHandler(this.buttonAddBot_Click);
            // 
            // buttonKickAllBots
            // 
            this.buttonKickAllBots.Location = new System.Drawing.Point(6, 170);
            this.buttonKickAllBots.Name = "buttonKickAllBots";
            this.buttonKickAllBots.Size = new System.Drawing.Size(100, 23);
            this.buttonKickAllBots.TabIndex = 10;
            this.buttonKickAllBots.Text = "Kick all bots";
            this.buttonKickAllBots.UseVisualStyleBackColor = true;
            this.buttonKickAllBots.Click += new System.EventHandler(this.buttonKickAllBots_Click);
            // 
            // tabPagePlayers
            // 
            this.tabPagePlayers.AutoScroll = true;
            this.tabPagePlayers.Controls.Add(this.groupBoxGameInfo);
            this.tabPagePlayers.Controls.Add(this.dataGridViewPlayer);
            this.tabPagePlayers.Controls.Add(this.groupBoxMatch);
            this.tabPagePlayers.Controls.Add(this.groupBoxPlayerActions);
            this.tabPagePlayers.Controls.Add(this.groupBoxTeams);
            this.tabPagePlayers.Controls.Add(this.groupBoxPbPlayer);
            this.tabPagePlayers.Controls.Add(this.groupBoxBans);
            this.tabPagePlayers.Location = new System.Drawing.Point(4, 22);
            this.tabPagePlayers.Name = "tabPagePlayers";
            this.tabPagePlayers.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePlayers.Size = new System.Drawing.Size(852, 567);
            this.tabPagePlayers.TabIndex = 3;
            this.tabPagePlayers.Text = "Players";
            this.tabPagePlayers.UseVisualStyleBackColor = true;
            // 
            // groupBoxGameInfo
            // 
            this.groupBoxGameInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGameInfo.Controls.Add(this.labelMapCurrent);
            this.groupBoxGameInfo.Controls.Add(this.labelMapRule);
            this.groupBoxGameInfo.Controls.Add(this.labelMapGameState);
            this.groupBoxGameInfo.Controls.Add(this.labelMapTimeleft);
            this.groupBoxGameInfo.Controls.Add(this.labelMapNext);
            this.groupBoxGameInfo.Controls.Add(this.labelMapCampaign);
            this.groupBoxGameInfo.Controls.Add(this.labelPlayerCount);
            this.groupBoxGameInfo.Controls.Add(this.labelTvClients);
            this.groupBoxGameInfo.Location = new System.Drawing.Point(6, 6);
            this.groupBoxGameInfo.Name = "groupBoxGameInfo";
            this.groupBoxGameInfo.Size = new System.Drawing.Size(578, 95);
            this.groupBoxGameInfo.TabIndex = 0;
            this.groupBoxGameInfo.TabStop = false;
            this.groupBoxGameInfo.Text = "Game";
            // 
            // labelMapCurrent
            // 
            this.labelMapCurrent.Location = new System.Drawing.Point(10, 18);
            this.labelMapCurrent.Name = "labelMapCurrent";
            this.labelMapCurrent.Size = new System.Drawing.Size(225, 13);
            this.labelMapCurrent.TabIndex = 0;
            this.labelMapCurrent.Text = "Map";
            // 
            // labelMapRule
            // 
            this.labelMapRule.Location = new System.Drawing.Point(10, 36);
            this.labelMapRule.Name = "labelMapRule";
            this.labelMapRule.Size = new System.Drawing.Size(225, 13);
            this.labelMapRule.TabIndex = 1;
            this.labelMapRule.Text = "Rules";
            // 
            // labelMapGameState
            // 
            this.labelMapGameState.Location = new System.Drawing.Point(10, 54);
            this.labelMapGameState.Name = "labelMapGameState";
            this.labelMapGameState.Size = new System.Drawing.Size(225, 13);
            this.labelMapGameState.TabIndex = 2;
            this.labelMapGameState.Text = "State";
            // 
            // labelMapTimeleft
            // 
            this.labelMapTimeleft.Location = new System.Drawing.Point(10, 72);
            this.labelMapTimeleft.Name = "labelMapTimeleft";
            this.labelMapTimeleft.Size = new System.Drawing.Size(225, 13);
            this.labelMapTimeleft.TabIndex = 3;
            this.labelMapTimeleft.Text = "Timeleft";
            // 
            // labelMapNext
            // 
            this.labelMapNext.Location = new System.Drawing.Point(240, 18);
            this.labelMapNext.Name = "labelMapNext";
            this.labelMapNext.Size = new System.Drawing.Size(330, 13);
            this.labelMapNext.TabIndex = 4;
            this.labelMapNext.Text = "Next Map";
            // 
            // labelMapCampaign
            // 
            this.labelMapCampaign.Location = new System.Drawing.Point(240, 36);
            this.labelMapCampaign.Name = "labelMapCampaign";
            this.labelMapCampaign.Size = new System.Drawing.Size(330, 13);
            this.labelMapCampaign.TabIndex = 5;
            // 
            // labelPlayerCount
            // 
            this.labelPlayerCount.Location = new System.Drawing.Point(240, 54);
            this.labelPlayerCount.Name = "labelPlayerCount";
            this.labelPlayerCount.Size = new System.Drawing.Size(330, 13);
            this.labelPlayerCount.TabIndex = 6;
            // 
            // labelTvClients
            // 
            this.labelTvClients.Location = new System.Drawing.Point(240, 72);
            this.labelTvClients.Name = "labelTvClients";
            this.labelTvClients.Size = new System.Drawing.Size(330, 13);
            this.labelTvClients.TabIndex = 7;
            // 
            // dataGridViewPlayer
            // 
            this.dataGridViewPlayer.AllowUserToAddRows = false;
            this.dataGridViewPlayer.AllowUserToDeleteRows = false;
            this.dataGridViewPlayer.AllowUserToResizeRows = false;
            this.dataGridViewPlayer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPlayer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPlayer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnPlayerNumber,
            this.columnPlayerName,
            this.columnPlayerPing,
            this.columnPlayerTeam,
            this.columnPlayerType,
            this.columnPlayerXP,
            this.columnPlayerKills,
            this.columnPlayerDeath});
            this.dataGridViewPlayer.ContextMenuStrip = this.contextMenuStripPlayerList;
            this.dataGridViewPlayer.DataMember = "Player";
            this.dataGridViewPlayer.Location = new System.Drawing.Point(6, 107);
            this.dataGridViewPlayer.Name = "dataGridViewPlayer";
            this.dataGridViewPlayer.ReadOnly = true;
            this.dataGridViewPlayer.RowHeadersVisible = false;
            this.dataGridViewPlayer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPlayer.Size = new System.Drawing.Size(578, 452);
            this.dataGridViewPlayer.TabIndex = 1;
            this.dataGridViewPlayer.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewPlayer_ColumnHeaderMouseClick);
            this.dataGridViewPlayer.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewPlayer_CellContextMenuStripNeeded);
            this.dataGridViewPlayer.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewPlayer_CellMouseDown);
            // 
            // columnPlayerNumber
            // 
            this.columnPlayerNumber.DataPropertyName = "#";
            this.columnPlayerNumber.HeaderText = "#";
            this.columnPlayerNumber.Name = "columnPlayerNumber";
            this.columnPlayerNumber.ReadOnly = true;
            this.columnPlayerNumber.Width = 20;
            // 
            // columnPlayerName
            // 
            this.columnPlayerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.columnPlayerName.DataPropertyName = "Name";
            this.columnPlayerName.HeaderText = "Name";
            this.columnPlayerName.Name = "columnPlayerName";
            this.columnPlayerName.ReadOnly = true;
            // 
            // columnPlayerPing
            // 
            this.columnPlayerPing.DataPropertyName = "Ping";
            this.columnPlayerPing.HeaderText = "Ping";
            this.columnPlayerPing.Name = "columnPlayerPing";
            this.columnPlayerPing.ReadOnly = true;
            this.columnPlayerPing.Width = 40;
            // 
            // columnPlayerTeam
            // 
            this.columnPlayerTeam.DataPropertyName = "Team";
            this.columnPlayerTeam.HeaderText = "Team";
            this.columnPlayerTeam.Name = "columnPlayerTeam";
            this.columnPlayerTeam.ReadOnly = true;
            this.columnPlayerTeam.Width = 60;
            // 
            // columnPlayerType
            // 
            this.columnPlayerType.DataPropertyName = "Type";
            this.columnPlayerType.HeaderText = "Type";
            this.columnPlayerType.Name = "columnPlayerType";
            this.columnPlayerType.ReadOnly = true;
            this.columnPlayerType.Width = 50;
            // 
            // columnPlayerXP
            // 
            this.columnPlayerXP.DataPropertyName = "XP";
            this.columnPlayerXP.HeaderText = "XP";
            this.columnPlayerXP.Name = "columnPlayerXP";
            this.columnPlayerXP.ReadOnly = true;
            this.columnPlayerXP.Width = 40;
            // 
            // columnPlayerKills
            // 
            this.columnPlayerKills.DataPropertyName = "Kills";
            this.columnPlayerKills.HeaderText = "Kills";
            this.columnPlayerKills.Name = "columnPlayerKills";
            this.columnPlayerKills.ReadOnly = true;
            this.columnPlayerKills.Width = 40;
            // 
            // columnPlayerDeath
            // 
            this.columnPlayerDeath.DataPropertyName = "Death";
            this.columnPlayerDeath.HeaderText = "Death";
            this.columnPlayerDeath.Name = "columnPlayerDeath";
            this.columnPlayerDeath.ReadOnly = true;
            this.columnPlayerDeath.Width = 40;
            // 
            // groupBoxMatch
            // 
            this.groupBoxMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMatch.Controls.Add(this.buttonUpdatePlayers);
            this.groupBoxMatch.Controls.Add(this.buttonStartMatch);
            this.groupBoxMatch.Controls.Add(this.buttonNextMap);
            this.groupBoxMatch.Controls.Add(this.buttonPause);
            this.groupBoxMatch.Controls.Add(this.buttonUnPause);
            this.groupBoxMatch.Controls.Add(this.buttonRestartMap);
            this.groupBoxMatch.Location = new System.Drawing.Point(590, 6);
            this.groupBoxMatch.Name = "groupBoxMatch";
            this.groupBoxMatch.Size = new System.Drawing.Size(250, 80);
            this.groupBoxMatch.TabIndex = 2;
            this.groupBoxMatch.TabStop = false;
            this.groupBoxMatch.Text = "Match";
            // 
            // buttonUpdatePlayers
            // 
            this.buttonUpdatePlayers.Location = new System.Drawing.Point(8, 19);
            this.buttonUpdatePlayers.Name = "buttonUpdatePlayers";
            this.buttonUpdatePlayers.Size = new System.Drawing.Size(76, 23);
            this.buttonUpdatePlayers.TabIndex = 0;
            this.buttonUpdatePlayers.Text = "Refresh";
            this.buttonUpdatePlayers.UseVisualStyleBackColor = true;
            this.buttonUpdatePlayers.Click += new System.EventHandler(this.buttonUpdatePlayers_Click);
            // 
            // buttonStartMatch
            // 
            this.buttonStartMatch.Location = new System.Drawing.Point(88, 19);
            this.buttonStartMatch.Name = "buttonStartMatch";
            this.buttonStartMatch.Size = new System.Drawing.Size(76, 23);
            this.buttonStartMatch.TabIndex = 1;
            this.buttonStartMatch.Text = "Start match";
            this.buttonStartMatch.UseVisualStyleBackColor = true;
            this.buttonStartMatch.Click += new System.EventHandler(this.buttonStartMatch_Click);
            // 
            // buttonNextMap
            // 
            this.buttonNextMap.Location = new System.Drawing.Point(168, 19);
            this.buttonNextMap.Name = "buttonNextMap";
            this.buttonNextMap.Size = new System.Drawing.Size(76, 23);
            this.buttonNextMap.TabIndex = 2;
            this.buttonNextMap.Text = "Next map";
            this.buttonNextMap.UseVisualStyleBackColor = true;
            this.buttonNextMap.Click += new System.EventHandler(this.buttonNextMap_Click);
            // 
            // buttonPause
            // 
            this.buttonPause.Location = new System.Drawing.Point(8, 48);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(76, 23);
            this.buttonPause.TabIndex = 3;
            this.buttonPause.Text = "Pause";
            this.buttonPause.UseVisualStyleBackColor = true;
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // buttonUnPause
            // 
            this.buttonUnPause.Location = new System.Drawing.Point(88, 48);
            this.buttonUnPause.Name = "buttonUnPause";
            this.buttonUnPause.Size = new System.Drawing.Size(76, 23);
            this.buttonUnPause.TabIndex = 4;
            this.buttonUnPause.Text = "Unpause";
            this.buttonUnPause.UseVisualStyleBackColor = true;
            this.buttonUnPause.Click += new System.EventHandler(this.buttonUnPause_Click);
            // 
            // buttonRestartMap
            // 
            this.buttonRestartMap.Location = new System.Drawing.Point(168, 48);
            this.buttonRestartMap.Name = "buttonRestartMap";
            this.buttonRestartMap.Size = new System.Drawing.Size(76, 23);
            this.buttonRestartMap.TabIndex = 5;
            this.buttonRestartMap.Text = "Restart map";
            this.buttonRestartMap.UseVisualStyleBackColor = true;
            this.buttonRestartMap.Click += new System.EventHandler(this.buttonRestartMap_Click);
            // 
            // groupBoxPlayerActions
            // 
            this.groupBoxPlayerActions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPlayerActions.Controls.Add(this.buttonKick);
            this.groupBoxPlayerActions.Controls.Add(this.buttonBanPlayer);
            this.groupBoxPlayerActions.Controls.Add(this.buttonWarnPlayer);
            this.groupBoxPlayerActions.Controls.Add(this.buttonMutePlayer);
            this.groupBoxPlayerActions.Controls.Add(this.buttonUnmuteChat);
            this.groupBoxPlayerActions.Controls.Add(this.buttonMuteVoip);
            this.groupBoxPlayerActions.Controls.Add(this.buttonUnmuteVoip);
            this.groupBoxPlayerActions.Controls.Add(this.buttonTeamChange);
            this.groupBoxPlayerActions.Controls.Add(this.buttonMakeGDF);
            this.groupBoxPlayerActions.Controls.Add(this.buttonMakeStrogg);
            this.groupBoxPlayerActions.Controls.Add(this.comboBoxGroup);
            this.groupBoxPlayerActions.Controls.Add(this.buttonGroup);
            this.groupBoxPlayerActions.Location = new System.Drawing.Point(590, 92);
            this.groupBoxPlayerActions.Name = "groupBoxPlayerActions";
            this.groupBoxPlayerActions.Size = new System.Drawing.Size(250, 140);
            this.groupBoxPlayerActions.TabIndex = 3;
            this.groupBoxPlayerActions.TabStop = false;
            this.groupBoxPlayerActions.Text = "Selected players";
            // 
            // buttonKick
            // 
            this.buttonKick.Location = new System.Drawing.Point(8, 19);
            this.buttonKick.Name = "buttonKick";
            this.buttonKick.Size = new System.Drawing.Size(76, 23);
            this.buttonKick.TabIndex = 0;
            this.buttonKick.Text = "Kick";
            this.buttonKick.UseVisualStyleBackColor = true;
            this.buttonKick.Click += new System.EventHandler(this.buttonKick_Click);
            // 
            // buttonBanPlayer
            // 
            this.buttonBanPlayer.Location = new System.Drawing.Point(88, 19);
            this.buttonBanPlayer.Name = "buttonBanPlayer";
            this.buttonBanPlayer.Size = new System.Drawing.Size(76, 23);
            this.buttonBanPlayer.TabIndex = 1;
            this.buttonBanPlayer.Text = "Ban";
            this.buttonBanPlayer.UseVisualStyleBackColor = true;
            this.buttonBanPlayer.Click += new System.EventHandler(this.buttonBanPlayer_Click);
            // 
            // buttonWarnPlayer
            // 
            this.buttonWarnPlayer.Location = new System.Drawing.Point(168, 19);
            this.buttonWarnPlayer.Name = "buttonWarnPlayer";
            this.buttonWarnPlayer.Size = new System.Drawing.Size(76, 23);
            this.buttonWarnPlayer.TabIndex = 2;
            this.buttonWarnPlayer.Text = "Warn";
            this.buttonWarnPlayer.UseVisualStyleBackColor = true;
            this.buttonWarnPlayer.Click += new System.EventHandler(this.buttonWarnPlayer_Click);
            // 
            // buttonMutePlayer
            // 
            this.buttonMutePlayer.Location = new System.Drawing.Point(8, 48);
            this.buttonMutePlayer.Name = "buttonMutePlayer";
            this.buttonMutePlayer.Size = new System.Drawing.Size(76, 23);
            this.buttonMutePlayer.TabIndex = 3;
            this.buttonMutePlayer.Text = "Mute chat";
            this.buttonMutePlayer.UseVisualStyleBackColor = true;
            this.buttonMutePlayer.Click += new System.EventHandler(this.buttonMutePlayer_Click);
            // 
            // buttonUnmuteChat
            // 
            this.buttonUnmuteChat.Location = new System.Drawing.Point(88, 48);
            this.buttonUnmuteChat.Name = "buttonUnmuteChat";
            this.buttonUnmuteChat.Size = new System.Drawing.Size(76, 23);
            this.buttonUnmuteChat.TabIndex = 4;
            this.buttonUnmuteChat.Text = "Unmute chat";
            this.buttonUnmuteChat.UseVisualStyleBackColor = true;
            this.buttonUnmuteChat.Click += new System.EventHandler(this.buttonUnmuteChat_Click);
            // 
            // buttonMuteVoip
            // 
            this.buttonMuteVoip.Location = new System.Drawing.Point(168, 48);
            this.buttonMuteVoip.Name = "buttonMuteVoip";
            this.buttonMuteVoip.Size = new System.Drawing.Size(76, 23);
            this.buttonMuteVoip.TabIndex = 5;
            this.buttonMuteVoip.Text = "Mute VoIP";
            this.buttonMuteVoip.UseVisualStyleBackColor = true;
            this.buttonMuteVoip.Click += new System.EventHandler(this.buttonMuteVoip_Click);
            // 
            // buttonUnmuteVoip
            // 
            this.buttonUnmuteVoip.Location = new System.Drawing.Point(8, 77);
            this.buttonUnmuteVoip.Name = "buttonUnmuteVoip";
            this.buttonUnmuteVoip.Size = new System.Drawing.Size(76, 23);
            this.buttonUnmuteVoip.TabIndex = 6;
            this.buttonUnmuteVoip.Text = "Unmute VoIP";
            this.buttonUnmuteVoip.UseVisualStyleBackColor = true;
            this.buttonUnmuteVoip.Click += new System.EventHandler(this.buttonUnmuteVoip_Click);
            // 
            // buttonTeamChange
            // 
            this.buttonTeamChange.Location = new System.Drawing.Point(88, 77);
            this.buttonTeamChange.Name = "buttonTeamChange";
            this.buttonTeamChange.Size = new System.Drawing.Size(76, 23);
            this.buttonTeamChange.TabIndex = 7;
            this.buttonTeamChange.Text = "Spectator";
            this.buttonTeamChange.UseVisualStyleBackColor = true;
            this.buttonTeamChange.Click += new System.EventHandler(this.buttonTeamChange_Click);
            // 
            // buttonMakeGDF
            // 
            this.buttonMakeGDF.Location = new System.Drawing.Point(168, 77);
            this.buttonMakeGDF.Name = "buttonMakeGDF";
            this.buttonMakeGDF.Size = new System.Drawing.Size(76, 23);
            this.buttonMakeGDF.TabIndex = 8;
            this.buttonMakeGDF.Text = "GDF";
            this.buttonMakeGDF.UseVisualStyleBackColor = true;
            this.buttonMakeGDF.Click += new System.EventHandler(this.buttonMakeGDF_Click);
            // 
            // buttonMakeStrogg
            // 
            this.buttonMakeStrogg.Location = new System.Drawing.Point(8, 106);
            this.buttonMakeStrogg.Name = "buttonMakeStrogg";
            this.buttonMakeStrogg.Size = new System.Drawing.Size(76, 23);
            this.buttonMakeStrogg.TabIndex = 9;
            this.buttonMakeStrogg.Text = "Strogg";
            this.buttonMakeStrogg.UseVisualStyleBackColor = true;
            this.buttonMakeStrogg.Click += new System.EventHandler(this.buttonMakeStrogg_Click);
            // 
            // comboBoxGroup
            // 
            this.comboBoxGroup.FormattingEnabled = true;
            this.comboBoxGroup.Location = new System.Drawing.Point(88, 107);
            this.comboBoxGroup.Name = "comboBoxGroup";
            this.comboBoxGroup.Size = new System.Drawing.Size(76, 21);
            this.comboBoxGroup.TabIndex = 10;
            this.toolTipQuickHelp.SetToolTip(this.comboBoxGroup, "User group for Set group");
            // 
            // buttonGroup
            // 
            this.buttonGroup.Location = new System.Drawing.Point(168, 106);
            this.buttonGroup.Name = "buttonGroup";
            this.buttonGroup.Size = new System.Drawing.Size(76, 23);
            this.buttonGroup.TabIndex = 11;
            this.buttonGroup.Text = "Set group";
            this.buttonGroup.UseVisualStyleBackColor = true;
            this.buttonGroup.Click += new System.EventHandler(this.buttonGroup_Click);
            // 
            // groupBoxTeams
            // 
            this.groupBoxTeams.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTeams.Controls.Add(this.comboBoxShuffle);
            this.groupBoxTeams.Controls.Add(this.buttonShuffleTeams);
            this.groupBoxTeams.Location = new System.Drawing.Point(590, 238);
            this.groupBoxTeams.Name = "groupBoxTeams";
            this.groupBoxTeams.Size = new System.Drawing.Size(250, 52);
            this.groupBoxTeams.TabIndex = 4;
            this.groupBoxTeams.TabStop = false;
            this.groupBoxTeams.Text = "Teams";
            // 
            // comboBoxShuffle
            // 
            this.comboBoxShuffle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShuffle.FormattingEnabled = true;
            this.comboBoxShuffle.Items.AddRange(new object[] {
            "xp",
            "random",
            "swap"});
            this.comboBoxShuffle.Location = new System.Drawing.Point(8, 20);
            this.comboBoxShuffle.Name = "comboBoxShuffle";
            this.comboBoxShuffle.Size = new System.Drawing.Size(154, 21);
            this.comboBoxShuffle.TabIndex = 0;
            // 
            // buttonShuffleTeams
            // 
            this.buttonShuffleTeams.Location = new System.Drawing.Point(168, 19);
            this.buttonShuffleTeams.Name = "buttonShuffleTeams";
            this.buttonShuffleTeams.Size = new System.Drawing.Size(76, 23);
            this.buttonShuffleTeams.TabIndex = 1;
            this.buttonShuffleTeams.Text = "Shuffle";
            this.buttonShuffleTeams.UseVisualStyleBackColor = true;
            this.buttonShuffleTeams.Click += new System.EventHandler(this.buttonShuffleTeams_Click);
            // 
            // groupBoxPbPlayer
            // 
            this.groupBoxPbPlayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPbPlayer.Controls.Add(this.labelPbReason);
            this.groupBoxPbPlayer.Controls.Add(this.textBoxPbReason);
            this.groupBoxPbPlayer.Controls.Add(this.labelPbKickLen);
            this.groupBoxPbPlayer.Controls.Add(this.numericUpDownPbKickLen);
            this.groupBoxPbPlayer.Controls.Add(this.buttonPbKick);
            this.groupBoxPbPlayer.Controls.Add(this.buttonPbBan);
            this.groupBoxPbPlayer.Controls.Add(this.buttonPbSS);
            this.groupBoxPbPlayer.Location = new System.Drawing.Point(590, 296);
            this.groupBoxPbPlayer.Name = "groupBoxPbPlayer";
            this.groupBoxPbPlayer.Size = new System.Drawing.Size(250, 110);
            this.groupBoxPbPlayer.TabIndex = 5;
            this.groupBoxPbPlayer.TabStop = false;
            this.groupBoxPbPlayer.Text = "PunkBuster";
            // 
            // labelPbReason
            // 
            this.labelPbReason.AutoSize = true;
            this.labelPbReason.Location = new System.Drawing.Point(8, 22);
            this.labelPbReason.Name = "labelPbReason";
            this.labelPbReason.Size = new System.Drawing.Size(39, 13);
            this.labelPbReason.TabIndex = 0;
            this.labelPbReason.Text = "Reason";
            // 
            // textBoxPbReason
            // 
            this.textBoxPbReason.Location = new System.Drawing.Point(88, 19);
            this.textBoxPbReason.Name = "textBoxPbReason";
            this.textBoxPbReason.Size = new System.Drawing.Size(156, 20);
            this.textBoxPbReason.TabIndex = 1;
            // 
            // labelPbKickLen
            // 
            this.labelPbKickLen.AutoSize = true;
            this.labelPbKickLen.Location = new System.Drawing.Point(8, 48);
            this.labelPbKickLen.Name = "labelPbKickLen";
            this.labelPbKickLen.Size = new System.Drawing.Size(76, 13);
            this.labelPbKickLen.TabIndex = 2;
            this.labelPbKickLen.Text = "Kick minutes";
            // 
            // numericUpDownPbKickLen
            // 
            this.numericUpDownPbKickLen.Location = new System.Drawing.Point(88, 46);
            this.numericUpDownPbKickLen.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDownPbKickLen.Name = "numericUpDownPbKickLen";
            this.numericUpDownPbKickLen.Size = new System.Drawing.Size(76, 20);
            this.numericUpDownPbKickLen.TabIndex = 3;
            // 
            // buttonPbKick
            // 
            this.buttonPbKick.Location = new System.Drawing.Point(8, 75);
            this.buttonPbKick.Name = "buttonPbKick";
            this.buttonPbKick.Size = new System.Drawing.Size(76, 23);
            this.buttonPbKick.TabIndex = 4;
            this.buttonPbKick.Text = "PB kick";
            this.buttonPbKick.UseVisualStyleBackColor = true;
            this.buttonPbKick.Click += new System.EventHandler(this.buttonPbKick_Click);
            // 
            // buttonPbBan
            // 
            this.buttonPbBan.Location = new System.Drawing.Point(88, 75);
            this.buttonPbBan.Name = "buttonPbBan";
            this.buttonPbBan.Size = new System.Drawing.Size(76, 23);
            this.buttonPbBan.TabIndex = 5;
            this.buttonPbBan.Text = "PB ban";
            this.buttonPbBan.UseVisualStyleBackColor = true;
            this.buttonPbBan.Click += new System.EventHandler(this.buttonPbBan_Click);
            // 
            // buttonPbSS
            // 
            this.buttonPbSS.Location = new System.Drawing.Point(168, 75);
            this.buttonPbSS.Name = "buttonPbSS";
            this.buttonPbSS.Size = new System.Drawing.Size(76, 23);
            this.buttonPbSS.TabIndex = 6;
            this.buttonPbSS.Text = "Screenshot";
            this.buttonPbSS.UseVisualStyleBackColor = true;
            this.buttonPbSS.Click += new System.EventHandler(this.buttonPbSS_Click);
            // 
            // groupBoxBans
            // 
            this.groupBoxBans.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBans.Controls.Add(this.comboBoxUnban);
            this.groupBoxBans.Controls.Add(this.buttonUnban);
            this.groupBoxBans.Location = new System.Drawing.Point(590, 412);
            this.groupBoxBans.Name = "groupBoxBans";
            this.groupBoxBans.Size = new System.Drawing.Size(250, 52);
            this.groupBoxBans.TabIndex = 6;
            this.groupBoxBans.TabStop = false;
            this.groupBoxBans.Text = "Bans";
            // 
            // comboBoxUnban
            // 
            this.comboBoxUnban.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnban.FormattingEnabled = true;
            this.comboBoxUnban.Location = new System.Drawing.Point(8, 20);
            this.comboBoxUnban.Name = "comboBoxUnban";
            this.comboBoxUnban.Size = new System.Drawing.Size(154, 21);
            this.comboBoxUnban.TabIndex = 0;
            this.comboBoxUnban.DropDown += new System.EventHandler(this.comboBoxUnban_DropDown);
            this.comboBoxUnban.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnban_SelectedIndexChanged);
            // 
            // buttonUnban
            // 
            this.buttonUnban.Location = new System.Drawing.Point(168, 19);
            this.buttonUnban.Name = "buttonUnban";
            this.buttonUnban.Size = new System.Drawing.Size(76, 23);
            this.buttonUnban.TabIndex = 1;
            this.buttonUnban.Text = "Unban";
            this.buttonUnban.UseVisualStyleBackColor = true;
            this.buttonUnban.Click += new System.EventHandler(this.buttonUnban_Click);
            // 
            // tabPageMaps
            // 
            this.tabPageMaps.AutoScroll = true;
            this.tabPageMaps.Controls.Add(this.labelMapsRule);
            this.tabPageMaps.Controls.Add(this.comboBoxMapsRule);
            this.tabPageMaps.Controls.Add(this.buttonRefreshMaps);
            this.tabPageMaps.Controls.Add(this.labelMaps);
            this.tabPageMaps.Controls.Add(this.listBoxMaps);
            this.tabPageMaps.Controls.Add(this.buttonAddMaps);
            this.tabPageMaps.Controls.Add(this.buttonRemoveMaps);
            this.tabPageMaps.Controls.Add(this.buttonUpCycle);
            this.tabPageMaps.Controls.Add(this.buttonDownCycle);
            this.tabPageMaps.Controls.Add(this.labelMapCycle);
            this.tabPageMaps.Controls.Add(this.labelMapcycleRule);
            this.tabPageMaps.Controls.Add(this.listBoxMapCycle);
            this.tabPageMaps.Controls.Add(this.buttonChangeMap);
            this.tabPageMaps.Controls.Add(this.buttonSetNextmap);
            this.tabPageMaps.Controls.Add(this.buttonSaveCycle);
            this.tabPageMaps.Controls.Add(this.buttonMapcycleActivate);
            this.tabPageMaps.Location = new System.Drawing.Point(4, 22);
            this.tabPageMaps.Name = "tabPageMaps";
            this.tabPageMaps.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMaps.Size = new System.Drawing.Size(852, 567);
            this.tabPageMaps.TabIndex = 4;
            this.tabPageMaps.Text = "Maps";
            this.tabPageMaps.UseVisualStyleBackColor = true;
            // 
            // labelMapsRule
            // 
            this.labelMapsRule.AutoSize = true;
            this.labelMapsRule.Location = new System.Drawing.Point(6, 10);
            this.labelMapsRule.Name = "labelMapsRule";
            this.labelMapsRule.Size = new System.Drawing.Size(64, 13);
            this.labelMapsRule.TabIndex = 0;
            this.labelMapsRule.Text = "Game rules";
            // 
            // comboBoxMapsRule
            // 
            this.comboBoxMapsRule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMapsRule.FormattingEnabled = true;
            this.comboBoxMapsRule.Items.AddRange(new object[] {
            "StopWatch",
            "Objective",
            "Campaign"});
            this.comboBoxMapsRule.Location = new System.Drawing.Point(80, 6);
            this.comboBoxMapsRule.Name = "comboBoxMapsRule";
            this.comboBoxMapsRule.Size = new System.Drawing.Size(130, 21);
            this.comboBoxMapsRule.TabIndex = 1;
            this.comboBoxMapsRule.SelectedIndexChanged += new System.EventHandler(this.comboBoxMapsRule_SelectedIndexChanged);
            // 
            // buttonRefreshMaps
            // 
            this.buttonRefreshMaps.Location = new System.Drawing.Point(220, 5);
            this.buttonRefreshMaps.Name = "buttonRefreshMaps";
            this.buttonRefreshMaps.Size = new System.Drawing.Size(100, 23);
            this.buttonRefreshMaps.TabIndex = 2;
            this.buttonRefreshMaps.Text = "Refresh maps";
            this.buttonRefreshMaps.UseVisualStyleBackColor = true;
            this.buttonRefreshMaps.Click += new System.EventHandler(this.buttonRefreshMaps_Click);
            // 
            // labelMaps
            // 
            this.labelMaps.AutoSize = true;
            this.labelMaps.Location = new System.Drawing.Point(6, 38);
            this.labelMaps.Name = "labelMaps";
            this.labelMaps.Size = new System.Drawing.Size(101, 13);
            this.labelMaps.TabIndex = 3;
            this.labelMaps.Text = "Maps / campaigns";
            // 
            // listBoxMaps
            // 
            this.listBoxMaps.FormattingEnabled = true;
            this.listBoxMaps.Location = new System.Drawing.Point(6, 56);
            this.listBoxMaps.Name = "listBoxMaps";
            this.listBoxMaps.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxMaps.Size = new System.Drawing.Size(260, 446);
            this.listBoxMaps.TabIndex = 4;
            this.toolTipQuickHelp.SetToolTip(this.listBoxMaps, "Right mouse button drags maps into the map cycle");
            this.listBoxMaps.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            this.listBoxMaps.Enter += new System.EventHandler(this.listBox_Enter);
            this.listBoxMaps.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxMaps_MouseDown);
            // 
            // buttonAddMaps
            // 
            this.buttonAddMaps.Location = new System.Drawing.Point(274, 90);
            this.buttonAddMaps.Name = "buttonAddMaps";
            this.buttonAddMaps.Size = new System.Drawing.Size(80, 23);
            this.buttonAddMaps.TabIndex = 5;
            this.buttonAddMaps.Text = "Add >";
            this.buttonAddMaps.UseVisualStyleBackColor = true;
            this.buttonAddMaps.Click += new System.EventHandler(this.buttonAddMaps_Click);
            // 
            // buttonRemoveMaps
            // 
            this.buttonRemoveMaps.Location = new System.Drawing.Point(274, 119);
            this.buttonRemoveMaps.Name = "buttonRemoveMaps";
            this.buttonRemoveMaps.Size = new System.Drawing.Size(80, 23);
            this.buttonRemoveMaps.TabIndex = 6;
            this.buttonRemoveMaps.Text = "< Remove";
            this.buttonRemoveMaps.UseVisualStyleBackColor = true;
            this.buttonRemoveMaps.Click += new System.EventHandler(this.buttonRemoveMaps_Click);
            // 
            // buttonUpCycle
            // 
            this.buttonUpCycle.Location = new System.Drawing.Point(274, 170);
            this.buttonUpCycle.Name = "buttonUpCycle";
            this.buttonUpCycle.Size = new System.Drawing.Size(80, 23);
            this.buttonUpCycle.TabIndex = 7;
            this.buttonUpCycle.Text = "Up";
            this.buttonUpCycle.UseVisualStyleBackColor = true;
            this.buttonUpCycle.Click += new System.EventHandler(this.buttonUpCycle_Click);
            // 
            // buttonDownCycle
            // 
            this.buttonDownCycle.Location = new System.Drawing.Point(274, 199);
            this.buttonDownCycle.Name = "buttonDownCycle";
            this.buttonDownCycle.Size = new System.Drawing.Size(80, 23);
            this.buttonDownCycle.TabIndex = 8;
            this.buttonDownCycle.Text = "Down";
            this.buttonDownCycle.UseVisualStyleBackColor = true;
            this.buttonDownCycle.Click += new System.EventHandler(this.buttonDownCycle_Click);
            // 
            // labelMapCycle
            // 
            this.labelMapCycle.AutoSize = true;
            this.labelMapCycle.Location = new System.Drawing.Point(362, 38);
            this.labelMapCycle.Name = "labelMapCycle";
            this.labelMapCycle.Size = new System.Drawing.Size(57, 13);
            this.labelMapCycle.TabIndex = 9;
            this.labelMapCycle.Text = "Map cycle";
            // 
            // labelMapcycleRule
            // 
            this.labelMapcycleRule.Location = new System.Drawing.Point(430, 38);
            this.labelMapcycleRule.Name = "labelMapcycleRule";
            this.labelMapcycleRule.Size = new System.Drawing.Size(192, 13);
            this.labelMapcycleRule.TabIndex = 10;
            // 
            // listBoxMapCycle
            // 
            this.listBoxMapCycle.AllowDrop = true;
            this.listBoxMapCycle.FormattingEnabled = true;
            this.listBoxMapCycle.Location = new System.Drawing.Point(362, 56);
            this.listBoxMapCycle.Name = "listBoxMapCycle";
            this.listBoxMapCycle.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxMapCycle.Size = new System.Drawing.Size(260, 446);
            this.listBoxMapCycle.TabIndex = 11;
            this.listBoxMapCycle.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            this.listBoxMapCycle.Enter += new System.EventHandler(this.listBox_Enter);
            this.listBoxMapCycle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxMapCycle_MouseDown);
            this.listBoxMapCycle.DragEnter += new System.Windows.Forms.DragEventHandler(this.listBoxMapCycle_DragEnter);
            this.listBoxMapCycle.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBoxMapCycle_DragDrop);
            this.listBoxMapCycle.DragOver += new System.Windows.Forms.DragEventHandler(this.listBoxMapCycle_DragOver);
            this.listBoxMapCycle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxMapCycle_DrawItem);
            // 
            // buttonChangeMap
            // 
            this.buttonChangeMap.Location = new System.Drawing.Point(632, 56);
            this.buttonChangeMap.Name = "buttonChangeMap";
            this.buttonChangeMap.Size = new System.Drawing.Size(130, 23);
            this.buttonChangeMap.TabIndex = 12;
            this.buttonChangeMap.Text = "Change map";
            this.buttonChangeMap.UseVisualStyleBackColor = true;
            this.buttonChangeMap.Click += new System.EventHandler(this.buttonChangeMap_Click);
            // 
            // buttonSetNextmap
            // 
            this.buttonSetNextmap.Location = new System.Drawing.Point(632, 85);
            this.buttonSetNextmap.Name = "buttonSetNextmap";
            this.buttonSetNextmap.Size = new System.Drawing.Size(130, 23);
            this.buttonSetNextmap.TabIndex = 13;
            this.buttonSetNextmap.Text = "Set next map";
            this.buttonSetNextmap.UseVisualStyleBackColor = true;
            this.buttonSetNextmap.Click += new System.EventHandler(this.buttonSetNextmap_Click);
            // 
            // buttonSaveCycle
            // 
            this.buttonSaveCycle.Location = new System.Drawing.Point(632, 134);
            this.buttonSaveCycle.Name = "buttonSaveCycle";
            this.buttonSaveCycle.Size = new System.Drawing.Size(130, 23);
            this.buttonSaveCycle.TabIndex = 14;
            this.buttonSaveCycle.Text = "Save map cycle";
            this.buttonSaveCycle.UseVisualStyleBackColor = true;
            this.buttonSaveCycle.Click += new System.EventHandler(this.buttonSaveCycle_Click);
            // 
            // buttonMapcycleActivate
            // 
            this.buttonMapcycleActivate.Location = new System.Drawing.Point(632, 163);
            this.buttonMapcycleActivate.Name = "buttonMapcycleActivate";
            this.buttonMapcycleActivate.Size = new System.Drawing.Size(130, 23);
            this.buttonMapcycleActivate.TabIndex = 15;
            this.buttonMapcycleActivate.Text = "Activate map cycle";
            this.buttonMapcycleActivate.UseVisualStyleBackColor = true;
            this.buttonMapcycleActivate.Click += new System.EventHandler(this.buttonMapcycleActivate_Click);
            // 
            // tabPageAdvanced2
            // 
            this.tabPageAdvanced2.AutoScroll = true;
            this.tabPageAdvanced2.Controls.Add(this.groupBoxAdvanced2);
            this.tabPageAdvanced2.Controls.Add(this.groupBoxTimes);
            this.tabPageAdvanced2.Location = new System.Drawing.Point(4, 22);
            this.tabPageAdvanced2.Name = "tabPageAdvanced2";
            this.tabPageAdvanced2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAdvanced2.Size = new System.Drawing.Size(852, 567);
            this.tabPageAdvanced2.TabIndex = 5;
            this.tabPageAdvanced2.Text = "Advanced 2";
            this.tabPageAdvanced2.UseVisualStyleBackColor = true;
            // 
            // groupBoxAdvanced2
            // 
            this.groupBoxAdvanced2.Controls.Add(this.checkBoxAdminStart);
            this.groupBoxAdvanced2.Controls.Add(this.checkBoxStopWatchMode);
            this.groupBoxAdvanced2.Controls.Add(this.checkBoxDisableVehicles);
            this.groupBoxAdvanced2.Controls.Add(this.checkBoxMaskDestruction);
            this.groupBoxAdvanced2.Controls.Add(this.checkBoxConstraintKick);
            this.groupBoxAdvanced2.Controls.Add(this.checkBoxAllowServerMod);
            this.groupBoxAdvanced2.Controls.Add(this.checkBoxDisableVoIP);
            this.groupBoxAdvanced2.Location = new System.Drawing.Point(6, 6);
            this.groupBoxAdvanced2.Name = "groupBoxAdvanced2";
            this.groupBoxAdvanced2.Size = new System.Drawing.Size(320, 210);
            this.groupBoxAdvanced2.TabIndex = 0;
            this.groupBoxAdvanced2.TabStop = false;
            this.groupBoxAdvanced2.Text = "Game";
            // 
            // checkBoxAdminStart
            // 
            this.checkBoxAdminStart.AutoSize = true;
            this.checkBoxAdminStart.Location = new System.Drawing.Point(15, 22);
            this.checkBoxAdminStart.Name = "checkBoxAdminStart";
            this.checkBoxAdminStart.Size = new System.Drawing.Size(88, 17);
            this.checkBoxAdminStart.TabIndex = 0;
            this.checkBoxAdminStart.Text = "Admin start";
            this.checkBoxAdminStart.UseVisualStyleBackColor = true;
            this.checkBoxAdminStart.CheckedChanged += new System.EventHandler(this.checkBoxAdminStart_CheckedChanged);
            // 
            // checkBoxStopWatchMode
            // 
            this.checkBoxStopWatchMode.AutoSize = true;
            this.checkBoxStopWatchMode.Location = new System.Drawing.Point(15, 47);
            this.checkBoxStopWatchMode.Name = "checkBoxStopWatchMode";
            this.checkBoxStopWatchMode.Size = new System.Drawing.Size(106, 17);
            this.checkBoxStopWatchMode.TabIndex = 1;
            this.checkBoxStopWatchMode.Text = "Stopwatch mode";
            this.checkBoxStopWatchMode.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableVehicles
            // 
            this.checkBoxDisableVehicles.AutoSize = true;
            this.checkBoxDisableVehicles.Location = new System.Drawing.Point(15, 72);
            this.checkBoxDisableVehicles.Name = "checkBoxDisableVehicles";
            this.checkBoxDisableVehicles.Size = new System.Drawing.Size(156, 17);
            this.checkBoxDisableVehicles.TabIndex = 2;
            this.checkBoxDisableVehicles.Text = "Disable vehicle spawns";
            this.checkBoxDisableVehicles.UseVisualStyleBackColor = true;
            // 
            // checkBoxMaskDestruction
            // 
            this.checkBoxMaskDestruction.AutoSize = true;
            this.checkBoxMaskDestruction.Location = new System.Drawing.Point(15, 97);
            this.checkBoxMaskDestruction.Name = "checkBoxMaskDestruction";
            this.checkBoxMaskDestruction.Size = new System.Drawing.Size(175, 17);
            this.checkBoxMaskDestruction.TabIndex = 3;
            this.checkBoxMaskDestruction.Text = "No route mask destruction";
            this.checkBoxMaskDestruction.UseVisualStyleBackColor = true;
            // 
            // checkBoxConstraintKick
            // 
            this.checkBoxConstraintKick.AutoSize = true;
            this.checkBoxConstraintKick.Location = new System.Drawing.Point(15, 122);
            this.checkBoxConstraintKick.Name = "checkBoxConstraintKick";
            this.checkBoxConstraintKick.Size = new System.Drawing.Size(168, 17);
            this.checkBoxConstraintKick.TabIndex = 4;
            this.checkBoxConstraintKick.Text = "No route constraint kick";
            this.checkBoxConstraintKick.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllowServerMod
            // 
            this.checkBoxAllowServerMod.AutoSize = true;
            this.checkBoxAllowServerMod.Location = new System.Drawing.Point(15, 147);
            this.checkBoxAllowServerMod.Name = "checkBoxAllowServerMod";
            this.checkBoxAllowServerMod.Size = new System.Drawing.Size(119, 17);
            this.checkBoxAllowServerMod.TabIndex = 5;
            this.checkBoxAllowServerMod.Text = "Allow server mod";
            this.checkBoxAllowServerMod.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableVoIP
            // 
            this.checkBoxDisableVoIP.AutoSize = true;
            this.checkBoxDisableVoIP.Location = new System.Drawing.Point(15, 172);
            this.checkBoxDisableVoIP.Name = "checkBoxDisableVoIP";
            this.checkBoxDisableVoIP.Size = new System.Drawing.Size(137, 17);
            this.checkBoxDisableVoIP.TabIndex = 6;
            this.checkBoxDisableVoIP.Text = "Disable global VoIP";
            this.checkBoxDisableVoIP.UseVisualStyleBackColor = true;
            // 
            // groupBoxTimes
            // 
            this.groupBoxTimes.Controls.Add(this.labelVoteWait);
            this.groupBoxTimes.Controls.Add(this.numericUpDownVoteWait);
            this.groupBoxTimes.Controls.Add(this.labelTimeoutToSpec);
            this.groupBoxTimes.Controls.Add(this.numericUpDownTimeoutToSpec);
            this.groupBoxTimes.Controls.Add(this.labelMaxSpectateTime);
            this.groupBoxTimes.Controls.Add(this.numericUpDownMaxSpectateTime);
            this.groupBoxTimes.Location = new System.Drawing.Point(340, 6);
            this.groupBoxTimes.Name = "groupBoxTimes";
            this.groupBoxTimes.Size = new System.Drawing.Size(320, 110);
            this.groupBoxTimes.TabIndex = 1;
            this.groupBoxTimes.TabStop = false;
            this.groupBoxTimes.Text = "Times";
            // 
            // labelVoteWait
            // 
            this.labelVoteWait.AutoSize = true;
            this.labelVoteWait.Location = new System.Drawing.Point(15, 24);
            this.labelVoteWait.Name = "labelVoteWait";
            this.labelVoteWait.Size = new System.Drawing.Size(57, 13);
            this.labelVoteWait.TabIndex = 0;
            this.labelVoteWait.Text = "Vote wait";
            // 
            // numericUpDownVoteWait
            // 
            this.numericUpDownVoteWait.DecimalPlaces = 1;
            this.numericUpDownVoteWait.Location = new System.Drawing.Point(200, 22);
            this.numericUpDownVoteWait.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownVoteWait.Name = "numericUpDownVoteWait";
            this.numericUpDownVoteWait.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownVoteWait.TabIndex = 1;
            // 
            // labelTimeoutToSpec
            // 
            this.labelTimeoutToSpec.AutoSize = true;
            this.labelTimeoutToSpec.Location = new System.Drawing.Point(15, 50);
            this.labelTimeoutToSpec.Name = "labelTimeoutToSpec";
            this.labelTimeoutToSpec.Size = new System.Drawing.Size(126, 13);
            this.labelTimeoutToSpec.TabIndex = 2;
            this.labelTimeoutToSpec.Text = "Timeout to spectator";
            // 
            // numericUpDownTimeoutToSpec
            // 
            this.numericUpDownTimeoutToSpec.DecimalPlaces = 1;
            this.numericUpDownTimeoutToSpec.Location = new System.Drawing.Point(200, 48);
            this.numericUpDownTimeoutToSpec.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownTimeoutToSpec.Name = "numericUpDownTimeoutToSpec";
            this.numericUpDownTimeoutToSpec.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownTimeoutToSpec.TabIndex = 3;
            // 
            // labelMaxSpectateTime
            // 
            this.labelMaxSpectateTime.AutoSize = true;
            this.labelMaxSpectateTime.Location = new System.Drawing.Point(15, 76);
            this.labelMaxSpectateTime.Name = "labelMaxSpectateTime";
            this.labelMaxSpectateTime.Size = new System.Drawing.Size(113, 13);
            this.labelMaxSpectateTime.TabIndex = 4;
            this.labelMaxSpectateTime.Text = "Max. spectate time";
            // 
            // numericUpDownMaxSpectateTime
            // 
            this.numericUpDownMaxSpectateTime.DecimalPlaces = 1;
            this.numericUpDownMaxSpectateTime.Location = new System.Drawing.Point(200, 74);
            this.numericUpDownMaxSpectateTime.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownMaxSpectateTime.Name = "numericUpDownMaxSpectateTime";
            this.numericUpDownMaxSpectateTime.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownMaxSpectateTime.TabIndex = 5;
            // 
            // tabPageConsole
            // 
            this.tabPageConsole.AutoScroll = true;
            this.tabPageConsole.Controls.Add(this.richTextBoxConsole);
            this.tabPageConsole.Controls.Add(this.comboBoxConsole);
            this.tabPageConsole.Controls.Add(this.buttonSend);
            this.tabPageConsole.Controls.Add(this.buttonSearch);
            this.tabPageConsole.Controls.Add(this.buttonConsoleSay);
            this.tabPageConsole.Location = new System.Drawing.Point(4, 22);
            this.tabPageConsole.Name = "tabPageConsole";
            this.tabPageConsole.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConsole.Size = new System.Drawing.Size(852, 567);
            this.tabPageConsole.TabIndex = 6;
            this.tabPageConsole.Text = "Console";
            this.tabPageConsole.UseVisualStyleBackColor = true;
            // 
            // richTextBoxConsole
            // 
            this.richTextBoxConsole.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxConsole.BackColor = System.Drawing.Color.Black;
            this.richTextBoxConsole.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxConsole.ForeColor = System.Drawing.Color.Cyan;
            this.richTextBoxConsole.Location = new System.Drawing.Point(6, 6);
            this.richTextBoxConsole.Name = "richTextBoxConsole";
            this.richTextBoxConsole.ReadOnly = true;
            this.richTextBoxConsole.Size = new System.Drawing.Size(836, 520);
            this.richTextBoxConsole.TabIndex = 0;
            this.richTextBoxConsole.Text = "";
            // 
            // comboBoxConsole
            // 
            this.comboBoxConsole.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxConsole.BackColor = System.Drawing.Color.Black;
            this.comboBoxConsole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.comboBoxConsole.ForeColor = System.Drawing.Color.Cyan;
            this.comboBoxConsole.FormattingEnabled = true;
            this.comboBoxConsole.Location = new System.Drawing.Point(6, 533);
            this.comboBoxConsole.Name = "comboBoxConsole";
            this.comboBoxConsole.Size = new System.Drawing.Size(593, 21);
            this.comboBoxConsole.TabIndex = 1;
            this.comboBoxConsole.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxConsole_KeyPress);
            this.comboBoxConsole.DropDownClosed += new System.EventHandler(this.comboBoxConsole_DropDownClosed);
            this.comboBoxConsole.SelectionChangeCommitted += new System.EventHandler(this.comboBoxConsole_SelectionChangeCommitted);
            // 
            // buttonSend
            // 
            this.buttonSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSend.Location = new System.Drawing.Point(605, 532);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(75, 23);
            this.buttonSend.TabIndex = 3;
            this.buttonSend.Text = "Send";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearch.Location = new System.Drawing.Point(686, 532);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(75, 23);
            this.buttonSearch.TabIndex = 2;
            this.buttonSearch.Text = "Complete";
            this.toolTipQuickHelp.SetToolTip(this.buttonSearch, "Complete the command or list matching commands and cvars (* searches inside names)");
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Enter += new System.EventHandler(this.buttonSearch_Enter);
            // 
            // buttonConsoleSay
            // 
            this.buttonConsoleSay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonConsoleSay.Location = new System.Drawing.Point(767, 532);
            this.buttonConsoleSay.Name = "buttonConsoleSay";
            this.buttonConsoleSay.Size = new System.Drawing.Size(75, 23);
            this.buttonConsoleSay.TabIndex = 4;
            this.buttonConsoleSay.Text = "Say";
            this.buttonConsoleSay.UseVisualStyleBackColor = true;
            this.buttonConsoleSay.Click += new System.EventHandler(this.buttonConsoleSay_Click);
            // 
            // tabPageCompetition
            // 
            this.tabPageCompetition.AutoScroll = true;
            this.tabPageCompetition.Controls.Add(this.panelCompetition);
            this.tabPageCompetition.Location = new System.Drawing.Point(4, 22);
            this.tabPageCompetition.Name = "tabPageCompetition";
            this.tabPageCompetition.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCompetition.Size = new System.Drawing.Size(852, 567);
            this.tabPageCompetition.TabIndex = 7;
            this.tabPageCompetition.Text = "Competition";
            this.tabPageCompetition.UseVisualStyleBackColor = true;
            // 
            // panelCompetition
            // 
            this.panelCompetition.Controls.Add(this.groupBoxCompetition);
            this.panelCompetition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCompetition.Enabled = false;
            this.panelCompetition.Location = new System.Drawing.Point(3, 3);
            this.panelCompetition.Name = "panelCompetition";
            this.panelCompetition.Size = new System.Drawing.Size(846, 561);
            this.panelCompetition.TabIndex = 0;
            // 
            // groupBoxCompetition
            // 
            this.groupBoxCompetition.Controls.Add(this.labelCompetitionInfo);
            this.groupBoxCompetition.Location = new System.Drawing.Point(6, 6);
            this.groupBoxCompetition.Name = "groupBoxCompetition";
            this.groupBoxCompetition.Size = new System.Drawing.Size(480, 60);
            this.groupBoxCompetition.TabIndex = 0;
            this.groupBoxCompetition.TabStop = false;
            this.groupBoxCompetition.Text = "Competition";
            // 
            // labelCompetitionInfo
            // 
            this.labelCompetitionInfo.AutoSize = true;
            this.labelCompetitionInfo.Location = new System.Drawing.Point(12, 26);
            this.labelCompetitionInfo.Name = "labelCompetitionInfo";
            this.labelCompetitionInfo.Size = new System.Drawing.Size(423, 13);
            this.labelCompetitionInfo.TabIndex = 0;
            this.labelCompetitionInfo.Text = "Active while the server runs competition rules or a competition mod.";
            // 
            // tabPagePro
            // 
            this.tabPagePro.AutoScroll = true;
            this.tabPagePro.Controls.Add(this.panelPro);
            this.tabPagePro.Location = new System.Drawing.Point(4, 22);
            this.tabPagePro.Name = "tabPagePro";
            this.tabPagePro.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePro.Size = new System.Drawing.Size(852, 567);
            this.tabPagePro.TabIndex = 8;
            this.tabPagePro.Text = "ETQW Pro";
            this.tabPagePro.UseVisualStyleBackColor = true;
            // 
            // panelPro
            // 
            this.panelPro.Controls.Add(this.labelProVersion);
            this.panelPro.Controls.Add(this.labelProMod);
            this.panelPro.Controls.Add(this.groupBox8);
            this.panelPro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPro.Enabled = false;
            this.panelPro.Location = new System.Drawing.Point(3, 3);
            this.panelPro.Name = "panelPro";
            this.panelPro.Size = new System.Drawing.Size(846, 561);
            this.panelPro.TabIndex = 0;
            // 
            // labelProVersion
            // 
            this.labelProVersion.AutoSize = true;
            this.labelProVersion.Location = new System.Drawing.Point(9, 12);
            this.labelProVersion.Name = "labelProVersion";
            this.labelProVersion.Size = new System.Drawing.Size(101, 13);
            this.labelProVersion.TabIndex = 0;
            this.labelProVersion.Text = "ETQW Pro version";
            // 
            // labelProMod
            // 
            this.labelProMod.Location = new System.Drawing.Point(120, 12);
            this.labelProMod.Name = "labelProMod";
            this.labelProMod.Size = new System.Drawing.Size(300, 13);
            this.labelProMod.TabIndex = 1;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.labelVehicleMode);
            this.groupBox8.Controls.Add(this.paComboBox1);
            this.groupBox8.Controls.Add(this.label33);
            this.groupBox8.Controls.Add(this.paNumericUpDown3);
            this.groupBox8.Controls.Add(this.paCheckbox1);
            this.groupBox8.Controls.Add(this.paCheckbox2);
            this.groupBox8.Controls.Add(this.paCheckbox3);
            this.groupBox8.Controls.Add(this.paCheckbox4);
            this.groupBox8.Controls.Add(this.paCheckbox5);
            this.groupBox8.Controls.Add(this.paCheckbox6);
            this.groupBox8.Controls.Add(this.paCheckbox7);
            this.groupBox8.Location = new System.Drawing.Point(6, 36);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(480, 230);
            this.groupBox8.TabIndex = 2;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Vehicles";
            // 
            // labelVehicleMode
            // 
            this.labelVehicleMode.AutoSize = true;
            this.labelVehicleMode.Location = new System.Drawing.Point(12, 25);
            this.labelVehicleMode.Name = "labelVehicleMode";
            this.labelVehicleMode.Size = new System.Drawing.Size(76, 13);
            this.labelVehicleMode.TabIndex = 0;
            this.labelVehicleMode.Text = "Vehicle mode";
            // 
            // paComboBox1
            // 
            this.paComboBox1.CVar = "es_vehicleMode";
            this.paComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paComboBox1.FormattingEnabled = true;
            this.paComboBox1.Items.AddRange(new object[] {
            "No vehicles",
            "Light vehicles only",
            "No air vehicles",
            "No heavy vehicles",
            "All vehicles"});
            this.paComboBox1.Location = new System.Drawing.Point(130, 22);
            this.paComboBox1.Name = "paComboBox1";
            this.paComboBox1.Size = new System.Drawing.Size(200, 21);
            this.paComboBox1.TabIndex = 1;
            this.paComboBox1.SelectedIndexChanged += new System.EventHandler(this.paComboBox1_SelectedIndexChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(12, 53);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(138, 13);
            this.label33.TabIndex = 2;
            this.label33.Text = "Vehicle limit per team";
            // 
            // paNumericUpDown3
            // 
            this.paNumericUpDown3.CVar = "es_vehicleLimit";
            this.paNumericUpDown3.Location = new System.Drawing.Point(130, 51);
            this.paNumericUpDown3.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.paNumericUpDown3.Name = "paNumericUpDown3";
            this.paNumericUpDown3.Size = new System.Drawing.Size(60, 20);
            this.paNumericUpDown3.TabIndex = 3;
            // 
            // paCheckbox1
            // 
            this.paCheckbox1.AutoSize = true;
            this.paCheckbox1.CVar = "es_allowBumblebee";
            this.paCheckbox1.Location = new System.Drawing.Point(15, 85);
            this.paCheckbox1.Name = "paCheckbox1";
            this.paCheckbox1.Size = new System.Drawing.Size(75, 17);
            this.paCheckbox1.TabIndex = 4;
            this.paCheckbox1.Text = "Bumblebee";
            this.paCheckbox1.UseVisualStyleBackColor = true;
            // 
            // paCheckbox2
            // 
            this.paCheckbox2.AutoSize = true;
            this.paCheckbox2.CVar = "es_allowAnansi";
            this.paCheckbox2.Location = new System.Drawing.Point(15, 110);
            this.paCheckbox2.Name = "paCheckbox2";
            this.paCheckbox2.Size = new System.Drawing.Size(57, 17);
            this.paCheckbox2.TabIndex = 5;
            this.paCheckbox2.Text = "Anansi";
            this.paCheckbox2.UseVisualStyleBackColor = true;
            // 
            // paCheckbox3
            // 
            this.paCheckbox3.AutoSize = true;
            this.paCheckbox3.CVar = "es_allowTormentor";
            this.paCheckbox3.Location = new System.Drawing.Point(15, 135);
            this.paCheckbox3.Name = "paCheckbox3";
            this.paCheckbox3.Size = new System.Drawing.Size(75, 17);
            this.paCheckbox3.TabIndex = 6;
            this.paCheckbox3.Text = "Tormentor";
            this.paCheckbox3.UseVisualStyleBackColor = true;
            // 
            // paCheckbox4
            // 
            this.paCheckbox4.AutoSize = true;
            this.paCheckbox4.CVar = "es_allowTitan";
            this.paCheckbox4.Location = new System.Drawing.Point(165, 85);
            this.paCheckbox4.Name = "paCheckbox4";
            this.paCheckbox4.Size = new System.Drawing.Size(51, 17);
            this.paCheckbox4.TabIndex = 7;
            this.paCheckbox4.Text = "Titan";
            this.paCheckbox4.UseVisualStyleBackColor = true;
            // 
            // paCheckbox5
            // 
            this.paCheckbox5.AutoSize = true;
            this.paCheckbox5.CVar = "es_allowDesecrator";
            this.paCheckbox5.Location = new System.Drawing.Point(165, 110);
            this.paCheckbox5.Name = "paCheckbox5";
            this.paCheckbox5.Size = new System.Drawing.Size(82, 17);
            this.paCheckbox5.TabIndex = 8;
            this.paCheckbox5.Text = "Desecrator";
            this.paCheckbox5.UseVisualStyleBackColor = true;
            // 
            // paCheckbox6
            // 
            this.paCheckbox6.AutoSize = true;
            this.paCheckbox6.CVar = "es_allowCyclops";
            this.paCheckbox6.Location = new System.Drawing.Point(165, 135);
            this.paCheckbox6.Name = "paCheckbox6";
            this.paCheckbox6.Size = new System.Drawing.Size(63, 17);
            this.paCheckbox6.TabIndex = 9;
            this.paCheckbox6.Text = "Cyclops";
            this.paCheckbox6.UseVisualStyleBackColor = true;
            // 
            // paCheckbox7
            // 
            this.paCheckbox7.AutoSize = true;
            this.paCheckbox7.CVar = "es_allowVehiclesLastObjective";
            this.paCheckbox7.Location = new System.Drawing.Point(15, 165);
            this.paCheckbox7.Name = "paCheckbox7";
            this.paCheckbox7.Size = new System.Drawing.Size(230, 17);
            this.paCheckbox7.TabIndex = 10;
            this.paCheckbox7.Text = "All vehicles on the last objective";
            this.paCheckbox7.UseVisualStyleBackColor = true;
            // 
            // tabPageDownload
            // 
            this.tabPageDownload.AutoScroll = true;
            this.tabPageDownload.Controls.Add(this.labelServerDownload);
            this.tabPageDownload.Controls.Add(this.comboBoxServerDownload);
            this.tabPageDownload.Controls.Add(this.labelDownloadURL);
            this.tabPageDownload.Controls.Add(this.textBoxDownloadURL);
            this.tabPageDownload.Controls.Add(this.buttonDlUrlDefault);
            this.tabPageDownload.Controls.Add(this.labelRedirectURL);
            this.tabPageDownload.Controls.Add(this.textBoxRedirectURL);
            this.tabPageDownload.Controls.Add(this.checkBoxDownloadTable);
            this.tabPageDownload.Controls.Add(this.labelDlGlobal);
            this.tabPageDownload.Controls.Add(this.numericUpDownDlGlobal);
            this.tabPageDownload.Controls.Add(this.labelDlPlayer);
            this.tabPageDownload.Controls.Add(this.numericUpDownDlPlayer);
            this.tabPageDownload.Controls.Add(this.labelDlPort);
            this.tabPageDownload.Controls.Add(this.numericUpDownDlPort);
            this.tabPageDownload.Controls.Add(this.buttonDlPort);
            this.tabPageDownload.Controls.Add(this.buttonDlTest);
            this.tabPageDownload.Controls.Add(this.labelDlTest);
            this.tabPageDownload.Location = new System.Drawing.Point(4, 22);
            this.tabPageDownload.Name = "tabPageDownload";
            this.tabPageDownload.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDownload.Size = new System.Drawing.Size(852, 567);
            this.tabPageDownload.TabIndex = 9;
            this.tabPageDownload.Text = "Download";
            this.tabPageDownload.UseVisualStyleBackColor = true;
            // 
            // labelServerDownload
            // 
            this.labelServerDownload.AutoSize = true;
            this.labelServerDownload.Location = new System.Drawing.Point(12, 15);
            this.labelServerDownload.Name = "labelServerDownload";
            this.labelServerDownload.Size = new System.Drawing.Size(82, 13);
            this.labelServerDownload.TabIndex = 0;
            this.labelServerDownload.Text = "Download mode";
            // 
            // comboBoxServerDownload
            // 
            this.comboBoxServerDownload.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxServerDownload.FormattingEnabled = true;
            this.comboBoxServerDownload.Items.AddRange(new object[] {
            "Off",
            "HTTP redirect (pure)",
            "HTTP",
            "Internal HTTP server"});
            this.comboBoxServerDownload.Location = new System.Drawing.Point(140, 12);
            this.comboBoxServerDownload.Name = "comboBoxServerDownload";
            this.comboBoxServerDownload.Size = new System.Drawing.Size(200, 21);
            this.comboBoxServerDownload.TabIndex = 1;
            this.comboBoxServerDownload.SelectedIndexChanged += new System.EventHandler(this.comboBoxServerDownload_SelectedIndexChanged);
            // 
            // labelDownloadURL
            // 
            this.labelDownloadURL.AutoSize = true;
            this.labelDownloadURL.Location = new System.Drawing.Point(12, 45);
            this.labelDownloadURL.Name = "labelDownloadURL";
            this.labelDownloadURL.Size = new System.Drawing.Size(76, 13);
            this.labelDownloadURL.TabIndex = 2;
            this.labelDownloadURL.Text = "Download URL";
            // 
            // textBoxDownloadURL
            // 
            this.textBoxDownloadURL.Location = new System.Drawing.Point(140, 42);
            this.textBoxDownloadURL.Name = "textBoxDownloadURL";
            this.textBoxDownloadURL.Size = new System.Drawing.Size(400, 20);
            this.textBoxDownloadURL.TabIndex = 3;
            // 
            // buttonDlUrlDefault
            // 
            this.buttonDlUrlDefault.Location = new System.Drawing.Point(550, 41);
            this.buttonDlUrlDefault.Name = "buttonDlUrlDefault";
            this.buttonDlUrlDefault.Size = new System.Drawing.Size(75, 23);
            this.buttonDlUrlDefault.TabIndex = 4;
            this.buttonDlUrlDefault.Text = "Default";
            this.buttonDlUrlDefault.UseVisualStyleBackColor = true;
            this.buttonDlUrlDefault.Click += new System.EventHandler(this.buttonDlUrlDefault_Click);
            // 
            // labelRedirectURL
            // 
            this.labelRedirectURL.AutoSize = true;
            this.labelRedirectURL.Location = new System.Drawing.Point(12, 75);
            this.labelRedirectURL.Name = "labelRedirectURL";
            this.labelRedirectURL.Size = new System.Drawing.Size(76, 13);
            this.labelRedirectURL.TabIndex = 5;
            this.labelRedirectURL.Text = "Redirect URL";
            // 
            // textBoxRedirectURL
            // 
            this.textBoxRedirectURL.Location = new System.Drawing.Point(140, 72);
            this.textBoxRedirectURL.Name = "textBoxRedirectURL";
            this.textBoxRedirectURL.Size = new System.Drawing.Size(400, 20);
            this.textBoxRedirectURL.TabIndex = 6;
            // 
            // checkBoxDownloadTable
            // 
            this.checkBoxDownloadTable.AutoSize = true;
            this.checkBoxDownloadTable.Location = new System.Drawing.Point(140, 100);
            this.checkBoxDownloadTable.Name = "checkBoxDownloadTable";
            this.checkBoxDownloadTable.Size = new System.Drawing.Size(131, 17);
            this.checkBoxDownloadTable.TabIndex = 7;
            this.checkBoxDownloadTable.Text = "Download table (*)";
            this.checkBoxDownloadTable.UseVisualStyleBackColor = true;
            this.checkBoxDownloadTable.CheckedChanged += new System.EventHandler(this.checkBoxDownloadTable_CheckedChanged);
            // 
            // labelDlGlobal
            // 
            this.labelDlGlobal.AutoSize = true;
            this.labelDlGlobal.Location = new System.Drawing.Point(12, 131);
            this.labelDlGlobal.Name = "labelDlGlobal";
            this.labelDlGlobal.Size = new System.Drawing.Size(101, 13);
            this.labelDlGlobal.TabIndex = 8;
            this.labelDlGlobal.Text = "Global bandwidth";
            // 
            // numericUpDownDlGlobal
            // 
            this.numericUpDownDlGlobal.Location = new System.Drawing.Point(140, 129);
            this.numericUpDownDlGlobal.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numericUpDownDlGlobal.Name = "numericUpDownDlGlobal";
            this.numericUpDownDlGlobal.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownDlGlobal.TabIndex = 9;
            // 
            // labelDlPlayer
            // 
            this.labelDlPlayer.AutoSize = true;
            this.labelDlPlayer.Location = new System.Drawing.Point(12, 157);
            this.labelDlPlayer.Name = "labelDlPlayer";
            this.labelDlPlayer.Size = new System.Drawing.Size(101, 13);
            this.labelDlPlayer.TabIndex = 10;
            this.labelDlPlayer.Text = "Player bandwidth";
            // 
            // numericUpDownDlPlayer
            // 
            this.numericUpDownDlPlayer.Location = new System.Drawing.Point(140, 155);
            this.numericUpDownDlPlayer.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numericUpDownDlPlayer.Name = "numericUpDownDlPlayer";
            this.numericUpDownDlPlayer.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownDlPlayer.TabIndex = 11;
            // 
            // labelDlPort
            // 
            this.labelDlPort.AutoSize = true;
            this.labelDlPort.Location = new System.Drawing.Point(12, 183);
            this.labelDlPort.Name = "labelDlPort";
            this.labelDlPort.Size = new System.Drawing.Size(126, 13);
            this.labelDlPort.TabIndex = 12;
            this.labelDlPort.Text = "Internal server port";
            // 
            // numericUpDownDlPort
            // 
            this.numericUpDownDlPort.Enabled = false;
            this.numericUpDownDlPort.Location = new System.Drawing.Point(140, 181);
            this.numericUpDownDlPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownDlPort.Name = "numericUpDownDlPort";
            this.numericUpDownDlPort.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownDlPort.TabIndex = 13;
            this.numericUpDownDlPort.ValueChanged += new System.EventHandler(this.numericUpDownDlPort_ValueChanged);
            this.numericUpDownDlPort.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownDlPort_KeyUp);
            this.numericUpDownDlPort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownDlPort_KeyDown);
            this.numericUpDownDlPort.Enter += new System.EventHandler(this.numericUpDownDlPort_Enter);
            // 
            // buttonDlPort
            // 
            this.buttonDlPort.Location = new System.Drawing.Point(250, 180);
            this.buttonDlPort.Name = "buttonDlPort";
            this.buttonDlPort.Size = new System.Drawing.Size(75, 23);
            this.buttonDlPort.TabIndex = 14;
            this.buttonDlPort.Text = "Edit Port";
            this.buttonDlPort.UseVisualStyleBackColor = true;
            this.buttonDlPort.Click += new System.EventHandler(this.buttonDlPort_Click);
            // 
            // buttonDlTest
            // 
            this.buttonDlTest.Location = new System.Drawing.Point(140, 215);
            this.buttonDlTest.Name = "buttonDlTest";
            this.buttonDlTest.Size = new System.Drawing.Size(75, 23);
            this.buttonDlTest.TabIndex = 15;
            this.buttonDlTest.Text = "Test";
            this.buttonDlTest.UseVisualStyleBackColor = true;
            this.buttonDlTest.Click += new System.EventHandler(this.buttonDlTest_Click);
            // 
            // labelDlTest
            // 
            this.labelDlTest.Location = new System.Drawing.Point(225, 220);
            this.labelDlTest.Name = "labelDlTest";
            this.labelDlTest.Size = new System.Drawing.Size(400, 13);
            this.labelDlTest.TabIndex = 16;
            // 
            // tabPageTV
            // 
            this.tabPageTV.AutoScroll = true;
            this.tabPageTV.Controls.Add(this.labelETQWTV);
            this.tabPageTV.Controls.Add(this.buttonTvEnable);
            this.tabPageTV.Controls.Add(this.labelTvPort);
            this.tabPageTV.Controls.Add(this.numericUpDownTvPort);
            this.tabPageTV.Controls.Add(this.buttonTvEdit);
            this.tabPageTV.Controls.Add(this.buttonTvTest);
            this.tabPageTV.Controls.Add(this.labelTvTest);
            this.tabPageTV.Controls.Add(this.labelTvRepeaterPw);
            this.tabPageTV.Controls.Add(this.textBoxTvRepeaterPw);
            this.tabPageTV.Controls.Add(this.panelTV);
            this.tabPageTV.Controls.Add(this.groupBoxTvRelay);
            this.tabPageTV.Location = new System.Drawing.Point(4, 22);
            this.tabPageTV.Name = "tabPageTV";
            this.tabPageTV.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTV.Size = new System.Drawing.Size(852, 567);
            this.tabPageTV.TabIndex = 10;
            this.tabPageTV.Text = "ETQW:TV";
            this.tabPageTV.UseVisualStyleBackColor = true;
            // 
            // labelETQWTV
            // 
            this.labelETQWTV.Location = new System.Drawing.Point(12, 12);
            this.labelETQWTV.Name = "labelETQWTV";
            this.labelETQWTV.Size = new System.Drawing.Size(200, 13);
            this.labelETQWTV.TabIndex = 0;
            this.labelETQWTV.Text = "ETQW:TV";
            // 
            // buttonTvEnable
            // 
            this.buttonTvEnable.Location = new System.Drawing.Point(220, 7);
            this.buttonTvEnable.Name = "buttonTvEnable";
            this.buttonTvEnable.Size = new System.Drawing.Size(75, 23);
            this.buttonTvEnable.TabIndex = 1;
            this.buttonTvEnable.Text = "Enable";
            this.buttonTvEnable.UseVisualStyleBackColor = true;
            this.buttonTvEnable.Click += new System.EventHandler(this.buttonTvEnable_Click);
            // 
            // labelTvPort
            // 
            this.labelTvPort.AutoSize = true;
            this.labelTvPort.Location = new System.Drawing.Point(310, 12);
            this.labelTvPort.Name = "labelTvPort";
            this.labelTvPort.Size = new System.Drawing.Size(82, 13);
            this.labelTvPort.TabIndex = 2;
            this.labelTvPort.Text = "Repeater port";
            // 
            // numericUpDownTvPort
            // 
            this.numericUpDownTvPort.Location = new System.Drawing.Point(400, 9);
            this.numericUpDownTvPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownTvPort.Name = "numericUpDownTvPort";
            this.numericUpDownTvPort.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownTvPort.TabIndex = 3;
            this.numericUpDownTvPort.ValueChanged += new System.EventHandler(this.numericUpDownTvPort_ValueChanged);
            this.numericUpDownTvPort.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownTvPort_KeyUp);
            // 
            // buttonTvEdit
            // 
            this.buttonTvEdit.Location = new System.Drawing.Point(490, 7);
            this.buttonTvEdit.Name = "buttonTvEdit";
            this.buttonTvEdit.Size = new System.Drawing.Size(75, 23);
            this.buttonTvEdit.TabIndex = 4;
            this.buttonTvEdit.Text = "Edit port";
            this.buttonTvEdit.UseVisualStyleBackColor = true;
            this.buttonTvEdit.Click += new System.EventHandler(this.buttonTvEdit_Click);
            // 
            // buttonTvTest
            // 
            this.buttonTvTest.Location = new System.Drawing.Point(571, 7);
            this.buttonTvTest.Name = "buttonTvTest";
            this.buttonTvTest.Size = new System.Drawing.Size(75, 23);
            this.buttonTvTest.TabIndex = 5;
            this.buttonTvTest.Text = "Test";
            this.buttonTvTest.UseVisualStyleBackColor = true;
            this.buttonTvTest.Click += new System.EventHandler(this.buttonTvTest_Click);
            // 
            // labelTvTest
            // 
            this.labelTvTest.Location = new System.Drawing.Point(490, 41);
            this.labelTvTest.Name = "labelTvTest";
            this.labelTvTest.Size = new System.Drawing.Size(340, 13);
            this.labelTvTest.TabIndex = 6;
            // 
            // labelTvRepeaterPw
            // 
            this.labelTvRepeaterPw.AutoSize = true;
            this.labelTvRepeaterPw.Location = new System.Drawing.Point(12, 41);
            this.labelTvRepeaterPw.Name = "labelTvRepeaterPw";
            this.labelTvRepeaterPw.Size = new System.Drawing.Size(107, 13);
            this.labelTvRepeaterPw.TabIndex = 7;
            this.labelTvRepeaterPw.Text = "Repeater password";
            // 
            // textBoxTvRepeaterPw
            // 
            this.textBoxTvRepeaterPw.Location = new System.Drawing.Point(130, 38);
            this.textBoxTvRepeaterPw.Name = "textBoxTvRepeaterPw";
            this.textBoxTvRepeaterPw.Size = new System.Drawing.Size(200, 20);
            this.textBoxTvRepeaterPw.TabIndex = 8;
            // 
            // panelTV
            // 
            this.panelTV.Controls.Add(this.labelTvName);
            this.panelTV.Controls.Add(this.textBoxTvName);
            this.panelTV.Controls.Add(this.labelTvMaxViewer);
            this.panelTV.Controls.Add(this.numericUpDownTvMaxViewer);
            this.panelTV.Controls.Add(this.labelTvPrivateViewer);
            this.panelTV.Controls.Add(this.numericUpDownTvPrivateViewer);
            this.panelTV.Controls.Add(this.checkBoxTvUseViewerPass);
            this.panelTV.Controls.Add(this.labelTVPassword);
            this.panelTV.Controls.Add(this.textBoxTVPassword);
            this.panelTV.Controls.Add(this.labelTvPrivatePassword);
            this.panelTV.Controls.Add(this.textBoxTvPrivatePassword);
            this.panelTV.Controls.Add(this.checkBoxTvNoChat);
            this.panelTV.Controls.Add(this.labelTvClientList);
            this.panelTV.Controls.Add(this.listViewTVClients);
            this.panelTV.Controls.Add(this.buttonTvListClients);
            this.panelTV.Controls.Add(this.buttonTvKickClients);
            this.panelTV.Enabled = false;
            this.panelTV.Location = new System.Drawing.Point(6, 66);
            this.panelTV.Name = "panelTV";
            this.panelTV.Size = new System.Drawing.Size(400, 490);
            this.panelTV.TabIndex = 9;
            // 
            // labelTvName
            // 
            this.labelTvName.AutoSize = true;
            this.labelTvName.Location = new System.Drawing.Point(6, 9);
            this.labelTvName.Name = "labelTvName";
            this.labelTvName.Size = new System.Drawing.Size(26, 13);
            this.labelTvName.TabIndex = 0;
            this.labelTvName.Text = "Name";
            // 
            // textBoxTvName
            // 
            this.textBoxTvName.ContextMenuStrip = this.contextMenuStripTextBox;
            this.textBoxTvName.Location = new System.Drawing.Point(160, 6);
            this.textBoxTvName.Name = "textBoxTvName";
            this.textBoxTvName.Size = new System.Drawing.Size(230, 20);
            this.textBoxTvName.TabIndex = 1;
            // 
            // labelTvMaxViewer
            // 
            this.labelTvMaxViewer.AutoSize = true;
            this.labelTvMaxViewer.Location = new System.Drawing.Point(6, 35);
            this.labelTvMaxViewer.Name = "labelTvMaxViewer";
            this.labelTvMaxViewer.Size = new System.Drawing.Size(76, 13);
            this.labelTvMaxViewer.TabIndex = 2;
            this.labelTvMaxViewer.Text = "Max. viewers";
            // 
            // numericUpDownTvMaxViewer
            // 
            this.numericUpDownTvMaxViewer.Location = new System.Drawing.Point(160, 33);
            this.numericUpDownTvMaxViewer.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDownTvMaxViewer.Name = "numericUpDownTvMaxViewer";
            this.numericUpDownTvMaxViewer.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownTvMaxViewer.TabIndex = 3;
            this.numericUpDownTvMaxViewer.ValueChanged += new System.EventHandler(this.numericUpDownTvMaxViewer_ValueChanged);
            this.numericUpDownTvMaxViewer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownTvMaxViewer_KeyUp);
            // 
            // labelTvPrivateViewer
            // 
            this.labelTvPrivateViewer.AutoSize = true;
            this.labelTvPrivateViewer.Location = new System.Drawing.Point(6, 61);
            this.labelTvPrivateViewer.Name = "labelTvPrivateViewer";
            this.labelTvPrivateViewer.Size = new System.Drawing.Size(95, 13);
            this.labelTvPrivateViewer.TabIndex = 4;
            this.labelTvPrivateViewer.Text = "Private viewers";
            // 
            // numericUpDownTvPrivateViewer
            // 
            this.numericUpDownTvPrivateViewer.Location = new System.Drawing.Point(160, 59);
            this.numericUpDownTvPrivateViewer.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDownTvPrivateViewer.Name = "numericUpDownTvPrivateViewer";
            this.numericUpDownTvPrivateViewer.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownTvPrivateViewer.TabIndex = 5;
            this.numericUpDownTvPrivateViewer.ValueChanged += new System.EventHandler(this.numericUpDownTvPrivateViewer_ValueChanged);
            this.numericUpDownTvPrivateViewer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownTvPrivateViewer_KeyUp);
            // 
            // checkBoxTvUseViewerPass
            // 
            this.checkBoxTvUseViewerPass.AutoSize = true;
            this.checkBoxTvUseViewerPass.Location = new System.Drawing.Point(160, 85);
            this.checkBoxTvUseViewerPass.Name = "checkBoxTvUseViewerPass";
            this.checkBoxTvUseViewerPass.Size = new System.Drawing.Size(137, 17);
            this.checkBoxTvUseViewerPass.TabIndex = 6;
            this.checkBoxTvUseViewerPass.Text = "Use viewer password";
            this.checkBoxTvUseViewerPass.UseVisualStyleBackColor = true;
            // 
            // labelTVPassword
            // 
            this.labelTVPassword.AutoSize = true;
            this.labelTVPassword.Location = new System.Drawing.Point(6, 111);
            this.labelTVPassword.Name = "labelTVPassword";
            this.labelTVPassword.Size = new System.Drawing.Size(95, 13);
            this.labelTVPassword.TabIndex = 7;
            this.labelTVPassword.Text = "Viewer password";
            // 
            // textBoxTVPassword
            // 
            this.textBoxTVPassword.Location = new System.Drawing.Point(160, 108);
            this.textBoxTVPassword.Name = "textBoxTVPassword";
            this.textBoxTVPassword.Size = new System.Drawing.Size(200, 20);
            this.textBoxTVPassword.TabIndex = 8;
            // 
            // labelTvPrivatePassword
            // 
            this.labelTvPrivatePassword.AutoSize = true;
            this.labelTvPrivatePassword.Location = new System.Drawing.Point(6, 137);
            this.labelTvPrivatePassword.Name = "labelTvPrivatePassword";
            this.labelTvPrivatePassword.Size = new System.Drawing.Size(144, 13);
            this.labelTvPrivatePassword.TabIndex = 9;
            this.labelTvPrivatePassword.Text = "Private viewer password";
            // 
            // textBoxTvPrivatePassword
            // 
            this.textBoxTvPrivatePassword.Location = new System.Drawing.Point(160, 134);
            this.textBoxTvPrivatePassword.Name = "textBoxTvPrivatePassword";
            this.textBoxTvPrivatePassword.Size = new System.Drawing.Size(200, 20);
            this.textBoxTvPrivatePassword.TabIndex = 10;
            // 
            // checkBoxTvNoChat
            // 
            this.checkBoxTvNoChat.AutoSize = true;
            this.checkBoxTvNoChat.Location = new System.Drawing.Point(160, 160);
            this.checkBoxTvNoChat.Name = "checkBoxTvNoChat";
            this.checkBoxTvNoChat.Size = new System.Drawing.Size(82, 17);
            this.checkBoxTvNoChat.TabIndex = 11;
            this.checkBoxTvNoChat.Text = "No TV chat";
            this.checkBoxTvNoChat.UseVisualStyleBackColor = true;
            // 
            // labelTvClientList
            // 
            this.labelTvClientList.AutoSize = true;
            this.labelTvClientList.Location = new System.Drawing.Point(6, 190);
            this.labelTvClientList.Name = "labelTvClientList";
            this.labelTvClientList.Size = new System.Drawing.Size(107, 13);
            this.labelTvClientList.TabIndex = 12;
            this.labelTvClientList.Text = "Connected clients";
            // 
            // listViewTVClients
            // 
            this.listViewTVClients.HideSelection = false;
            this.listViewTVClients.Location = new System.Drawing.Point(6, 208);
            this.listViewTVClients.Name = "listViewTVClients";
            this.listViewTVClients.Size = new System.Drawing.Size(290, 270);
            this.listViewTVClients.TabIndex = 13;
            this.listViewTVClients.UseCompatibleStateImageBehavior = false;
            this.listViewTVClients.View = System.Windows.Forms.View.List;
            // 
            // buttonTvListClients
            // 
            this.buttonTvListClients.Location = new System.Drawing.Point(302, 208);
            this.buttonTvListClients.Name = "buttonTvListClients";
            this.buttonTvListClients.Size = new System.Drawing.Size(90, 23);
            this.buttonTvListClients.TabIndex = 14;
            this.buttonTvListClients.Text = "List clients";
            this.buttonTvListClients.UseVisualStyleBackColor = true;
            this.buttonTvListClients.Click += new System.EventHandler(this.buttonTvListClients_Click);
            // 
            // buttonTvKickClients
            // 
            this.buttonTvKickClients.Location = new System.Drawing.Point(302, 237);
            this.buttonTvKickClients.Name = "buttonTvKickClients";
            this.buttonTvKickClients.Size = new System.Drawing.Size(90, 23);
            this.buttonTvKickClients.TabIndex = 15;
            this.buttonTvKickClients.Text = "Kick";
            this.buttonTvKickClients.UseVisualStyleBackColor = true;
            this.buttonTvKickClients.Click += new System.EventHandler(this.buttonTvKickClients_Click);
            // 
            // groupBoxTvRelay
            // 
            this.groupBoxTvRelay.Controls.Add(this.labelTvServer);
            this.groupBoxTvRelay.Controls.Add(this.textBoxTvServer);
            this.groupBoxTvRelay.Controls.Add(this.buttonTvConnect);
            this.groupBoxTvRelay.Controls.Add(this.labelTvConnectPassword);
            this.groupBoxTvRelay.Controls.Add(this.textBoxTvConnectPassword);
            this.groupBoxTvRelay.Controls.Add(this.labelTvDelay);
            this.groupBoxTvRelay.Controls.Add(this.numericUpDownTvDelay);
            this.groupBoxTvRelay.Controls.Add(this.buttonTvApply);
            this.groupBoxTvRelay.Controls.Add(this.checkBoxTvAutoDownload);
            this.groupBoxTvRelay.Location = new System.Drawing.Point(420, 66);
            this.groupBoxTvRelay.Name = "groupBoxTvRelay";
            this.groupBoxTvRelay.Size = new System.Drawing.Size(420, 136);
            this.groupBoxTvRelay.TabIndex = 10;
            this.groupBoxTvRelay.TabStop = false;
            this.groupBoxTvRelay.Text = "Relay another server (TV server)";
            // 
            // labelTvServer
            // 
            this.labelTvServer.AutoSize = true;
            this.labelTvServer.Location = new System.Drawing.Point(12, 25);
            this.labelTvServer.Name = "labelTvServer";
            this.labelTvServer.Size = new System.Drawing.Size(101, 13);
            this.labelTvServer.TabIndex = 0;
            this.labelTvServer.Text = "Server (ip:port)";
            // 
            // textBoxTvServer
            // 
            this.textBoxTvServer.Location = new System.Drawing.Point(120, 22);
            this.textBoxTvServer.Name = "textBoxTvServer";
            this.textBoxTvServer.Size = new System.Drawing.Size(180, 20);
            this.textBoxTvServer.TabIndex = 1;
            // 
            // buttonTvConnect
            // 
            this.buttonTvConnect.Location = new System.Drawing.Point(310, 20);
            this.buttonTvConnect.Name = "buttonTvConnect";
            this.buttonTvConnect.Size = new System.Drawing.Size(98, 23);
            this.buttonTvConnect.TabIndex = 2;
            this.buttonTvConnect.Text = "Connect";
            this.buttonTvConnect.UseVisualStyleBackColor = true;
            this.buttonTvConnect.Click += new System.EventHandler(this.buttonTvConnect_Click);
            // 
            // labelTvConnectPassword
            // 
            this.labelTvConnectPassword.AutoSize = true;
            this.labelTvConnectPassword.Location = new System.Drawing.Point(12, 51);
            this.labelTvConnectPassword.Name = "labelTvConnectPassword";
            this.labelTvConnectPassword.Size = new System.Drawing.Size(51, 13);
            this.labelTvConnectPassword.TabIndex = 3;
            this.labelTvConnectPassword.Text = "Password";
            // 
            // textBoxTvConnectPassword
            // 
            this.textBoxTvConnectPassword.Location = new System.Drawing.Point(120, 48);
            this.textBoxTvConnectPassword.Name = "textBoxTvConnectPassword";
            this.textBoxTvConnectPassword.Size = new System.Drawing.Size(180, 20);
            this.textBoxTvConnectPassword.TabIndex = 4;
            // 
            // labelTvDelay
            // 
            this.labelTvDelay.AutoSize = true;
            this.labelTvDelay.Location = new System.Drawing.Point(12, 77);
            this.labelTvDelay.Name = "labelTvDelay";
            this.labelTvDelay.Size = new System.Drawing.Size(57, 13);
            this.labelTvDelay.TabIndex = 5;
            this.labelTvDelay.Text = "Delay (s)";
            // 
            // numericUpDownTvDelay
            // 
            this.numericUpDownTvDelay.DecimalPlaces = 1;
            this.numericUpDownTvDelay.Location = new System.Drawing.Point(120, 75);
            this.numericUpDownTvDelay.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownTvDelay.Name = "numericUpDownTvDelay";
            this.numericUpDownTvDelay.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownTvDelay.TabIndex = 6;
            this.numericUpDownTvDelay.ValueChanged += new System.EventHandler(this.numericUpDownTvDelay_ValueChanged);
            this.numericUpDownTvDelay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownTvDelay_KeyUp);
            // 
            // buttonTvApply
            // 
            this.buttonTvApply.Enabled = false;
            this.buttonTvApply.Location = new System.Drawing.Point(200, 73);
            this.buttonTvApply.Name = "buttonTvApply";
            this.buttonTvApply.Size = new System.Drawing.Size(75, 23);
            this.buttonTvApply.TabIndex = 7;
            this.buttonTvApply.Text = "Apply";
            this.buttonTvApply.UseVisualStyleBackColor = true;
            this.buttonTvApply.Click += new System.EventHandler(this.buttonTvApply_Click);
            // 
            // checkBoxTvAutoDownload
            // 
            this.checkBoxTvAutoDownload.AutoSize = true;
            this.checkBoxTvAutoDownload.Location = new System.Drawing.Point(120, 104);
            this.checkBoxTvAutoDownload.Name = "checkBoxTvAutoDownload";
            this.checkBoxTvAutoDownload.Size = new System.Drawing.Size(100, 17);
            this.checkBoxTvAutoDownload.TabIndex = 8;
            this.checkBoxTvAutoDownload.Text = "Auto download";
            this.checkBoxTvAutoDownload.UseVisualStyleBackColor = true;
            // 
            // tabPagePunkbuster
            // 
            this.tabPagePunkbuster.AutoScroll = true;
            this.tabPagePunkbuster.Controls.Add(this.labelPunkbusterVersion);
            this.tabPagePunkbuster.Controls.Add(this.buttonEnablePunkbuster);
            this.tabPagePunkbuster.Controls.Add(this.panelPunkbusterSettings);
            this.tabPagePunkbuster.Controls.Add(this.groupBoxPunkbuster);
            this.tabPagePunkbuster.Location = new System.Drawing.Point(4, 22);
            this.tabPagePunkbuster.Name = "tabPagePunkbuster";
            this.tabPagePunkbuster.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePunkbuster.Size = new System.Drawing.Size(852, 567);
            this.tabPagePunkbuster.TabIndex = 11;
            this.tabPagePunkbuster.Text = "PunkBuster";
            this.tabPagePunkbuster.UseVisualStyleBackColor = true;
            // 
            // labelPunkbusterVersion
            // 
            this.labelPunkbusterVersion.Location = new System.Drawing.Point(12, 12);
            this.labelPunkbusterVersion.Name = "labelPunkbusterVersion";
            this.labelPunkbusterVersion.Size = new System.Drawing.Size(400, 13);
            this.labelPunkbusterVersion.TabIndex = 0;
            this.labelPunkbusterVersion.Text = "Punkbuster";
            // 
            // buttonEnablePunkbuster
            // 
            this.buttonEnablePunkbuster.Location = new System.Drawing.Point(424, 7);
            this.buttonEnablePunkbuster.Name = "buttonEnablePunkbuster";
            this.buttonEnablePunkbuster.Size = new System.Drawing.Size(130, 23);
            this.buttonEnablePunkbuster.TabIndex = 1;
            this.buttonEnablePunkbuster.Text = "Enable Punkbuster";
            this.buttonEnablePunkbuster.UseVisualStyleBackColor = true;
            this.buttonEnablePunkbuster.Click += new System.EventHandler(this.buttonEnablePunkbuster_Click);
            // 
            // panelPunkbusterSettings
            // 
            this.panelPunkbusterSettings.Controls.Add(this.groupBoxPbScreens);
            this.panelPunkbusterSettings.Controls.Add(this.groupBoxPbWeb);
            this.panelPunkbusterSettings.Controls.Add(this.labelPbSleep);
            this.panelPunkbusterSettings.Controls.Add(this.numericUpDownPbSleep);
            this.panelPunkbusterSettings.Controls.Add(this.buttonPbUpdate);
            this.panelPunkbusterSettings.Controls.Add(this.buttonWritePbCfg);
            this.panelPunkbusterSettings.Controls.Add(this.buttonPbRestart);
            this.panelPunkbusterSettings.Controls.Add(this.buttonPbScreenAll);
            this.panelPunkbusterSettings.Controls.Add(this.buttonPbClearBans);
            this.panelPunkbusterSettings.Location = new System.Drawing.Point(6, 36);
            this.panelPunkbusterSettings.Name = "panelPunkbusterSettings";
            this.panelPunkbusterSettings.Size = new System.Drawing.Size(410, 520);
            this.panelPunkbusterSettings.TabIndex = 2;
            // 
            // groupBoxPbScreens
            // 
            this.groupBoxPbScreens.Controls.Add(this.checkBoxAutoSS);
            this.groupBoxPbScreens.Controls.Add(this.labelPbAutoSsFrom);
            this.groupBoxPbScreens.Controls.Add(this.numericUpDownPbAutoSsFrom);
            this.groupBoxPbScreens.Controls.Add(this.labelPbAutoSsTo);
            this.groupBoxPbScreens.Controls.Add(this.numericUpDownPbAutoSsTo);
            this.groupBoxPbScreens.Controls.Add(this.labelPbSsWidth);
            this.groupBoxPbScreens.Controls.Add(this.numericUpDownPbSsWidth);
            this.groupBoxPbScreens.Controls.Add(this.labelPbSsHeight);
            this.groupBoxPbScreens.Controls.Add(this.numericUpDownPbSsHeight);
            this.groupBoxPbScreens.Controls.Add(this.labelPbXPct);
            this.groupBoxPbScreens.Controls.Add(this.numericUpDownPbXPct);
            this.groupBoxPbScreens.Controls.Add(this.labelPbSsYPct);
            this.groupBoxPbScreens.Controls.Add(this.numericUpDownPbSsYPct);
            this.groupBoxPbScreens.Controls.Add(this.labelPbSsSampleRate);
            this.groupBoxPbScreens.Controls.Add(this.numericUpDownPbSsSampleRate);
            this.groupBoxPbScreens.Controls.Add(this.labelPbSSHigh);
            this.groupBoxPbScreens.Controls.Add(this.numericUpDownPbSSHigh);
            this.groupBoxPbScreens.Location = new System.Drawing.Point(0, 0);
            this.groupBoxPbScreens.Name = "groupBoxPbScreens";
            this.groupBoxPbScreens.Size = new System.Drawing.Size(405, 160);
            this.groupBoxPbScreens.TabIndex = 0;
            this.groupBoxPbScreens.TabStop = false;
            this.groupBoxPbScreens.Text = "Screenshots";
            // 
            // checkBoxAutoSS
            // 
            this.checkBoxAutoSS.AutoSize = true;
            this.checkBoxAutoSS.Location = new System.Drawing.Point(12, 22);
            this.checkBoxAutoSS.Name = "checkBoxAutoSS";
            this.checkBoxAutoSS.Size = new System.Drawing.Size(119, 17);
            this.checkBoxAutoSS.TabIndex = 0;
            this.checkBoxAutoSS.Text = "Auto screenshots";
            this.checkBoxAutoSS.UseVisualStyleBackColor = true;
            // 
            // labelPbAutoSsFrom
            // 
            this.labelPbAutoSsFrom.AutoSize = true;
            this.labelPbAutoSsFrom.Location = new System.Drawing.Point(12, 52);
            this.labelPbAutoSsFrom.Name = "labelPbAutoSsFrom";
            this.labelPbAutoSsFrom.Size = new System.Drawing.Size(82, 13);
            this.labelPbAutoSsFrom.TabIndex = 1;
            this.labelPbAutoSsFrom.Text = "Auto from (s)";
            // 
            // numericUpDownPbAutoSsFrom
            // 
            this.numericUpDownPbAutoSsFrom.Location = new System.Drawing.Point(122, 50);
            this.numericUpDownPbAutoSsFrom.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDownPbAutoSsFrom.Name = "numericUpDownPbAutoSsFrom";
            this.numericUpDownPbAutoSsFrom.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownPbAutoSsFrom.TabIndex = 2;
            // 
            // labelPbAutoSsTo
            // 
            this.labelPbAutoSsTo.AutoSize = true;
            this.labelPbAutoSsTo.Location = new System.Drawing.Point(212, 52);
            this.labelPbAutoSsTo.Name = "labelPbAutoSsTo";
            this.labelPbAutoSsTo.Size = new System.Drawing.Size(70, 13);
            this.labelPbAutoSsTo.TabIndex = 3;
            this.labelPbAutoSsTo.Text = "Auto to (s)";
            // 
            // numericUpDownPbAutoSsTo
            // 
            this.numericUpDownPbAutoSsTo.Location = new System.Drawing.Point(322, 50);
            this.numericUpDownPbAutoSsTo.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDownPbAutoSsTo.Name = "numericUpDownPbAutoSsTo";
            this.numericUpDownPbAutoSsTo.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownPbAutoSsTo.TabIndex = 4;
            // 
            // labelPbSsWidth
            // 
            this.labelPbSsWidth.AutoSize = true;
            this.labelPbSsWidth.Location = new System.Drawing.Point(12, 78);
            this.labelPbSsWidth.Name = "labelPbSsWidth";
            this.labelPbSsWidth.Size = new System.Drawing.Size(33, 13);
            this.labelPbSsWidth.TabIndex = 5;
            this.labelPbSsWidth.Text = "Width";
            // 
            // numericUpDownPbSsWidth
            // 
            this.numericUpDownPbSsWidth.Location = new System.Drawing.Point(122, 76);
            this.numericUpDownPbSsWidth.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDownPbSsWidth.Name = "numericUpDownPbSsWidth";
            this.numericUpDownPbSsWidth.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownPbSsWidth.TabIndex = 6;
            // 
            // labelPbSsHeight
            // 
            this.labelPbSsHeight.AutoSize = true;
            this.labelPbSsHeight.Location = new System.Drawing.Point(212, 78);
            this.labelPbSsHeight.Name = "labelPbSsHeight";
            this.labelPbSsHeight.Size = new System.Drawing.Size(39, 13);
            this.labelPbSsHeight.TabIndex = 7;
            this.labelPbSsHeight.Text = "Height";
            // 
            // numericUpDownPbSsHeight
            // 
            this.numericUpDownPbSsHeight.Location = new System.Drawing.Point(322, 76);
            this.numericUpDownPbSsHeight.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDownPbSsHeight.Name = "numericUpDownPbSsHeight";
            this.numericUpDownPbSsHeight.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownPbSsHeight.TabIndex = 8;
            // 
            // labelPbXPct
            // 
            this.labelPbXPct.AutoSize = true;
            this.labelPbXPct.Location = new System.Drawing.Point(12, 104);
            this.labelPbXPct.Name = "labelPbXPct";
            this.labelPbXPct.Size = new System.Drawing.Size(57, 13);
            this.labelPbXPct.TabIndex = 9;
            this.labelPbXPct.Text = "X percent";
            // 
            // numericUpDownPbXPct
            // 
            this.numericUpDownPbXPct.Location = new System.Drawing.Point(122, 102);
            this.numericUpDownPbXPct.Name = "numericUpDownPbXPct";
            this.numericUpDownPbXPct.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownPbXPct.TabIndex = 10;
            // 
            // labelPbSsYPct
            // 
            this.labelPbSsYPct.AutoSize = true;
            this.labelPbSsYPct.Location = new System.Drawing.Point(212, 104);
            this.labelPbSsYPct.Name = "labelPbSsYPct";
            this.labelPbSsYPct.Size = new System.Drawing.Size(57, 13);
            this.labelPbSsYPct.TabIndex = 11;
            this.labelPbSsYPct.Text = "Y percent";
            // 
            // numericUpDownPbSsYPct
            // 
            this.numericUpDownPbSsYPct.Location = new System.Drawing.Point(322, 102);
            this.numericUpDownPbSsYPct.Name = "numericUpDownPbSsYPct";
            this.numericUpDownPbSsYPct.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownPbSsYPct.TabIndex = 12;
            // 
            // labelPbSsSampleRate
            // 
            this.labelPbSsSampleRate.AutoSize = true;
            this.labelPbSsSampleRate.Location = new System.Drawing.Point(12, 130);
            this.labelPbSsSampleRate.Name = "labelPbSsSampleRate";
            this.labelPbSsSampleRate.Size = new System.Drawing.Size(70, 13);
            this.labelPbSsSampleRate.TabIndex = 13;
            this.labelPbSsSampleRate.Text = "Sample rate";
            // 
            // numericUpDownPbSsSampleRate
            // 
            this.numericUpDownPbSsSampleRate.Location = new System.Drawing.Point(122, 128);
            this.numericUpDownPbSsSampleRate.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDownPbSsSampleRate.Name = "numericUpDownPbSsSampleRate";
            this.numericUpDownPbSsSampleRate.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownPbSsSampleRate.TabIndex = 14;
            // 
            // labelPbSSHigh
            // 
            this.labelPbSSHigh.AutoSize = true;
            this.labelPbSSHigh.Location = new System.Drawing.Point(212, 130);
            this.labelPbSSHigh.Name = "labelPbSSHigh";
            this.labelPbSSHigh.Size = new System.Drawing.Size(45, 13);
            this.labelPbSSHigh.TabIndex = 15;
            this.labelPbSSHigh.Text = "Ceiling";
            // 
            // numericUpDownPbSSHigh
            // 
            this.numericUpDownPbSSHigh.Location = new System.Drawing.Point(322, 128);
            this.numericUpDownPbSSHigh.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDownPbSSHigh.Name = "numericUpDownPbSSHigh";
            this.numericUpDownPbSSHigh.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownPbSSHigh.TabIndex = 16;
            // 
            // groupBoxPbWeb
            // 
            this.groupBoxPbWeb.Controls.Add(this.checkBoxPbWebinterface);
            this.groupBoxPbWeb.Controls.Add(this.labelPbPort);
            this.groupBoxPbWeb.Controls.Add(this.numericUpDownPbPort);
            this.groupBoxPbWeb.Controls.Add(this.labelPbIp);
            this.groupBoxPbWeb.Controls.Add(this.textBoxPbIp);
            this.groupBoxPbWeb.Controls.Add(this.buttonGetRconIP);
            this.groupBoxPbWeb.Controls.Add(this.checkBoxPbUseRcon);
            this.groupBoxPbWeb.Controls.Add(this.labelPbPassword);
            this.groupBoxPbWeb.Controls.Add(this.textBoxPbPassword);
            this.groupBoxPbWeb.Location = new System.Drawing.Point(0, 166);
            this.groupBoxPbWeb.Name = "groupBoxPbWeb";
            this.groupBoxPbWeb.Size = new System.Drawing.Size(405, 130);
            this.groupBoxPbWeb.TabIndex = 1;
            this.groupBoxPbWeb.TabStop = false;
            this.groupBoxPbWeb.Text = "Web interface";
            // 
            // checkBoxPbWebinterface
            // 
            this.checkBoxPbWebinterface.AutoSize = true;
            this.checkBoxPbWebinterface.Location = new System.Drawing.Point(12, 22);
            this.checkBoxPbWebinterface.Name = "checkBoxPbWebinterface";
            this.checkBoxPbWebinterface.Size = new System.Drawing.Size(100, 17);
            this.checkBoxPbWebinterface.TabIndex = 0;
            this.checkBoxPbWebinterface.Text = "Web interface";
            this.checkBoxPbWebinterface.UseVisualStyleBackColor = true;
            this.checkBoxPbWebinterface.CheckedChanged += new System.EventHandler(this.checkBoxPbWebinterface_CheckedChanged);
            // 
            // labelPbPort
            // 
            this.labelPbPort.AutoSize = true;
            this.labelPbPort.Location = new System.Drawing.Point(240, 24);
            this.labelPbPort.Name = "labelPbPort";
            this.labelPbPort.Size = new System.Drawing.Size(26, 13);
            this.labelPbPort.TabIndex = 1;
            this.labelPbPort.Text = "Port";
            // 
            // numericUpDownPbPort
            // 
            this.numericUpDownPbPort.Enabled = false;
            this.numericUpDownPbPort.Location = new System.Drawing.Point(290, 22);
            this.numericUpDownPbPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPbPort.Name = "numericUpDownPbPort";
            this.numericUpDownPbPort.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownPbPort.TabIndex = 2;
            // 
            // labelPbIp
            // 
            this.labelPbIp.AutoSize = true;
            this.labelPbIp.Location = new System.Drawing.Point(12, 52);
            this.labelPbIp.Name = "labelPbIp";
            this.labelPbIp.Size = new System.Drawing.Size(45, 13);
            this.labelPbIp.TabIndex = 3;
            this.labelPbIp.Text = "Address";
            // 
            // textBoxPbIp
            // 
            this.textBoxPbIp.Location = new System.Drawing.Point(142, 49);
            this.textBoxPbIp.Name = "textBoxPbIp";
            this.textBoxPbIp.Size = new System.Drawing.Size(150, 20);
            this.textBoxPbIp.TabIndex = 4;
            // 
            // buttonGetRconIP
            // 
            this.buttonGetRconIP.Location = new System.Drawing.Point(300, 47);
            this.buttonGetRconIP.Name = "buttonGetRconIP";
            this.buttonGetRconIP.Size = new System.Drawing.Size(90, 23);
            this.buttonGetRconIP.TabIndex = 5;
            this.buttonGetRconIP.Text = "Server IP";
            this.buttonGetRconIP.UseVisualStyleBackColor = true;
            this.buttonGetRconIP.Click += new System.EventHandler(this.buttonGetRconIP_Click);
            // 
            // checkBoxPbUseRcon
            // 
            this.checkBoxPbUseRcon.AutoSize = true;
            this.checkBoxPbUseRcon.Enabled = false;
            this.checkBoxPbUseRcon.Location = new System.Drawing.Point(12, 78);
            this.checkBoxPbUseRcon.Name = "checkBoxPbUseRcon";
            this.checkBoxPbUseRcon.Size = new System.Drawing.Size(125, 17);
            this.checkBoxPbUseRcon.TabIndex = 6;
            this.checkBoxPbUseRcon.Text = "Use rcon password";
            this.checkBoxPbUseRcon.UseVisualStyleBackColor = true;
            this.checkBoxPbUseRcon.CheckedChanged += new System.EventHandler(this.checkBoxPbUseRcon_CheckedChanged);
            // 
            // labelPbPassword
            // 
            this.labelPbPassword.AutoSize = true;
            this.labelPbPassword.Location = new System.Drawing.Point(12, 104);
            this.labelPbPassword.Name = "labelPbPassword";
            this.labelPbPassword.Size = new System.Drawing.Size(51, 13);
            this.labelPbPassword.TabIndex = 7;
            this.labelPbPassword.Text = "Password";
            // 
            // textBoxPbPassword
            // 
            this.textBoxPbPassword.Enabled = false;
            this.textBoxPbPassword.Location = new System.Drawing.Point(142, 101);
            this.textBoxPbPassword.Name = "textBoxPbPassword";
            this.textBoxPbPassword.Size = new System.Drawing.Size(150, 20);
            this.textBoxPbPassword.TabIndex = 8;
            // 
            // labelPbSleep
            // 
            this.labelPbSleep.AutoSize = true;
            this.labelPbSleep.Location = new System.Drawing.Point(12, 308);
            this.labelPbSleep.Name = "labelPbSleep";
            this.labelPbSleep.Size = new System.Drawing.Size(33, 13);
            this.labelPbSleep.TabIndex = 2;
            this.labelPbSleep.Text = "Sleep";
            // 
            // numericUpDownPbSleep
            // 
            this.numericUpDownPbSleep.Location = new System.Drawing.Point(142, 306);
            this.numericUpDownPbSleep.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDownPbSleep.Name = "numericUpDownPbSleep";
            this.numericUpDownPbSleep.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownPbSleep.TabIndex = 3;
            // 
            // buttonPbUpdate
            // 
            this.buttonPbUpdate.Location = new System.Drawing.Point(0, 340);
            this.buttonPbUpdate.Name = "buttonPbUpdate";
            this.buttonPbUpdate.Size = new System.Drawing.Size(110, 23);
            this.buttonPbUpdate.TabIndex = 4;
            this.buttonPbUpdate.Text = "PB update";
            this.buttonPbUpdate.UseVisualStyleBackColor = true;
            this.buttonPbUpdate.Click += new System.EventHandler(this.buttonPbUpdate_Click);
            // 
            // buttonWritePbCfg
            // 
            this.buttonWritePbCfg.Location = new System.Drawing.Point(118, 340);
            this.buttonWritePbCfg.Name = "buttonWritePbCfg";
            this.buttonWritePbCfg.Size = new System.Drawing.Size(110, 23);
            this.buttonWritePbCfg.TabIndex = 5;
            this.buttonWritePbCfg.Text = "Write pbsv.cfg";
            this.buttonWritePbCfg.UseVisualStyleBackColor = true;
            this.buttonWritePbCfg.Click += new System.EventHandler(this.buttonWritePbCfg_Click);
            // 
            // buttonPbRestart
            // 
            this.buttonPbRestart.Location = new System.Drawing.Point(236, 340);
            this.buttonPbRestart.Name = "buttonPbRestart";
            this.buttonPbRestart.Size = new System.Drawing.Size(110, 23);
            this.buttonPbRestart.TabIndex = 6;
            this.buttonPbRestart.Text = "Restart PB";
            this.buttonPbRestart.UseVisualStyleBackColor = true;
            this.buttonPbRestart.Click += new System.EventHandler(this.buttonPbRestart_Click);
            // 
            // buttonPbScreenAll
            // 
            this.buttonPbScreenAll.Location = new System.Drawing.Point(0, 369);
            this.buttonPbScreenAll.Name = "buttonPbScreenAll";
            this.buttonPbScreenAll.Size = new System.Drawing.Size(110, 23);
            this.buttonPbScreenAll.TabIndex = 7;
            this.buttonPbScreenAll.Text = "Screenshot all";
            this.buttonPbScreenAll.UseVisualStyleBackColor = true;
            this.buttonPbScreenAll.Click += new System.EventHandler(this.buttonPbScreenAll_Click);
            // 
            // buttonPbClearBans
            // 
            this.buttonPbClearBans.Location = new System.Drawing.Point(118, 369);
            this.buttonPbClearBans.Name = "buttonPbClearBans";
            this.buttonPbClearBans.Size = new System.Drawing.Size(110, 23);
            this.buttonPbClearBans.TabIndex = 8;
            this.buttonPbClearBans.Text = "Clear PB bans";
            this.buttonPbClearBans.UseVisualStyleBackColor = true;
            this.buttonPbClearBans.Click += new System.EventHandler(this.buttonPbClearBans_Click);
            // 
            // groupBoxPunkbuster
            // 
            this.groupBoxPunkbuster.Controls.Add(this.labelPunksBustedTitle);
            this.groupBoxPunkbuster.Controls.Add(this.labelPunksBusted);
            this.groupBoxPunkbuster.Controls.Add(this.buttonPunksBusted);
            this.groupBoxPunkbuster.Controls.Add(this.checkBoxPbAutoUpdateban);
            this.groupBoxPunkbuster.Controls.Add(this.buttonActivateUcon);
            this.groupBoxPunkbuster.Controls.Add(this.buttonUconGgc);
            this.groupBoxPunkbuster.Controls.Add(this.groupBoxUCon);
            this.groupBoxPunkbuster.Location = new System.Drawing.Point(424, 36);
            this.groupBoxPunkbuster.Name = "groupBoxPunkbuster";
            this.groupBoxPunkbuster.Size = new System.Drawing.Size(416, 420);
            this.groupBoxPunkbuster.TabIndex = 3;
            this.groupBoxPunkbuster.TabStop = false;
            this.groupBoxPunkbuster.Text = "Ucon and PunksBusted";
            // 
            // labelPunksBustedTitle
            // 
            this.labelPunksBustedTitle.AutoSize = true;
            this.labelPunksBustedTitle.Location = new System.Drawing.Point(12, 24);
            this.labelPunksBustedTitle.Name = "labelPunksBustedTitle";
            this.labelPunksBustedTitle.Size = new System.Drawing.Size(70, 13);
            this.labelPunksBustedTitle.TabIndex = 0;
            this.labelPunksBustedTitle.Text = "PunksBusted";
            // 
            // labelPunksBusted
            // 
            this.labelPunksBusted.Location = new System.Drawing.Point(100, 24);
            this.labelPunksBusted.Name = "labelPunksBusted";
            this.labelPunksBusted.Size = new System.Drawing.Size(150, 13);
            this.labelPunksBusted.TabIndex = 1;
            this.labelPunksBusted.Text = "not active";
            // 
            // buttonPunksBusted
            // 
            this.buttonPunksBusted.Location = new System.Drawing.Point(256, 19);
            this.buttonPunksBusted.Name = "buttonPunksBusted";
            this.buttonPunksBusted.Size = new System.Drawing.Size(150, 23);
            this.buttonPunksBusted.TabIndex = 2;
            this.buttonPunksBusted.Text = "Enable PunksBusted";
            this.buttonPunksBusted.UseVisualStyleBackColor = true;
            this.buttonPunksBusted.Click += new System.EventHandler(this.buttonPunksBusted_Click);
            // 
            // checkBoxPbAutoUpdateban
            // 
            this.checkBoxPbAutoUpdateban.AutoSize = true;
            this.checkBoxPbAutoUpdateban.Location = new System.Drawing.Point(12, 52);
            this.checkBoxPbAutoUpdateban.Name = "checkBoxPbAutoUpdateban";
            this.checkBoxPbAutoUpdateban.Size = new System.Drawing.Size(144, 17);
            this.checkBoxPbAutoUpdateban.TabIndex = 3;
            this.checkBoxPbAutoUpdateban.Text = "Auto update ban list";
            this.checkBoxPbAutoUpdateban.UseVisualStyleBackColor = true;
            // 
            // buttonActivateUcon
            // 
            this.buttonActivateUcon.Location = new System.Drawing.Point(12, 78);
            this.buttonActivateUcon.Name = "buttonActivateUcon";
            this.buttonActivateUcon.Size = new System.Drawing.Size(110, 23);
            this.buttonActivateUcon.TabIndex = 4;
            this.buttonActivateUcon.Text = "Activate Ucon";
            this.buttonActivateUcon.UseVisualStyleBackColor = true;
            this.buttonActivateUcon.Click += new System.EventHandler(this.buttonActivateUcon_Click);
            // 
            // buttonUconGgc
            // 
            this.buttonUconGgc.Location = new System.Drawing.Point(130, 78);
            this.buttonUconGgc.Name = "buttonUconGgc";
            this.buttonUconGgc.Size = new System.Drawing.Size(110, 23);
            this.buttonUconGgc.TabIndex = 5;
            this.buttonUconGgc.Text = "GGC support";
            this.buttonUconGgc.UseVisualStyleBackColor = true;
            this.buttonUconGgc.Click += new System.EventHandler(this.buttonUconGgc_Click);
            // 
            // groupBoxUCon
            // 
            this.groupBoxUCon.Controls.Add(this.listViewUCon);
            this.groupBoxUCon.Controls.Add(this.buttonUconNew);
            this.groupBoxUCon.Controls.Add(this.buttonUconEdit);
            this.groupBoxUCon.Controls.Add(this.buttonUconRemove);
            this.groupBoxUCon.Controls.Add(this.buttonUconClear);
            this.groupBoxUCon.Controls.Add(this.labelUconSessionLimit);
            this.groupBoxUCon.Controls.Add(this.numericUpDownUconSessionLimit);
            this.groupBoxUCon.Enabled = false;
            this.groupBoxUCon.Location = new System.Drawing.Point(12, 110);
            this.groupBoxUCon.Name = "groupBoxUCon";
            this.groupBoxUCon.Size = new System.Drawing.Size(392, 300);
            this.groupBoxUCon.TabIndex = 6;
            this.groupBoxUCon.TabStop = false;
            this.groupBoxUCon.Text = "Ucon";
            // 
            // listViewUCon
            // 
            this.listViewUCon.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderUconSlot,
            this.columnHeaderUconType,
            this.columnHeaderUconMask,
            this.columnHeaderUconName});
            this.listViewUCon.FullRowSelect = true;
            this.listViewUCon.HideSelection = false;
            this.listViewUCon.Location = new System.Drawing.Point(10, 20);
            this.listViewUCon.Name = "listViewUCon";
            this.listViewUCon.Size = new System.Drawing.Size(280, 240);
            this.listViewUCon.TabIndex = 0;
            this.listViewUCon.UseCompatibleStateImageBehavior = false;
            this.listViewUCon.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderUconSlot
            // 
            this.columnHeaderUconSlot.Text = "Slot";
            this.columnHeaderUconSlot.Width = 40;
            // 
            // columnHeaderUconType
            // 
            this.columnHeaderUconType.Text = "Type";
            this.columnHeaderUconType.Width = 40;
            // 
            // columnHeaderUconMask
            // 
            this.columnHeaderUconMask.Text = "Mask";
            this.columnHeaderUconMask.Width = 95;
            // 
            // columnHeaderUconName
            // 
            this.columnHeaderUconName.Text = "Name";
            this.columnHeaderUconName.Width = 100;
            // 
            // buttonUconNew
            // 
            this.buttonUconNew.Location = new System.Drawing.Point(298, 20);
            this.buttonUconNew.Name = "buttonUconNew";
            this.buttonUconNew.Size = new System.Drawing.Size(85, 23);
            this.buttonUconNew.TabIndex = 1;
            this.buttonUconNew.Text = "New";
            this.buttonUconNew.UseVisualStyleBackColor = true;
            this.buttonUconNew.Click += new System.EventHandler(this.buttonUconNew_Click);
            // 
            // buttonUconEdit
            // 
            this.buttonUconEdit.Location = new System.Drawing.Point(298, 49);
            this.buttonUconEdit.Name = "buttonUconEdit";
            this.buttonUconEdit.Size = new System.Drawing.Size(85, 23);
            this.buttonUconEdit.TabIndex = 2;
            this.buttonUconEdit.Text = "Edit";
            this.buttonUconEdit.UseVisualStyleBackColor = true;
            this.buttonUconEdit.Click += new System.EventHandler(this.buttonUconEdit_Click);
            // 
            // buttonUconRemove
            // 
            this.buttonUconRemove.Location = new System.Drawing.Point(298, 78);
            this.buttonUconRemove.Name = "buttonUconRemove";
            this.buttonUconRemove.Size = new System.Drawing.Size(85, 23);
            this.buttonUconRemove.TabIndex = 3;
            this.buttonUconRemove.Text = "Remove";
            this.buttonUconRemove.UseVisualStyleBackColor = true;
            this.buttonUconRemove.Click += new System.EventHandler(this.buttonUconRemove_Click);
            // 
            // buttonUconClear
            // 
            this.buttonUconClear.Location = new System.Drawing.Point(298, 107);
            this.buttonUconClear.Name = "buttonUconClear";
            this.buttonUconClear.Size = new System.Drawing.Size(85, 23);
            this.buttonUconClear.TabIndex = 4;
            this.buttonUconClear.Text = "Clear";
            this.buttonUconClear.UseVisualStyleBackColor = true;
            this.buttonUconClear.Click += new System.EventHandler(this.buttonUconClear_Click);
            // 
            // labelUconSessionLimit
            // 
            this.labelUconSessionLimit.AutoSize = true;
            this.labelUconSessionLimit.Location = new System.Drawing.Point(10, 272);
            this.labelUconSessionLimit.Name = "labelUconSessionLimit";
            this.labelUconSessionLimit.Size = new System.Drawing.Size(82, 13);
            this.labelUconSessionLimit.TabIndex = 5;
            this.labelUconSessionLimit.Text = "Session limit";
            // 
            // numericUpDownUconSessionLimit
            // 
            this.numericUpDownUconSessionLimit.Location = new System.Drawing.Point(110, 270);
            this.numericUpDownUconSessionLimit.Name = "numericUpDownUconSessionLimit";
            this.numericUpDownUconSessionLimit.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownUconSessionLimit.TabIndex = 6;
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelImageConnected,
            this.toolStripProgressBar,
            this.toolStripStatusLabelPing,
            this.toolStripStatusLabelHitch,
            this.toolStripStatusLabelUcon,
            this.toolStripStatusLabelHelp});
            this.statusStripMain.Location = new System.Drawing.Point(0, 618);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.ShowItemToolTips = true;
            this.statusStripMain.Size = new System.Drawing.Size(860, 22);
            this.statusStripMain.TabIndex = 1;
            // 
            // toolStripStatusLabelImageConnected
            // 
            this.toolStripStatusLabelImageConnected.Image = global::QuakeWarsPowerAdmin.Properties.Resources.disconnect;
            this.toolStripStatusLabelImageConnected.Name = "toolStripStatusLabelImageConnected";
            this.toolStripStatusLabelImageConnected.Size = new System.Drawing.Size(96, 17);
            this.toolStripStatusLabelImageConnected.Text = "Not Connected";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripStatusLabelPing
            // 
            this.toolStripStatusLabelPing.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabelPing.Name = "toolStripStatusLabelPing";
            this.toolStripStatusLabelPing.Size = new System.Drawing.Size(28, 17);
            this.toolStripStatusLabelPing.Text = "Ping";
            this.toolStripStatusLabelPing.ToolTipText = "Game server ping (ms) and its average";
            // 
            // toolStripStatusLabelHitch
            // 
            this.toolStripStatusLabelHitch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusLabelHitch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabelHitch.Name = "toolStripStatusLabelHitch";
            this.toolStripStatusLabelHitch.Size = new System.Drawing.Size(90, 17);
            this.toolStripStatusLabelHitch.Visible = false;
            this.toolStripStatusLabelHitch.MouseHover += new System.EventHandler(this.toolStripStatusLabelHitch_MouseHover);
            this.toolStripStatusLabelHitch.MouseLeave += new System.EventHandler(this.toolStripStatusLabelHitch_MouseLeave);
            // 
            // toolStripStatusLabelUcon
            // 
            this.toolStripStatusLabelUcon.Name = "toolStripStatusLabelUcon";
            this.toolStripStatusLabelUcon.Size = new System.Drawing.Size(50, 17);
            this.toolStripStatusLabelUcon.Text = "Ucon off";
            // 
            // toolStripStatusLabelHelp
            // 
            this.toolStripStatusLabelHelp.Name = "toolStripStatusLabelHelp";
            this.toolStripStatusLabelHelp.Size = new System.Drawing.Size(471, 17);
            this.toolStripStatusLabelHelp.Spring = true;
            this.toolStripStatusLabelHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripMain
            // 
            this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonFile,
            this.toolStripSplitButtonServer,
            this.toolStripDropDownButton2,
            this.toolStripSeparator1,
            this.toolStripLabelRefresh,
            this.toolStripLabelApply,
            this.toolStripButton1,
            this.toolStripSeparator2,
            this.toolStripButtonEditTextColors,
            this.toolStripDropDownButtonTools,
            this.toolStripDropDownButtonHelp});
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(860, 25);
            this.toolStripMain.TabIndex = 2;
            // 
            // toolStripDropDownButtonFile
            // 
            this.toolStripDropDownButtonFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.executeRemoteConfigToolStripMenuItem,
            this.executeLocalConfigToolStripMenuItem,
            this.writeRemoteConfigToolStripMenuItem,
            this.toolStripSeparatorFile1,
            this.disconnectToolStripMenuItem,
            this.toolStripSeparatorFile2,
            this.exitToolStripMenuItem});
            this.toolStripDropDownButtonFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonFile.Name = "toolStripDropDownButtonFile";
            this.toolStripDropDownButtonFile.Size = new System.Drawing.Size(38, 22);
            this.toolStripDropDownButtonFile.Text = "File";
            this.toolStripDropDownButtonFile.DropDownOpening += new System.EventHandler(this.toolStripDropDownButton3_DropDownOpening);
            // 
            // executeRemoteConfigToolStripMenuItem
            // 
            this.executeRemoteConfigToolStripMenuItem.Name = "executeRemoteConfigToolStripMenuItem";
            this.executeRemoteConfigToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.executeRemoteConfigToolStripMenuItem.Text = "Execute Remote Config";
            this.executeRemoteConfigToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.executeRemoteConfigToolStripMenuItem_DropDownItemClicked);
            // 
            // executeLocalConfigToolStripMenuItem
            // 
            this.executeLocalConfigToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findConfigToolStripMenuItem,
            this.toolStripSeparatorLocalConfig});
            this.executeLocalConfigToolStripMenuItem.Name = "executeLocalConfigToolStripMenuItem";
            this.executeLocalConfigToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.executeLocalConfigToolStripMenuItem.Text = "Execute Local Config";
            this.executeLocalConfigToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.executeLocalConfigToolStripMenuItem_DropDownItemClicked);
            // 
            // findConfigToolStripMenuItem
            // 
            this.findConfigToolStripMenuItem.Name = "findConfigToolStripMenuItem";
            this.findConfigToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.findConfigToolStripMenuItem.Text = "Find Config...";
            this.findConfigToolStripMenuItem.Click += new System.EventHandler(this.findConfigToolStripMenuItem_Click);
            // 
            // toolStripSeparatorLocalConfig
            // 
            this.toolStripSeparatorLocalConfig.Name = "toolStripSeparatorLocalConfig";
            this.toolStripSeparatorLocalConfig.Size = new System.Drawing.Size(149, 6);
            // 
            // writeRemoteConfigToolStripMenuItem
            // 
            this.writeRemoteConfigToolStripMenuItem.Name = "writeRemoteConfigToolStripMenuItem";
            this.writeRemoteConfigToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.writeRemoteConfigToolStripMenuItem.Text = "Write Remote Config...";
            this.writeRemoteConfigToolStripMenuItem.Click += new System.EventHandler(this.writeRemoteConfigToolStripMenuItem_Click);
            // 
            // toolStripSeparatorFile1
            // 
            this.toolStripSeparatorFile1.Name = "toolStripSeparatorFile1";
            this.toolStripSeparatorFile1.Size = new System.Drawing.Size(197, 6);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.disconnectToolStripMenuItem.Text = "Disconnect";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // toolStripSeparatorFile2
            // 
            this.toolStripSeparatorFile2.Name = "toolStripSeparatorFile2";
            this.toolStripSeparatorFile2.Size = new System.Drawing.Size(197, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripSplitButtonServer
            // 
            this.toolStripSplitButtonServer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButtonServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonServer.Name = "toolStripSplitButtonServer";
            this.toolStripSplitButtonServer.Size = new System.Drawing.Size(103, 22);
            this.toolStripSplitButtonServer.Text = "Server Profiles";
            this.toolStripSplitButtonServer.ToolTipText = "Edit server profiles, or pick a profile to connect";
            this.toolStripSplitButtonServer.ButtonClick += new System.EventHandler(this.toolStripSplitButton1_ButtonClick);
            this.toolStripSplitButtonServer.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripSplitButtonServer_DropDownItemClicked);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restartServerToolStripMenuItem,
            this.reloadServerToolStripMenuItem});
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(52, 22);
            this.toolStripDropDownButton2.Text = "Server";
            this.toolStripDropDownButton2.DropDownOpening += new System.EventHandler(this.toolStripDropDownButton2_DropDownOpening);
            // 
            // restartServerToolStripMenuItem
            // 
            this.restartServerToolStripMenuItem.Image = global::QuakeWarsPowerAdmin.Properties.Resources.server_lightning;
            this.restartServerToolStripMenuItem.Name = "restartServerToolStripMenuItem";
            this.restartServerToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.restartServerToolStripMenuItem.Text = "Restart Server";
            this.restartServerToolStripMenuItem.Click += new System.EventHandler(this.restartServerToolStripMenuItem_Click);
            // 
            // reloadServerToolStripMenuItem
            // 
            this.reloadServerToolStripMenuItem.Name = "reloadServerToolStripMenuItem";
            this.reloadServerToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.reloadServerToolStripMenuItem.Text = "Reload Server";
            this.reloadServerToolStripMenuItem.Click += new System.EventHandler(this.reloadServerToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 6);
            // 
            // toolStripLabelRefresh
            // 
            this.toolStripLabelRefresh.IsLink = true;
            this.toolStripLabelRefresh.Name = "toolStripLabelRefresh";
            this.toolStripLabelRefresh.Size = new System.Drawing.Size(46, 22);
            this.toolStripLabelRefresh.Text = "Refresh";
            this.toolStripLabelRefresh.ToolTipText = "Read all settings from the server";
            this.toolStripLabelRefresh.Click += new System.EventHandler(this.toolStripLabelRefresh_Click);
            // 
            // toolStripLabelApply
            // 
            this.toolStripLabelApply.IsLink = true;
            this.toolStripLabelApply.Name = "toolStripLabelApply";
            this.toolStripLabelApply.Size = new System.Drawing.Size(38, 22);
            this.toolStripLabelApply.Text = "Apply";
            this.toolStripLabelApply.ToolTipText = "Send the changed settings to the server";
            this.toolStripLabelApply.Click += new System.EventHandler(this.toolStripLabelApply_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(58, 22);
            this.toolStripButton1.Text = "Apply All";
            this.toolStripButton1.ToolTipText = "Send all settings to the server";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 6);
            // 
            // toolStripButtonEditTextColors
            // 
            this.toolStripButtonEditTextColors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonEditTextColors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEditTextColors.Name = "toolStripButtonEditTextColors";
            this.toolStripButtonEditTextColors.Size = new System.Drawing.Size(95, 22);
            this.toolStripButtonEditTextColors.Text = "Edit Text Colors";
            this.toolStripButtonEditTextColors.Visible = false;
            this.toolStripButtonEditTextColors.Click += new System.EventHandler(this.toolStripButtonEditTextColors_Click);
            // 
            // toolStripDropDownButtonTools
            // 
            this.toolStripDropDownButtonTools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.punkbusterUconToolStripMenuItem,
            this.iRCBotToolStripMenuItem,
            this.toolStripSeparatorTools,
            this.optionsToolStripMenuItem});
            this.toolStripDropDownButtonTools.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonTools.Name = "toolStripDropDownButtonTools";
            this.toolStripDropDownButtonTools.Size = new System.Drawing.Size(49, 22);
            this.toolStripDropDownButtonTools.Text = "Tools";
            // 
            // punkbusterUconToolStripMenuItem
            // 
            this.punkbusterUconToolStripMenuItem.Name = "punkbusterUconToolStripMenuItem";
            this.punkbusterUconToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.punkbusterUconToolStripMenuItem.Text = "Punkbuster Ucon...";
            this.punkbusterUconToolStripMenuItem.Click += new System.EventHandler(this.punkbusterUconToolStripMenuItem_Click);
            // 
            // iRCBotToolStripMenuItem
            // 
            this.iRCBotToolStripMenuItem.Name = "iRCBotToolStripMenuItem";
            this.iRCBotToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.iRCBotToolStripMenuItem.Text = "IRC Bot...";
            this.iRCBotToolStripMenuItem.Click += new System.EventHandler(this.iRCBotToolStripMenuItem_Click);
            // 
            // toolStripSeparatorTools
            // 
            this.toolStripSeparatorTools.Name = "toolStripSeparatorTools";
            this.toolStripSeparatorTools.Size = new System.Drawing.Size(173, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.optionsToolStripMenuItem.Text = "Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // toolStripDropDownButtonHelp
            // 
            this.toolStripDropDownButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.webToolStripMenuItem,
            this.toolStripSeparatorHelp,
            this.aboutToolStripMenuItem});
            this.toolStripDropDownButtonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonHelp.Name = "toolStripDropDownButtonHelp";
            this.toolStripDropDownButtonHelp.Size = new System.Drawing.Size(45, 22);
            this.toolStripDropDownButtonHelp.Text = "Help";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // webToolStripMenuItem
            // 
            this.webToolStripMenuItem.Name = "webToolStripMenuItem";
            this.webToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.webToolStripMenuItem.Text = "Homepage";
            this.webToolStripMenuItem.Click += new System.EventHandler(this.webToolStripMenuItem_Click);
            // 
            // toolStripSeparatorHelp
            // 
            this.toolStripSeparatorHelp.Name = "toolStripSeparatorHelp";
            this.toolStripSeparatorHelp.Size = new System.Drawing.Size(149, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolTipQuickHelp
            // 
            // 
            // backgroundWorkerPlayerUpdate
            // 
            this.backgroundWorkerPlayerUpdate.WorkerSupportsCancellation = true;
            this.backgroundWorkerPlayerUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPlayerUpdate_DoWork);
            this.backgroundWorkerPlayerUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPlayerUpdate_RunWorkerCompleted);
            // 
            // backgroundWorkerRefreshBots
            // 
            this.backgroundWorkerRefreshBots.WorkerSupportsCancellation = true;
            this.backgroundWorkerRefreshBots.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerRefreshBots_DoWork);
            this.backgroundWorkerRefreshBots.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerRefreshBots_RunWorkerCompleted);
            // 
            // backgroundWorkerAdvanced
            // 
            this.backgroundWorkerAdvanced.WorkerSupportsCancellation = true;
            this.backgroundWorkerAdvanced.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerRefreshAdvanced_DoWork);
            this.backgroundWorkerAdvanced.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerRefreshAdvanced_RunWorkerCompleted);
            // 
            // backgroundWorkerServer
            // 
            this.backgroundWorkerServer.WorkerSupportsCancellation = true;
            this.backgroundWorkerServer.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerServer_DoWork);
            this.backgroundWorkerServer.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerServer_RunWorkerCompleted);
            // 
            // backgroundWorkerAdvanced2
            // 
            this.backgroundWorkerAdvanced2.WorkerSupportsCancellation = true;
            this.backgroundWorkerAdvanced2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerAdvanced2_DoWork);
            this.backgroundWorkerAdvanced2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerAdvanced2_RunWorkerCompleted);
            // 
            // backgroundWorkerDisableCheat
            // 
            this.backgroundWorkerDisableCheat.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerDisableCheat_DoWork);
            // 
            // backgroundWorkerTV
            // 
            this.backgroundWorkerTV.WorkerSupportsCancellation = true;
            this.backgroundWorkerTV.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerTV_DoWork);
            this.backgroundWorkerTV.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerTV_RunWorkerCompleted);
            // 
            // backgroundWorkerCompetition
            // 
            this.backgroundWorkerCompetition.WorkerSupportsCancellation = true;
            this.backgroundWorkerCompetition.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCompetition_DoWork);
            this.backgroundWorkerCompetition.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCompetition_RunWorkerCompleted);
            // 
            // backgroundWorkerPro
            // 
            this.backgroundWorkerPro.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPro_DoWork);
            this.backgroundWorkerPro.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPro_RunWorkerCompleted);
            // 
            // backgroundWorkerMapUpdate
            // 
            this.backgroundWorkerMapUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerMapUpdate_DoWork);
            this.backgroundWorkerMapUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerMapUpdate_RunWorkerCompleted);
            // 
            // backgroundWorkerRefreshPunkbuster
            // 
            this.backgroundWorkerRefreshPunkbuster.WorkerSupportsCancellation = true;
            this.backgroundWorkerRefreshPunkbuster.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerRefreshPunkbuster_DoWork);
            this.backgroundWorkerRefreshPunkbuster.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerRefreshPunkbuster_RunWorkerCompleted);
            // 
            // backgroundWorkerServerRestart
            // 
            this.backgroundWorkerServerRestart.WorkerSupportsCancellation = true;
            this.backgroundWorkerServerRestart.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerServerRestart_DoWork);
            this.backgroundWorkerServerRestart.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerServerRestart_RunWorkerCompleted);
            // 
            // timerPlayerList
            // 
            this.timerPlayerList.Interval = 2000;
            this.timerPlayerList.Tick += new System.EventHandler(this.timerPlayerList_Tick);
            // 
            // timerPlayerListUpdate
            // 
            this.timerPlayerListUpdate.Interval = 10000;
            this.timerPlayerListUpdate.Tick += new System.EventHandler(this.timerPlayerListUpdate_Tick);
            // 
            // timerRefreshSettings
            // 
            this.timerRefreshSettings.Interval = 10;
            this.timerRefreshSettings.Tick += new System.EventHandler(this.timerRefreshSettings_Tick);
            // 
            // timerTimeleft
            // 
            this.timerTimeleft.Interval = 1000;
            this.timerTimeleft.Tick += new System.EventHandler(this.timerTimeleft_Tick);
            // 
            // timerIRC
            // 
            this.timerIRC.Interval = 200;
            this.timerIRC.Tick += new System.EventHandler(this.timerIRC_Tick);
            // 
            // timerConsole
            // 
            this.timerConsole.Enabled = true;
            this.timerConsole.Interval = 200;
            this.timerConsole.Tick += new System.EventHandler(this.timerConsole_Tick);
            // 
            // timerHitch
            // 
            this.timerHitch.Enabled = true;
            this.timerHitch.Interval = 1000;
            this.timerHitch.Tick += new System.EventHandler(this.timerHitch_Tick);
            // 
            // timerNextMap
            // 
            this.timerNextMap.Enabled = true;
            this.timerNextMap.Interval = 3000;
            this.timerNextMap.Tick += new System.EventHandler(this.timerNextMap_Tick);
            // 
            // openFileDialogLocalConfig
            // 
            this.openFileDialogLocalConfig.DefaultExt = "cfg";
            this.openFileDialogLocalConfig.Filter = "Config files (*.cfg)|*.cfg|All files (*.*)|*.*";
            this.openFileDialogLocalConfig.Title = "Execute local config";
            // 
            // contextMenuStripPlayerList
            // 
            this.contextMenuStripPlayerList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewOnlineStatsToolStripMenuItem,
            this.refreshOnlineStatsToolStripMenuItem,
            this.toolStripSeparatorPlayerList,
            this.copyNameToolStripMenuItem,
            this.copyNickToolStripMenuItem,
            this.copyAllToolStripMenuItem});
            this.contextMenuStripPlayerList.Name = "contextMenuStripPlayerList";
            this.contextMenuStripPlayerList.Size = new System.Drawing.Size(185, 120);
            // 
            // viewOnlineStatsToolStripMenuItem
            // 
            this.viewOnlineStatsToolStripMenuItem.Name = "viewOnlineStatsToolStripMenuItem";
            this.viewOnlineStatsToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.viewOnlineStatsToolStripMenuItem.Text = "View Online Stats";
            this.viewOnlineStatsToolStripMenuItem.Click += new System.EventHandler(this.viewOnlineStatsToolStripMenuItem_Click);
            // 
            // refreshOnlineStatsToolStripMenuItem
            // 
            this.refreshOnlineStatsToolStripMenuItem.Name = "refreshOnlineStatsToolStripMenuItem";
            this.refreshOnlineStatsToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.refreshOnlineStatsToolStripMenuItem.Text = "Refresh Online Stats";
            this.refreshOnlineStatsToolStripMenuItem.Click += new System.EventHandler(this.refreshOnlineStatsToolStripMenuItem_Click);
            // 
            // toolStripSeparatorPlayerList
            // 
            this.toolStripSeparatorPlayerList.Name = "toolStripSeparatorPlayerList";
            this.toolStripSeparatorPlayerList.Size = new System.Drawing.Size(181, 6);
            // 
            // copyNameToolStripMenuItem
            // 
            this.copyNameToolStripMenuItem.Name = "copyNameToolStripMenuItem";
            this.copyNameToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.copyNameToolStripMenuItem.Text = "Copy Name";
            this.copyNameToolStripMenuItem.Click += new System.EventHandler(this.copyNameToolStripMenuItem_Click);
            // 
            // copyNickToolStripMenuItem
            // 
            this.copyNickToolStripMenuItem.Name = "copyNickToolStripMenuItem";
            this.copyNickToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.copyNickToolStripMenuItem.Text = "Copy Nick";
            this.copyNickToolStripMenuItem.Click += new System.EventHandler(this.copyNickToolStripMenuItem_Click);
            // 
            // copyAllToolStripMenuItem
            // 
            this.copyAllToolStripMenuItem.Name = "copyAllToolStripMenuItem";
            this.copyAllToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.copyAllToolStripMenuItem.Text = "Copy All";
            this.copyAllToolStripMenuItem.Click += new System.EventHandler(this.copyAllToolStripMenuItem_Click);
            // 
            // contextMenuStripTextBox
            // 
            this.contextMenuStripTextBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editColToolStripMenuItem});
            this.contextMenuStripTextBox.Name = "contextMenuStripTextBox";
            this.contextMenuStripTextBox.Size = new System.Drawing.Size(153, 26);
            // 
            // editColToolStripMenuItem
            // 
            this.editColToolStripMenuItem.Name = "editColToolStripMenuItem";
            this.editColToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.editColToolStripMenuItem.Text = "Edit Colors...";
            this.editColToolStripMenuItem.Click += new System.EventHandler(this.editColToolStripMenuItem_Click);
            // 
            // FormEasyRemote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 640);
            this.Controls.Add(this.tabControlServer);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.toolStripMain);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "MainPosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::QuakeWarsPowerAdmin.Properties.Settings.Default.MainPosition;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "FormEasyRemote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "QuakeWars Power Admin";
            this.Activated += new System.EventHandler(this.FormEasyRemote_Activated);
            this.Deactivate += new System.EventHandler(this.FormEasyRemote_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEasyRemote_FormClosing);
            this.Load += new System.EventHandler(this.FormEasyRemote_Load);
            this.LocationChanged += new System.EventHandler(this.FormEasyRemote_LocationChanged);
            this.tabControlServer.ResumeLayout(false);
            this.tabPageServer.ResumeLayout(false);
            this.tabPageServer.PerformLayout();
            this.groupBoxServerSettings.ResumeLayout(false);
            this.groupBoxServerSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxplayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinPlayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrivateSlots)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimelimit)).EndInit();
            this.groupBoxMotd.ResumeLayout(false);
            this.groupBoxMotd.PerformLayout();
            this.groupBoxServerInfo.ResumeLayout(false);
            this.groupBoxServerInfo.PerformLayout();
            this.groupBoxServerStatus.ResumeLayout(false);
            this.groupBoxServerStatus.PerformLayout();
            this.groupBoxDemos.ResumeLayout(false);
            this.groupBoxDemos.PerformLayout();
            this.tabPageAdvanced.ResumeLayout(false);
            this.tabPageAdvanced.PerformLayout();
            this.groupBoxGameplay.ResumeLayout(false);
            this.groupBoxGameplay.PerformLayout();
            this.groupBoxComplaints.ResumeLayout(false);
            this.groupBoxComplaints.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownComplaintLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUniqueComplaintLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWarningLimit)).EndInit();
            this.groupBoxMatchStart.ResumeLayout(false);
            this.groupBoxMatchStart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownReadyPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoReadyPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoReadyWait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWarmupLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownReviewPause)).EndInit();
            this.groupBoxVoting.ResumeLayout(false);
            this.groupBoxVoting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVotePercent)).EndInit();
            this.tabPageBots.ResumeLayout(false);
            this.tabPageBots.PerformLayout();
            this.panelBots.ResumeLayout(false);
            this.panelBots.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBots)).EndInit();
            this.panelBotsAdd.ResumeLayout(false);
            this.panelBotsAdd.PerformLayout();
            this.tabPagePlayers.ResumeLayout(false);
            this.tabPagePlayers.PerformLayout();
            this.groupBoxGameInfo.ResumeLayout(false);
            this.groupBoxGameInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPlayer)).EndInit();
            this.groupBoxMatch.ResumeLayout(false);
            this.groupBoxMatch.PerformLayout();
            this.groupBoxPlayerActions.ResumeLayout(false);
            this.groupBoxPlayerActions.PerformLayout();
            this.groupBoxTeams.ResumeLayout(false);
            this.groupBoxTeams.PerformLayout();
            this.groupBoxPbPlayer.ResumeLayout(false);
            this.groupBoxPbPlayer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbKickLen)).EndInit();
            this.groupBoxBans.ResumeLayout(false);
            this.groupBoxBans.PerformLayout();
            this.tabPageMaps.ResumeLayout(false);
            this.tabPageMaps.PerformLayout();
            this.tabPageAdvanced2.ResumeLayout(false);
            this.tabPageAdvanced2.PerformLayout();
            this.groupBoxAdvanced2.ResumeLayout(false);
            this.groupBoxAdvanced2.PerformLayout();
            this.groupBoxTimes.ResumeLayout(false);
            this.groupBoxTimes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVoteWait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeoutToSpec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSpectateTime)).EndInit();
            this.tabPageConsole.ResumeLayout(false);
            this.tabPageConsole.PerformLayout();
            this.tabPageCompetition.ResumeLayout(false);
            this.tabPageCompetition.PerformLayout();
            this.panelCompetition.ResumeLayout(false);
            this.panelCompetition.PerformLayout();
            this.groupBoxCompetition.ResumeLayout(false);
            this.groupBoxCompetition.PerformLayout();
            this.tabPagePro.ResumeLayout(false);
            this.tabPagePro.PerformLayout();
            this.panelPro.ResumeLayout(false);
            this.panelPro.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paNumericUpDown3)).EndInit();
            this.tabPageDownload.ResumeLayout(false);
            this.tabPageDownload.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDlGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDlPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDlPort)).EndInit();
            this.tabPageTV.ResumeLayout(false);
            this.tabPageTV.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTvPort)).EndInit();
            this.panelTV.ResumeLayout(false);
            this.panelTV.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTvMaxViewer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTvPrivateViewer)).EndInit();
            this.groupBoxTvRelay.ResumeLayout(false);
            this.groupBoxTvRelay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTvDelay)).EndInit();
            this.tabPagePunkbuster.ResumeLayout(false);
            this.tabPagePunkbuster.PerformLayout();
            this.panelPunkbusterSettings.ResumeLayout(false);
            this.panelPunkbusterSettings.PerformLayout();
            this.groupBoxPbScreens.ResumeLayout(false);
            this.groupBoxPbScreens.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbAutoSsFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbAutoSsTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbSsWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbSsHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbXPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbSsYPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbSsSampleRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbSSHigh)).EndInit();
            this.groupBoxPbWeb.ResumeLayout(false);
            this.groupBoxPbWeb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPbSleep)).EndInit();
            this.groupBoxPunkbuster.ResumeLayout(false);
            this.groupBoxPunkbuster.PerformLayout();
            this.groupBoxUCon.ResumeLayout(false);
            this.groupBoxUCon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUconSessionLimit)).EndInit();
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.contextMenuStripPlayerList.ResumeLayout(false);
            this.contextMenuStripTextBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlServer;
        private System.Windows.Forms.TabPage tabPageServer;
        private System.Windows.Forms.GroupBox groupBoxServerSettings;
        private System.Windows.Forms.Label labelServername;
        private System.Windows.Forms.TextBox textBoxServername;
        private System.Windows.Forms.Label labelMaxplayers;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxplayers;
        private System.Windows.Forms.Label labelMinPlayers;
        private System.Windows.Forms.NumericUpDown numericUpDownMinPlayers;
        private System.Windows.Forms.Label labelPrivateSlots;
        private System.Windows.Forms.NumericUpDown numericUpDownPrivateSlots;
        private System.Windows.Forms.Label labelTimelimit;
        private System.Windows.Forms.NumericUpDown numericUpDownTimelimit;
        private System.Windows.Forms.CheckBox checkBoxUsePW;
        private System.Windows.Forms.TextBox textBoxPass;
        private System.Windows.Forms.Label labelPrivatePass;
        private System.Windows.Forms.TextBox textBoxPrivatePass;
        private System.Windows.Forms.CheckBox checkBoxPure;
        private System.Windows.Forms.RadioButton radioButtonInternet;
        private System.Windows.Forms.RadioButton radioButtonLan;
        private System.Windows.Forms.GroupBox groupBoxMotd;
        private System.Windows.Forms.TextBox textBoxMotd1;
        private System.Windows.Forms.TextBox textBoxMotd2;
        private System.Windows.Forms.TextBox textBoxMotd3;
        private System.Windows.Forms.TextBox textBoxMotd4;
        private System.Windows.Forms.GroupBox groupBoxServerInfo;
        private System.Windows.Forms.Label labelAdminName;
        private System.Windows.Forms.TextBox textBoxAdminName;
        private System.Windows.Forms.Label labelEMail;
        private System.Windows.Forms.TextBox textBoxEMail;
        private System.Windows.Forms.Label labelIRC;
        private System.Windows.Forms.TextBox textBoxIRC;
        private System.Windows.Forms.Label labelWebsite;
        private System.Windows.Forms.TextBox textBoxWebsite;
        private System.Windows.Forms.GroupBox groupBoxServerStatus;
        private System.Windows.Forms.Label labelServerVersion;
        private System.Windows.Forms.Button buttonTestRcon;
        private System.Windows.Forms.Button buttonStopServer;
        private System.Windows.Forms.GroupBox groupBoxDemos;
        private System.Windows.Forms.Label labelDemo;
        private System.Windows.Forms.TextBox textBoxDemo;
        private System.Windows.Forms.Button buttonRecordDemo;
        private System.Windows.Forms.Button buttonStopDemo;
        private System.Windows.Forms.Button buttonStartClientDemos;
        private System.Windows.Forms.TabPage tabPageAdvanced;
        private System.Windows.Forms.GroupBox groupBoxGameplay;
        private System.Windows.Forms.CheckBox checkBoxAutoteam;
        private System.Windows.Forms.CheckBox checkBoxSpectrators;
        private System.Windows.Forms.CheckBox checkBoxWarmupDamage;
        private System.Windows.Forms.CheckBox checkBoxTeamDamage;
        private System.Windows.Forms.CheckBox checkBoxProficiency;
        private System.Windows.Forms.CheckBox checkBoxSaveXP;
        private System.Windows.Forms.CheckBox checkBoxAllowLateJoin;
        private System.Windows.Forms.CheckBox checkBoxExecMapCfg;
        private System.Windows.Forms.CheckBox checkBoxReviewReady;
        private System.Windows.Forms.CheckBox checkBoxMuteSpectators;
        private System.Windows.Forms.CheckBox checkBoxDisableGlobalChat;
        private System.Windows.Forms.CheckBox checkBoxDisableVoting;
        private System.Windows.Forms.GroupBox groupBoxComplaints;
        private System.Windows.Forms.CheckBox checkBoxComplaintCharge;
        private System.Windows.Forms.CheckBox checkBoxComplaintExplosives;
        private System.Windows.Forms.CheckBox checkBoxComplaintFireSupport;
        private System.Windows.Forms.CheckBox checkBoxComplaintVehicles;
        private System.Windows.Forms.Label labelComplaintLimit;
        private System.Windows.Forms.NumericUpDown numericUpDownComplaintLimit;
        private System.Windows.Forms.Label labelUniqueComplaintLimit;
        private System.Windows.Forms.NumericUpDown numericUpDownUniqueComplaintLimit;
        private System.Windows.Forms.Label labelWarningLimit;
        private System.Windows.Forms.NumericUpDown numericUpDownWarningLimit;
        private System.Windows.Forms.GroupBox groupBoxMatchStart;
        private System.Windows.Forms.Label labelReadyPercent;
        private System.Windows.Forms.NumericUpDown numericUpDownReadyPercent;
        private System.Windows.Forms.Label labelAutoReadyPercent;
        private System.Windows.Forms.NumericUpDown numericUpDownAutoReadyPercent;
        private System.Windows.Forms.Label labelAutoReadyWait;
        private System.Windows.Forms.NumericUpDown numericUpDownAutoReadyWait;
        private System.Windows.Forms.Label labelWarmupLength;
        private System.Windows.Forms.NumericUpDown numericUpDownWarmupLength;
        private System.Windows.Forms.Label labelReviewPause;
        private System.Windows.Forms.NumericUpDown numericUpDownReviewPause;
        private System.Windows.Forms.GroupBox groupBoxVoting;
        private System.Windows.Forms.Label labelVotePercent;
        private System.Windows.Forms.NumericUpDown numericUpDownVotePercent;
        private System.Windows.Forms.TabPage tabPageBots;
        private System.Windows.Forms.Panel panelBots;
        private System.Windows.Forms.Label labelBotMin;
        private QuakeWarsPowerAdmin.PANumericUpDown numericUpDownBots;
        private System.Windows.Forms.CheckBox checkBoxBotsManual;
        private System.Windows.Forms.Label labelBotSkill;
        private QuakeWarsPowerAdmin.PAComboBox comboBoxBotSkill;
        private System.Windows.Forms.Label labelBotTacticalSkill;
        private QuakeWarsPowerAdmin.PAComboBox comboBoxBotTacticalSkill;
        private System.Windows.Forms.Label labelBotWeaponSkill;
        private QuakeWarsPowerAdmin.PAComboBox comboBoxBotWeaponSkill;
        private System.Windows.Forms.Panel panelBotsAdd;
        private System.Windows.Forms.Label labelBotRace;
        private System.Windows.Forms.ComboBox comboBoxBotRace;
        private System.Windows.Forms.Label labelBotClass;
        private System.Windows.Forms.ComboBox comboBoxBotClass;
        private System.Windows.Forms.Button buttonAddBot;
        private System.Windows.Forms.Button buttonKickAllBots;
        private System.Windows.Forms.TabPage tabPagePlayers;
        private System.Windows.Forms.GroupBox groupBoxGameInfo;
        private System.Windows.Forms.Label labelMapCurrent;
        private System.Windows.Forms.Label labelMapRule;
        private System.Windows.Forms.Label labelMapGameState;
        private System.Windows.Forms.Label labelMapTimeleft;
        private System.Windows.Forms.Label labelMapNext;
        private System.Windows.Forms.Label labelMapCampaign;
        private System.Windows.Forms.Label labelPlayerCount;
        private System.Windows.Forms.Label labelTvClients;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPlayerNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPlayerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPlayerPing;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPlayerTeam;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPlayerType;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPlayerXP;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPlayerKills;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPlayerDeath;
        private System.Windows.Forms.GroupBox groupBoxMatch;
        private System.Windows.Forms.Button buttonUpdatePlayers;
        private System.Windows.Forms.Button buttonStartMatch;
        private System.Windows.Forms.Button buttonNextMap;
        private System.Windows.Forms.Button buttonPause;
        private System.Windows.Forms.Button buttonUnPause;
        private System.Windows.Forms.Button buttonRestartMap;
        private System.Windows.Forms.GroupBox groupBoxPlayerActions;
        private System.Windows.Forms.Button buttonKick;
        private System.Windows.Forms.Button buttonBanPlayer;
        private System.Windows.Forms.Button buttonWarnPlayer;
        private System.Windows.Forms.Button buttonMutePlayer;
        private System.Windows.Forms.Button buttonUnmuteChat;
        private System.Windows.Forms.Button buttonMuteVoip;
        private System.Windows.Forms.Button buttonUnmuteVoip;
        private System.Windows.Forms.Button buttonTeamChange;
        private System.Windows.Forms.Button buttonMakeGDF;
        private System.Windows.Forms.Button buttonMakeStrogg;
        private System.Windows.Forms.ComboBox comboBoxGroup;
        private System.Windows.Forms.Button buttonGroup;
        private System.Windows.Forms.GroupBox groupBoxTeams;
        private System.Windows.Forms.Button buttonShuffleTeams;
        private System.Windows.Forms.GroupBox groupBoxPbPlayer;
        private System.Windows.Forms.Label labelPbReason;
        private System.Windows.Forms.Label labelPbKickLen;
        private System.Windows.Forms.Button buttonPbKick;
        private System.Windows.Forms.Button buttonPbBan;
        private System.Windows.Forms.Button buttonPbSS;
        private System.Windows.Forms.GroupBox groupBoxBans;
        private System.Windows.Forms.ComboBox comboBoxUnban;
        private System.Windows.Forms.Button buttonUnban;
        private System.Windows.Forms.TabPage tabPageMaps;
        private System.Windows.Forms.Label labelMapsRule;
        private System.Windows.Forms.Button buttonRefreshMaps;
        private System.Windows.Forms.Label labelMaps;
        private System.Windows.Forms.Button buttonAddMaps;
        private System.Windows.Forms.Button buttonRemoveMaps;
        private System.Windows.Forms.Button buttonUpCycle;
        private System.Windows.Forms.Button buttonDownCycle;
        private System.Windows.Forms.Label labelMapCycle;
        private System.Windows.Forms.Button buttonChangeMap;
        private System.Windows.Forms.Button buttonSetNextmap;
        private System.Windows.Forms.Button buttonSaveCycle;
        private System.Windows.Forms.Button buttonMapcycleActivate;
        private System.Windows.Forms.TabPage tabPageAdvanced2;
        private System.Windows.Forms.GroupBox groupBoxAdvanced2;
        private System.Windows.Forms.CheckBox checkBoxAdminStart;
        private System.Windows.Forms.CheckBox checkBoxStopWatchMode;
        private System.Windows.Forms.CheckBox checkBoxDisableVehicles;
        private System.Windows.Forms.CheckBox checkBoxMaskDestruction;
        private System.Windows.Forms.CheckBox checkBoxConstraintKick;
        private System.Windows.Forms.CheckBox checkBoxAllowServerMod;
        private System.Windows.Forms.CheckBox checkBoxDisableVoIP;
        private System.Windows.Forms.GroupBox groupBoxTimes;
        private System.Windows.Forms.Label labelVoteWait;
        private System.Windows.Forms.NumericUpDown numericUpDownVoteWait;
        private System.Windows.Forms.Label labelTimeoutToSpec;
        private System.Windows.Forms.NumericUpDown numericUpDownTimeoutToSpec;
        private System.Windows.Forms.Label labelMaxSpectateTime;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxSpectateTime;
        private System.Windows.Forms.TabPage tabPageConsole;
        private System.Windows.Forms.RichTextBox richTextBoxConsole;
        private System.Windows.Forms.ComboBox comboBoxConsole;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.Button buttonConsoleSay;
        private System.Windows.Forms.TabPage tabPageCompetition;
        private System.Windows.Forms.Panel panelCompetition;
        private System.Windows.Forms.GroupBox groupBoxCompetition;
        private System.Windows.Forms.Label labelCompetitionInfo;
        private System.Windows.Forms.TabPage tabPagePro;
        private System.Windows.Forms.Label labelProVersion;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label labelVehicleMode;
        private QuakeWarsPowerAdmin.PAComboBox paComboBox1;
        private System.Windows.Forms.Label label33;
        private QuakeWarsPowerAdmin.PANumericUpDown paNumericUpDown3;
        private QuakeWarsPowerAdmin.PACheckbox paCheckbox1;
        private QuakeWarsPowerAdmin.PACheckbox paCheckbox2;
        private QuakeWarsPowerAdmin.PACheckbox paCheckbox3;
        private QuakeWarsPowerAdmin.PACheckbox paCheckbox4;
        private QuakeWarsPowerAdmin.PACheckbox paCheckbox5;
        private QuakeWarsPowerAdmin.PACheckbox paCheckbox6;
        private QuakeWarsPowerAdmin.PACheckbox paCheckbox7;
        private System.Windows.Forms.TabPage tabPageDownload;
        private System.Windows.Forms.Label labelServerDownload;
        private System.Windows.Forms.ComboBox comboBoxServerDownload;
        private System.Windows.Forms.Label labelDownloadURL;
        private System.Windows.Forms.TextBox textBoxDownloadURL;
        private System.Windows.Forms.Button buttonDlUrlDefault;
        private System.Windows.Forms.Label labelRedirectURL;
        private System.Windows.Forms.TextBox textBoxRedirectURL;
        private System.Windows.Forms.CheckBox checkBoxDownloadTable;
        private System.Windows.Forms.Label labelDlGlobal;
        private System.Windows.Forms.NumericUpDown numericUpDownDlGlobal;
        private System.Windows.Forms.Label labelDlPlayer;
        private System.Windows.Forms.NumericUpDown numericUpDownDlPlayer;
        private System.Windows.Forms.Label labelDlPort;
        private System.Windows.Forms.NumericUpDown numericUpDownDlPort;
        private System.Windows.Forms.Button buttonDlPort;
        private System.Windows.Forms.Button buttonDlTest;
        private System.Windows.Forms.Label labelDlTest;
        private System.Windows.Forms.TabPage tabPageTV;
        private System.Windows.Forms.Label labelETQWTV;
        private System.Windows.Forms.Button buttonTvEnable;
        private System.Windows.Forms.Label labelTvPort;
        private System.Windows.Forms.NumericUpDown numericUpDownTvPort;
        private System.Windows.Forms.Button buttonTvEdit;
        private System.Windows.Forms.Button buttonTvTest;
        private System.Windows.Forms.Label labelTvTest;
        private System.Windows.Forms.Label labelTvRepeaterPw;
        private System.Windows.Forms.TextBox textBoxTvRepeaterPw;
        private System.Windows.Forms.Panel panelTV;
        private System.Windows.Forms.Label labelTvName;
        private System.Windows.Forms.TextBox textBoxTvName;
        private System.Windows.Forms.Label labelTvMaxViewer;
        private System.Windows.Forms.NumericUpDown numericUpDownTvMaxViewer;
        private System.Windows.Forms.Label labelTvPrivateViewer;
        private System.Windows.Forms.NumericUpDown numericUpDownTvPrivateViewer;
        private System.Windows.Forms.CheckBox checkBoxTvUseViewerPass;
        private System.Windows.Forms.Label labelTVPassword;
        private System.Windows.Forms.TextBox textBoxTVPassword;
        private System.Windows.Forms.Label labelTvPrivatePassword;
        private System.Windows.Forms.TextBox textBoxTvPrivatePassword;
        private System.Windows.Forms.CheckBox checkBoxTvNoChat;
        private System.Windows.Forms.Label labelTvClientList;
        private System.Windows.Forms.ListView listViewTVClients;
        private System.Windows.Forms.Button buttonTvListClients;
        private System.Windows.Forms.Button buttonTvKickClients;
        private System.Windows.Forms.GroupBox groupBoxTvRelay;
        private System.Windows.Forms.Label labelTvServer;
        private System.Windows.Forms.TextBox textBoxTvServer;
        private System.Windows.Forms.Button buttonTvConnect;
        private System.Windows.Forms.Label labelTvConnectPassword;
        private System.Windows.Forms.TextBox textBoxTvConnectPassword;
        private System.Windows.Forms.Label labelTvDelay;
        private System.Windows.Forms.NumericUpDown numericUpDownTvDelay;
        private System.Windows.Forms.Button buttonTvApply;
        private System.Windows.Forms.CheckBox checkBoxTvAutoDownload;
        private System.Windows.Forms.TabPage tabPagePunkbuster;
        internal System.Windows.Forms.Label labelPunkbusterVersion;
        private System.Windows.Forms.Button buttonEnablePunkbuster;
        private System.Windows.Forms.Panel panelPunkbusterSettings;
        private System.Windows.Forms.GroupBox groupBoxPbScreens;
        private System.Windows.Forms.CheckBox checkBoxAutoSS;
        private System.Windows.Forms.Label labelPbAutoSsFrom;
        private System.Windows.Forms.NumericUpDown numericUpDownPbAutoSsFrom;
        private System.Windows.Forms.Label labelPbAutoSsTo;
        private System.Windows.Forms.NumericUpDown numericUpDownPbAutoSsTo;
        private System.Windows.Forms.Label labelPbSsWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownPbSsWidth;
        private System.Windows.Forms.Label labelPbSsHeight;
        private System.Windows.Forms.NumericUpDown numericUpDownPbSsHeight;
        private System.Windows.Forms.Label labelPbXPct;
        private System.Windows.Forms.NumericUpDown numericUpDownPbXPct;
        private System.Windows.Forms.Label labelPbSsYPct;
        private System.Windows.Forms.NumericUpDown numericUpDownPbSsYPct;
        private System.Windows.Forms.Label labelPbSsSampleRate;
        private System.Windows.Forms.NumericUpDown numericUpDownPbSsSampleRate;
        private System.Windows.Forms.Label labelPbSSHigh;
        private System.Windows.Forms.NumericUpDown numericUpDownPbSSHigh;
        private System.Windows.Forms.GroupBox groupBoxPbWeb;
        private System.Windows.Forms.CheckBox checkBoxPbWebinterface;
        private System.Windows.Forms.Label labelPbPort;
        private System.Windows.Forms.NumericUpDown numericUpDownPbPort;
        private System.Windows.Forms.Label labelPbIp;
        private System.Windows.Forms.TextBox textBoxPbIp;
        private System.Windows.Forms.Button buttonGetRconIP;
        private System.Windows.Forms.CheckBox checkBoxPbUseRcon;
        private System.Windows.Forms.Label labelPbPassword;
        private System.Windows.Forms.TextBox textBoxPbPassword;
        private System.Windows.Forms.Label labelPbSleep;
        private System.Windows.Forms.NumericUpDown numericUpDownPbSleep;
        private System.Windows.Forms.Button buttonPbUpdate;
        private System.Windows.Forms.Button buttonWritePbCfg;
        private System.Windows.Forms.Button buttonPbRestart;
        private System.Windows.Forms.Button buttonPbScreenAll;
        private System.Windows.Forms.Button buttonPbClearBans;
        private System.Windows.Forms.GroupBox groupBoxPunkbuster;
        private System.Windows.Forms.Label labelPunksBustedTitle;
        private System.Windows.Forms.Label labelPunksBusted;
        private System.Windows.Forms.Button buttonPunksBusted;
        private System.Windows.Forms.CheckBox checkBoxPbAutoUpdateban;
        private System.Windows.Forms.Button buttonActivateUcon;
        private System.Windows.Forms.Button buttonUconGgc;
        private System.Windows.Forms.GroupBox groupBoxUCon;
        internal System.Windows.Forms.ListView listViewUCon;
        private System.Windows.Forms.ColumnHeader columnHeaderUconSlot;
        private System.Windows.Forms.ColumnHeader columnHeaderUconType;
        private System.Windows.Forms.ColumnHeader columnHeaderUconMask;
        private System.Windows.Forms.ColumnHeader columnHeaderUconName;
        private System.Windows.Forms.Button buttonUconNew;
        private System.Windows.Forms.Button buttonUconEdit;
        private System.Windows.Forms.Button buttonUconRemove;
        private System.Windows.Forms.Button buttonUconClear;
        private System.Windows.Forms.Label labelUconSessionLimit;
        private System.Windows.Forms.NumericUpDown numericUpDownUconSessionLimit;
        private System.Windows.Forms.StatusStrip statusStripMain;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelHitch;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUcon;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelHelp;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonFile;
        private System.Windows.Forms.ToolStripMenuItem findConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorLocalConfig;
        private System.Windows.Forms.ToolStripMenuItem writeRemoteConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFile1;
        private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFile2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonServer;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem restartServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabelRefresh;
        private System.Windows.Forms.ToolStripLabel toolStripLabelApply;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonEditTextColors;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonTools;
        private System.Windows.Forms.ToolStripMenuItem punkbusterUconToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iRCBotToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorTools;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonHelp;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorHelp;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        internal System.Windows.Forms.ToolTip toolTipQuickHelp;
        private System.ComponentModel.BackgroundWorker backgroundWorkerMapUpdate;
        private System.ComponentModel.BackgroundWorker backgroundWorkerRefreshPunkbuster;
        private System.ComponentModel.BackgroundWorker backgroundWorkerServerRestart;
        private System.Windows.Forms.Timer timerTimeleft;
        internal System.Windows.Forms.Timer timerIRC;
        private System.Windows.Forms.Timer timerConsole;
        private System.Windows.Forms.Timer timerHitch;
        private System.Windows.Forms.Timer timerNextMap;
        private System.Windows.Forms.OpenFileDialog openFileDialogLocalConfig;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPlayerList;
        private System.Windows.Forms.ToolStripMenuItem viewOnlineStatsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshOnlineStatsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorPlayerList;
        private System.Windows.Forms.ToolStripMenuItem copyNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyNickToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyAllToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTextBox;
        private System.Windows.Forms.ToolStripMenuItem editColToolStripMenuItem;

        private bool competitionMod;
        private int timeleft;
        private int currentGamePing;
        private bool fastRefresh;
        private int couterNextMap;
        private bool cursorReady;
        internal bool ircBotRun;
        internal FormIRC ircFrm;
        internal FormUcon frmUconControl;
        private UconaddFrm uconFrm;
        internal PaIrc paIrc;
    }
}
