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
    public class EditorTests
    {
        [Fact]
        public void OpeningAFolderShowsItsPicturesAsThumbnails()
        {
            string sFolder = NewFolder();
            Picture(Color.Red, "a.jpg", sFolder);
            Picture(Color.Green, "b.png", sFolder);
            File.WriteAllText(Path.Combine(sFolder, "notes.txt"), "no picture");
            frmMain oMain = StartEditor(sFolder);
            ListView lstvFiles = Find<ListView>(oMain, "lstvFiles");
            Assert.Equal(new[] { "a.jpg", "b.png" }, lstvFiles.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(2, lstvFiles.LargeImageList.Images.Count);
            oMain.Close();
        }

        [Fact]
        public void OpeningTwoFilesListsThemAndSelectingOneFillsTheOriginalAndTheEightPreviews()
        {
            string sRed = Picture(Color.Red, "red.jpg");
            string sBlue = Picture(Color.Blue, "blue.jpg");
            frmMain oMain = StartEditor(sRed, sBlue);
            ListView lstvFiles = Find<ListView>(oMain, "lstvFiles");
            Assert.Equal(2, lstvFiles.Items.Count);
            lstvFiles.Items[0].Selected = false;
            lstvFiles.Items[1].Selected = true;
            Application.DoEvents();
            foreach (string sBox in new[] { "pict1Up", "pict2Up", "pict3Up", "pict1Midd", "pict2Midd", "pict3Midd", "pict1Down", "pict2Down", "pict3Down" })
            {
                Assert.NotNull(Find<PictureBox>(oMain, sBox).Image);
            }
            Assert.True(Find<Button>(oMain, "btnImageRotate").Enabled);
            Assert.Contains("red.jpg", oMain.Text);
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
    }
}
