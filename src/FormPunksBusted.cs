/*
 * Dialog that asks for a clan ID and, on Ok, passes three pb_sv_log settings (address, port and
 * the typed ID as user) to the owning FormEasyRemote's SetVar, then calls its getPunksBusted and
 * closes. Cancel only closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace QuakeWarsPowerAdmin
{
	public class FormPunksBusted : Form
	{
		FormEasyRemote main;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Label labelClanID;
		internal System.Windows.Forms.TextBox textBoxClanID;
		private System.Windows.Forms.RichTextBox richTextBox;
		private System.Windows.Forms.Button buttonCancel;

		public FormPunksBusted(FormEasyRemote mainForm)
		{
			main = mainForm;
			InitializeComponent();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			main.SetVar("pb_sv_logaddr rep.punksbusted.com");
			main.SetVar("pb_sv_logport 24424");
			// The text box value is sent as typed, so an empty box yields "pb_sv_loguser " with
			// nothing after it.
			main.SetVar("pb_sv_loguser " + textBoxClanID.Text);
			// Blocks the UI thread for 500 ms between sending the settings and calling
			// getPunksBusted.
			Thread.Sleep(500);
			main.getPunksBusted();
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPunksBusted));
			this.buttonOk = new System.Windows.Forms.Button();
			this.textBoxClanID = new System.Windows.Forms.TextBox();
			this.labelClanID = new System.Windows.Forms.Label();
			this.richTextBox = new System.Windows.Forms.RichTextBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(17, 126);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "Ok";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// textBoxClanID
			// 
			this.textBoxClanID.Location = new System.Drawing.Point(62, 97);
			this.textBoxClanID.Name = "textBoxClanID";
			this.textBoxClanID.Size = new System.Drawing.Size(136, 20);
			this.textBoxClanID.TabIndex = 3;
			// 
			// labelClanID
			// 
			this.labelClanID.AutoSize = true;
			this.labelClanID.Location = new System.Drawing.Point(14, 100);
			this.labelClanID.Name = "labelClanID";
			this.labelClanID.Size = new System.Drawing.Size(42, 13);
			this.labelClanID.TabIndex = 4;
			this.labelClanID.Text = "Clan ID";
			// 
			// richTextBox
			// 
			this.richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox.DetectUrls = false;
			this.richTextBox.Location = new System.Drawing.Point(11, 8);
			this.richTextBox.Name = "richTextBox";
			this.richTextBox.ReadOnly = true;
			this.richTextBox.Size = new System.Drawing.Size(198, 81);
			this.richTextBox.TabIndex = 5;
			this.richTextBox.Text = resources.GetString("richTextBox.Text");
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(123, 126);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// FormPunksBusted
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(220, 161);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.richTextBox);
			this.Controls.Add(this.labelClanID);
			this.Controls.Add(this.textBoxClanID);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPunksBusted";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "QW Power Admin";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
