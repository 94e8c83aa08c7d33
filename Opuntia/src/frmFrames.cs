using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Opuntia
{
    /// <summary>
    /// Puts a frame of one colour and width around each picture, with an optional caption under
    /// it. frmColorFilter derives from this window and replaces only ApplyEffect and the options.
    /// </summary>
    public partial class frmFrames : Form
    {
        /// <summary>
        /// Prefix of the registry values and of the file names written by "save all".
        /// </summary>
        protected string msName = "Frames";
        protected string msTitle;
        string msLastPathSAVE = "";
        /// <summary>
        /// Path of the picture shown; it has already been taken off asFileNames.
        /// </summary>
        protected string msCurrentFileName = "";
        List<string> asFileNames = new List<string>();
        /// <summary>
        /// The picture as loaded; the preview holds ApplyEffect's result of it.
        /// </summary>
        Bitmap mbmpOriginal;

        public frmFrames()
        {
            InitializeComponent();
            msTitle = LangManager.GetInstance().GetText("Opuntia Frames");
            lblValue.Text = LangManager.GetInstance().GetText("Frame width (px)");
            lblCaption.Text = LangManager.GetInstance().GetText("Caption under the picture (^FILENAME^, ^DATE^, ^EXIF^ ...)");
        }

        /// <summary>
        /// Shows the window on a copy of the list and loads its first picture. The list may be
        /// empty: the window then waits for btnOpenFiles.
        /// </summary>
        public void Init(string sPathSAVE, ref List<string> arFiles)
        {
            msLastPathSAVE = sPathSAVE;
            asFileNames.AddRange(arFiles);
            int i;
            if (int.TryParse(frmMain.ReadFromRegisterySTRING(msName + "-Color"), out i))
                btnColor.BackColor = Color.FromArgb(i);
            if (int.TryParse(frmMain.ReadFromRegisterySTRING(msName + "-Value"), out i))
                numValue.Value = i;
            txtCaption.Text = frmMain.ReadFromRegisterySTRING(msName + "-Text");
            lblColor.Text = LangManager.GetInstance().GetText("Colour");
            btnOpenFiles.Text = LangManager.GetInstance().GetText("Open files") + " ...";
            btnStorno.Text = LangManager.GetInstance().GetText("Cancel");
            btnSaveThisPictureAs.Text = LangManager.GetInstance().GetText("Save this picture as") + " ...";
            btnSaveAllPictures.Text = LangManager.GetInstance().GetText("Save this and all other pictures") + " ...";
            btnSaveThisPictureToList.Text = LangManager.GetInstance().GetText("Save this picture to List for future processing");
            btnMoveToNextPicture.Text = LangManager.GetInstance().GetText("Move to next picture") + "   >>>>";
            Text = msTitle;
            Visible = true;
            LoadNextImage();
            BringToFront();
        }

        private void frmFrames_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmMain.WriteToRegisterySTRING(msName + "-Color", btnColor.BackColor.ToArgb().ToString());
            frmMain.WriteToRegisterySTRING(msName + "-Value", numValue.Value.ToString());
            frmMain.WriteToRegisterySTRING(msName + "-Text", txtCaption.Text);
            if (mbmpOriginal != null)
                mbmpOriginal.Dispose();
        }

        /// <summary>
        /// Takes the next file off the list and shows it. False when the list is empty or the
        /// file cannot be read.
        /// </summary>
        private bool LoadNextImage()
        {
            btnMoveToNextPicture.Enabled = asFileNames.Count > 1;
            if (asFileNames.Count < 1)
                return false;
            msCurrentFileName = asFileNames[0];
            asFileNames.RemoveAt(0);
            try
            {
                if (mbmpOriginal != null)
                    mbmpOriginal.Dispose();
                // Copied so the file is not kept locked (Later list files are deleted at the end).
                using (Image img = Image.FromFile(msCurrentFileName))
                    mbmpOriginal = new Bitmap(img);
                Text = msTitle + " : " + Path.GetFileName(msCurrentFileName) + " ... " + mbmpOriginal.Width + "x" + mbmpOriginal.Height + " px";
                ShowResult();
                return true;
            }
            catch (Exception ex)
            {
                mbmpOriginal = null;
                frmMain.GetInstance().ShowExceptionMessage("ERROR " + msName + ".LoadNextImage " + msCurrentFileName, ex);
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the preview from the original picture with the options now set.
        /// </summary>
        protected void ShowResult()
        {
            if (mbmpOriginal == null)
                return;
            Image imgOld = pictPreview.Image;
            pictPreview.Image = ApplyEffect(mbmpOriginal);
            if (imgOld != null)
                imgOld.Dispose();
        }

        /// <summary>
        /// A new picture: the original inside a frame of btnColor's colour and numValue's width,
        /// with the caption (macros substituted) centred between the picture and the lower edge.
        /// </summary>
        protected virtual Bitmap ApplyEffect(Bitmap bmp)
        {
            int iB = (int)numValue.Value;
            string sText = frmMain.SubstituteMacros(txtCaption.Text, msCurrentFileName);
            using (Font fnt = new Font(FontFamily.GenericSansSerif, Math.Max(10, bmp.Height / 25), GraphicsUnit.Pixel))
            {
                int iTextH = sText.Length > 0 ? fnt.Height * 3 / 2 : 0;
                Bitmap bmpNew = new Bitmap(bmp.Width + 2 * iB, bmp.Height + 2 * iB + iTextH);
                using (Graphics g = Graphics.FromImage(bmpNew))
                using (StringFormat sf = new StringFormat())
                {
                    g.Clear(btnColor.BackColor);
                    g.DrawImage(bmp, iB, iB, bmp.Width, bmp.Height);
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    g.DrawString(sText, fnt, btnColor.BackColor.GetBrightness() > 0.5 ? Brushes.Black : Brushes.White,
                        new RectangleF(0, iB + bmp.Height, bmpNew.Width, iTextH), sf);
                }
                return bmpNew;
            }
        }

        protected void OnOptionChanged(object sender, EventArgs e)
        {
            ShowResult();
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = btnColor.BackColor;
            if (colorDialog1.ShowDialog() != DialogResult.OK)
                return;
            btnColor.BackColor = colorDialog1.Color;
            ShowResult();
        }

        /// <summary>
        /// The chosen files go before those still waiting, and the first of them is shown.
        /// </summary>
        private void btnOpenFiles_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = LangManager.GetInstance().GetText("Images") + "|*.jpg;*.jpeg;*.tif;*.tiff;*.png;*.gif;*.JPG;*.JPEG;*.TIF;*.TIFF;*.PNG;*.GIF";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            asFileNames.InsertRange(0, openFileDialog1.FileNames);
            LoadNextImage();
        }

        /// <summary>
        /// Writes the preview picture by its extension, JPEG in frmMain's quality setting.
        /// False (after the error message) when it fails.
        /// </summary>
        private bool SaveResultToFile(string sFileName)
        {
            try
            {
                frmMain.SaveImageByExtension(pictPreview.Image, sFileName);
                return true;
            }
            catch (Exception ex)
            {
                frmMain.GetInstance().ShowExceptionMessage("ERROR " + msName + ".SaveResultToFile " + sFileName, ex);
            }
            return false;
        }

        /// <summary>
        /// "frames-&lt;name of the current file&gt;" (or "colorfilter-..."), the name every save offers.
        /// </summary>
        private string ResultName(string sExt)
        {
            return msName.ToLowerInvariant() + "-" + Path.GetFileNameWithoutExtension(msCurrentFileName) + sExt;
        }

        private void btnSaveThisPictureAs_Click(object sender, EventArgs e)
        {
            if (pictPreview.Image == null)
                return;
            saveFileDialog1.InitialDirectory = msLastPathSAVE;
            saveFileDialog1.FileName = ResultName(".jpg");
            if (saveFileDialog1.ShowDialog() != DialogResult.OK || !SaveResultToFile(saveFileDialog1.FileName))
                return;
            msLastPathSAVE = Path.GetDirectoryName(saveFileDialog1.FileName);
            frmMain.GetInstance().OnLaterCopyChangedByAnotherForm(msLastPathSAVE);
        }

        /// <summary>
        /// Saves this and every following picture, each with the options as they are then, as a
        /// JPEG named by ResultName into the chosen folder.
        /// </summary>
        private void btnSaveAllPictures_Click(object sender, EventArgs e)
        {
            if (pictPreview.Image == null)
                return;
            folderBrowserDialog1.SelectedPath = msLastPathSAVE;
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                return;
            msLastPathSAVE = folderBrowserDialog1.SelectedPath;
            frmMain.GetInstance().OnLaterCopyChangedByAnotherForm(msLastPathSAVE);
            do
            {
                if (!SaveResultToFile(Path.Combine(msLastPathSAVE, ResultName(".jpg"))))
                    return;
                Application.DoEvents();
            }
            while (!IsDisposed && LoadNextImage());
        }

        /// <summary>
        /// Saves the preview to a temporary JPEG and puts it on the main window's Later list.
        /// </summary>
        private void btnSaveThisPictureToList_Click(object sender, EventArgs e)
        {
            string s = frmMain.GetInstance().SaveFileForDoubleClickAndShowIt(pictPreview, ".jpg", ResultName(""), false);
            if (s.Length > 0)
                frmMain.GetInstance().AddToListForLaterProcessing(null, s);
        }

        private void btnMoveToNextPicture_Click(object sender, EventArgs e)
        {
            LoadNextImage();
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
