using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuakeWarsPowerAdmin
{
    /// <summary>
    /// Edits the ^x colour codes of a text (e.g. a server name). The colour buttons insert their
    /// code at the cursor; the preview shows the text in the colours of Tools.getColor. The caller
    /// reads EditedText after OK.
    /// </summary>
    public partial class DialogTextColor : Form
    {
        /// <summary>
        /// The colour codes offered as buttons.
        /// </summary>
        private const string colorCodes = "abcdefghijklmnopqrstuvwxyz";

        /// <summary>
        /// Shows text for editing and makes one button per colour code.
        /// </summary>
        public DialogTextColor(string text)
        {
            InitializeComponent();

            foreach (char code in colorCodes)
            {
                Button button = new Button();
                button.Size = new Size(24, 24);
                button.Margin = new Padding(1);
                button.Text = code.ToString();
                button.BackColor = Tools.getColor(code.ToString());
                button.ForeColor = button.BackColor.GetBrightness() > 0.5f ? Color.Black : Color.White;
                button.Tag = code.ToString();
                button.Click += new EventHandler(this.buttonColor_Click);
                this.flowLayoutPanelColors.Controls.Add(button);
            }

            this.textBoxText.Text = text;
        }

        /// <summary>
        /// The text with its colour codes as edited.
        /// </summary>
        public string EditedText
        {
            get { return this.textBoxText.Text; }
        }

        /// <summary>
        /// Inserts the button's ^x code at the cursor (in place of a selection).
        /// </summary>
        private void buttonColor_Click(object sender, EventArgs e)
        {
            this.textBoxText.SelectedText = "^" + (string)((Button)sender).Tag;
            this.textBoxText.Focus();
        }

        /// <summary>
        /// The preview is drawn once the window exists (formatting set before is not shown on mono).
        /// </summary>
        private void DialogTextColor_Load(object sender, EventArgs e)
        {
            this.ShowPreview();
        }

        private void textBoxText_TextChanged(object sender, EventArgs e)
        {
            this.ShowPreview();
        }

        /// <summary>
        /// Draws the text without its codes, each part in the colour of the code before it; text
        /// before the first code is white.
        /// </summary>
        private void ShowPreview()
        {
            this.richTextBoxPreview.Clear();
            string[] parts = this.textBoxText.Text.Split('^');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                Color color = Color.White;
                if (i > 0)
                {
                    if (part == string.Empty)
                    {
                        continue;
                    }
                    color = Tools.getColor(part[0].ToString());
                    part = part.Substring(1);
                }
                this.richTextBoxPreview.SelectionStart = this.richTextBoxPreview.TextLength;
                this.richTextBoxPreview.SelectionColor = color;
                this.richTextBoxPreview.AppendText(part);
            }
        }
    }
}
