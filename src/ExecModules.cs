using System;
using System.Windows.Forms;

namespace EasyControllApp
{
    public partial class ExecModules : Form
    {
        // Number of the executive module shown in the ConfigExecModule window.
        public static int NumberWorkExecModules;

        public ExecModules()
        {
            InitializeComponent();
        }

        // Method lists the 16 executive modules by number and name.
        private void ExecModules_Load(object sender, EventArgs e)
        {
            for (int i = 1; i <= 16; i++)
            {
                // A null name concatenates as empty, and Trim drops the leftover space, so an
                // unnamed module shows only its number.
                Modules.Items.Add((i + " " + Main.E_NameExecModule[i]).Trim());
            }
        }

        // Method shows the settings of the chosen executive module.
        private void ConfigModule_Click(object sender, EventArgs e)
        {
            if (Modules.SelectedIndex < 0)
                return;

            // Row 0 is module 1; the settings arrays start at index 1.
            NumberWorkExecModules = Modules.SelectedIndex + 1;
            new ConfigExecModule().ShowDialog();
        }
    }
}
