using System.Windows.Forms;

namespace QuakeWarsPowerAdmin
{
    /// <summary>
    /// Asks for the name of the config file to write on the server. It offers the names of the
    /// server's config files and takes a new one; the caller reads comboBoxConfigName.Text and
    /// DialogResult.
    /// </summary>
    public partial class FormWriteRemoteConfig : Form
    {
        /// <summary>
        /// Offers the given config names (as listed in the remote-config menu).
        /// </summary>
        public FormWriteRemoteConfig(string[] names)
        {
            InitializeComponent();
            this.comboBoxConfigName.Items.AddRange(names);
        }
    }
}
