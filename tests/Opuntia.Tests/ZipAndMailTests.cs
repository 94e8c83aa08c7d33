using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Opuntia.Tests
{
    /// <summary>
    /// The Later list's ZIP and e-mail jobs, run from the list's menu items of the main window.
    /// </summary>
    public class ZipAndMailTests
    {
        const BindingFlags BF = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// A private field of the window, or of Mono's FileDialog for the save dialog.
        /// </summary>
        static object Field(object o, string sName)
        {
            Type t = (o is FileDialog) ? typeof(FileDialog) : o.GetType();
            return t.GetField(sName, BF).GetValue(o);
        }

        /// <summary>
        /// Opens the main window with two pictures in the Later list, all selected, then clicks the
        /// menu item while a timer answers the save dialog (Mono's own dialog form) with sZipFile
        /// and closes the message boxes.
        /// </summary>
        static string[] RunLaterMenuItem(string sMenuItem, string sZipFile)
        {
            string sDir = EditorHarness.NewFolder();
            string[] asFiles = { Path.Combine(sDir, "b.png"), Path.Combine(sDir, "a.png") };
            foreach (string sFile in asFiles)
            {
                using (Bitmap bmp = new Bitmap(40, 30))
                {
                    bmp.Save(sFile);
                }
            }
            frmMain frm = new frmMain();
            frm.Show();
            foreach (string sFile in asFiles)
            {
                frm.AddToListForLaterProcessing(null, sFile);
            }
            foreach (ListViewItem oLVI in ((ListView)Field(frm, "lstvLater")).Items)
            {
                oLVI.Selected = true;
            }
            SaveFileDialog oSaveDlg = (SaveFileDialog)Field(frm, "saveFileDialog1");
            Timer timerAnswer = new Timer();
            timerAnswer.Interval = 200;
            timerAnswer.Tick += (s, e) =>
            {
                if (((Form)Field(oSaveDlg, "form")).Visible)
                {
                    ((ComboBox)Field(oSaveDlg, "fileNameComboBox")).Text = sZipFile;
                    ((Button)Field(oSaveDlg, "openSaveButton")).PerformClick();
                }
                foreach (Form oBox in Application.OpenForms.Cast<Form>().Where(oForm => oForm.GetType().Name.Contains("MessageBox")).ToList())
                {
                    oBox.Close();
                }
            };
            timerAnswer.Start();
            try
            {
                ((ToolStripItem)Field(frm, sMenuItem)).PerformClick();
            }
            finally
            {
                timerAnswer.Stop();
            }
            frm.Close();
            return asFiles;
        }

        [Fact]
        public void LaterListZipHoldsThePicturesInListOrder()
        {
            string sZip = Path.Combine(Path.GetTempPath(), "OpuntiaZipTest_" + Guid.NewGuid().ToString("N") + ".zip");
            RunLaterMenuItem("zipItCreateOneZIPfromAllImagesToolStripMenuItem", sZip);
            using (ZipArchive zip = ZipFile.OpenRead(sZip))
            {
                Assert.Equal(new[] { "b.png", "a.png" }, zip.Entries.Select(oEntry => oEntry.FullName).ToArray());
            }
        }

        [Fact]
        public void LaterListEmailWritesMessageWithAttachments()
        {
            DateTime dtStart = DateTime.Now.AddSeconds(-1);
            string[] asFiles = RunLaterMenuItem("sendByEmailMenuLATER", "");
            string sEml = new DirectoryInfo(Path.GetTempPath()).GetFiles("Opuntia_*.eml").Where(fi => fi.LastWriteTime >= dtStart).OrderBy(fi => fi.LastWriteTime).Last().FullName;
            string sMail = File.ReadAllText(sEml);
            Assert.Contains("To: recipient@mail.example", sMail);
            Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(asFiles[1])), sMail.Replace("\r\n", ""));
        }
    }
}
