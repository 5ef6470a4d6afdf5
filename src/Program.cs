/*
 * Entry point: runs the ACTAnalyzer main window and shows the message of any exception escaping it
 * in a message box.
 */
using System;
using System.Windows.Forms;

namespace HP25LP
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Application.Run(new ACTAnalyzer());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
    }
}
