/*
 * Starts the program by running the main window's message loop until that window closes.
 */
using System;
using System.Windows.Forms;

namespace Priritia.DesktopSearch.RenbeVio
{
    /// <summary>
    /// The program's start.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
