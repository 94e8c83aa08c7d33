using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Opuntia.Tests.EditorHarness;

namespace Opuntia.Tests
{
    /// <summary>
    /// Issue 5: each test runs a job of the editor as the user starts it and fails before its mend.
    /// </summary>
    [Collection("frmMain")]
    public class SlipTests
    {
        [Fact]
        public void BlurPreviewOfHalfBlackHalfWhiteKeepsItsBorders()
        {
            string sFile = Path.Combine(NewFolder(), "half.png");
            using (Bitmap bmp = new Bitmap(40, 10))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 0, 0, 20, 10);
                }
                bmp.Save(sFile);
            }
            frmMain oMain = StartEditor(sFile);
            Find<HScrollBar>(oMain, "scrlBlur").Value = 3;
            Call(oMain, "scrlBlur_Scroll", null, new ScrollEventArgs(ScrollEventType.EndScroll, 3));
            Bitmap bmpBlur = (Bitmap)Find<PictureBox>(oMain, "pict3Midd").Image;
            for (int y = 0; y < bmpBlur.Height; y++)
            {
                Assert.Equal(255, bmpBlur.GetPixel(bmpBlur.Width - 1, y).R);
                Assert.Equal(0, bmpBlur.GetPixel(0, y).R);
            }
            oMain.Close();
        }

        /// <summary>
        /// Opens the resize window on the pictures of a new folder, through the Later list.
        /// </summary>
        static frmResize StartResize(frmMain oMain)
        {
            Call(oMain, "addAllImagesToListForLaterProcessingToolStripMenuItem_Click", null, EventArgs.Empty);
            Call(oMain, "resizeItToolStripMenuItem_Click", null, EventArgs.Empty);
            return Application.OpenForms.OfType<frmResize>().Last();
        }

        [Fact]
        public void ResizeMovesToNextPictureWithoutAsking()
        {
            string sFolder = NewFolder();
            Picture(Color.Red, "a.jpg", sFolder);
            Picture(Color.Blue, "b.jpg", sFolder);
            frmMain oMain = StartEditor(sFolder);
            frmResize oResize = StartResize(oMain);
            Assert.Empty(WithDialogs(() => Find<Button>(oResize, "btnMoveToNextPicture").PerformClick()));
            Assert.Contains("b.jpg", oResize.Text);
            oMain.Close();
        }

        [Fact]
        public void ResizeOpensAgainAfterPercentAbove400()
        {
            frmMain oMain = StartEditor(Path.GetDirectoryName(Picture(Color.Red)));
            frmResize oResize = StartResize(oMain);
            Find<NumericUpDown>(oResize, "numPercent").Value = 500;
            oResize.Close();
            Assert.NotSame(oResize, StartResize(oMain));
            oMain.Close();
        }
    }
}
