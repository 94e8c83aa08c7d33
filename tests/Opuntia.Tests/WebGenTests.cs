/*
 * Writes .opu projects that list three red pictures into a shared temp folder, opens the web
 * generator window on them, and checks loading, saving, language, edits to the picture list, page
 * generation, help text and stopping. WriteOpu writes the same three pictures every time, with a
 * caption on the first and a 90-degree rotation on the second, and adds each test's own lines
 * before "Rem EOF". Some asserts read the static listUnsupportedOpuCommands and mbApplClosed of
 * the window class, so they see what the last opened window left there. The "frmMain" collection
 * keeps these tests from running in parallel with the editor tests.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using WebGen = OpuntiaWebGen.frmMain;

namespace Opuntia.Tests
{
    /// <summary>
    /// The web generator's window as Program.Main starts it: new frmMain, SetInitFileName, shown.
    /// </summary>
    [Collection("frmMain")]
    public class WebGenTests
    {
        /// <summary>
        /// All tests in this class share this folder and its pictures.
        /// </summary>
        private static readonly string msDir = Path.Combine(Path.GetTempPath(), "webgentests");

        /// <summary>
        /// An editor-style .opu with three pictures, a caption, a rotation and the given lines.
        /// </summary>
        private static string WriteOpu(string sName, string sMoreLines)
        {
            Directory.CreateDirectory(msDir);
            string[] asPictures = { "one.jpg", "two.jpg", "three.png" };
            for (int i = 0; i < 3; i++)
            {
                // The pictures are 60, 80 and 100 pixels wide and 40 high.
                EditorHarness.Picture(Color.Red, asPictures[i], msDir, 60 + 20 * i, 40);
            }
            string sOpu = Path.Combine(msDir, sName);
            File.WriteAllText(sOpu, "Version 1\nLang EN - English\nUser Tester\nDateTime 2024-01-01  10:00:00\n\n"
                + string.Join("", asPictures.Select((s, i) => "File-Name " + (i + 1) + " " + Path.Combine(msDir, s) + "\n"))
                + "File-Info 1 \"First caption\"\nFile-Rota 2 90\n" + sMoreLines + "Rem EOF\n");
            return sOpu;
        }

        /// <summary>
        /// Starts the window as Program.Main does: new frmMain, SetInitFileName, shown.
        /// </summary>
        private static WebGen Start(string sOpu)
        {
            WebGen frm = new WebGen();
            // A null argument opens the window with no project.
            if (sOpu != null) frm.SetInitFileName(sOpu);
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        private static T Find<T>(Form frm, string sName) where T : Control
        {
            return (T)frm.Controls.Find(sName, true)[0];
        }

        [Fact]
        public void OpenEditorFileLoadsPicturesAndReportsUnknownLine()
        {
            WebGen frm = null;
            // Start runs inside WithDialogs because loading reports the unknown line in a dialog.
            List<string> asSeen = EditorHarness.WithDialogs(() => frm = Start(WriteOpu("editor.opu", "Bogus-Line 42\n")));
            ListView lstv = Find<ListView>(frm, "lstvFiles");
            Assert.Equal(3, lstv.Items.Count);
            // Subitem 1 of an item holds the rotation, and subitem 2 holds the caption.
            Assert.Equal("First caption", lstv.Items[0].SubItems[2].Text);
            Assert.Equal("90", lstv.Items[1].SubItems[1].Text);
            Assert.Equal(new[] { "Bogus-Line 42" }, WebGen.listUnsupportedOpuCommands);
            Assert.Contains("Bogus-Line 42", string.Join("", asSeen));
            frm.Close();
        }

        [Fact]
        public void SavedProjectReopensUnchanged()
        {
            WebGen frm = Start(WriteOpu("save.opu", ""));
            // Index 2 is saved as "Gallery-Type ThumbsAndSeparate", as the assert below expects.
            Find<ComboBox>(frm, "cmbGalleryType").SelectedIndex = 2;
            string sFirst = Path.Combine(msDir, "first.opu"), sSecond = Path.Combine(msDir, "second.opu");
            frm.SaveProject(sFirst);
            frm.Close();
            frm = Start(sFirst);
            frm.SaveProject(sSecond);
            frm.Close();
            Assert.Empty(WebGen.listUnsupportedOpuCommands);
            Assert.Contains("Gallery-Type ThumbsAndSeparate", File.ReadAllLines(sSecond));
            // The name is saved without a folder, because the pictures sit beside the project
            // file.
            Assert.Contains("File-Name 1 one.jpg", File.ReadAllLines(sSecond));
            // DateTime lines are left out of the comparison because they may differ between the
            // two saves.
            Assert.Equal(File.ReadAllLines(sFirst).Where(s => !s.StartsWith("DateTime")), File.ReadAllLines(sSecond).Where(s => !s.StartsWith("DateTime")));
        }

        [Fact]
        public void PanelLinesOfAProjectWithoutPicturesAreKept()
        {
            Directory.CreateDirectory(msDir);
            string sOpu = Path.Combine(msDir, "nopictures.opu"), sSaved = Path.Combine(msDir, "nopictures-saved.opu");
            // This project has no File-Name lines, only a panel setting.
            File.WriteAllText(sOpu, "Version 1\nOnePageFullSize HeadText My Trip\nRem EOF\n");
            WebGen frm = Start(sOpu);
            Assert.Equal("My Trip", Find<TextBox>(frm, "edtPageHeadText").Text);
            frm.SaveProject(sSaved);
            frm.Close();
            Assert.Contains("OnePageFullSize HeadText My Trip", File.ReadAllLines(sSaved));
        }

        [Fact]
        public void UserLineWithoutStoredRegistrationLeavesTheNameOut()
        {
            // Removes the program's key under HKCU if it exists; false means no error is raised
            // when it is missing.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\Opuntia", false);
            string sOpu = WriteOpu("user.opu", "OnePageFullSize TailText Made by ^USER^\n");
            // The User line gets another name, which must not show up in the generated page.
            File.WriteAllText(sOpu, File.ReadAllText(sOpu).Replace("User Tester", "User Mallory Example"));
            WebGen frm = Start(sOpu);
            string sOut = Path.Combine(msDir, "user");
            Directory.CreateDirectory(sOut);
            // GenerateToFolder returns the path of the index page.
            string sHtml = File.ReadAllText(frm.GenerateToFolder(sOut));
            frm.Close();
            Assert.Contains("Made by ", sHtml);
            Assert.DoesNotContain("Mallory", sHtml);
        }

        [Fact]
        public void LangLineSwitchesLanguage()
        {
            string sOpu = WriteOpu("lang.opu", "");
            File.WriteAllText(sOpu, File.ReadAllText(sOpu).Replace("Lang EN - English", "Lang DE - Deutsch"));
            WebGen frm = Start(sOpu);
            // The button named "New project" must show its German text.
            Assert.Equal("Neues Projekt", Find<Button>(frm, "New project").Text);
            frm.Close();
        }

        [Fact]
        public void PicturesAddRemoveReorderCaptionRotation()
        {
            WebGen frm = Start(WriteOpu("pict.opu", ""));
            ListView lstv = Find<ListView>(frm, "lstvFiles");
            // The same file is added a second time, which makes it item 3.
            frm.AddPictures(new[] { Path.Combine(msDir, "one.jpg") });
            lstv.Items[3].Selected = true;
            Find<TextBox>(frm, "edtPictureInfo").Text = "Added";
            // Index 3 of the rotation box gives 270.
            Find<ComboBox>(frm, "cmbRotate").SelectedIndex = 3;
            Assert.Equal(new[] { "one.jpg", "270", "Added" }, lstv.Items[3].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            lstv.Items[0].Selected = true;
            Find<Button>(frm, "Remove pictures").PerformClick();
            Assert.Equal(new[] { "two.jpg", "three.png" }, lstv.Items.Cast<ListViewItem>().Select(i => i.Text));
            lstv.Items[1].Selected = true;
            // The drop point is 5 pixels inside the first item, in screen coordinates, because
            // DragEventArgs uses screen coordinates.
            Point oTarget = lstv.PointToScreen(lstv.Items[0].Bounds.Location + new Size(5, 5));
            // OnDragDrop is called directly, with the list itself under the format name, so the
            // selected three.png moves in front of two.jpg.
            EditorHarness.Call(lstv, "OnDragDrop", new DragEventArgs(new DataObject("OpuntiaListViewExReorder", lstv), 0, oTarget.X, oTarget.Y, DragDropEffects.Move, DragDropEffects.Move));
            Assert.Equal(new[] { "three.png", "two.jpg" }, lstv.Items.Cast<ListViewItem>().Select(i => i.Text));
            frm.Close();
        }

        [Fact]
        public void EachGalleryTypeGeneratesIndexWithPictures()
        {
            WebGen frm = Start(WriteOpu("gen.opu", ""));
            // Covers gallery types 0 to 3 on the same window.
            for (int i = 0; i < 4; i++)
            {
                Find<ComboBox>(frm, "cmbGalleryType").SelectedIndex = i;
                string sOut = Path.Combine(msDir, "out" + i);
                if (Directory.Exists(sOut)) Directory.Delete(sOut, true);
                Directory.CreateDirectory(sOut);
                string sIndex = frm.GenerateToFolder(sOut);
                Assert.Equal(Path.Combine(sOut, "index.htm"), sIndex);
                string[] asImages = Directory.GetFiles(sOut).Where(s => !s.EndsWith(".htm")).Select(Path.GetFileName).ToArray();
                // The three pictures need at least three image files; the message names the
                // gallery type index and the files.
                Assert.True(asImages.Length >= 3, i + ": " + string.Join(",", asImages));
                string sHtml = string.Join("", Directory.GetFiles(sOut, "*.htm").Select(File.ReadAllText));
                // Each written image must be referenced by at least one page.
                Assert.All(asImages, s => Assert.Contains(s, sHtml));
            }
            frm.Close();
        }

        [Fact]
        public void MacroHelpOpensFromPanelButton()
        {
            WebGen frm = Start(null);
            Find<ComboBox>(frm, "cmbGalleryType").SelectedIndex = 1;
            // The help text opened from the panel must list this macro.
            List<string> asSeen = EditorHarness.WithDialogs(() => Find<Button>(frm, "btnHelpExifCode").PerformClick());
            Assert.Contains("^GALLERYIMAGECOUTER^", string.Join("", asSeen));
            frm.Close();
        }

        [Fact]
        public void ClosingWindowStopsGeneration()
        {
            WebGen frm = Start(WriteOpu("stop.opu", ""));
            Label lblInfo = Find<Label>(frm, "lblInfo");
            // The window is closed as soon as the label reports progress, which is during
            // generation.
            lblInfo.TextChanged += (s, e) => { if (lblInfo.Text.StartsWith("Generating [")) frm.Close(); };
            string sOut = Path.Combine(msDir, "stop");
            if (Directory.Exists(sOut)) Directory.Delete(sOut, true);
            Directory.CreateDirectory(sOut);
            frm.GenerateToFolder(sOut);
            Assert.True(WebGen.mbApplClosed);
            // Exactly one picture was written before generation stopped.
            Assert.Single(Directory.GetFiles(sOut, "*.jpg"));
        }
    }
}
