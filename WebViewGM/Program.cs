/*
 * Runs a ViewForm as the application's main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace WebViewGM
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new ViewForm());
        }
    }
}
