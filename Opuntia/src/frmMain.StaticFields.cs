/*
 * Declares application-wide state for the main form as static fields, so every frmMain instance
 * reads and writes one shared copy of the titles, paths, file names and flags.
 */
namespace Opuntia
{
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Media;
    using System.Windows.Forms;

    public partial class frmMain : Form
    {
        /// <summary>
        /// The version is held as a date string, not a numeric version.
        /// </summary>
        public static string msVersion = "2019-07-26";
        private static string msApplTitle = "Opuntia";
        public static string msOpuntiaWeb = @"http://www.opuntia-app.example/Opuntia/";
        private static bool mbDebugModeEnabled = false;
        private static string msApplRegistredToFULL = "";
        public static string msApplRegistredTo = "";
        private static bool bConstructorFinished = false;
        public static bool mbApplClosed = false;
        private static string msLanguage = "";
        private static string msLastPath = "";
        private static string msLastPathSAVE = "";
        private static string msLastPathLaterCopy = "";
        private static string sCurrentFileName = "";
        private static string sCurrentFileNameROTATED = "";
        private static bool mbLastPathWasOpenedOverFolderDialog = false;
        private static long mlJpgQuality = 95L;
        /// <summary>
        /// Starts null and stays null until code assigns it, so readers must check it first.
        /// </summary>
        private static frmMain oFrmMain = null;
        private static bool bActivatingForFirstTime = true;
        private static Image mImagePrint = null;
    }
}
