/*
 * Walks through a queue of image files one at a time, shows each in a preview, and resizes it to a
 * chosen target before saving. The constructor restores the last option, sizes and file type from
 * the main form's registry helpers, and Init hands over the file list and loads the first picture.
 * LoadNextImage loads a picture and works out the result size for every option. The radio and
 * number handlers then pick one width and height into iFinalWidth/iFinalHeight. SaveResultToFile
 * resizes to that size and writes the file, either for one picture or in a loop over the rest of
 * the queue. Closing writes the settings back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Opuntia
{
    public partial class frmResize : Form
    {
        /// <summary>
        /// Path of the picture shown in the preview. It has already been removed from asFileNames,
        /// so it is never in the queue as well.
        /// </summary>
        string msCurrentFileName = "";
        /// <summary>
        /// Folder that the save dialogs start in. It is set by Init and replaced after each
        /// successful save.
        /// </summary>
        string msLastPathSAVE = "";
        /// <summary>
        /// Queue of files still to show. LoadNextImage always takes from index 0 and removes that
        /// entry.
        /// </summary>
        private List<string> asFileNames = new List<string>();
        /// <summary>
        /// False after any change of size or option, and true after a load or a save.
        /// btnMoveToNextPicture_Click reads it to decide whether to ask before moving on.
        /// </summary>
        private bool bChangesSaved = true;
        /// <summary>
        /// Stays false while the constructor checks the saved radio, so OnRadioCheckedChanged
        /// ignores those events until Init sets it.
        /// </summary>
        private bool bConstructorFinished;
        /// <summary>
        /// Number of files handed to Init. Together with miNumFilesCount it gives the "n/total"
        /// shown in the title.
        /// </summary>
        private int miNumFilesInit;
        private int miNumFilesCount;
        /// <summary>
        /// Set in FormClosed. The save-all loop checks it after each step so it stops once the
        /// window is gone.
        /// </summary>
        private bool mbFormIsClosed;
        /// <summary>
        /// Other side of the picture for each fixed option, worked out per image in LoadNextImage.
        /// For 4000x3000, miLonger1280 is 960 and miShorter1280 is 1706.
        /// </summary>
        private int miLonger1280;
        private int miLonger640;
        private int miLonger480;
        private int miShorter1280;
        private int miShorter640;
        private int miShorter480;
        /// <summary>
        /// Other side for the user-entered longer and shorter sizes, set by the two number
        /// handlers.
        /// </summary>
        private int miLongerSizeUSERDEF;
        private int miShorterSizeUSERDEF;
        /// <summary>
        /// Result width and height for the percent option. Unlike the fields above, these are real
        /// width and height, not longer and shorter sides.
        /// </summary>
        private int miPercentW;
        private int miPercentH;
        /// <summary>
        /// Size that SaveResultToFile resizes to. Every handler writes it, so the last handler to
        /// run decides the saved size.
        /// </summary>
        private int iFinalWidth;
        private int iFinalHeight;
        /// <summary>
        /// Largest bitmap in MB that the percent maximum allows. It is static, so a value raised
        /// for a large picture stays for later windows too.
        /// </summary>
        static int miMaxBitmapSizeMB = 256;

        public frmResize()
        {
            // The designer builds the controls first, because every line below sets values on
            // them.
            InitializeComponent();
            pictPreview.SizeMode = PictureBoxSizeMode.Zoom;
            // Missing or unparsable values fall back to the text "10", or to -10001 which is then
            // clamped to 0. Setting Value here fires ValueChanged, but the handler returns at once
            // because no image is loaded yet.
            numLongerSizeToUSERDEF.Value = ParseSafetyInt(ReadRegValue("Resize-Longer", "10"), 0);
            numShorterSizeToUSERDEF.Value = ParseSafetyInt(ReadRegValue("Resize-Shorter", "10"), 0);
            // LoadNextImage allows up to 10000, so the stored value may exceed the designer's 400.
            numPercent.Maximum = 10000;
            // The same minimum of 0 applies here, so a negative stored percent is read back as 0.
            numPercent.Value = ParseSafetyInt(ReadRegValue("Resize-Percent", "10"), 0);
            cmbDestFileType.SelectedIndex = ParseSafetyInt(ReadRegValue("Resize-DestFileType", "0"), 0);
            if(cmbDestFileType.SelectedIndex<0)
                cmbDestFileType.SelectedIndex = 0;
            // A stored value under 5, including the "0" default when nothing is stored, keeps the
            // static 256 MB.
            int iM = ParseSafetyInt(ReadRegValue("Resize-MaxBitmapSizeMB", "0"), 0);
            if (iM < 5)
                iM = miMaxBitmapSizeMB;
            miMaxBitmapSizeMB = iM;
            // Keys "1" to "8" match the numbers written in FormClosed. Any other value leaves the
            // designer's default, the longer-to-1280 radio, checked.
            string sLastRadio = frmMain.ReadFromRegisterySTRING("Resize-LastRadio");
            if (sLastRadio == "1")
                radioLongerTo640.Checked = true;
            else if (sLastRadio == "2")
                radioLongerTo480.Checked = true;
            else if (sLastRadio == "3")
                radioShorterTo1280.Checked= true;
            else if (sLastRadio == "4")
                radioShorterTo640.Checked = true;
            else if (sLastRadio == "5")
                radioShorterTo480.Checked = true;
            else if (sLastRadio == "6")
            {
                // The number box is enabled here by hand, because OnRadioCheckedChanged does not
                // run while bConstructorFinished is false.
                radioLongerSizeToUSERDER.Checked = true;
                numLongerSizeToUSERDEF.Enabled = true;
            }
            else if (sLastRadio == "7")
            {
                radioShorterSizeToUSERDER.Checked = true;
                numShorterSizeToUSERDEF.Enabled = true;
            }
            else if (sLastRadio == "8")
            {
                radioPercent.Checked = true;
                numPercent.Enabled = true;
            }
            // Replaces the designer texts with translated ones. The six fixed-size radios get
            // their text later in LoadNextImage, once the numbers are known.
            ReloadGuiTexts();

        }

        /// <summary>
        /// Must be called once after construction. AddRange copies the names, so removing entries
        /// from the queue leaves the caller's list as it is.
        /// </summary>
        public void Init(string sPathSAVE, ref List<string> arFiles)
        {
            msLastPathSAVE = sPathSAVE;
            asFileNames.AddRange(arFiles.ToArray());
            Visible = true;
            // Set before LoadNextImage so that the radio handler called at the end of the load
            // does its work.
            bConstructorFinished = true;
            miNumFilesInit = arFiles.Count;
            miNumFilesCount = 0;
            // The return value is not checked. If no listed file exists, the window stays open
            // with an empty preview.
            LoadNextImage();
            Select();
            Focus();
            BringToFront();
        }

        /// <summary>
        /// Runs on every close, from the Storno button, the title bar, or Close() at the end of
        /// save-all.
        /// </summary>
        private void frmResize_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Set first so that a save-all loop still running through DoEvents stops after its
            // current step.
            mbFormIsClosed = true;
            {
                // Numbers the checked radio 1 to 8 in the order the constructor reads them back. 0
                // means the longer-to-1280 default.
                int iLastRadio = 0;
                if (radioLongerTo640.Checked)
                    iLastRadio = 1;
                else if (radioLongerTo480.Checked)
                    iLastRadio = 2;
                else if (radioShorterTo1280.Checked)
                    iLastRadio = 3;
                else if (radioShorterTo640.Checked)
                    iLastRadio = 4;
                else if (radioShorterTo480.Checked)
                    iLastRadio = 5;
                else if (radioLongerSizeToUSERDER.Checked)
                    iLastRadio = 6;
                else if (radioShorterSizeToUSERDER.Checked)
                    iLastRadio = 7;
                else if (radioPercent.Checked)
                    iLastRadio = 8;

                frmMain.WriteToRegisterySTRING("Resize-LastRadio", iLastRadio.ToString());
                frmMain.WriteToRegisterySTRING("Resize-Longer", numLongerSizeToUSERDEF.Value.ToString());
                frmMain.WriteToRegisterySTRING("Resize-Shorter", numShorterSizeToUSERDEF.Value.ToString());
                frmMain.WriteToRegisterySTRING("Resize-Percent", numPercent.Value.ToString());
                frmMain.WriteToRegisterySTRING("Resize-DestFileType", cmbDestFileType.SelectedIndex.ToString());
            // Empties the queue so that nothing pending is loaded after the window has closed.
            asFileNames.Clear();
            }
            // Gives the keyboard focus back to the main window.
            frmMain.GetInstance().Focus();
        }

        private void ReloadGuiTexts()
        {
            lblDestFileType.Text = LangManager.GetInstance().GetText("Destination file type");
            btnStorno.Text = LangManager.GetInstance().GetText("Storno resizing all pictures");
            btnSaveThisPictureAs.Text = LangManager.GetInstance().GetText("Save this picture as")+" ...";
            btnSaveAllPictures.Text = LangManager.GetInstance().GetText("Save this and all other pictures") + " ...";
            btnSaveThisPictureToList.Text = LangManager.GetInstance().GetText("Save this picture to List for future processing");
            btnMoveToNextPicture.Text = LangManager.GetInstance().GetText("Move to next picture")+"   >>>>";
            radioLongerSizeToUSERDER.Text = LangManager.GetInstance().GetText("Longer size to");
            radioShorterSizeToUSERDER.Text = LangManager.GetInstance().GetText("Shorter size to");
            radioPercent.Text = LangManager.GetInstance().GetText("Resize to");
        }

        /// <summary>
        /// Treats an empty registry string as missing and returns the given default in its place.
        /// </summary>
        private string ReadRegValue(string sKey, string sDefaultValue)
        {
            string s = frmMain.ReadFromRegisterySTRING(sKey);
            if (s.Length < 1)
                return sDefaultValue;
            return s;
        }

        /// <summary>
        /// Returns -10001 on any parse failure, a value below every minimum that the caller passes.
        /// </summary>
        private int ParseSafetyInt(string s)
        {
            try { return int.Parse(s); }
            catch { }
            return -10001;
        }

        /// <summary>
        /// Clamps to iMinValue. With 0, both "abc" (via -10001) and "-5" give 0.
        /// </summary>
        private int ParseSafetyInt(string s,int iMinValue)
        {
            int i = ParseSafetyInt(s);
            if (i < iMinValue)
                return iMinValue;
            return i;

        }
        /// <summary>
        /// Shared handler for all nine radios. It chooses the final size from values that
        /// LoadNextImage and the number handlers have already computed. It also fires for the radio
        /// being unchecked, so it runs twice per click and does the same work both times.
        /// </summary>
        private void OnRadioCheckedChanged(object sender, EventArgs e)
        {
            if (!bConstructorFinished)
                return;
            // Without an image there are no dimensions to show, and the sizes stay as they are.
            if (pictPreview.Image == null)
                return;
            bChangesSaved = false;
            // Only the number box that belongs to the checked radio can be edited.
            numLongerSizeToUSERDEF.Enabled = radioLongerSizeToUSERDER.Checked;
            numShorterSizeToUSERDEF.Enabled = radioShorterSizeToUSERDER.Checked;
            numPercent.Enabled = radioPercent.Checked;
            string s1="";
            string s2 = "";
            // A square picture counts as horizontal, so its width is treated as the longer side.
            bool bIsHorizontal = pictPreview.Image.Width >= pictPreview.Image.Height;
            int iLonger = pictPreview.Image.Width >= pictPreview.Image.Height ? pictPreview.Image.Width : pictPreview.Image.Height;
            // For a square picture, iLonger and iShorter are equal.
            int iShorter = pictPreview.Image.Width <= pictPreview.Image.Height ? pictPreview.Image.Width : pictPreview.Image.Height;

            // s1 always goes to the width label and s2 to the height label. The branches swap
            // which side each one describes by orientation. For a 3000x4000 portrait with longer
            // to 1280, the result is 960x1280.
            if (radioLongerTo1280.Checked)
            {
                if (bIsHorizontal)
                {
                    s1 = iLonger.ToString() + " -> 1280";
                    s2 = iShorter.ToString() + " -> " + miLonger1280.ToString();
                    iFinalWidth = 1280;
                    iFinalHeight = miLonger1280;
                }
                else
                {
                    s2 = iLonger.ToString() + " -> 1280";
                    s1 = iShorter.ToString() + " -> " + miLonger1280.ToString();
                    iFinalWidth = miLonger1280;
                    iFinalHeight = 1280;
                }
            }
            else if (radioLongerTo640.Checked)
            {
                if (bIsHorizontal)
                {
                    s1 = iLonger.ToString() + " -> 640";
                    s2 = iShorter.ToString() + " -> " + miLonger640.ToString();
                    iFinalWidth = 640;
                    iFinalHeight = miLonger640;
                }
                else
                {
                    s2 = iLonger.ToString() + " -> 640";
                    s1 = iShorter.ToString() + " -> " + miLonger640.ToString();
                    iFinalWidth = miLonger640;
                    iFinalHeight = 640;
                }
            }
            else if (radioLongerTo480.Checked)
            {
                if (bIsHorizontal)
                {
                    s1 = iLonger.ToString() + " -> 480";
                    s2 = iShorter.ToString() + " -> " + miLonger480.ToString();
                    iFinalWidth = 480;
                    iFinalHeight = miLonger480;
                }
                else
                {
                    s2 = iLonger.ToString() + " -> 480";
                    s1 = iShorter.ToString() + " -> " + miLonger480.ToString();
                    iFinalWidth = miLonger480;
                    iFinalHeight = 480;
                }
            }
            else if (radioShorterTo1280.Checked)
            {
                // Here the fixed number belongs to the shorter side. A 4000x3000 landscape gives
                // height 1280 and width 1706.
                if (bIsHorizontal)
                {
                    s2 = iShorter.ToString() + " -> 1280";
                    s1 = iLonger.ToString() + " -> " + miShorter1280.ToString();
                    iFinalHeight = 1280;
                    iFinalWidth = miShorter1280;
                }
                else
                {
                    s1 = iShorter.ToString() + " -> 1280";
                    s2 = iLonger.ToString() + " -> " + miShorter1280.ToString();
                    iFinalHeight = miShorter1280;
                    iFinalWidth = 1280;
                }
            }
            else if (radioShorterTo640.Checked)
            {
                if (bIsHorizontal)
                {
                    s2 = iShorter.ToString() + " -> 640";
                    s1 = iLonger.ToString() + " -> " + miShorter640.ToString();
                    iFinalHeight = 640;
                    iFinalWidth = miShorter640;
                }
                else
                {
                    s1 = iShorter.ToString() + " -> 640";
                    s2 = iLonger.ToString() + " -> " + miShorter640.ToString();
                    iFinalHeight = miShorter640;
                    iFinalWidth = 640;
                }
            }
            else if (radioShorterTo480.Checked)
            {
                if (bIsHorizontal)
                {
                    s2 = iShorter.ToString() + " -> 480";
                    s1 = iLonger.ToString() + " -> " + miShorter480.ToString();
                    iFinalHeight = 480;
                    iFinalWidth = miShorter480;
                }
                else
                {
                    s1 = iShorter.ToString() + " -> 480";
                    s2 = iLonger.ToString() + " -> " + miShorter480.ToString();
                    iFinalHeight = miShorter480;
                    iFinalWidth = 480;
                }
            }
            else if (radioLongerSizeToUSERDER.Checked)
            {
                if (bIsHorizontal)
                {
                    s1 = iLonger.ToString() + " -> " + numLongerSizeToUSERDEF.Value.ToString();
                    s2 = iShorter.ToString() + " -> " + miLongerSizeUSERDEF.ToString();
                    iFinalWidth = (int)numLongerSizeToUSERDEF.Value;
                    iFinalHeight = miLongerSizeUSERDEF;
                }
                else
                {
                    s2 = iLonger.ToString() + " -> " + numLongerSizeToUSERDEF.Value.ToString();
                    s1 = iShorter.ToString() + " -> " + miLongerSizeUSERDEF.ToString();
                    iFinalHeight = (int)numLongerSizeToUSERDEF.Value;
                    iFinalWidth = miLongerSizeUSERDEF;
                }
            }
            else if (radioShorterSizeToUSERDER.Checked)
            {
                if (bIsHorizontal)
                {
                    s2 = iShorter.ToString() + " -> " + numShorterSizeToUSERDEF.Value.ToString();
                    s1 = iLonger.ToString() + " -> " + miShorterSizeUSERDEF.ToString();
                    iFinalHeight = (int)numShorterSizeToUSERDEF.Value;
                    iFinalWidth = miShorterSizeUSERDEF;
                }
                else
                {
                    s1 = iShorter.ToString() + " -> " + numShorterSizeToUSERDEF.Value.ToString();
                    s2 = iLonger.ToString() + " -> " + miShorterSizeUSERDEF.ToString();
                    iFinalWidth = (int)numShorterSizeToUSERDEF.Value;
                    iFinalHeight = miShorterSizeUSERDEF;
                }
            }
            else if (radioPercent.Checked)
            {
                if (bIsHorizontal)
                {
                    s1 = iLonger.ToString() + " -> " + miPercentW.ToString();
                    s2 = iShorter.ToString() + " -> " + miPercentH.ToString();
                }
                else
                {
                    s1 = iShorter.ToString() + " -> " + miPercentW.ToString();
                    s2 = iLonger.ToString() + " -> " + miPercentH.ToString();
                }
                iFinalWidth = miPercentW;
                iFinalHeight = miPercentH;
            }

            lblTrafoWidth.Text = s1;
            lblTrafoHeight.Text = s2;
        }

        /// <summary>
        /// Works out the shorter side that keeps the aspect ratio for the entered longer size, and
        /// updates both labels. It also sets iFinalWidth/iFinalHeight even when another radio is
        /// checked. LoadNextImage therefore calls OnRadioCheckedChanged after it.
        /// </summary>
        private void numLongerSizeToUSERDEF_ValueChanged(object sender, EventArgs e)
        {
            if (pictPreview.Image == null)
                return;
            bChangesSaved = false;
            miLongerSizeUSERDEF = 0;
            int iLonger = pictPreview.Image.Width >= pictPreview.Image.Height ? pictPreview.Image.Width : pictPreview.Image.Height;
            int iShorter = pictPreview.Image.Width <= pictPreview.Image.Height ? pictPreview.Image.Width : pictPreview.Image.Height;
            int iShorterCalc = 0;
            // Guards the division. A zero-sized image leaves the result at 0, and SaveResultToFile
            // then refuses to save.
            if (iLonger > 0)
            {
                // Example: 4000x3000 with 2000 entered gives 2000/4000*3000 = 1500. The cast
                // truncates, so 1000x333 with 500 entered gives 166.
                iShorterCalc = (int)(((float)numLongerSizeToUSERDEF.Value / iLonger) * iShorter);
                miLongerSizeUSERDEF = iShorterCalc;
                bool bIsHorizontal = pictPreview.Image.Width >= pictPreview.Image.Height;
                string s1 = "";
                string s2 = "";
                if (bIsHorizontal)
                {
                    s1 = iLonger.ToString() + " -> " + numLongerSizeToUSERDEF.Value.ToString();
                    s2 = iShorter.ToString() + " -> " + miLongerSizeUSERDEF.ToString();
                    iFinalWidth = (int)numLongerSizeToUSERDEF.Value;
                    iFinalHeight = miLongerSizeUSERDEF;
                }
                else
                {
                    s2 = iLonger.ToString() + " -> " + numLongerSizeToUSERDEF.Value.ToString();
                    s1 = iShorter.ToString() + " -> " + miLongerSizeUSERDEF.ToString();
                    iFinalHeight = (int)numLongerSizeToUSERDEF.Value;
                    iFinalWidth = miLongerSizeUSERDEF;
                }

                lblTrafoWidth.Text = s1;
                lblTrafoHeight.Text = s2;
            }
            // The hint label is updated even when the guard above was false, and then shows 0.
            lblLongerSizeToUSERDEF.Text = " ... "+LangManager.GetInstance().GetText("shorter will be ?? px.").Replace("??", iShorterCalc.ToString());

        }

        /// <summary>
        /// Mirror of the longer-size handler for a given shorter side. It has the same side effect
        /// on the final size.
        /// </summary>
        private void numShorterSizeToUSERDEF_ValueChanged(object sender, EventArgs e)
        {
            if (pictPreview.Image == null)
                return;
            bChangesSaved = false;
            miShorterSizeUSERDEF = 0;
            int iLonger = pictPreview.Image.Width >= pictPreview.Image.Height ? pictPreview.Image.Width : pictPreview.Image.Height;
            int iShorter = pictPreview.Image.Width <= pictPreview.Image.Height ? pictPreview.Image.Width : pictPreview.Image.Height;
            int iLongerCalc = 0;
            if (iShorter > 0)
            {
                // Example: 4000x3000 with 1500 entered gives 1500/3000*4000 = 2000.
                iLongerCalc = (int)(((float)numShorterSizeToUSERDEF.Value / iShorter) * iLonger);
                miShorterSizeUSERDEF = iLongerCalc;
                bool bIsHorizontal = pictPreview.Image.Width >= pictPreview.Image.Height;
                string s1 = "";
                string s2 = "";
                if (bIsHorizontal)
                {
                    s2 = iShorter.ToString() + " -> " + numShorterSizeToUSERDEF.Value.ToString();
                    s1 = iLonger.ToString() + " -> " + miShorterSizeUSERDEF.ToString();
                    iFinalHeight = (int)numShorterSizeToUSERDEF.Value;
                    iFinalWidth = miShorterSizeUSERDEF;
                }
                else
                {
                    s1 = iShorter.ToString() + " -> " + numShorterSizeToUSERDEF.Value.ToString();
                    s2 = iLonger.ToString() + " -> " + miShorterSizeUSERDEF.ToString();
                    iFinalWidth = (int)numShorterSizeToUSERDEF.Value;
                    iFinalHeight = miShorterSizeUSERDEF;
                }

                lblTrafoWidth.Text = s1;
                lblTrafoHeight.Text = s2;
            }
            lblShorterSizeToUSERDEF.Text = " ... "+LangManager.GetInstance().GetText("longer will be ?? px.").Replace("??", iLongerCalc.ToString());

        }

        /// <summary>
        /// Turns the percent box into a scale: 0 keeps the original size, positive values enlarge
        /// and negative values shrink. The box minimum of -99 keeps the factor above zero.
        /// </summary>
        private void numPercent_ValueChanged(object sender, EventArgs e)
        {
            if (pictPreview.Image == null)
                return;
            bChangesSaved = false;
            bool bIsHorizontal = pictPreview.Image.Width >= pictPreview.Image.Height;
            int iLonger = pictPreview.Image.Width >= pictPreview.Image.Height ? pictPreview.Image.Width : pictPreview.Image.Height;
            int iShorter = pictPreview.Image.Width <= pictPreview.Image.Height ? pictPreview.Image.Width : pictPreview.Image.Height;
            int iPercent = (int)numPercent.Value;
            if (iPercent == 0)
            {
                miPercentW = pictPreview.Image.Width;
                miPercentH = pictPreview.Image.Height;

            }
            else
            {
                // 50 gives 1 + 0.5 = 1.5, so 4000x3000 becomes 6000x4500. -75 gives 1 - 0.75 =
                // 0.25, so it becomes 1000x750.
                float fMult = Math.Abs(iPercent) / 100f;
                if (iPercent < 0)
                    fMult = 1 - fMult;
                else
                    fMult = 1 + fMult;
                miPercentW = (int)(pictPreview.Image.Width * fMult);
                miPercentH = (int)(pictPreview.Image.Height * fMult);
            }
            // The translated template has ?? replaced by the width and ## by the height.
            lblPercent.Text = "% .... " + LangManager.GetInstance().GetText("?? x ## px.").Replace("??", miPercentW.ToString()).Replace("##", miPercentH.ToString());
            string s1 = "";
            string s2 = "";
            if (bIsHorizontal)
            {
                s1 = iLonger.ToString() + " -> " + miPercentW.ToString();
                s2 = iShorter.ToString() + " -> " + miPercentH.ToString();
            }
            else
            {
                s1 = iShorter.ToString() + " -> " + miPercentW.ToString();
                s2 = iLonger.ToString() + " -> " + miPercentH.ToString();
            }
            // Like the other number handlers, this sets the final size even when the percent radio
            // is not checked.
            iFinalWidth = miPercentW;
            iFinalHeight = miPercentH;

            lblTrafoWidth.Text = s1;
            lblTrafoHeight.Text = s2;
        }

        /// <summary>
        /// Moves to the next existing file in the queue and loads it into the preview. It then
        /// recomputes every option's size and label for the new dimensions. Returns true on
        /// success. Returns false when the queue runs out or an exception is reported. The save-all
        /// loop uses false as its stop signal.
        /// </summary>
        private bool LoadNextImage()
        {
            // Records how far the method got. The number is shown in the error message if
            // something throws.
            int stadium = 0;
            try
            {
                if (asFileNames.Count < 1)
                    return false;
                stadium = 1;
                msCurrentFileName = asFileNames[0];
                stadium = 2;
                asFileNames.RemoveAt(0);
                // The buttons that need a following picture are turned off as soon as the queue is
                // empty.
                btnMoveToNextPicture.Enabled = asFileNames.Count > 0;
                btnSaveAllPictures.Enabled = asFileNames.Count > 0;
                stadium = 3;
                // Files that no longer exist are skipped, and each one is dropped from the queue.
                // If none is left, the method returns false and the old preview stays.
                while (!File.Exists(msCurrentFileName))
                {
                    stadium = 4;
                    if (asFileNames.Count < 1)
                        return false;
                    stadium = 5;
                    msCurrentFileName = asFileNames[0];
                    stadium = 6;
                    asFileNames.RemoveAt(0);
                    btnMoveToNextPicture.Enabled = asFileNames.Count > 0;
                    btnSaveAllPictures.Enabled = asFileNames.Count > 0;
                }
                stadium = 7;
                // The old image is detached from the preview before it is disposed, so the picture
                // box never holds a disposed image.
                if (pictPreview.Image != null)
                {
                    Image iImg = pictPreview.Image;
                    pictPreview.Image = null;
                    iImg.Dispose();
                }
                // Results from the previous picture are cleared so they cannot be used for this
                // one.
                miLonger1280 = 0;
                miLonger640 = 0;
                miLonger480 = 0;
                miShorter1280 = 0;
                miShorter640 = 0;
                miShorter480 = 0;
                miLongerSizeUSERDEF = 0;
                miShorterSizeUSERDEF = 0;
                miPercentW = 0;
                miPercentH = 0;

                txtPleaseWait.Visible = true;
                txtPleaseWait.Text = LangManager.GetInstance().GetText("Loading image [") + msCurrentFileName + "] ...";
                txtPleaseWait.Visible = true;
                // Lets the wait message paint before Load blocks the UI thread.
                Application.DoEvents();
                stadium = 8;

                // Loads synchronously from the path. A file that cannot be read as an image
                // throws, and the catch below handles it.
                pictPreview.Load(msCurrentFileName);

                stadium = 40;
                // The "n/total" counter only appears when more than one file was handed to Init.
                if (miNumFilesInit > 1)
                {
                    stadium = 41;
                    this.miNumFilesCount++;
                    this.Text = LangManager.GetInstance().GetText("Opuntia Resize") + " : " + (this.miNumFilesCount)+"/" + this.miNumFilesInit + " : " + Path.GetFileName(msCurrentFileName) + " ... " + pictPreview.Image.Width.ToString() + "x" + pictPreview.Image.Height.ToString() + " px";
                }
                else
                {
                    stadium = 42;
                    this.Text = LangManager.GetInstance().GetText("Opuntia Resize") + " : " + Path.GetFileName(msCurrentFileName) + " ... " + pictPreview.Image.Width.ToString() + "x" + pictPreview.Image.Height.ToString() + " px";
                }


                stadium = 9;
                int iLonger = pictPreview.Image.Width >= pictPreview.Image.Height ? pictPreview.Image.Width : pictPreview.Image.Height;
                int iShorter = pictPreview.Image.Width <= pictPreview.Image.Height ? pictPreview.Image.Width : pictPreview.Image.Height;
                // Bytes in a 4-byte-per-pixel bitmap of this size. 4000x3000 is 48,000,000 bytes,
                // or 45 MB after integer division.
                long lFotoByteSize = (long)iLonger * (long)iShorter * (long)4;
                int iPercentMaxSet = (int)(lFotoByteSize / 1048576);
                if (iPercentMaxSet < 5)
                    iPercentMaxSet = 5;
                // A picture larger than the current cap raises the static cap to its own size.
                if (iPercentMaxSet > miMaxBitmapSizeMB)
                    miMaxBitmapSizeMB = iPercentMaxSet;
                // With a 256 MB cap and 48,000,000 bytes: 268,435,456 / 48,000,000 / 4 * 100 =
                // 139.8, so the maximum becomes 139. The result is clamped to the range 1 to
                // 10000.
                iPercentMaxSet = (int)((float)(miMaxBitmapSizeMB * 1048576L) / lFotoByteSize / 4 * 100);
                if (iPercentMaxSet < 1)
                    iPercentMaxSet = 1;
                if (iPercentMaxSet > 10000)
                    iPercentMaxSet = 10000;
                int iMyPercent = (int)numPercent.Value;
                // Value is zeroed before the Maximum changes and then restored, capped at the new
                // maximum. Each assignment fires numPercent_ValueChanged against the new image.
                numPercent.Value = 0;
                numPercent.Maximum = iPercentMaxSet;
                numPercent.Value = (iMyPercent <= iPercentMaxSet) ? iMyPercent : iPercentMaxSet;

                stadium = 10;

                int iCalc = 0;
                stadium = 11;
                iCalc = 0;
                if (iLonger > 0)
                {
                    // Float division before the multiply avoids the integer division of 1280 /
                    // iLonger. 4000x3000 gives 1280/4000*3000 = 960.
                    iCalc = (int)(1280f / iLonger * iShorter);
                    miLonger1280 = iCalc;

                }
                radioLongerTo1280.Text = LangManager.GetInstance().GetText("Longer size to 1280 pixels ... shorter will be ?? px.").Replace("??", iCalc.ToString());
                stadium = 12;
                iCalc = 0;
                if (iLonger > 0)
                {
                    iCalc = (int)(640f / iLonger * iShorter);
                    miLonger640 = iCalc;
                }
                radioLongerTo640.Text = LangManager.GetInstance().GetText("Longer size to 640 pixels ... shorter will be ?? px.").Replace("??", iCalc.ToString());

                stadium = 13;
                iCalc = 0;
                if (iLonger > 0)
                {
                    iCalc = (int)(480f / iLonger * iShorter);
                    miLonger480 = iCalc;
                }
                radioLongerTo480.Text = LangManager.GetInstance().GetText("Longer size to 480 pixels ... shorter will be ?? px.").Replace("??", iCalc.ToString());

                stadium = 20;
                iCalc = 0;
                if (iShorter > 0)
                {
                    // The fixed value is applied to the shorter side here. 4000x3000 gives
                    // 1280/3000*4000 = 1706.
                    iCalc = (int)(1280f / iShorter * iLonger);
                    miShorter1280 = iCalc;

                }
                radioShorterTo1280.Text = LangManager.GetInstance().GetText("Shorter size to 1280 pixels ... longer will be ?? px.").Replace("??", iCalc.ToString());
                stadium = 21;
                iCalc = 0;
                if (iShorter > 0)
                {
                    iCalc = (int)(640f / iShorter * iLonger);
                    miShorter640 = iCalc;
                }
                radioShorterTo640.Text = LangManager.GetInstance().GetText("Shorter size to 640 pixels ... longer will be ?? px.").Replace("??", iCalc.ToString());

                stadium = 22;
                iCalc = 0;
                if (iShorter > 0)
                {

                    iCalc = (int)(480f / iShorter * iLonger);
                    miShorter480 = iCalc;
                }
                radioShorterTo480.Text = LangManager.GetInstance().GetText("Shorter size to 480 pixels ... longer will be ?? px.").Replace("??", iCalc.ToString());

                stadium = 30;
                // The handlers are called directly with null arguments, which they do not use, to
                // refresh their sizes and labels for the new image.
                numLongerSizeToUSERDEF_ValueChanged(null, null);
                stadium = 31;
                numShorterSizeToUSERDEF_ValueChanged(null, null);
                stadium = 32;
                numPercent_ValueChanged(null, null);
                stadium = 35;
                // Runs last on purpose. The three handlers above each overwrite
                // iFinalWidth/iFinalHeight, and this call sets them back to the checked option.
                OnRadioCheckedChanged(null, null);
                // Set after the handlers above, which mark the sizes as changed.
                bChangesSaved = true;

                stadium = 40;
                txtPleaseWait.Visible = false;

                stadium = 99;
                return true;
            }
            catch (Exception ex)
            {
                frmMain.GetInstance().ShowExceptionMessage("ERROR Resize.LoadNextImage Stadium=" + stadium.ToString(), ex);
            }
            // Reached only from the catch. The wait message is hidden here, and false stops a
            // save-all loop.
            txtPleaseWait.Visible = false;
            return false;
        }

        /// <summary>
        /// With unsaved changes, answering Yes keeps the current picture so the user can save it
        /// first. No clears the flag and moves on without saving.
        /// </summary>
        private void btnMoveToNextPicture_Click(object sender, EventArgs e)
        {
            if (!bChangesSaved)
            {
                if (MessageBox.Show(LangManager.GetInstance().GetText("Do you want to save changes before closing this window?"), LangManager.GetInstance().GetText("Question"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    return;
                }
                else
                    bChangesSaved = true;
            }
            LoadNextImage();
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            // Closing runs frmResize_FormClosed, which stores the settings and drops the rest of
            // the queue.
            this.Close();
        }

        /// <summary>
        /// Lets the user pick a file name and format, then saves the resized picture there. It
        /// opens the result with its default program when done.
        /// </summary>
        private void btnSaveThisPictureAs_Click(object sender, EventArgs e)
        {
            int stadium = 0;
            try
            {

                stadium = 3;
                saveFileDialog1.Title = LangManager.GetInstance().GetText("Save selected image/photo");
                saveFileDialog1.InitialDirectory = msLastPathSAVE;
                saveFileDialog1.DefaultExt = "*.png";
                saveFileDialog1.Filter =
                    "JPG (*.jpg)|*.jpg|TIFF (*.tif)|*.tif|PNG (*.png)|*.png|GIF (*.gif)|*.gif|"
                    + LangManager.GetInstance().GetText("All files")+" (*.*)|*.*";
                // Filter indices are 1-based and follow the combo order JPG, TIF, PNG, GIF, hence
                // the +1.
                saveFileDialog1.FilterIndex = cmbDestFileType.SelectedIndex + 1;
                saveFileDialog1.RestoreDirectory = true;
                stadium = 5;
                // When the dialog still holds a name from an earlier save, that name's extension
                // overrides the combo choice of filter. Other extensions keep the combo's filter.
                if (saveFileDialog1.FileName != null && saveFileDialog1.FileName.Length > 0)
                {
                    stadium = 6;
                    string sFileName = saveFileDialog1.FileName.ToUpperInvariant();
                    if (sFileName.EndsWith(".TIF") || sFileName.EndsWith(".TIFF"))
                    {
                        saveFileDialog1.DefaultExt = "*.tif";
                        saveFileDialog1.FilterIndex = 2;
                    }
                    else if (sFileName.EndsWith(".PNG"))
                    {
                        saveFileDialog1.DefaultExt = "*.png";
                        saveFileDialog1.FilterIndex = 3;
                    }
                    else if (sFileName.EndsWith(".GIF"))
                    {
                        saveFileDialog1.DefaultExt = "*.gif";
                        saveFileDialog1.FilterIndex = 4;
                    }
                }
                stadium = 10;
                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                    return;

                stadium = 11;
                // The existing file is moved aside first and put back if the save fails, so the
                // check after the save shows whether this save produced the file.
                bool bSaved = frmMain.SaveKeepingOldFile(saveFileDialog1.FileName, SaveResultToFile);

                // Only a save that reported success and left a file behind updates the folder,
                // clears the changed flag, and tells the main form.
                if (bSaved && File.Exists(saveFileDialog1.FileName))
                {
                    msLastPathSAVE = Path.GetDirectoryName(saveFileDialog1.FileName);
                    bChangesSaved = true;
                    frmMain.GetInstance().OnLaterCopyChangedByAnotherForm(msLastPathSAVE);
                    try
                    {
                        // A failure to open the file with its default program is ignored, because
                        // the save itself already worked.
                        frmMain.OpenWithDefaultProgram(saveFileDialog1.FileName);
                    }
                    catch { }
                }
                
            }
            catch (Exception ex)
            {
                frmMain.GetInstance().ShowExceptionMessage("ERROR Resize.OnBtnSaveAsClick Stadium=" + stadium.ToString(), ex);
            }
        }

        /// <summary>
        /// An empty name makes SaveResultToFile write a file in the temp folder. The path it
        /// returns, or "" on failure, decides whether anything is added to the main form's list.
        /// </summary>
        private void btnSaveThisPictureToList_Click(object sender, EventArgs e)
        {
            string s = SaveResultToFile("");
            if (s.Length > 0)
            {
                frmMain.GetInstance().AddToListForLaterProcessing(null, s);
                bChangesSaved = true;
            }
        }

        /// <summary>
        /// Asks for a target folder, then saves the current picture and every picture left in the
        /// queue with the same option. Each picture gets its sizes recomputed by LoadNextImage.
        /// </summary>
        private void btnSaveAllPictures_Click(object sender, EventArgs e)
        {
            int stadium = 0;
            try
            {
                folderBrowserDialog1.Description = LangManager.GetInstance().GetText("Select folder with images and/or photos");
                folderBrowserDialog1.SelectedPath = msLastPathSAVE;
                folderBrowserDialog1.ShowNewFolderButton = false;
                stadium = 1;
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    stadium = 2;
                    // Maps the combo index to an extension. Any index other than 1, 2 or 3 gives
                    // JPG.
                    string sExt = ".jpg";
                    if (cmbDestFileType.SelectedIndex == 1)
                        sExt = ".tif";
                    else if (cmbDestFileType.SelectedIndex == 2)
                        sExt = ".png";
                    else if (cmbDestFileType.SelectedIndex == 3)
                        sExt = ".gif";
                    stadium = 3;
                    msLastPathSAVE = folderBrowserDialog1.SelectedPath;
                    frmMain.GetInstance().OnLaterCopyChangedByAnotherForm(msLastPathSAVE);
                    Application.DoEvents();
                    stadium = 4;
                    if (!Directory.Exists(msLastPathSAVE))
                        Directory.CreateDirectory(msLastPathSAVE);

                    // Adds a trailing separator so that the file name can be added directly.
                    string sDestFolder = msLastPathSAVE;
                    if (!sDestFolder.EndsWith("/") && !sDestFolder.EndsWith("\\"))
                        sDestFolder += Path.DirectorySeparatorChar;

                    stadium = 5;
                    bool bNextImage = true;
                    // Each pass saves the current picture and then loads the next one. It ends
                    // when LoadNextImage returns false, or when the window or the application is
                    // closing.
                    while (bNextImage && !mbFormIsClosed)
                    {
                        stadium = 6;
                        // For example, photo.png saved as JPG becomes resize-photo.jpg. A name
                        // that is already there is deleted first, so it is overwritten.
                        string sDestFileName = sDestFolder + "resize-" + Path.GetFileNameWithoutExtension(msCurrentFileName) + sExt;
                        stadium = 7;
                        if (File.Exists(sDestFileName))
                            File.Delete(sDestFileName);
                        stadium = 9;
                        if (frmMain.mbApplClosed)
                            break;
                        SaveResultToFile(sDestFileName);
                        stadium = 10;
                        if (frmMain.mbApplClosed || mbFormIsClosed)
                            break;
                        bNextImage = LoadNextImage();
                        stadium = 12;
                        if (frmMain.mbApplClosed || mbFormIsClosed)
                            break;
                        // Keeps the UI responsive between pictures and lets a click on Storno or a
                        // window close set mbFormIsClosed.
                        Application.DoEvents();
                    }
                    stadium = 80;
                    bChangesSaved = true;
                    // If the application is shutting down, this window is closed too, instead of
                    // opening the folder.
                    if (frmMain.mbApplClosed)
                    {
                        Close();
                        return;
                    }
                    if (mbFormIsClosed)
                        return;

                    stadium = 81;
                    try
                    {
                        frmMain.OpenWithDefaultProgram(msLastPathSAVE);
                    }
                    catch { }
                }
                stadium = 99;
            }
            catch (Exception ex)
            {
                frmMain.GetInstance().ShowExceptionMessage("ERROR Resize.btnSaveAllPicturesClick Stadium=" + stadium.ToString(), ex);
            }
        }

        /// <summary>
        /// Resizes the preview image to iFinalWidth x iFinalHeight and writes it to sFileName. With
        /// an empty name, it writes a new file in the temp folder. Returns the path written, or ""
        /// when there is nothing to save or an exception occurred.
        /// </summary>
        private string SaveResultToFile(string sFileName)
        {
            int stadium = 0;
            Cursor cr = this.Cursor;
            try
            {
                // A zero width or height means no usable size was computed, so nothing is written.
                if (pictPreview.Image == null || iFinalWidth == 0 || iFinalHeight == 0)
                    return "";
                string sNiceFileName = sFileName;
                if (sFileName.Length < 1)
                {
                    stadium = 20;
                    string sTmpPath = System.IO.Path.GetTempPath();
                    if (!sTmpPath.EndsWith("\\")&& !sTmpPath.EndsWith("/"))
                        sTmpPath += "\\";
                    // Temp files go in an Opuntia subfolder of the user's temp path, which is
                    // created when missing.
                    sTmpPath += "Opuntia\\";
                    if (!Directory.Exists(sTmpPath))
                        Directory.CreateDirectory(sTmpPath);
                    stadium = 21;
                    sTmpPath += Path.GetFileNameWithoutExtension(msCurrentFileName);
                    stadium = 22;
                    string sPathX = sTmpPath;
                    string sExtX = ".jpg";
                    if (cmbDestFileType.SelectedIndex == 1)
                        sExtX = ".tif";
                    else if (cmbDestFileType.SelectedIndex == 2)
                        sExtX = ".png";
                    else if (cmbDestFileType.SelectedIndex == 3)
                        sExtX = ".gif";
                    stadium = 25;
                    // Adding the current tick count gives names such as photo-tmp<ticks>.jpg.
                    // While the name is taken, it waits 100 ms and tries again, giving up after
                    // about 500 tries.
                    sTmpPath = sPathX + "-tmp" + DateTime.Now.Ticks + sExtX;
                    stadium = 26;
                    int iMax = 0;
                    while (File.Exists(sTmpPath))
                    {
                        stadium = 27;
                        System.Threading.Thread.Sleep(100);
                        sTmpPath = sPathX + "-tmp" + DateTime.Now.Ticks + sExtX;
                        stadium = 28;
                        iMax++;
                        if(iMax>500)
                            break;
                    }
                    stadium = 30;
                    sFileName = sTmpPath;
                    sNiceFileName = Path.GetFileName(sFileName);
                }
                stadium = 40;
                string sFN = sFileName.ToUpperInvariant();

                // The format comes from the file's own extension. Any extension that is not
                // listed, including ".jpg", is written as JPEG.
                ImageFormat ifmt = ImageFormat.Jpeg;
                if (sFN.EndsWith(".PNG"))
                    ifmt = ImageFormat.Png;
                else if (sFN.EndsWith(".TIF") || sFN.EndsWith(".TIFF"))
                    ifmt = ImageFormat.Tiff;

                else if (sFN.EndsWith(".GIF"))
                    ifmt = ImageFormat.Gif;
                stadium = 42;
                this.Cursor = Cursors.WaitCursor;
                txtPleaseWait.Visible = true;
                txtPleaseWait.Text = LangManager.GetInstance().GetText("Saving image [") + sNiceFileName + "] ...";
                Application.DoEvents();
                stadium = 50;
                // The resized bitmap is disposed at the end of the using block. The preview image
                // itself is left in place for the next save.
                using (Image bmpResult = frmMain.ResizeMyFoto(pictPreview.Image, iFinalWidth, iFinalHeight))
                {
                    stadium = 51;
                    // A reference comparison (ImageFormat has no == of its own). ifmt was assigned
                    // straight from ImageFormat.Jpeg above, so JPEG output takes the
                    // quality-controlled save path.
                    if (ifmt == ImageFormat.Jpeg)
                    {
                        stadium = 52;
                        frmMain.SaveJpgInQuality(bmpResult, sFileName);
                    }
                    else
                        bmpResult.Save(sFileName, ifmt);

                    stadium = 53;
                    Application.DoEvents();
                    stadium = 60;
                }

                stadium = 99;
            }
            catch (Exception ex)
            {
                // On failure the caller gets "" instead of a path.
                sFileName = "";
                frmMain.GetInstance().ShowExceptionMessage("ERROR Resize.SaveResultToFile Stadium=" + stadium.ToString(), ex);
            }
            // Cursor and wait message are reset on both the success path and the failure path,
            // because these lines come after the try/catch.
            this.Cursor = cr;
            txtPleaseWait.Visible = false;
            Application.DoEvents();
            return sFileName;
        }
    }
}
