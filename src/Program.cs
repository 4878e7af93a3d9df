/*
 * Defines a reusable dialog that collects one entry, made of a numeric type, a mask, a username
 * and a password, plus the entry point that opens the main window. The dialog is never closed by
 * its own buttons, only hidden, so the same instance can be shown again. On a valid OK it hands
 * control back to the main window through uconAddEdit, which can read the public input controls
 * and the edit field.
 */
using System;
using System.Windows.Forms;
using Meebey.SmartIrc4net;

namespace QuakeWarsPowerAdmin
{
    public class UconaddFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The owning window, kept from the constructor so a valid OK can report back to it.
        /// </summary>
        private FormEasyRemote main;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts at -1 and is public. Nothing in this form reads or changes it, so its meaning
        /// depends on the code that sets it before showing the form.
        /// </summary>
        public int edit = -1;
        public TextBox textBoxUconMask;
        /// <summary>
        /// Limited to 0 through 3: InitializeComponent sets Maximum to 3 and leaves Minimum at its
        /// default of 0.
        /// </summary>
        public NumericUpDown numericUpDownUconType;
        public TextBox textBoxUconName;
        public TextBox textBoxUconPassword;
        private Label labelUconType;
        private Label labelUconMask;
        private Label labelUconName;
        private Label labelUconPassword;
        private Button buttonUconOK;
        private Button buttonUconCancel;

        public UconaddFrm(FormEasyRemote mainForm)
        {
            main = mainForm;
            InitializeComponent();
        }

        private void buttonUconCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void UconaddFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling a close by the user keeps the form from being disposed. Without this, the
            // next Show on the same instance would fail. An application exit or shutdown goes on.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void buttonUconOK_Click(object sender, EventArgs e)
        {
            // Fields are checked in the order name, mask, password. The first empty one shows a
            // message and returns, which leaves the dialog open with the typed text unchanged. A
            // value of only spaces passes, because only string.Empty is rejected.
            if (textBoxUconName.Text == string.Empty)
            {
                MessageBox.Show("A username is needed", "Username");
                return;
            }
            else if (textBoxUconMask.Text == string.Empty)
            {
                MessageBox.Show("A mask is needed", "Mask");
                return;
            }
            else if (textBoxUconPassword.Text == string.Empty)
            {
                MessageBox.Show("A password is needed", "Password");
                return;
            }
            // Reached only when all three boxes are non-empty. The main window is called before
            // the dialog hides, while the controls still hold the entry.
            main.uconAddEdit();
            this.Hide();
        }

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
            this.textBoxUconMask = new System.Windows.Forms.TextBox();
            this.textBoxUconName = new System.Windows.Forms.TextBox();
            this.textBoxUconPassword = new System.Windows.Forms.TextBox();
            this.numericUpDownUconType = new System.Windows.Forms.NumericUpDown();
            this.labelUconType = new System.Windows.Forms.Label();
            this.labelUconMask = new System.Windows.Forms.Label();
            this.labelUconName = new System.Windows.Forms.Label();
            this.labelUconPassword = new System.Windows.Forms.Label();
            this.buttonUconOK = new System.Windows.Forms.Button();
            this.buttonUconCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUconType)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxUconMask
            // 
            this.textBoxUconMask.Location = new System.Drawing.Point(58, 26);
            this.textBoxUconMask.Name = "textBoxUconMask";
            this.textBoxUconMask.Size = new System.Drawing.Size(90, 20);
            this.textBoxUconMask.TabIndex = 0;
            // 
            // textBoxUconName
            // 
            this.textBoxUconName.Location = new System.Drawing.Point(154, 26);
            this.textBoxUconName.Name = "textBoxUconName";
            this.textBoxUconName.Size = new System.Drawing.Size(79, 20);
            this.textBoxUconName.TabIndex = 1;
            // 
            // textBoxUconPassword
            // 
            this.textBoxUconPassword.Location = new System.Drawing.Point(239, 27);
            this.textBoxUconPassword.Name = "textBoxUconPassword";
            this.textBoxUconPassword.Size = new System.Drawing.Size(79, 20);
            this.textBoxUconPassword.TabIndex = 2;
            // 
            // numericUpDownUconType
            // 
            this.numericUpDownUconType.Location = new System.Drawing.Point(3, 27);
            this.numericUpDownUconType.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownUconType.Name = "numericUpDownUconType";
            this.numericUpDownUconType.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownUconType.TabIndex = 3;
            // 
            // labelUconType
            // 
            this.labelUconType.AutoSize = true;
            this.labelUconType.Location = new System.Drawing.Point(0, 9);
            this.labelUconType.Name = "labelUconType";
            this.labelUconType.Size = new System.Drawing.Size(31, 13);
            this.labelUconType.TabIndex = 4;
            this.labelUconType.Text = "Type";
            // 
            // labelUconMask
            // 
            this.labelUconMask.AutoSize = true;
            this.labelUconMask.Location = new System.Drawing.Point(55, 9);
            this.labelUconMask.Name = "labelUconMask";
            this.labelUconMask.Size = new System.Drawing.Size(33, 13);
            this.labelUconMask.TabIndex = 5;
            this.labelUconMask.Text = "Mask";
            // 
            // labelUconName
            // 
            this.labelUconName.AutoSize = true;
            this.labelUconName.Location = new System.Drawing.Point(151, 9);
            this.labelUconName.Name = "labelUconName";
            this.labelUconName.Size = new System.Drawing.Size(55, 13);
            this.labelUconName.TabIndex = 6;
            this.labelUconName.Text = "Username";
            // 
            // labelUconPassword
            // 
            this.labelUconPassword.AutoSize = true;
            this.labelUconPassword.Location = new System.Drawing.Point(236, 9);
            this.labelUconPassword.Name = "labelUconPassword";
            this.labelUconPassword.Size = new System.Drawing.Size(53, 13);
            this.labelUconPassword.TabIndex = 7;
            this.labelUconPassword.Text = "Password";
            // 
            // buttonUconOK
            // 
            this.buttonUconOK.Location = new System.Drawing.Point(162, 53);
            this.buttonUconOK.Name = "buttonUconOK";
            this.buttonUconOK.Size = new System.Drawing.Size(75, 23);
            this.buttonUconOK.TabIndex = 8;
            this.buttonUconOK.Text = "OK";
            this.buttonUconOK.UseVisualStyleBackColor = true;
            this.buttonUconOK.Click += new System.EventHandler(this.buttonUconOK_Click);
            // 
            // buttonUconCancel
            // 
            this.buttonUconCancel.Location = new System.Drawing.Point(243, 53);
            this.buttonUconCancel.Name = "buttonUconCancel";
            this.buttonUconCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonUconCancel.TabIndex = 9;
            this.buttonUconCancel.Text = "Cancel";
            this.buttonUconCancel.UseVisualStyleBackColor = true;
            this.buttonUconCancel.Click += new System.EventHandler(this.buttonUconCancel_Click);
            // 
            // UconaddFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 87);
            this.Controls.Add(this.buttonUconCancel);
            this.Controls.Add(this.buttonUconOK);
            this.Controls.Add(this.labelUconPassword);
            this.Controls.Add(this.labelUconName);
            this.Controls.Add(this.labelUconMask);
            this.Controls.Add(this.labelUconType);
            this.Controls.Add(this.numericUpDownUconType);
            this.Controls.Add(this.textBoxUconPassword);
            this.Controls.Add(this.textBoxUconName);
            this.Controls.Add(this.textBoxUconMask);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::QuakeWarsPowerAdmin.Properties.Settings.Default, "UconPosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::QuakeWarsPowerAdmin.Properties.Settings.Default.UconPosition;
            this.Name = "UconaddFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Uconadd";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UconaddFrm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUconType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    static class Program
    {
        /// <summary>
        /// The program's entry point: runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and the text rendering default must be set before any window is
            // created. Run then blocks until the main window closes.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormEasyRemote());
        }
    }
}
