/*
 * Drives two editor windows end to end: the frame window, which saves framed copies of every
 * picture on the Later list into a folder, and the colour filter window, which is opened from the
 * fading preview's context menu and saves one picture through a save dialog. Each test starts the
 * main editor and sets controls on the newly opened child window by name. It then clicks the save
 * button inside WithDialogs, reads the written files back and checks the pixels at chosen points.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Opuntia.Tests.EditorHarness;

namespace Opuntia.Tests
{
    [Collection("frmMain")]
    public class FramesAndColorFilterTests
    {
        /// <summary>
        /// Searches the whole control tree of the form and casts the first match; it throws if no
        /// control has that name or if the type does not fit.
        /// </summary>
        static T Ctl<T>(Form frm, string sName) where T : Control
        {
            return (T)frm.Controls.Find(sName, true)[0];
        }

        [Fact]
        public void FrameItSavesEveryPictureOfTheLaterListFramedIntoAFolder()
        {
            frmMain oMain = StartEditor();
            oMain.AddToListForLaterProcessing(null, Picture(Color.Blue, "a.jpg"));
            oMain.AddToListForLaterProcessing(null, Picture(Color.Blue, "b.jpg"));
            string sFolder = NewFolder();
            SetStatic("msLastPathSAVE", sFolder);
            Call(oMain, "frameItToolStripMenuItemLATER_Click", null, EventArgs.Empty);
            // Last() takes the frame window just opened, even if an earlier test left another one
            // open.
            frmFrames frm = Application.OpenForms.OfType<frmFrames>().Last();
            Ctl<Button>(frm, "btnColor").BackColor = Color.Red;
            Ctl<NumericUpDown>(frm, "numValue").Value = 10;
            Ctl<TextBox>(frm, "txtCaption").Text = "^FILENAME^";
            WithDialogs(() => Ctl<Button>(frm, "btnSaveAllPictures").PerformClick());
            // The saved files take the names of the sources with a "frames-" prefix.
            foreach (string sName in new[] { "frames-a.jpg", "frames-b.jpg" })
            {
                using (Bitmap bmp = new Bitmap(Path.Combine(sFolder, sName)))
                {
                    // Pixel (3,3) lies in the red frame chosen above, and (150,70) lies inside the
                    // blue picture.
                    Assert.True(bmp.Width == 220 && bmp.Height > 130);
                    Assert.True(bmp.GetPixel(3, 3).R > 200 && bmp.GetPixel(3, 3).B < 50);
                    Assert.True(bmp.GetPixel(150, 70).B > 200 && bmp.GetPixel(150, 70).R < 50);
                }
            }
            frm.Close();
            oMain.Close();
        }

        [Fact]
        public void AdaptColoursOfTheFadingPreviewSavesThePictureWithTheColourFadingIn()
        {
            frmMain oMain = StartEditor(Picture(Color.White));
            Find<Button>(oMain, "btnOpenColorDlg").BackColor = Color.Red;
            Find<HScrollBar>(oMain, "scrollFadingWidth").Value = 255;
            PictureBox pict3Down = Find<PictureBox>(oMain, "pict3Down");
            // What a right click on the box does under Mono (Show alone leaves SourceControl null).
            Call(pict3Down.ContextMenuStrip, "SetSourceControl", pict3Down);
            pict3Down.ContextMenuStrip.Items["adaptColorsToolStripMenuItem"].PerformClick();
            // Last() takes the filter window that the menu click has just opened.
            frmColorFilter frm = Application.OpenForms.OfType<frmColorFilter>().Last();
            string sFile = Path.Combine(NewFolder(), "faded.png");
            // The file name box of Mono's save dialog is its last plain ComboBox.
            WithDialogs(() => Ctl<Button>(frm, "btnSaveThisPictureAs").PerformClick(), f => { AllControls(f).Last(c => c.GetType() == typeof(ComboBox)).Text = sFile; Accept(f); });
            using (Bitmap bmp = new Bitmap(sFile))
            {
                // A picture that is white throughout keeps a high green near x=60, but at the
                // right edge (x=197) it is almost pure red, so the red fades in across the width.
                Assert.True(bmp.GetPixel(60, 50).G > 150 && bmp.GetPixel(197, 50).R > 240 && bmp.GetPixel(197, 50).G < 20);
            }
            frm.Close();
            oMain.Close();
        }
    }
}
