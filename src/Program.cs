/*
 * Starts the WinForms app on an STA thread with visual styles and runs Tweet_form until
 * Application.Exit.
 */
using System;
using System.Windows.Forms;

namespace Posttweetr
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Tweet_form());
            
        }
    }
}
