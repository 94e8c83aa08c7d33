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

        [Fact]
        public void RenameToTheSameNameKeepsThePictures()
        {
            string sFolder = NewFolder();
            string[] asFiles = { Picture(Color.Red, "a0001.jpg", sFolder), Picture(Color.Blue, "a0002.jpg", sFolder) };
            frmMain oMain = StartEditor(sFolder);
            TextBox edtF2 = Find<TextBox>(oMain, "edtF2");
            Call(oMain, "lstvFiles_KeyDown", null, new KeyEventArgs(Keys.F2));
            edtF2.Text = "a0001";
            WithDialogs(() => Call(oMain, "edtF2_KeyUp", edtF2, new KeyEventArgs(Keys.Return)));
            Call(oMain, "addAllImagesToListForLaterProcessingToolStripMenuItem_Click", null, EventArgs.Empty);
            Call(oMain, "lstvLater_KeyDown", null, new KeyEventArgs(Keys.F3));
            edtF2.Text = "a";
            WithDialogs(() => Call(oMain, "edtF2_KeyUp", edtF2, new KeyEventArgs(Keys.Return)));
            Assert.Equal(asFiles, Directory.GetFiles(sFolder).OrderBy(s => s));
            oMain.Close();
        }

        [Fact]
        public void SavingTheLaterListIntoItsOwnFolderKeepsThePictures()
        {
            string sFile = Picture(Color.Red, "a.jpg");
            long lSize = new FileInfo(sFile).Length;
            frmMain oMain = StartEditor(Path.GetDirectoryName(sFile));
            Call(oMain, "addAllImagesToListForLaterProcessingToolStripMenuItem_Click", null, EventArgs.Empty);
            SetStatic("msLastPathLaterCopy", Path.GetDirectoryName(sFile));
            var asSeen = WithDialogs(() => Call(oMain, "saveToolStripLaterSaveToFolderALL_Click", null, EventArgs.Empty));
            Assert.Contains(asSeen, s => s.Contains("Copying successfully finished!"));
            Assert.Equal(lSize, new FileInfo(sFile).Length);
            oMain.Close();
        }

        [Fact]
        public void ExifCsvReadsThePicturesByTheirOwnNames()
        {
            string sFile = Picture(Color.Red, "pic.jpg");
            // An EXIF block with Make = "Cam", put right after the JPEG's start marker.
            byte[] abExif = { 0xFF, 0xE1, 0, 0x22, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0, (byte)'I', (byte)'I', 0x2A, 0, 8, 0, 0, 0, 1, 0, 0x0F, 1, 2, 0, 4, 0, 0, 0, (byte)'C', (byte)'a', (byte)'m', 0, 0, 0, 0, 0 };
            byte[] abJpg = File.ReadAllBytes(sFile);
            File.WriteAllBytes(sFile, abJpg.Take(2).Concat(abExif).Concat(abJpg.Skip(2)).ToArray());
            string sCsv = Path.Combine(NewFolder(), "exif.csv");
            frmMain oMain = StartEditor(Path.GetDirectoryName(sFile));
            Find<SaveFileDialog>(oMain, "saveFileDialog1").FileName = sCsv;
            WithDialogs(() => Call(oMain, "generateCSVFileFromEXIFDataORIG_Click", null, EventArgs.Empty));
            string[] asLines = File.ReadAllLines(sCsv);
            Assert.StartsWith("pic.jpg,Cam,", asLines[1]);
            Assert.EndsWith("," + sFile, asLines[1]);
            oMain.Close();
        }

        [Fact]
        public void ChoosingEnglishAfterAnotherLanguageTakesEnglishNameAndCode()
        {
            string sLng = Path.Combine(Path.GetDirectoryName(typeof(frmMain).Assembly.Location), "DE - Deutsch.lng");
            File.WriteAllText(sLng, "");
            frmMain oMain = StartEditor();
            ComboBox cmbLang = Find<ComboBox>(oMain, "cmbLang");
            cmbLang.SelectedItem = "DE - Deutsch";
            File.Delete(sLng);
            cmbLang.SelectedItem = "EN - English";
            object oLang = typeof(frmMain).Assembly.GetType("Opuntia.LangManager").GetMethod("GetInstance").Invoke(null, null);
            Assert.Equal("EN - English", Call(oLang, "GetCurrentLanguageFull"));
            Assert.Equal("EN", Call(oLang, "GetCurrentLanguageTwoLetterISO"));
            oMain.Close();
        }
    }
}
