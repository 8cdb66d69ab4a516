/*
 * Runs the Windows Forms application with frmMain as its main window, on a single-threaded
 * apartment thread.
 */
using System;
using System.Windows.Forms;

namespace SylavioPrepro
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
