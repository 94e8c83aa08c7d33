/*
 * Runs single editor jobs through the private handlers that menus and keys call, using the
 * harness's Call, and checks what the user would see: files on disk, dialog texts collected by
 * WithDialogs, and window state. Pictures come from the harness, most of them in new folders.
 * StartResize is shared with UnderMonoTests and needs an editor started on a folder, because it
 * first adds all of that folder's pictures to the Later list. Tests that change the program folder
 * or run outside commands put the files back afterwards or replace the command with one that does
 * nothing.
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
    /// <summary>
    /// Each test runs a job of the editor as the user starts it.
    /// </summary>
    [Collection("frmMain")]
    public class SlipTests
    {
        [Fact]
        public void BlurPreviewOfHalfBlackHalfWhiteKeepsItsBorders()
        {
            // The picture is 40×10 pixels: black in columns 0–19 and white in columns 20–39.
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
            // Setting Value does not raise Scroll, so the handler is called directly with an
            // EndScroll at 3.
            Call(oMain, "scrlBlur_Scroll", null, new ScrollEventArgs(ScrollEventType.EndScroll, 3));
            Bitmap bmpBlur = (Bitmap)Find<PictureBox>(oMain, "pict3Midd").Image;
            // The outermost columns must stay pure black and pure white after a blur of 3, so the
            // blur does not carry colour around the picture's edges.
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
        internal static frmResize StartResize(frmMain oMain)
        {
            // "Add all" runs first so that the resize window opens on the pictures of the folder.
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
            // WithDialogs returns the texts of the dialogs it met, so an empty list means nothing
            // was asked.
            Assert.Empty(WithDialogs(() => Find<Button>(oResize, "btnMoveToNextPicture").PerformClick()));
            // The window title then names the second picture.
            Assert.Contains("b.jpg", oResize.Text);
            oMain.Close();
        }

        [Fact]
        public void ResizeOpensAgainAfterPercentAbove400()
        {
            frmMain oMain = StartEditor(Path.GetDirectoryName(Picture(Color.Red)));
            frmResize oResize = StartResize(oMain);
            // 500 is above 400, and after closing, StartResize must return a new window rather
            // than the old one.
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
            // F2 on the file list opens the rename box edtF2, and Return in its KeyUp applies the
            // new name.
            Call(oMain, "lstvFiles_KeyDown", null, new KeyEventArgs(Keys.F2));
            // This is the current name of the first file without its extension.
            edtF2.Text = "a0001";
            WithDialogs(() => Call(oMain, "edtF2_KeyUp", edtF2, new KeyEventArgs(Keys.Return)));
            Call(oMain, "addAllImagesToListForLaterProcessingToolStripMenuItem_Click", null, EventArgs.Empty);
            // F3 on the Later list starts the numbered rename; with the mask "a", the last assert
            // requires both files to remain under their present names.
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
            // The target is the pictures' own folder, so the copy lands on the source itself;
            // comparing the length shows the file was not emptied.
            SetStatic("msLastPathLaterCopy", Path.GetDirectoryName(sFile));
            var asSeen = WithDialogs(() => Call(oMain, "saveToolStripLaterSaveToFolderALL_Click", null, EventArgs.Empty));
            Assert.Contains(asSeen, s => s.Contains("Copying successfully finished!"));
            Assert.Equal(lSize, new FileInfo(sFile).Length);
            oMain.Close();
        }

        /// <summary>
        /// Chooses German and then the built-in English in the window's language box, and returns
        /// the language name and code the program's LangManager then holds.
        /// </summary>
        static string EnglishAfterGerman(Form oForm)
        {
            ComboBox cmbLang = Find<ComboBox>(oForm, "cmbLang");
            cmbLang.SelectedItem = "DE - Deutsch";
            cmbLang.SelectedItem = "EN - English";
            // LangManager is fetched by reflection from the form's own assembly and namespace, so
            // one method serves both the editor and the web generator.
            object oLang = oForm.GetType().Assembly.GetType(oForm.GetType().Namespace + ".LangManager").GetMethod("GetInstance").Invoke(null, null);
            oForm.Close();
            // The result has the form "EN - English EN": the full name, a space, then the
            // two-letter code.
            return Call(oLang, "GetCurrentLanguageFull") + " " + Call(oLang, "GetCurrentLanguageTwoLetterISO");
        }

        [Fact]
        public void ChoosingEnglishAfterAnotherLanguageTakesEnglishNameAndCode()
        {
            Assert.Equal("EN - English EN", EnglishAfterGerman(StartEditor()));
            OpuntiaWebGen.frmMain oGen = new OpuntiaWebGen.frmMain();
            oGen.Show();
            Assert.Equal("EN - English EN", EnglishAfterGerman(oGen));
        }

        [Fact]
        public void UninstallWaitsForItsMessageAtMostNineSeconds()
        {
            frmMain oMain = StartEditor();
            // Uninstalling deletes these beside the program: they are put back afterwards.
            var aKeep = Directory.GetFiles(oMain.ApplPath).Where(s => s.EndsWith(".lng") || s.EndsWith(".txt") || s.EndsWith("Opuntia.exe.config")).ToDictionary(s => s, File.ReadAllBytes);
            // The message stays up (as if it could not close) until the test has waited 20 s.
            var oWatch = System.Diagnostics.Stopwatch.StartNew();
            // Each tick, every open frmShowXSeconds gets a FormClosing handler that cancels any
            // close before 20 s; from 20 s on, the tick closes the window itself.
            var oTimer = new Timer() { Interval = 200 };
            oTimer.Tick += (s, e) =>
            {
                foreach (frmShowXSeconds f in Application.OpenForms.OfType<frmShowXSeconds>().ToList())
                {
                    f.FormClosing += (s2, e2) => e2.Cancel = oWatch.Elapsed.TotalSeconds < 20;
                    if (oWatch.Elapsed.TotalSeconds >= 20)
                    {
                        f.Close();
                    }
                }
            };
            oTimer.Start();
            try
            {
                // The delayed delete goes through Windows' cmd.exe: here one that does nothing.
                WithCommand("cmd.exe", "", () => WithDialogs(() => Call(oMain, "btnUninstall_Click", null, EventArgs.Empty)));
            }
            finally
            {
                oTimer.Dispose();
                // The saved program files are written back even if the handler throws.
                foreach (var oFile in aKeep)
                {
                    File.WriteAllBytes(oFile.Key, oFile.Value);
                }
            }
            // A duration between 8 and 15 s means the job gave up on the message within about nine
            // seconds instead of waiting the 20 s the test holds it open, and the editor is
            // disposed afterwards.
            Assert.InRange(oWatch.Elapsed.TotalSeconds, 8, 15);
            Assert.True(oMain.IsDisposed);
        }

        // The save dialog, the numbered rename and the black-and-white window.

        [Fact]
        public void SavingAPngPictureTwiceKeepsItPng()
        {
            string sFile = Picture(Color.Red, "photo.png");
            frmMain oMain = StartEditor(sFile);
            string sFolder = NewFolder();
            SetStatic("msLastPathSAVE", sFolder);
            PictureBox pict1Up = Find<PictureBox>(oMain, "pict1Up");
            // "true" runs in place of xdg-open, so opening the saved file does nothing.
            WithCommand("xdg-open", "true", () =>
            {
                // After the first save writes photo.png, it is deleted, so the second save must
                // write a PNG under the same name again.
                WithDialogs(() => Call(oMain, "SavePictureAs", pict1Up, true, ""));
                File.Delete(Path.Combine(sFolder, "photo.png"));
                WithDialogs(() => Call(oMain, "SavePictureAs", pict1Up, true, ""));
            });
            Assert.Equal(new[] { Path.Combine(sFolder, "photo.png") }, Directory.GetFiles(sFolder));
            oMain.Close();
        }

        [Fact]
        public void NumberedRenameThatCannotMoveReportsItAndEndsEditing()
        {
            string sFolder = NewFolder();
            string[] asFiles = { Picture(Color.Red, "a.jpg", sFolder), Picture(Color.Blue, "b.jpg", sFolder) };
            frmMain oMain = StartEditor(sFolder);
            Call(oMain, "addAllImagesToListForLaterProcessingToolStripMenuItem_Click", null, EventArgs.Empty);
            ListView lstvLater = Find<ListView>(oMain, "lstvLater");
            foreach (ListViewItem oItem in lstvLater.Items)
            {
                // Every item is selected so that the numbered rename covers both pictures.
                oItem.Selected = true;
            }
            Call(oMain, "lstvLater_KeyDown", null, new KeyEventArgs(Keys.F3));
            TextBox edtF2 = Find<TextBox>(oMain, "edtF2");
            // A mask naming a folder that does not exist: the first move fails.
            edtF2.Text = "nofolder/trip";
            var asSeen = WithDialogs(() => Call(oMain, "edtF2_KeyUp", edtF2, new KeyEventArgs(Keys.Return)));
            // The error names the handler. Afterwards the rename box must be hidden, the list and
            // the left panel enabled again, and both files left in place.
            Assert.Contains(asSeen, s => s.Contains("ERROR edtF2_KeyUp_LaterForMoreFiles"));
            Assert.False(edtF2.Visible);
            Assert.True(lstvLater.Enabled && Find<Panel>(oMain, "pnlLeft").Enabled);
            Assert.Equal(asFiles, Directory.GetFiles(sFolder).OrderBy(s => s));
            oMain.Close();
        }

        [Fact]
        public void BlackAndWhiteBeforeAnyPictureOpensNothing()
        {
            frmMain oMain = StartEditor();
            // With no picture loaded, the handler must open no black-and-white window.
            Call(oMain, "toolStripMenuItemGreyConvertToBlackWhite_Click", null, EventArgs.Empty);
            Assert.Empty(Application.OpenForms.OfType<frmBlackAndWhite>());
            oMain.Close();
        }
    }
}
