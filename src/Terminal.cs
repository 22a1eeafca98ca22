/*
 * Empty Windows Forms window: the constructor builds its layout, and the Load handler does
 * nothing.
 */
using System;
using System.Windows.Forms;

namespace EasyControllApp
{
    public partial class Terminal : Form
    {
        public Terminal()
        {
            InitializeComponent();
        }

        private void Terminal_Load(object sender, EventArgs e)
        {

        }

    }
}
