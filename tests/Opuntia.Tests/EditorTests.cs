/*
 * End-to-end tests that start the editor through EditorHarness, click its buttons or call its
 * private handlers by reflection, and check the visible result: list contents, preview pixels,
 * files written, registry values and the texts of the modal windows. Most tests begin with
 * StartEditor, which wipes the editor's registry key, so each test starts from default settings.
 * Pictures are made on the fly with a black top-left quarter, so colour checks can tell the corner
 * from the rest. Modal dialogs are answered by WithDialogs, either with Accept or with a typed
 * text from Type.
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
    /// Together with the assembly-wide setting that turns off parallel tests, this collection makes
    /// the tests run one after another, as they share frmMain's statics, the registry key and the
    /// PATH variable.
    /// </summary>
    [Collection("frmMain")]
    public class EditorTests
    {
        [Fact]
        public void OpeningAFolderShowsItsPicturesAsThumbnails()
        {
            string sFolder = NewFolder();
            Picture(Color.Red, "a.jpg", sFolder);
            Picture(Color.Green, "b.png", sFolder);
            // A file that is not a picture, which must not show up in the list checked below.
            File.WriteAllText(Path.Combine(sFolder, "notes.txt"), "no picture");
            frmMain oMain = StartEditor();
            // The folder dialog opened by the button is accepted unchanged, so the test depends on
            // the editor starting that dialog at msLastPath.
            SetStatic("msLastPath", sFolder);
            WithDialogs(() => Find<Button>(oMain, "btnOpenFolder").PerformClick());
            ListView lstvFiles = Find<ListView>(oMain, "lstvFiles");
            Assert.Equal(new[] { "a.jpg", "b.png" }, lstvFiles.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(2, lstvFiles.LargeImageList.Images.Count);
            oMain.Close();
        }

        [Fact]
        public void OpeningTwoFilesListsThemAndTheSelectedOneFillsTheOriginalAndTheEightPreviews()
        {
            string sRed = Picture(Color.Red, "red.jpg");
            string sBlue = Picture(Color.Blue, "blue.jpg");
            // Two arguments are handed over as msInitFiles; only a single existing folder would go
            // to msInitFolder instead.
            frmMain oMain = StartEditor(sRed, sBlue);
            ListView lstvFiles = Find<ListView>(oMain, "lstvFiles");
            Assert.Equal(2, lstvFiles.Items.Count);
            foreach (string sBox in new[] { "pict1Up", "pict2Up", "pict3Up", "pict1Midd", "pict2Midd", "pict3Midd", "pict1Down", "pict2Down", "pict3Down" })
            {
                Assert.NotNull(Find<PictureBox>(oMain, sBox).Image);
            }
            Assert.True(Find<Button>(oMain, "btnImageRotate").Enabled);
            Assert.Contains(".jpg", oMain.Text);
            oMain.Close();
        }
    
        [Fact]
        public void AboutShowsTheTitleAndVersion()
        {
            frmMain oMain = StartEditor();
            var asSeen = WithDialogs(() => Find<Button>(oMain, "btnAbout").PerformClick());
            Assert.Contains(asSeen, s => s.Contains("Opuntia 2019-07-26"));
            oMain.Close();
        }
    
        static frmMain StartWithOnePicture(out string sFile)
        {
            // 240 by 120 pixels, so the black corner covers the top-left 60 by 30 pixels.
            sFile = Picture(Color.FromArgb(200, 120, 40), "photo.jpg", null, 240, 120);
            frmMain oMain = StartEditor(sFile);
            Application.DoEvents();
            return oMain;
        }

        /// <summary>
        /// Reads a pixel given in the coordinates of the 240 by 120 source picture, scaled to the
        /// size of the box's image; for a 120 by 60 preview the default point (150, 60) becomes
        /// (75, 30), which is outside the black corner.
        /// </summary>
        static Color Pixel(frmMain oMain, string sBox, int x = 150, int y = 60)
        {
            Bitmap bmp = (Bitmap)Find<PictureBox>(oMain, sBox).Image;
            return bmp.GetPixel(x * bmp.Width / 240, y * bmp.Height / 120);
        }

        [Fact]
        public void EachSliderAndBoxChangesItsPreview()
        {
            string sFile;
            frmMain oMain = StartWithOnePicture(out sFile);
            // Each entry names the check box that turns an effect on, the scroll bar that sets its
            // strength, and the preview box that shows that effect.
            foreach (var aEffect in new[] { new[] { "chkBright", "scrlBright", "pict2Up" }, new[] { "chkContast", "scrlContrast", "pict3Up" }, new[] { "chkGrey", "scrlGrey", "pict1Midd" },
                new[] { "chkRedBlue", "scrlRedBlue", "pict2Midd" }, new[] { "chkSepia", "scrlSepia", "pict1Down" }, new[] { "chkNegative", "scrlNegative", "pict2Down" } })
            {
                Color cBefore = Pixel(oMain, aEffect[2]);
                Find<CheckBox>(oMain, aEffect[0]).Checked = true;
                ScrollBar oScroll = Find<ScrollBar>(oMain, aEffect[1]);
                oScroll.Value = 80;
                // Setting Value alone raises no Scroll event, so the handler is called by hand
                // with an EndScroll event.
                Call(oMain, aEffect[1] + "_Scroll", oScroll, new ScrollEventArgs(ScrollEventType.EndScroll, 80));
                Assert.True(cBefore != Pixel(oMain, aEffect[2]), aEffect[0]);
            }
            // The point (0, 30) is on the first row below the black corner, so blurring mixes
            // black into it and its colour must change.
            Color cBlur = Pixel(oMain, "pict3Midd", 0, 30);
            Find<ScrollBar>(oMain, "scrlBlur").Value = 30;
            Call(oMain, "scrlBlur_Scroll", null, new ScrollEventArgs(ScrollEventType.EndScroll, 30));
            Assert.NotEqual(cBlur, Pixel(oMain, "pict3Midd", 0, 30));
            oMain.Close();
        }

        [Fact]
        public void PickingTheFadingColourRedrawsTheFadingPreview()
        {
            string sFile;
            frmMain oMain = StartWithOnePicture(out sFile);
            // The fading width is set to its largest value before the colour is picked.
            Find<ScrollBar>(oMain, "scrollFadingWidth").Value = 255;
            WithDialogs(() => Find<Button>(oMain, "btnOpenColorDlg").PerformClick(), oForm =>
            {
                ((ColorDialog)Field(oMain, "colorDialog1")).Color = Color.Blue;
                Accept(oForm);
            });
            Assert.Equal(Color.Blue.ToArgb(), Find<Button>(oMain, "btnOpenColorDlg").BackColor.ToArgb());
            // Near the right edge of the fading preview, the blue part must be strong once blue is
            // the fading colour.
            Assert.True(Pixel(oMain, "pict3Down", 238, 60).B > 200);
            oMain.Close();
        }

        [Fact]
        public void RotateAndFlipTurnTheOriginal()
        {
            string sFile;
            frmMain oMain = StartWithOnePicture(out sFile);
            Find<Button>(oMain, "btnImageRotate").PerformClick();
            // A picture of 240 by 120 turned by a quarter is 120 by 240.
            Assert.Equal(new Size(120, 240), Find<PictureBox>(oMain, "pict1Up").Image.Size);
            Find<Button>(oMain, "btnImageFlipVert").PerformClick();
            Find<Button>(oMain, "btnImageFlipHoriz").PerformClick();
            // The black corner, top left at the start, is at the top right after the turn and at
            // the bottom left after both flips.
            Assert.True(Pixel(oMain, "pict1Up", 10, 115).R < 60);
            oMain.Close();
        }

        [Fact]
        public void SaveAPreviewAsJpegAtTheChosenQuality()
        {
            string sFile;
            frmMain oMain = StartWithOnePicture(out sFile);
            // The quality dialog gets "20"; the test checks below that this value is kept in the
            // registry as JpgQuality.
            WithDialogs(() => Find<Button>(oMain, "btnQualityJPG").PerformClick(), Type("20"));
            string sLow = Path.Combine(NewFolder(), "low.jpg");
            PictureBox pict2Up = Find<PictureBox>(oMain, "pict2Up");
            string sOpened = Path.Combine(NewFolder(), "opened.txt");
            var asSeen = new System.Collections.Generic.List<string>();
            // The saved file is opened in its default program: a recording xdg-open.
            WithCommand("xdg-open", "echo \"$1\" > '" + sOpened + "'", () => asSeen = WithDialogs(() => Call(oMain, "SavePictureAs", pict2Up, true, ""), Type(sLow)));
            // The opening runs as a separate process, so the test waits up to 50 times 100 ms,
            // five seconds, for the recording file to appear.
            for (int i = 0; i < 50 && !File.Exists(sOpened); i++) System.Threading.Thread.Sleep(100);
            Assert.Equal(sLow, File.ReadAllText(sOpened).Trim());
            Assert.DoesNotContain(asSeen, s => s.Contains("ERROR"));
            Assert.Equal("20", frmMain.ReadFromRegisterySTRING("JpgQuality"));
            // At quality 20 the saved preview is expected to be smaller than the source picture.
            Assert.True(new FileInfo(sLow).Length < new FileInfo(sFile).Length);
            oMain.Close();
        }

        static frmMain StartWithLaterList(out string[] asFiles)
        {
            string sFolder = NewFolder();
            asFiles = new[] { Picture(Color.Red, "one.jpg", sFolder), Picture(Color.Green, "two.jpg", sFolder), Picture(Color.Blue, "three.jpg", sFolder) };
            // A single existing folder as the argument is handed over as msInitFolder, so all
            // three pictures are loaded.
            frmMain oMain = StartEditor(sFolder);
            Call(oMain, "addAllImagesToListForLaterProcessingToolStripMenuItem_Click", null, EventArgs.Empty);
            return oMain;
        }

        [Fact]
        public void SaveTheLaterListToAFolder()
        {
            string[] asFiles;
            frmMain oMain = StartWithLaterList(out asFiles);
            Assert.Equal(3, Find<ListView>(oMain, "lstvLater").Items.Count);
            string sTarget = NewFolder();
            // The save-to-folder dialog is accepted unchanged, so the copies are expected in the
            // folder set here.
            SetStatic("msLastPathLaterCopy", sTarget);
            WithDialogs(() => Call(oMain, "saveToolStripLaterSaveToFolderALL_Click", null, EventArgs.Empty));
            Assert.Equal(3, Directory.GetFiles(sTarget, "*.jpg").Length);
            oMain.Close();
        }

        [Fact]
        public void F2RenamesTheSelectedFile()
        {
            string sFile;
            frmMain oMain = StartWithOnePicture(out sFile);
            ListView lstvFiles = Find<ListView>(oMain, "lstvFiles");
            // The handler is called directly with F2, which shows the inline rename box edtF2 over
            // the selected item.
            Call(oMain, "lstvFiles_KeyDown", lstvFiles, new KeyEventArgs(Keys.F2));
            TextBox edtF2 = Find<TextBox>(oMain, "edtF2");
            Assert.True(edtF2.Visible);
            edtF2.Text = "renamed.jpg";
            // Enter is sent as KeyUp; any window the rename opens is accepted by WithDialogs.
            WithDialogs(() => Call(oMain, "edtF2_KeyUp", edtF2, new KeyEventArgs(Keys.Enter)));
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(sFile), "renamed.jpg")));
            Assert.False(File.Exists(sFile));
            oMain.Close();
        }

        [Fact]
        public void ExifCsvListsEachPicture()
        {
            string sFile = Path.Combine(NewFolder(), "Photo.jpg");
            // The picture is 200 by 100 by default, wider than it is high.
            Picture(Color.Gray, "Photo.jpg", Path.GetDirectoryName(sFile));
            // An EXIF block with one field, Make = "TestCam", put in after the JPEG's start marker.
            byte[] aMake = System.Text.Encoding.ASCII.GetBytes("TestCam\0");
            var oExif = new MemoryStream();
            oExif.Write(new byte[] { 0xFF, 0xE1, 0, (byte)(2 + 6 + 26 + aMake.Length) }, 0, 4);
            oExif.Write(System.Text.Encoding.ASCII.GetBytes("Exif\0\0II*\0\x08\0\0\0\x01\0\x0F\x01\x02\0"), 0, 20);
            oExif.Write(new byte[] { (byte)aMake.Length, 0, 0, 0, 26, 0, 0, 0, 0, 0, 0, 0 }, 0, 12);
            oExif.Write(aMake, 0, aMake.Length);
            byte[] aJpeg = File.ReadAllBytes(sFile);
            File.WriteAllBytes(sFile, aJpeg.Take(2).Concat(oExif.ToArray()).Concat(aJpeg.Skip(2)).ToArray());
            frmMain oMain = StartEditor(sFile);
            string sCsv = Path.Combine(NewFolder(), "exif.csv");
            // The CSV save dialog is answered by typing the target path into its file name box.
            WithDialogs(() => Call(oMain, "generateCSVFileFromEXIFDataORIG_Click", null, EventArgs.Empty), Type(sCsv));
            Assert.Contains("Photo.jpg,TestCam", File.ReadAllText(sCsv));
            Assert.Contains(sFile, File.ReadAllText(sCsv));
            // Owner, Copyright and Date stay as empty columns before the path.
            Assert.Contains("Landscape,,,," + sFile, File.ReadAllText(sCsv));
            oMain.Close();
        }

        [Fact]
        public void SendingAPictureByEmailWritesTheMessage()
        {
            string sFile;
            frmMain oMain = StartWithOnePicture(out sFile);
            var asSeen = WithDialogs(() => Call(oMain, "sendByEmailMenuORIG_Click", null, EventArgs.Empty));
            // The newest .eml file in the temp folder is taken as the message just written; the
            // window shown afterwards must name that file.
            string sEml = Directory.GetFiles(Path.GetTempPath(), "*.eml").OrderBy(f => File.GetLastWriteTime(f)).Last();
            Assert.Contains(asSeen, s => s.Contains(Path.GetFileName(sEml)));
            // The attachment's name, photo.jpg, is expected in the written message.
            Assert.Contains("photo", File.ReadAllText(sEml));
            oMain.Close();
        }

        [Fact]
        public void AWrongRegistrationKeyIsRefused()
        {
            frmMain oMain = StartEditor();
            // The key typed into the registration dialog is not valid, so nothing may be stored or
            // set.
            var asSeen = WithDialogs(() => Find<Button>(oMain, "btnRegistration").PerformClick(), Type("Somebody^12345"));
            Assert.Contains(asSeen, s => s.Contains("Wrong registration key"));
            Assert.Equal("", frmMain.ReadFromRegisterySTRING("Registrated"));
            Assert.Equal("", frmMain.msApplRegistredTo);
            oMain.Close();
        }

        [Fact]
        public void ClosingKeepsTheSettingsForTheNextStart()
        {
            frmMain oMain = StartEditor();
            Find<CheckBox>(oMain, "chkSepia").Checked = true;
            Find<ScrollBar>(oMain, "scrlSepia").Value = 42;
            oMain.Close();
            // RestartEditor keeps the registry key, so the values written when the window closed
            // are read again.
            oMain = RestartEditor();
            Assert.True(Find<CheckBox>(oMain, "chkSepia").Checked);
            Assert.Equal(42, Find<ScrollBar>(oMain, "scrlSepia").Value);
            // The box is cleared again before the second close, so the saved sepia setting ends
            // unchecked.
            Find<CheckBox>(oMain, "chkSepia").Checked = false;
            oMain.Close();
        }
    
        [Fact]
        public void SwitchingTheLanguageTranslatesTheWindowAndBack()
        {
            frmMain oMain = StartEditor();
            ComboBox cmbLang = Find<ComboBox>(oMain, "cmbLang");
            Button btnOpenFolder = Find<Button>(oMain, "btnOpenFolder");
            // Choosing an entry translates the button at once and writes the choice to the
            // registry under Language.
            cmbLang.SelectedItem = "DE - Deutsch";
            Assert.Equal("Ordner öffnen ...", btnOpenFolder.Text);
            Assert.Equal("DE - Deutsch", frmMain.ReadFromRegisterySTRING("Language"));
            cmbLang.SelectedItem = "EN - English";
            Assert.Equal("Open folder ...", btnOpenFolder.Text);
            oMain.Close();
        }
    
        [Fact]
        public void DraggingALaterItemOntoAnotherMovesItThere()
        {
            string[] asFiles;
            frmMain oMain = StartWithLaterList(out asFiles);
            ListView lstvLater = Find<ListView>(oMain, "lstvLater");
            var asBefore = lstvLater.Items.Cast<ListViewItem>().Select(i => i.Tag).ToArray();
            lstvLater.SelectedItems.Clear();
            // Only the last item is selected, so only that one is moved by the drop.
            lstvLater.Items[2].Selected = true;
            // DragEventArgs carries screen coordinates, so a point 5 pixels inside the first item
            // is turned into screen coordinates.
            Point oTarget = lstvLater.PointToScreen(lstvLater.Items[0].Bounds.Location + new Size(5, 5));
            // OnDragDrop is protected and is called by reflection, with data in the list's reorder
            // format that holds the list itself.
            Call(lstvLater, "OnDragDrop", new DragEventArgs(new DataObject("OpuntiaListViewExReorder", lstvLater), 0, oTarget.X, oTarget.Y, DragDropEffects.Move, DragDropEffects.Move));
            // The dragged item goes in front of the target item: the order 0, 1, 2 becomes 2, 0,
            // 1.
            Assert.Equal(new[] { asBefore[2], asBefore[0], asBefore[1] }, lstvLater.Items.Cast<ListViewItem>().Select(i => i.Tag));
            oMain.Close();
        }

        [Fact]
        public void TheUpdateCheckTellsOfANewerVersion()
        {
            // A local HTTP listener answers one request with the contents of a version.txt file
            // found five folders above the test output.
            var oServer = new System.Net.HttpListener();
            oServer.Prefixes.Add("http://127.0.0.1:8741/");
            oServer.Start();
            oServer.BeginGetContext(r =>
            {
                var oContext = oServer.EndGetContext(r);
                byte[] aBody = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "version.txt"));
                oContext.Response.OutputStream.Write(aBody, 0, aBody.Length);
                oContext.Response.Close();
            }, null);
            frmMain oMain = StartEditor();
            // The update check is run at once instead of waiting for its timer; the test expects
            // it to reach this listener.
            Call(oMain, "timerCheckUpdate_Tick", null, EventArgs.Empty);
            oServer.Stop();
            // The newer version read from the answer must appear in the info text at the bottom of
            // the window.
            Assert.Contains("2020-01-15", Find<TextBox>(oMain, "txtInfoBottom").Text);
            oMain.Close();
        }
    }
}
