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
    public class WebGenTests
    {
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
                using (Bitmap bmp = new Bitmap(60 + 20 * i, 40))
                {
                    bmp.Save(Path.Combine(msDir, asPictures[i]), i == 2 ? System.Drawing.Imaging.ImageFormat.Png : System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
            string sOpu = Path.Combine(msDir, sName);
            File.WriteAllText(sOpu, "Version 1\nLang EN - English\nUser Tester\nDateTime 2024-01-01  10:00:00\n\n"
                + string.Join("", asPictures.Select((s, i) => "File-Name " + (i + 1) + " " + Path.Combine(msDir, s) + "\n"))
                + "File-Info 1 \"First caption\"\nFile-Rota 2 90\n" + sMoreLines + "Rem EOF\n");
            return sOpu;
        }

        private static readonly List<string> masDialogs = new List<string>();
        private static Timer mTimer;

        /// <summary>
        /// Starts the window as Program.Main does; a timer closes the dialogs it opens and keeps
        /// their titles in masDialogs.
        /// </summary>
        private static WebGen Start(string sOpu)
        {
            masDialogs.Clear();
            if (mTimer == null)
            {
                mTimer = new Timer();
                mTimer.Interval = 300;
                mTimer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is WebGen)).ToList()) { masDialogs.Add(f.Text); f.Close(); }
                };
                mTimer.Start();
            }
            WebGen frm = new WebGen();
            if (sOpu != null) frm.SetInitFileName(sOpu);
            frm.FormClosed += (s, e) => { mTimer.Stop(); mTimer = null; };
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
            WebGen frm = Start(WriteOpu("editor.opu", "Bogus-Line 42\n"));
            ListView lstv = Find<ListView>(frm, "lstvFiles");
            Assert.Equal(3, lstv.Items.Count);
            Assert.Equal("First caption", lstv.Items[0].SubItems[2].Text);
            Assert.Equal("90", lstv.Items[1].SubItems[1].Text);
            Assert.Equal(new[] { "Bogus-Line 42" }, WebGen.listUnsupportedOpuCommands);
            Assert.Contains("Opuntia Web generator", masDialogs);
            frm.Close();
        }

        [Fact]
        public void SavedProjectReopensUnchanged()
        {
            WebGen frm = Start(WriteOpu("save.opu", ""));
            Find<ComboBox>(frm, "cmbGalleryType").SelectedIndex = 2;
            string sFirst = Path.Combine(msDir, "first.opu"), sSecond = Path.Combine(msDir, "second.opu");
            frm.SaveProject(sFirst);
            frm.Close();
            frm = Start(sFirst);
            frm.SaveProject(sSecond);
            frm.Close();
            Assert.Empty(WebGen.listUnsupportedOpuCommands);
            Assert.Contains("Gallery-Type ThumbsAndSeparate", File.ReadAllLines(sSecond));
            Assert.Contains("File-Name 1 one.jpg", File.ReadAllLines(sSecond));
            Assert.Equal(File.ReadAllLines(sFirst).Where(s => !s.StartsWith("DateTime")), File.ReadAllLines(sSecond).Where(s => !s.StartsWith("DateTime")));
        }

        [Fact]
        public void LangLineSwitchesLanguage()
        {
            string sLng = Path.Combine(Path.GetDirectoryName(typeof(WebGen).Assembly.Location), "XX - Testish.lng");
            File.WriteAllText(sLng, "New project=Neu Projekt=" + frmMain.RSHash("Neu Projekt") + "\n");
            string sOpu = WriteOpu("lang.opu", "");
            File.WriteAllText(sOpu, File.ReadAllText(sOpu).Replace("Lang EN - English", "Lang XX - Testish"));
            WebGen frm = Start(sOpu);
            Assert.Equal("Neu Projekt", Find<Button>(frm, "New project").Text);
            frm.Close();
            File.Delete(sLng);
        }

        [Fact]
        public void PicturesAddRemoveCaptionRotation()
        {
            WebGen frm = Start(WriteOpu("pict.opu", ""));
            ListView lstv = Find<ListView>(frm, "lstvFiles");
            frm.AddPictures(new[] { Path.Combine(msDir, "one.jpg") });
            lstv.Items[3].Selected = true;
            Find<TextBox>(frm, "edtPictureInfo").Text = "Added";
            Find<ComboBox>(frm, "cmbRotate").SelectedIndex = 3;
            Assert.Equal(new[] { "one.jpg", "270", "Added" }, lstv.Items[3].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            lstv.Items[0].Selected = true;
            Find<Button>(frm, "Remove pictures").PerformClick();
            Assert.Equal(new[] { "two.jpg", "three.png" }, lstv.Items.Cast<ListViewItem>().Select(i => i.Text));
            frm.Close();
        }

        [Fact]
        public void EachGalleryTypeGeneratesIndexWithPictures()
        {
            WebGen frm = Start(WriteOpu("gen.opu", ""));
            for (int i = 0; i < 4; i++)
            {
                Find<ComboBox>(frm, "cmbGalleryType").SelectedIndex = i;
                string sOut = Path.Combine(msDir, "out" + i);
                if (Directory.Exists(sOut)) Directory.Delete(sOut, true);
                Directory.CreateDirectory(sOut);
                string sIndex = frm.GenerateToFolder(sOut);
                Assert.Equal(Path.Combine(sOut, "index.htm"), sIndex);
                string[] asImages = Directory.GetFiles(sOut).Where(s => !s.EndsWith(".htm")).Select(Path.GetFileName).ToArray();
                Assert.True(asImages.Length >= 3, i + ": " + string.Join(",", asImages));
                string sHtml = string.Join("", Directory.GetFiles(sOut, "*.htm").Select(File.ReadAllText));
                Assert.All(asImages, s => Assert.Contains(s, sHtml));
            }
            frm.Close();
        }

        [Fact]
        public void MacroHelpOpensFromPanelButton()
        {
            WebGen frm = Start(null);
            Find<ComboBox>(frm, "cmbGalleryType").SelectedIndex = 1;
            Find<Button>(frm, "btnHelpExifCode").PerformClick();
            Assert.Contains("Macro words", masDialogs);
            frm.Close();
        }

        [Fact]
        public void ClosingWindowStopsGeneration()
        {
            WebGen frm = Start(WriteOpu("stop.opu", ""));
            Label lblInfo = Find<Label>(frm, "lblInfo");
            lblInfo.TextChanged += (s, e) => { if (lblInfo.Text.StartsWith("Generating [")) frm.Close(); };
            string sOut = Path.Combine(msDir, "stop");
            if (Directory.Exists(sOut)) Directory.Delete(sOut, true);
            Directory.CreateDirectory(sOut);
            frm.GenerateToFolder(sOut);
            Assert.True(WebGen.mbApplClosed);
            Assert.Single(Directory.GetFiles(sOut, "*.jpg"));
        }
    }
}
