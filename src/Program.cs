using System;
using System.Windows.Forms;

namespace EasyControllApp
{
    static class Program
    {
        // The main entry point of the program: opens the main window.
        [STAThread]
        static void Main()
        {
            // Both calls must come before the first window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
