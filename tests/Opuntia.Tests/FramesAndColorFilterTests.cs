using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Opuntia.Tests
{
    [Collection("frmMain")]
    public class FramesAndColorFilterTests
    {
        static T Find<T>(Control c, string sName) where T : Control
        {
            return (T)c.Controls.Find(sName, true)[0];
        }

        static string Picture(Color c)
        {
            string s = Path.Combine(Path.GetTempPath(), "opu-test-" + Guid.NewGuid() + ".png");
            using (Bitmap bmp = new Bitmap(200, 100))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(c);
                bmp.Save(s);
            }
            return s;
        }

        /// <summary>
        /// The editor as Program.Main starts it, with the given pictures on its command line.
        /// </summary>
        static frmMain StartEditor(params string[] asFiles)
        {
            frmMain oMain = new frmMain();
            typeof(frmMain).GetField("msInitFiles", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(oMain, asFiles);
            oMain.Show();
            oMain.Activate();
            Application.DoEvents();
            return oMain;
        }

        static Bitmap LastOfLaterList(frmMain oMain)
        {
            ListView lv = Find<ListView>(oMain, "lstvLater");
            return new Bitmap((string)lv.Items[lv.Items.Count - 1].Tag);
        }

        [Fact]
        public void FrameItOnTheLaterListFramesEachPicture()
        {
            frmMain oMain = StartEditor();
            oMain.AddToListForLaterProcessing(null, Picture(Color.Blue));
            oMain.AddToListForLaterProcessing(null, Picture(Color.Blue));
            typeof(frmMain).GetMethod("frameItToolStripMenuItemLATER_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oMain, new object[] { null, EventArgs.Empty });
            frmFrames frm = Application.OpenForms.OfType<frmFrames>().Single();
            Find<Button>(frm, "btnColor").BackColor = Color.Red;
            Find<NumericUpDown>(frm, "numValue").Value = 10;
            Find<TextBox>(frm, "txtCaption").Text = "^FILENAME^";
            Find<Button>(frm, "btnMoveToNextPicture").PerformClick();
            Find<Button>(frm, "btnSaveThisPictureToList").PerformClick();
            using (Bitmap bmp = LastOfLaterList(oMain))
            {
                Assert.True(bmp.Width == 220 && bmp.Height > 120);
                Assert.True(bmp.GetPixel(3, 3).R > 200 && bmp.GetPixel(3, 3).B < 50);
                Assert.True(bmp.GetPixel(110, 50).B > 200 && bmp.GetPixel(110, 50).R < 50);
            }
            frm.Close();
            oMain.Close();
        }

        [Fact]
        public void AdaptColoursOfTheFadingPreviewFadesTheColourIn()
        {
            frmMain oMain = StartEditor(Picture(Color.White));
            Find<Button>(oMain, "btnOpenColorDlg").BackColor = Color.Red;
            Find<HScrollBar>(oMain, "scrollFadingWidth").Value = 255;
            PictureBox pict3Down = Find<PictureBox>(oMain, "pict3Down");
            pict3Down.ContextMenuStrip.Show(pict3Down, Point.Empty);
            pict3Down.ContextMenuStrip.Items["adaptColorsToolStripMenuItem"].PerformClick();
            frmColorFilter frm = Application.OpenForms.OfType<frmColorFilter>().Single();
            Find<Button>(frm, "btnSaveThisPictureToList").PerformClick();
            using (Bitmap bmp = LastOfLaterList(oMain))
            {
                Assert.True(bmp.GetPixel(2, 50).G > 240);
                Assert.True(bmp.GetPixel(197, 50).R > 240 && bmp.GetPixel(197, 50).G < 20);
            }
            frm.Close();
            oMain.Close();
        }
    }
}
