/*
 * Starts the Windows Forms application on an STA thread with visual styles enabled and runs
 * frmMain as the main window.
 */
using System;
using System.Windows.Forms;

namespace RetouchHelper
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
