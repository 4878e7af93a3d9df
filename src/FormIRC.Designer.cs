namespace QuakeWarsPowerAdmin
{
    partial class FormIRC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.RichTextBox richTextBoxIrc;
        internal System.Windows.Forms.Button buttonIrcConnect;
        internal System.Windows.Forms.Button buttonIRCReportStart;
        internal System.Windows.Forms.TextBox textBoxIrcNick;
        internal System.Windows.Forms.TextBox textBoxUsername;
        internal System.Windows.Forms.Label labelPwIrcRcon;
        internal System.Windows.Forms.TextBox textBoxIrcPassword;
        private System.Windows.Forms.GroupBox groupBoxIrcServer;
        private System.Windows.Forms.Label labelIrcServer;
        private System.Windows.Forms.TextBox textBoxIrcServer;
        private System.Windows.Forms.Label labelIrcPort;
        private System.Windows.Forms.NumericUpDown numericUpDownIrcPort;
        private System.Windows.Forms.Label labelIrcChannel;
        private System.Windows.Forms.TextBox textBoxIrcChannel;
        private System.Windows.Forms.Label labelChannelPw;
        private System.Windows.Forms.TextBox textBoxChannelPw;
        private System.Windows.Forms.Label labelIrcNick;
        private System.Windows.Forms.Label labelUsername;
        private System.Windows.Forms.GroupBox groupBoxIrcRcon;
        private System.Windows.Forms.CheckBox checkBoxIrcRconAccess;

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
            this.groupBoxIrcServer = new System.Windows.Forms.GroupBox();
            this.labelIrcServer = new System.Windows.Forms.Label();
            this.textBoxIrcServer = new System.Windows.Forms.TextBox();
            this.labelIrcPort = new System.Windows.Forms.Label();
            this.numericUpDownIrcPort = new System.Windows.Forms.NumericUpDown();
            this.labelIrcChannel = new System.Windows.Forms.Label();
            this.textBoxIrcChannel = new System.Windows.Forms.TextBox();
            this.labelChannelPw = new System.Windows.Forms.Label();
            this.textBoxChannelPw = new System.Windows.Forms.TextBox();
            this.labelIrcNick = new System.Windows.Forms.Label();
            this.textBoxIrcNick = new System.Windows.Forms.TextBox();
            this.labelUsername = new System.Windows.Forms.Label();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.groupBoxIrcRcon = new System.Windows.Forms.GroupBox();
            this.checkBoxIrcRconAccess = new System.Windows.Forms.CheckBox();
            this.labelPwIrcRcon = new System.Windows.Forms.Label();
            this.textBoxIrcPassword = new System.Windows.Forms.TextBox();
            this.buttonIrcConnect = new System.Windows.Forms.Button();
            this.buttonIRCReportStart = new System.Windows.Forms.Button();
            this.richTextBoxIrc = new System.Windows.Forms.RichTextBox();
            this.groupBoxIrcServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIrcPort)).BeginInit();
            this.groupBoxIrcRcon.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxIrcServer
            // 
            this.groupBoxIrcServer.Controls.Add(this.labelIrcServer);
            this.groupBoxIrcServer.Controls.Add(this.textBoxIrcServer);
            this.groupBoxIrcServer.Controls.Add(this.labelIrcPort);
            this.groupBoxIrcServer.Controls.Add(this.numericUpDownIrcPort);
            this.groupBoxIrcServer.Controls.Add(this.labelIrcChannel);
            this.groupBoxIrcServer.Controls.Add(this.textBoxIrcChannel);
            this.groupBoxIrcServer.Controls.Add(this.labelChannelPw);
            this.groupBoxIrcServer.Controls.Add(this.textBoxChannelPw);
            this.groupBoxIrcServer.Controls.Add(this.labelIrcNick);
            this.groupBoxIrcServer.Controls.Add(this.textBoxIrcNick);
            this.groupBoxIrcServer.Controls.Add(this.labelUsername);
            this.groupBoxIrcServer.Controls.Add(this.textBoxUsername);
            this.groupBoxIrcServer.Location = new System.Drawing.Point(12, 12);
            this.groupBoxIrcServer.Name = "groupBoxIrcServer";
            this.groupBoxIrcServer.Size = new System.Drawing.Size(250, 180);
            this.groupBoxIrcServer.TabIndex = 0;
            this.groupBoxIrcServer.TabStop = false;
            this.groupBoxIrcServer.Text = "IRC Server";
            // 
            // labelIrcServer
            // 
            this.labelIrcServer.AutoSize = true;
            this.labelIrcServer.Location = new System.Drawing.Point(6, 22);
            this.labelIrcServer.Name = "labelIrcServer";
            this.labelIrcServer.Size = new System.Drawing.Size(38, 13);
            this.labelIrcServer.TabIndex = 0;
            this.labelIrcServer.Text = "Server";
            // 
            // textBoxIrcServer
            // 
            this.textBoxIrcServer.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "IRCServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxIrcServer.Location = new System.Drawing.Point(90, 19);
            this.textBoxIrcServer.Name = "textBoxIrcServer";
            this.textBoxIrcServer.Size = new System.Drawing.Size(150, 20);
            this.textBoxIrcServer.TabIndex = 1;
            this.textBoxIrcServer.Text = global::QuakeWarsPowerAdmin.Properties.Settings.Default.IRCServer;
            // 
            // labelIrcPort
            // 
            this.labelIrcPort.AutoSize = true;
            this.labelIrcPort.Location = new System.Drawing.Point(6, 48);
            this.labelIrcPort.Name = "labelIrcPort";
            this.labelIrcPort.Size = new System.Drawing.Size(26, 13);
            this.labelIrcPort.TabIndex = 2;
            this.labelIrcPort.Text = "Port";
            // 
            // numericUpDownIrcPort
            // 
            this.numericUpDownIrcPort.Location = new System.Drawing.Point(90, 45);
            this.numericUpDownIrcPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownIrcPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownIrcPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "IRCPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numericUpDownIrcPort.Name = "numericUpDownIrcPort";
            this.numericUpDownIrcPort.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownIrcPort.TabIndex = 3;
            // 
            // labelIrcChannel
            // 
            this.labelIrcChannel.AutoSize = true;
            this.labelIrcChannel.Location = new System.Drawing.Point(6, 74);
            this.labelIrcChannel.Name = "labelIrcChannel";
            this.labelIrcChannel.Size = new System.Drawing.Size(46, 13);
            this.labelIrcChannel.TabIndex = 4;
            this.labelIrcChannel.Text = "Channel";
            // 
            // textBoxIrcChannel
            // 
            this.textBoxIrcChannel.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "IrcCannel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxIrcChannel.Location = new System.Drawing.Point(90, 71);
            this.textBoxIrcChannel.Name = "textBoxIrcChannel";
            this.textBoxIrcChannel.Size = new System.Drawing.Size(150, 20);
            this.textBoxIrcChannel.TabIndex = 5;
            this.textBoxIrcChannel.Text = global::QuakeWarsPowerAdmin.Properties.Settings.Default.IrcCannel;
            // 
            // labelChannelPw
            // 
            this.labelChannelPw.AutoSize = true;
            this.labelChannelPw.Location = new System.Drawing.Point(6, 100);
            this.labelChannelPw.Name = "labelChannelPw";
            this.labelChannelPw.Size = new System.Drawing.Size(67, 13);
            this.labelChannelPw.TabIndex = 6;
            this.labelChannelPw.Text = "Channel key";
            // 
            // textBoxChannelPw
            // 
            this.textBoxChannelPw.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "ChannelPw", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxChannelPw.Location = new System.Drawing.Point(90, 97);
            this.textBoxChannelPw.Name = "textBoxChannelPw";
            this.textBoxChannelPw.Size = new System.Drawing.Size(150, 20);
            this.textBoxChannelPw.TabIndex = 7;
            this.textBoxChannelPw.Text = global::QuakeWarsPowerAdmin.Properties.Settings.Default.ChannelPw;
            this.textBoxChannelPw.UseSystemPasswordChar = true;
            // 
            // labelIrcNick
            // 
            this.labelIrcNick.AutoSize = true;
            this.labelIrcNick.Location = new System.Drawing.Point(6, 126);
            this.labelIrcNick.Name = "labelIrcNick";
            this.labelIrcNick.Size = new System.Drawing.Size(29, 13);
            this.labelIrcNick.TabIndex = 8;
            this.labelIrcNick.Text = "Nick";
            // 
            // textBoxIrcNick
            // 
            this.textBoxIrcNick.Location = new System.Drawing.Point(90, 123);
            this.textBoxIrcNick.Name = "textBoxIrcNick";
            this.textBoxIrcNick.Size = new System.Drawing.Size(150, 20);
            this.textBoxIrcNick.TabIndex = 9;
            this.textBoxIrcNick.Text = "QWPABot";
            // 
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.Location = new System.Drawing.Point(6, 152);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(55, 13);
            this.labelUsername.TabIndex = 10;
            this.labelUsername.Text = "Username";
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(90, 149);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(150, 20);
            this.textBoxUsername.TabIndex = 11;
            this.textBoxUsername.Text = "qwpa";
            // 
            // groupBoxIrcRcon
            // 
            this.groupBoxIrcRcon.Controls.Add(this.checkBoxIrcRconAccess);
            this.groupBoxIrcRcon.Controls.Add(this.labelPwIrcRcon);
            this.groupBoxIrcRcon.Controls.Add(this.textBoxIrcPassword);
            this.groupBoxIrcRcon.Location = new System.Drawing.Point(268, 12);
            this.groupBoxIrcRcon.Name = "groupBoxIrcRcon";
            this.groupBoxIrcRcon.Size = new System.Drawing.Size(240, 80);
            this.groupBoxIrcRcon.TabIndex = 1;
            this.groupBoxIrcRcon.TabStop = false;
            this.groupBoxIrcRcon.Text = "Rcon over IRC";
            // 
            // checkBoxIrcRconAccess
            // 
            this.checkBoxIrcRconAccess.AutoSize = true;
            this.checkBoxIrcRconAccess.Checked = global::QuakeWarsPowerAdmin.Properties.Settings.Default.IrcRconAccess;
            this.checkBoxIrcRconAccess.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "IrcRconAccess", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxIrcRconAccess.Location = new System.Drawing.Point(9, 19);
            this.checkBoxIrcRconAccess.Name = "checkBoxIrcRconAccess";
            this.checkBoxIrcRconAccess.Size = new System.Drawing.Size(196, 17);
            this.checkBoxIrcRconAccess.TabIndex = 0;
            this.checkBoxIrcRconAccess.Text = "Allow rcon through private messages";
            this.checkBoxIrcRconAccess.UseVisualStyleBackColor = true;
            this.checkBoxIrcRconAccess.CheckedChanged += new System.EventHandler(this.checkBoxIrcRconAccess_CheckedChanged);
            // 
            // labelPwIrcRcon
            // 
            this.labelPwIrcRcon.AutoSize = true;
            this.labelPwIrcRcon.Location = new System.Drawing.Point(6, 48);
            this.labelPwIrcRcon.Name = "labelPwIrcRcon";
            this.labelPwIrcRcon.Size = new System.Drawing.Size(82, 13);
            this.labelPwIrcRcon.TabIndex = 1;
            this.labelPwIrcRcon.Text = "Login password";
            // 
            // textBoxIrcPassword
            // 
            this.textBoxIrcPassword.Location = new System.Drawing.Point(100, 45);
            this.textBoxIrcPassword.Name = "textBoxIrcPassword";
            this.textBoxIrcPassword.Size = new System.Drawing.Size(130, 20);
            this.textBoxIrcPassword.TabIndex = 2;
            this.textBoxIrcPassword.UseSystemPasswordChar = true;
            // 
            // buttonIrcConnect
            // 
            this.buttonIrcConnect.Location = new System.Drawing.Point(268, 100);
            this.buttonIrcConnect.Name = "buttonIrcConnect";
            this.buttonIrcConnect.Size = new System.Drawing.Size(115, 23);
            this.buttonIrcConnect.TabIndex = 2;
            this.buttonIrcConnect.Text = "Connect";
            this.buttonIrcConnect.UseVisualStyleBackColor = true;
            this.buttonIrcConnect.Click += new System.EventHandler(this.buttonIrcConnect_Click);
            // 
            // buttonIRCReportStart
            // 
            this.buttonIRCReportStart.Location = new System.Drawing.Point(393, 100);
            this.buttonIRCReportStart.Name = "buttonIRCReportStart";
            this.buttonIRCReportStart.Size = new System.Drawing.Size(115, 23);
            this.buttonIRCReportStart.TabIndex = 3;
            this.buttonIRCReportStart.Text = "Start Reporting";
            this.buttonIRCReportStart.UseVisualStyleBackColor = true;
            this.buttonIRCReportStart.Click += new System.EventHandler(this.buttonIRCReportStart_Click);
            // 
            // richTextBoxIrc
            // 
            this.richTextBoxIrc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxIrc.Location = new System.Drawing.Point(12, 198);
            this.richTextBoxIrc.Name = "richTextBoxIrc";
            this.richTextBoxIrc.ReadOnly = true;
            this.richTextBoxIrc.Size = new System.Drawing.Size(496, 190);
            this.richTextBoxIrc.TabIndex = 4;
            this.richTextBoxIrc.Text = "";
            // 
            // FormIRC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 400);
            this.Controls.Add(this.groupBoxIrcServer);
            this.Controls.Add(this.groupBoxIrcRcon);
            this.Controls.Add(this.buttonIrcConnect);
            this.Controls.Add(this.buttonIRCReportStart);
            this.Controls.Add(this.richTextBoxIrc);
            this.MinimumSize = new System.Drawing.Size(536, 300);
            this.Name = "FormIRC";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IRC Bot";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormIRC_FormClosing);
            this.groupBoxIrcServer.ResumeLayout(false);
            this.groupBoxIrcServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIrcPort)).EndInit();
            this.groupBoxIrcRcon.ResumeLayout(false);
            this.groupBoxIrcRcon.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
