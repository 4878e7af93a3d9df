/*
 * Holds the borderless, always-on-top wait window whose layout comes from InitializeComponent.
 */
using System.Windows.Forms;

namespace QuakeWarsPowerAdmin
{
    public partial class FormUpdateSettings : Form
    {
        public FormUpdateSettings()
        {
            InitializeComponent();
        }
    }
}
