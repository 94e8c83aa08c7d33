/*
 * Starts the application: sets up Windows Forms rendering, creates the main form, hands it the
 * first command-line argument when that names an existing file, and runs the message loop.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace OpuntiaWebGen
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                frmMain oFrm = new frmMain();
                if (args.Length != 0)
                {
                    if (File.Exists(args[0]))
                    {
                        oFrm.SetInitFileName(args[0]);
                    }
                }

                Application.Run(oFrm);
            }
            catch (Exception Exc)
            {
                // Any exception escaping startup or the message loop is shown with its full text,
                // then the process exits with code 0.
                MessageBox.Show("CRITICAL ERROR OF OPUNTIA WEB GENERATOR. APPLICATION WILL BE TERMINATED, SORRY\r\n\r\n\r\n" + Exc.ToString());
                Environment.Exit(0);
            }
        }
    }
}
