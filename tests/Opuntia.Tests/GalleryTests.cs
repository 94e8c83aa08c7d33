/*
 * Writes a small picture project to disk, opens the web generator window on it with a chosen
 * gallery type, sets options through the panel's controls, generates HTML pages into a fresh
 * folder and checks texts in those pages. Start writes three JPEGs and a .opu file that lists
 * them; the first picture carries the long text both as its EXIF Artist and as its project
 * caption. Find reaches only controls on the visible panel, so a name that also exists on a hidden
 * panel is skipped. Generate has to be the last call on a window, because it closes the window
 * before it returns the pages by file name.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using WebGen = OpuntiaWebGen.frmMain;

namespace Opuntia.Tests
{
    /// <summary>
    /// The generator's panels as Program.Main starts the window, generating into a folder and
    /// reading the pages.
    /// </summary>
    public class GalleryTests
    {
        /// <summary>
        /// All tests in this class share this folder; each Start writes its files again.
        /// </summary>
        private static readonly string msDir = Path.Combine(Path.GetTempPath(), "gallerytests");
        /// <summary>
        /// The text is 126 characters long, so cutting it into 20-character lines leaves a last
        /// piece of 6 characters; Substring(120) gives that piece in the break asserts.
        /// </summary>
        private const string msLong = "abcdefghijklmnopqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_!";

        /// <summary>
        /// Three JPEGs, the first with a long EXIF Artist and a long caption; the window opened on them.
        /// </summary>
        private static WebGen Start(int iGalleryType)
        {
            Directory.CreateDirectory(msDir);
            string sOpu = Path.Combine(msDir, "gallery.opu");
            StringBuilder sb = new StringBuilder("Version 1\nLang EN - English\nUser Tester\n");
            for (int i = 1; i <= 3; i++)
            {
                MemoryStream ms = new MemoryStream();
                // The bitmaps are 40, 80 and 120 pixels wide and 30 high, so the three pictures
                // differ.
                using (Bitmap bmp = new Bitmap(40 * i, 30)) bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] abJpeg = ms.ToArray(), abArtist = Encoding.ASCII.GetBytes(msLong + "\0");
                // APP1 Exif segment: little-endian TIFF with one IFD entry, Artist (0x013B), text at offset 26.
                byte[] abTiff = new byte[] { 0x49, 0x49, 42, 0, 8, 0, 0, 0, 1, 0, 0x3B, 0x01, 2, 0, (byte)abArtist.Length, 0, 0, 0, 26, 0, 0, 0, 0, 0, 0, 0 }.Concat(abArtist).ToArray();
                byte[] abApp1 = Encoding.ASCII.GetBytes("Exif\0\0").Concat(abTiff).ToArray();
                string sFile = Path.Combine(msDir, "p" + i + ".jpg");
                // The two-byte big-endian length of the segment counts its own two bytes, hence
                // the +2.
                byte[] abSegment = new byte[] { 0xFF, 0xE1, (byte)((abApp1.Length + 2) >> 8), (byte)(abApp1.Length + 2) }.Concat(abApp1).ToArray();
                // Only p1.jpg gets the segment, placed after the first two bytes of the file; p2
                // and p3 stay as they were saved.
                File.WriteAllBytes(sFile, i > 1 ? abJpeg : abJpeg.Take(2).Concat(abSegment).Concat(abJpeg.Skip(2)).ToArray());
                sb.Append("File-Name " + i + " " + sFile + "\n");
            }
            // File-Info 1 gives the first picture the long text as its caption, and "Rem EOF"
            // closes the project.
            File.WriteAllText(sOpu, sb + "File-Info 1 " + msLong + "\nRem EOF\n");
            WebGen frm = new WebGen();
            frm.SetInitFileName(sOpu);
            frm.Show();
            Application.DoEvents();
            // The type is chosen after Show, so that its panel is the visible one that Find
            // searches.
            Find<ComboBox>(frm, "cmbGalleryType").SelectedIndex = iGalleryType;
            return frm;
        }

        /// <summary>The named control on the visible gallery panel.</summary>
        private static T Find<T>(Control ctl, string sName) where T : Control
        {
            // Walks each match up to a direct child of ctl or up to the nearest UserControl and
            // keeps the first match whose ancestor found that way is visible; First throws if
            // there is none.
            return (T)ctl.Controls.Find(sName, true).First(c =>
            {
                while (c.Parent != ctl && !(c is UserControl)) c = c.Parent;
                return c.Visible;
            });
        }

        /// <summary>Generates into a fresh folder and returns each page's text by file name.</summary>
        private static System.Collections.Generic.Dictionary<string, string> Generate(WebGen frm)
        {
            string sOut = Path.Combine(msDir, "out");
            // Removing earlier output keeps pages from a previous test out of the returned
            // dictionary.
            if (Directory.Exists(sOut)) Directory.Delete(sOut, true);
            Directory.CreateDirectory(sOut);
            frm.GenerateToFolder(sOut);
            frm.Close();
            // Keys are bare names such as index.htm or pict0001.htm.
            return Directory.GetFiles(sOut, "*.htm").ToDictionary(Path.GetFileName, File.ReadAllText);
        }

        [Fact]
        public void PicturePagesShowTheirOwnGalleryCounter()
        {
            WebGen frm = Start(2);
            // Gallery type 2 writes a page per picture, so pict0001.htm and pict0003.htm must each
            // show their own number.
            Find<ComboBox>(frm, "cmbBoxAbovePictureContains").SelectedIndex = 5;
            var dictPages = Generate(frm);
            Assert.Contains("ID: 1", dictPages["pict0001.htm"]);
            Assert.Contains("ID: 3", dictPages["pict0003.htm"]);
        }

        [Fact]
        public void OnePicturePagesShowTheirPageNumber()
        {
            WebGen frm = Start(1);
            Find<TextBox>(frm, "edtPageHeadText").Text = "Page ^PAGECOUNTER^";
            var dictPages = Generate(frm);
            // With gallery type 1, index0002.htm is the second page, so its heading has to read
            // "Page 2".
            Assert.Contains("Page 2", dictPages["index0002.htm"]);
        }

        [Fact]
        public void LongTextsKeepTheCharacterAtTheBreak()
        {
            WebGen frm = Start(2);
            Find<ComboBox>(frm, "cmbThumbDataToShow").SelectedIndex = 4;
            Find<ComboBox>(frm, "cmbBoxAbovePictureContains").SelectedIndex = 2;
            var dictPages = Generate(frm);
            // Thumbnail text breaks after 20 characters and is cut with "..." after 40; the
            // asserts check that the characters on both sides of each break (t/u, V/W) are neither
            // lost nor repeated.
            Assert.Contains("abcdefghijklmnopqrst<br />uvwxyz0123456789ABCD...", dictPages["index.htm"]);
            Assert.Contains(msLong.Substring(100, 20) + "<br />" + msLong.Substring(120), dictPages["pict0001.htm"]);
            frm = Start(1);
            Find<ComboBox>(frm, "cmbBoxAbovePictureContains").SelectedIndex = 2;
            // The same caption break must also hold on the index page of gallery type 1.
            Assert.Contains(msLong.Substring(100, 20) + "<br />" + msLong.Substring(120), Generate(frm)["index.htm"]);
        }

        [Fact]
        public void SubfolderPicturePagesAlignHeadingAsPageHeading()
        {
            WebGen frm = Start(3);
            Find<ComboBox>(frm, "cmgPageHeadAlign").SelectedIndex = 2;
            Find<ComboBox>(frm, "cmbTextUnderHeadAlign").SelectedIndex = 0;
            Find<ComboBox>(frm, "cmbClickOnThumbAction").SelectedIndex = 2;
            var dictPages = Generate(frm);
            // With this click action, the three pictures lead to exactly four pages.
            Assert.Equal(4, dictPages.Count);
            // Index 2 of the heading box gives right alignment, and every page that has an h1
            // heading must carry it.
            Assert.All(dictPages.Values.Where(s => s.Contains("<h1")), s => Assert.Contains("<h1 style=\"text-align:right;", s));
        }

        [Fact]
        public void SubstituteTextExpandsFileWordsInThumbnailBoxes()
        {
            WebGen frm = Start(1);
            Find<TextBox>(frm, "edtSubstituteInfoText").Text = "[^FILENAMEEX^]";
            Find<CheckBox>(frm, "chkWritePictureInfoText").Checked = true;
            Find<ComboBox>(frm, "cmbBoxAbovePictureContains").SelectedIndex = 9;
            // On the second page, ^FILENAMEEX^ must become "p2", which is p2.jpg without its
            // extension.
            Assert.Contains("[p2]", Generate(frm)["index0002.htm"]);
        }
    }
}
