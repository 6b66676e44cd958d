/*
 * Starts the tool by running its main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace MS_03ProductionTool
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
