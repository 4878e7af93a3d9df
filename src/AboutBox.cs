using System;
using System.Reflection;
using System.Windows.Forms;

namespace QuakeWarsPowerAdmin
{
    /// <summary>
    /// The About window: the program's name and version, and one of the quotes of Zitat picked at
    /// random.
    /// </summary>
    public partial class AboutBox : Form
    {
        /// <summary>
        /// Fills in the name and version from the assembly and picks a quote.
        /// </summary>
        public AboutBox()
        {
            InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            object[] titles = assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
            string title = titles.Length > 0 ? ((AssemblyTitleAttribute)titles[0]).Title : assembly.GetName().Name;
            this.Text = "About " + title;
            this.labelProductName.Text = title;
            this.labelVersion.Text = "Version " + assembly.GetName().Version;

            // zitat[i] is by autor[i], so one index picks both.
            int i = new Random().Next(Zitat.zitat.Length);
            this.labelQuote.Text = "\"" + Zitat.zitat[i] + "\"";
            this.labelAuthor.Text = "- " + Zitat.autor[i];
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
