using System;
using System.IO;
using System.Windows.Forms;

namespace Opuntia
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. The command line is either one folder or
        /// image files.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            frmMain oFrm = new frmMain();
            if (args.Length == 1 && Directory.Exists(args[0]))
            {
                oFrm.msInitFolder = args[0];
            }
            else if (args.Length > 0)
            {
                oFrm.msInitFiles = args;
            }
            Application.Run(oFrm);
        }
    }
}
