/*
 * Starts the WinForms app with visual styles and runs a WelvoZoer form built from the command-line
 * arguments, exiting at once if fewer than four are given.
 */
using System;
using System.Windows.Forms;

namespace WelvoZo
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length < 4)
                return;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            Application.Run(new WelvoZoer(args));
        }
    }
}
