/*
 * Checks that the Later list's zip and e-mail menu items, run on two generated pictures through
 * the editor harness, write an archive whose entries keep list order and a mail file that carries
 * a picture as base64. Both tests share one helper that fills and selects the list, clicks the
 * named item and types the dialog answer.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Opuntia.Tests.EditorHarness;

namespace Opuntia.Tests
{
    [Collection("frmMain")]
    public class ZipAndMailTests
    {
        /// <summary>
        /// Puts b.png and a.png on the Later list (in that order), selects both and clicks the
        /// list's menu item, answering its dialogs with sAnswer.
        /// </summary>
        static string[] RunLaterMenuItem(string sMenuItem, string sAnswer)
        {
            string sDir = NewFolder();
            string[] asFiles = { Picture(Color.Red, "b.png", sDir), Picture(Color.Blue, "a.png", sDir) };
            frmMain frm = StartEditor();
            foreach (string sFile in asFiles)
            {
                // Adding b.png before a.png lets the zip test tell list order from alphabetical
                // order.
                frm.AddToListForLaterProcessing(null, sFile);
            }
            // Every item is selected so the menu item acts on both pictures.
            foreach (ListViewItem oLVI in Find<ListView>(frm, "lstvLater").Items)
            {
                oLVI.Selected = true;
            }
            WithDialogs(() => Find<ToolStripItem>(frm, sMenuItem).PerformClick(), Type(sAnswer));
            frm.Close();
            return asFiles;
        }

        [Fact]
        public void LaterListZipHoldsThePicturesInListOrder()
        {
            // This path is typed into the dialog the zip item opens.
            string sZip = Path.Combine(NewFolder(), "later.zip");
            RunLaterMenuItem("zipItCreateOneZIPfromAllImagesToolStripMenuItem", sZip);
            using (ZipArchive zip = ZipFile.OpenRead(sZip))
            {
                Assert.Equal(new[] { "b.png", "a.png" }, zip.Entries.Select(oEntry => oEntry.FullName).ToArray());
            }
        }

        [Fact]
        public void LaterListEmailWritesMessageWithAttachments()
        {
            // Starting one second early keeps a mail file written within the same second as the
            // start.
            DateTime dtStart = DateTime.Now.AddSeconds(-1);
            string[] asFiles = RunLaterMenuItem("sendByEmailMenuLATER", "");
            string sEml = new DirectoryInfo(Path.GetTempPath()).GetFiles("Opuntia_*.eml").Where(fi => fi.LastWriteTime >= dtStart).OrderBy(fi => fi.LastWriteTime).Last().FullName;
            string sMail = File.ReadAllText(sEml);
            Assert.Contains("To: recipient@mail.example", sMail);
            // Line breaks are removed because the attachment's base64 text may be wrapped over
            // several lines; asFiles[1] is a.png.
            Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(asFiles[1])), sMail.Replace("\r\n", ""));
        }
    }
}
