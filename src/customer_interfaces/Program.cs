using System;
using System.Windows.Forms;

namespace customer_interfaces
{
    static class Program
    {
        /// <summary>
        /// The main entry point: runs the main window until it closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmQuavelor());
        }
    }
}
