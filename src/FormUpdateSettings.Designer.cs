namespace QuakeWarsPowerAdmin
{
    partial class FormUpdateSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.labelUpdateSettings = new System.Windows.Forms.Label();
            this.progressBarSplash = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelUpdateSettings
            // 
            this.labelUpdateSettings.AutoSize = true;
            this.labelUpdateSettings.BackColor = System.Drawing.Color.Transparent;
            this.labelUpdateSettings.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUpdateSettings.Location = new System.Drawing.Point(13, 12);
            this.labelUpdateSettings.Name = "labelUpdateSettings";
            this.labelUpdateSettings.Size = new System.Drawing.Size(281, 23);
            this.labelUpdateSettings.TabIndex = 0;
            this.labelUpdateSettings.Text = "Updating Server Settings";
            this.labelUpdateSettings.UseWaitCursor = true;
            // 
            // progressBarSplash
            // 
            this.progressBarSplash.Location = new System.Drawing.Point(12, 52);
            this.progressBarSplash.Name = "progressBarSplash";
            this.progressBarSplash.Size = new System.Drawing.Size(276, 23);
            this.progressBarSplash.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBarSplash.TabIndex = 1;
            this.progressBarSplash.UseWaitCursor = true;
            this.progressBarSplash.Visible = false;
            // 
            // FormUpdateSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 48);
            this.ControlBox = false;
            this.Controls.Add(this.progressBarSplash);
            this.Controls.Add(this.labelUpdateSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormUpdateSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QuakeWars Power Admin";
            this.TopMost = true;
            this.UseWaitCursor = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelUpdateSettings;
        private System.Windows.Forms.ProgressBar progressBarSplash;

    }
}
