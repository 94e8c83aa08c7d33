/*
 * Runs the main window's life cycle and the handlers for its lists, buttons, keys and menus in a
 * picture viewer. On the first showing, Form1_Activated reads saved settings from
 * HKCU\Software\Opuntia, selects the language, and then fills the thumbnail list through
 * FillImageList from msInitFiles, msInitFolder or the last folder, in that order of preference.
 * Selecting a thumbnail loads that picture and enables the editing menus and buttons.
 * Double-clicks open the original or a temporary JPEG copy, and the temporary copies are recorded
 * in asTempFileNames. Form1_FormClosed sets mbApplClosed, which stops a running thumbnail loop,
 * writes every setting back and deletes those temporary files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Opuntia
{
    /// <summary>
    /// The main window's start, close, settings and the handlers that the designer wires.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// The English text of each translated control or menu item, kept so that a language can
        /// be switched again.
        /// </summary>
        Hashtable htOriginalTexts = new Hashtable();

        /// <summary>
        /// The folder of the executable: the .lng files, OpuntiaWebGen.exe and the config lie there.
        /// </summary>
        public string ApplPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// Shows the error in the info line (and in a message box when asked). Worker threads may
        /// call it, so it is handed to the UI thread.
        /// </summary>
        public void ShowExceptionMessage(string sText, Exception ex, bool bShowMessageBox = true)
        {
            // Called from another thread, the method posts itself to the UI thread with
            // BeginInvoke and returns at once, so the caller never waits for the message box.
            if (txtInfoBottom.InvokeRequired)
            {
                txtInfoBottom.BeginInvoke(new Action(() => ShowExceptionMessage(sText, ex, bShowMessageBox)));
                return;
            }
            // With a null exception only sText is shown, with no trailing " : ".
            string sMessage = sText + (ex == null ? "" : " : " + ex.Message);
            // The salmon background marks an error; lstvFiles_SelectedIndexChanged_LoadFile sets
            // it back to colorInfoBoxRAM when the next picture loads.
            txtInfoBottom.BackColor = Color.LightSalmon;
            txtInfoBottom.Text = sMessage;
            if (bShowMessageBox)
            {
                MessageBox.Show(sMessage, msApplTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens HKCU\Software\Opuntia, creating the key when it is missing. A missing value gives
        /// the default "", and a value stored as a non-string type makes the cast throw. That
        /// exception, like any other, is caught here, so callers get "" rather than null or an
        /// exception.
        /// </summary>
        public static string ReadFromRegisterySTRING(string sName)
        {
            try
            {
                using (RegistryKey oKey = Registry.CurrentUser.CreateSubKey("Software\\Opuntia"))
                {
                    return (string)oKey.GetValue(sName, "");
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// A null value is stored as "". Any exception is swallowed, so a failed write leaves the
        /// old value in place and the caller is not told.
        /// </summary>
        public static void WriteToRegisterySTRING(string sName, string sValue)
        {
            try
            {
                using (RegistryKey oKey = Registry.CurrentUser.CreateSubKey("Software\\Opuntia"))
                {
                    oKey.SetValue(sName, sValue ?? "");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Text that is not a number, or a number below the minimum, yields the minimum. With a
        /// minimum of 64, "128" gives 128, while "32" and "abc" both give 64.
        /// </summary>
        private int ParseSafetyInt(string s, int iMinValue)
        {
            int i;
            if (!int.TryParse(s, out i) || i < iMinValue)
            {
                return iMinValue;
            }
            return i;
        }

        /// <summary>
        /// Unparsable text gives 0. Parsing uses the current culture, so the decimal separator
        /// follows the user's regional settings.
        /// </summary>
        private static double ParseSafetyDouble(string s)
        {
            double d;
            return double.TryParse(s, out d) ? d : 0;
        }

        /// <summary>
        /// Stretches the picture to exactly iWidth x iHeight without keeping the aspect ratio. The
        /// caller owns the new bitmap, and the source is not disposed here.
        /// </summary>
        public static Image ResizeMyFoto(Image imgSource, int iWidth, int iHeight)
        {
            Bitmap bmpResult = new Bitmap(iWidth, iHeight);
            using (Graphics g = Graphics.FromImage(bmpResult))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(imgSource, 0, 0, iWidth, iHeight);
            }
            return bmpResult;
        }

        /// <summary>
        /// A square iThumbSize bitmap with the picture scaled to iWidth x iHeight in its centre.
        /// </summary>
        private Image ResizeMyFotoAsThubnail(Image imgSource, int iWidth, int iHeight, int iThumbSize)
        {
            Bitmap bmpResult = new Bitmap(iThumbSize, iThumbSize);
            using (Graphics g = Graphics.FromImage(bmpResult))
            {
                // White fills the margins left on the shorter side of the centred picture.
                g.Clear(Color.White);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // Centring example: with iThumbSize 64 and a picture scaled to 64x48, it is drawn
                // at (0, 8), leaving 8 white rows above and 8 below.
                g.DrawImage(imgSource, (iThumbSize - iWidth) / 2, (iThumbSize - iHeight) / 2, iWidth, iHeight);
            }
            return bmpResult;
        }

        /// <summary>
        /// Fills the file list with the pictures of sFolder, or with asFiles when given.
        /// </summary>
        private void FillImageList(string sFolder, string[] asFiles)
        {
            try
            {
                List<string> asPictures = new List<string>();
                // A given asFiles list wins, and sFolder is read only when asFiles is null.
                // Directory.GetFiles returns the folder's top level only, without subfolders.
                foreach (string sFile in asFiles ?? Directory.GetFiles(sFolder))
                {
                    string sExt = Path.GetExtension(sFile).ToUpperInvariant();
                    // The extension test ignores case through the upper-casing. File.Exists drops
                    // given names that no longer exist, and other types such as .bmp are left out.
                    if ((sExt == ".JPG" || sExt == ".JPEG" || sExt == ".TIF" || sExt == ".TIFF" || sExt == ".PNG" || sExt == ".GIF") && File.Exists(sFile))
                    {
                        asPictures.Add(sFile);
                    }
                }
                // Sorts ordinally, ignoring case, so "10.jpg" comes before "2.jpg".
                asPictures.Sort(StringComparer.OrdinalIgnoreCase);

                // The old items and thumbnails are cleared before the thumbnail size is set and
                // the list is refilled.
                lstvFiles.Items.Clear();
                imageList1.Images.Clear();
                imageList1.ImageSize = new Size(miThumbSize, miThumbSize);
                lstvFiles.LargeImageList = imageList1;
                // Clears an earlier Stop press so it does not end this load; btnStopLoading_Click
                // sets the flag again.
                mbUserPressedStopButton = false;
                btnStopOperation.Visible = true;
                btnStopOperation.Enabled = true;
                for (int i = 0; i < asPictures.Count; i++)
                {
                    // Form1_FormClosed sets mbApplClosed, and DoEvents below can run that handler
                    // inside this loop. The method then returns at once without touching the
                    // controls again.
                    if (mbApplClosed)
                    {
                        return;
                    }
                    if (mbUserPressedStopButton)
                    {
                        break;
                    }
                    txtInfoBottom.Text = LangManager.GetInstance().GetText("Loading") + " " + (i + 1) + "/" + asPictures.Count + " : " + asPictures[i];
                    // Lets the Stop button's click and the info line's repaint run between files.
                    // Other handlers can also run here, in the middle of the loop.
                    Application.DoEvents();
                    try
                    {
                        using (Image imgOrig = Image.FromFile(asPictures[i]))
                        {
                            // Scales so that the longer side equals miThumbSize. With 64, a
                            // 4000x3000 picture becomes 64x48 and a 3000x4000 one 48x64, with
                            // integer division truncating.
                            int iLonger = Math.Max(imgOrig.Width, imgOrig.Height);
                            Image imgThumb = ResizeMyFotoAsThubnail(imgOrig, imgOrig.Width * miThumbSize / iLonger, imgOrig.Height * miThumbSize / iLonger, miThumbSize);
                            // The key only serves to look up the index of the thumbnail just
                            // added, for the list item below.
                            string sKey = imgThumb.GetHashCode().ToString();
                            imageList1.Images.Add(sKey, imgThumb);
                            ListViewItem oItem = new ListViewItem(Path.GetFileName(asPictures[i]), imageList1.Images.IndexOfKey(sKey));
                            // The full path kept in Tag is what the selection and double-click
                            // handlers open.
                            oItem.Tag = asPictures[i];
                            lstvFiles.Items.Add(oItem);
                        }
                    }
                    catch
                    {
                    }
                }
                // The count is of loaded items, so it leaves out skipped files. The folder is
                // shown only when a folder was loaded, not for a given file list.
                txtInfoBottom.Text = lstvFiles.Items.Count + " " + LangManager.GetInstance().GetText("pictures") + " : " + (asFiles == null ? sFolder : "");
                if (lstvFiles.Items.Count > 0)
                {
                    // Selecting the first item raises lstvFiles_SelectedIndexChanged, which loads
                    // that picture into the viewer.
                    lstvFiles.Items[0].Selected = true;
                    lstvFiles.Items[0].Focused = true;
                }
            }
            catch (Exception ex)
            {
                ShowExceptionMessage("ERROR FillImageList", ex);
            }
            // The Stop button is hidden after both a normal end and an error, but not when the
            // loop returned because the application closed.
            btnStopOperation.Visible = false;
        }

        /// <summary>
        /// Saves the picture of pb to a temporary file of type sExt, opens it when asked and
        /// returns its path ("" on failure).
        /// </summary>
        public string SaveFileForDoubleClickAndShowIt(PictureBox pb, string sExt, string sFileNameBase = "", bool bShowIt = true)
        {
            try
            {
                if (pb == null || pb.Image == null)
                {
                    return "";
                }
                // Files go to an "Opuntia" folder under the user's temp path; CreateDirectory does
                // nothing when the folder already exists.
                string sFolder = Path.Combine(Path.GetTempPath(), "Opuntia");
                Directory.CreateDirectory(sFolder);
                // Without a given base name, the current file's name is used, or "Opuntia" when no
                // file is loaded.
                if (sFileNameBase.Length < 1)
                {
                    sFileNameBase = sCurrentFileName.Length > 0 ? Path.GetFileNameWithoutExtension(sCurrentFileName) : "Opuntia";
                }
                // The name joins the base, the picture box's name and the current ticks, so each
                // call writes a new file. The extension is lower-cased, and sExt also chooses the
                // format in SaveImageByExtension.
                string sFileName = Path.Combine(sFolder, sFileNameBase + "-" + pb.Name + "-" + DateTime.Now.Ticks + sExt.ToLowerInvariant());
                SaveImageByExtension(pb.Image, sFileName);
                // Recording the path lets Form1_FormClosed delete the file.
                asTempFileNames.Add(sFileName);
                if (bShowIt)
                {
                    OpenWithDefaultProgram(sFileName);
                }
                return sFileName;
            }
            catch (Exception ex)
            {
                ShowExceptionMessage("ERROR SaveFileForDoubleClickAndShowIt", ex);
            }
            // Reached only after an exception, which has already been reported.
            return "";
        }

        /// <summary>
        /// Saves in the format of the file's extension (PNG, TIF, GIF, BMP); JPEG, the default, in
        /// the chosen quality.
        /// </summary>
        public static void SaveImageByExtension(Image img, string sFileName)
        {
            // Anything other than the four listed extensions, such as .jpg, .jpeg or no extension
            // at all, is saved as JPEG.
            string sExt = Path.GetExtension(sFileName).ToUpperInvariant();
            if (sExt == ".PNG")
                img.Save(sFileName, System.Drawing.Imaging.ImageFormat.Png);
            else if (sExt == ".TIF" || sExt == ".TIFF")
                img.Save(sFileName, System.Drawing.Imaging.ImageFormat.Tiff);
            else if (sExt == ".GIF")
                img.Save(sFileName, System.Drawing.Imaging.ImageFormat.Gif);
            else if (sExt == ".BMP")
                img.Save(sFileName, System.Drawing.Imaging.ImageFormat.Bmp);
            else
                SaveJpgInQuality(img, sFileName);
        }

        /// <summary>
        /// Saves onto sFileName through oSave, which gives "" when it fails. An existing file is
        /// moved aside first and put back if the save fails. True when this save wrote the file.
        /// </summary>
        public static bool SaveKeepingOldFile(string sFileName, Func<string, string> oSave)
        {
            // The ticks make the backup name unique, so an older .BAK file is never hit by the
            // move.
            string sFileNameBAK = sFileName + "-" + DateTime.Now.Ticks + ".BAK";
            // Moving the old file aside frees the target path for oSave.
            if (File.Exists(sFileName))
                File.Move(sFileName, sFileNameBAK);
            // oSave receives the target path, and any non-empty result counts as success.
            bool bSaved = oSave(sFileName).Length > 0;
            // If oSave throws, these steps are skipped: the old file stays under its .BAK name and
            // the exception reaches the caller.
            if (File.Exists(sFileNameBAK))
            {
                if (!bSaved)
                    File.Copy(sFileNameBAK, sFileName, true);
                // The backup is removed whether the save succeeded or was undone.
                File.Delete(sFileNameBAK);
            }
            return bSaved;
        }

        /// <summary>
        /// Opens a document or folder in its default program. Mono 6.8 does not hand it to
        /// xdg-open by itself, so there xdg-open is asked.
        /// </summary>
        public static void OpenWithDefaultProgram(string sFile)
        {
            try
            {
                // Process.Start with a file or folder path opens it in the program the shell
                // associates with it.
                System.Diagnostics.Process.Start(sFile);
            }
            catch (System.ComponentModel.Win32Exception) when (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // Only a Win32Exception on Unix lands here; on Windows the exception goes on to
                // the caller. The quotes keep paths with spaces as one argument.
                System.Diagnostics.Process.Start("xdg-open", "\"" + sFile + "\"");
            }
        }

        /// <summary>
        /// Another window has saved into sFolder: it becomes the last save folder.
        /// </summary>
        public void OnLaterCopyChangedByAnotherForm(string sFolder)
        {
            // Both the save folder and the later-copy folder follow the other window. Only the
            // save folder is written to the registry, and it is also added to the favourites menu.
            msLastPathSAVE = sFolder;
            msLastPathLaterCopy = sFolder;
            WriteToRegisterySTRING("LastFolderSave", msLastPathSAVE);
            AddFolderToMenuFavorites(msLastPathSAVE);
        }

        private void lstvFiles_SelectedIndexChanged_LoadFile(string sFile)
        {
            txtInfoBottom.BackColor = colorInfoBoxRAM;
            // The Exif text is read before the picture is loaded into the viewer.
            string sExif = GetExifData(sFile, true);
            LoadOneImageFile(sFile);
            txtInfoBottom.Text = Path.GetFileName(sFile) + (sExif.Length > 0 ? " : " + sExif : "");
            // When loading gave no picture, the menus and buttons keep whatever state they already
            // had.
            if (pict1Up.Image == null)
            {
                return;
            }
            // Every item of the three picture menus is enabled, not just some of them.
            foreach (ContextMenuStrip oMenu in new ContextMenuStrip[] { contextMenuStripFULL, contextMenuStrip1280, contextMenuStrip1280grey })
            {
                foreach (ToolStripItem oItem in oMenu.Items)
                {
                    oItem.Enabled = true;
                }
            }
            foreach (Control oControl in new Control[] { btnColorFilter, btnImageResize, btnImageRotate, btnImageFlipHoriz, btnImageFlipVert, chkRuleOfThird })
            {
                oControl.Enabled = true;
            }
        }

        /// <summary>
        /// The original opens its file; every preview opens as a temporary picture.
        /// </summary>
        private void pict1Up_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The handler is shared by all the picture boxes, so the sender tells the original
                // from a preview.
                if (sender == pict1Up)
                {
                    // The rotated file is preferred when one is set. The current file is opened
                    // only if it exists on disk.
                    string sFile = sCurrentFileNameROTATED.Length > 0 ? sCurrentFileNameROTATED : sCurrentFileName;
                    if (File.Exists(sFile))
                    {
                        OpenWithDefaultProgram(sFile);
                    }
                }
                else
                {
                    // A preview has no file of its own, so it is saved as a temporary .jpg and
                    // opened.
                    SaveFileForDoubleClickAndShowIt(sender as PictureBox, ".jpg");
                }
            }
            catch (Exception ex)
            {
                // Passing false shows the error only in the info line, without a message box.
                ShowExceptionMessage("ERROR pict1Up_DoubleClick", ex, false);
            }
        }

        /// <summary>
        /// The first showing counts as the first activation too: without a window manager
        /// (a bare X server) the window is never activated.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // bActivatingForFirstTime makes the start-up work in Form1_Activated run only once,
            // even though both this call and the Activated event reach it.
            Form1_Activated(this, e);
        }

        private void Form1_Activated(object sender, EventArgs e)
        {
            if (!bActivatingForFirstTime)
            {
                return;
            }
            // The flag is cleared before the work, so an activation raised during FillImageList's
            // DoEvents returns at once instead of starting again.
            bActivatingForFirstTime = false;
            try
            {
                // Setting SelectedIndex below raises cmbLang_SelectedIndexChanged, which loads the
                // language file and translates the window.
                cmbLang.Items.AddRange(LangManager.GetInstance().GetSupportedLanguages());
                int iLang = cmbLang.Items.IndexOf(msLanguage);
                // Falls back to "EN - English". If that entry is missing too, IndexOf gives -1 and
                // the selection is cleared.
                cmbLang.SelectedIndex = iLang >= 0 ? iLang : cmbLang.Items.IndexOf("EN - English");

                // The thumbnail size is never below 64, and it is 64 when nothing valid is stored.
                miThumbSize = ParseSafetyInt(ReadFromRegisterySTRING("OpuThumbSize"), 64);
                SetBtnThumbSizeTEXT();

                // The stored registration text is used only if RegistrKeyIsOK accepts it.
                // Otherwise msApplRegistredTo keeps its earlier value.
                string sRegistration = ReadFromRegisterySTRING("Registrated");
                if (RegistrKeyIsOK(sRegistration))
                {
                    msApplRegistredToFULL = sRegistration;
                    msApplRegistredTo = RegisteredUserName(sRegistration);
                }

                msLastPath = ReadFromRegisterySTRING("LastFolder");
                msLastPathSAVE = ReadFromRegisterySTRING("LastFolderSave");
                // Set before the pictures load, so handlers raised during the load see the
                // settings above already in place.
                bConstructorFinished = true;

                if (msInitFiles != null && msInitFiles.Length > 0)
                {
                    FillImageList("", msInitFiles);
                }
                else if (msInitFolder.Length > 0 && Directory.Exists(msInitFolder))
                {
                    // The start folder becomes the last folder for the dialogs. It reaches the
                    // registry only when the window closes.
                    msLastPath = msInitFolder;
                    FillImageList(msLastPath, null);
                }
                else if (msLastPath.Length > 0 && Directory.Exists(msLastPath))
                {
                    FillImageList(msLastPath, null);
                }
                // The update check is started only if nothing above threw.
                timerCheckUpdate.Start();
            }
            catch (Exception ex)
            {
                ShowExceptionMessage("ERROR Form1_Activated", ex);
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Set first, so a FillImageList loop still running returns before it touches the
            // closing window's controls.
            mbApplClosed = true;
            WriteToRegisterySTRING("Language", msLanguage);
            WriteToRegisterySTRING("Bright", scrlBright.Value.ToString());
            WriteToRegisterySTRING("Contrast", scrlContrast.Value.ToString());
            WriteToRegisterySTRING("GreyCont", scrlGrey.Value.ToString());
            WriteToRegisterySTRING("RedBlue", scrlRedBlue.Value.ToString());
            WriteToRegisterySTRING("Blur", scrlBlur.Value.ToString());
            WriteToRegisterySTRING("Sepia", scrlSepia.Value.ToString());
            WriteToRegisterySTRING("Negative", scrlNegative.Value.ToString());
            // Check states are stored as "True" or "False".
            WriteToRegisterySTRING("bBright", chkBright.Checked.ToString());
            WriteToRegisterySTRING("bContrast", chkContast.Checked.ToString());
            WriteToRegisterySTRING("bGreyCont", chkGrey.Checked.ToString());
            WriteToRegisterySTRING("bRedBlue", chkRedBlue.Checked.ToString());
            WriteToRegisterySTRING("bSepia", chkSepia.Checked.ToString());
            WriteToRegisterySTRING("bNegative", chkNegative.Checked.ToString());
            // The fading colour is stored as three separate 0 to 255 channel values.
            WriteToRegisterySTRING("fadingR", btnOpenColorDlg.BackColor.R.ToString());
            WriteToRegisterySTRING("fadingG", btnOpenColorDlg.BackColor.G.ToString());
            WriteToRegisterySTRING("fadingB", btnOpenColorDlg.BackColor.B.ToString());
            WriteToRegisterySTRING("fadingP", scrollFadingWidth.Value.ToString());
            WriteToRegisterySTRING("JpgQuality", mlJpgQuality.ToString());
            WriteToRegisterySTRING("LastFolder", msLastPath);
            WriteToRegisterySTRING("LastFolderSave", msLastPathSAVE);
            for (int i = 0; i < msFavoritesPath.Length; i++)
            {
                // Each favourite is stored under FavoriteFolder1, FavoriteFolder2 and so on as
                // "count*path", for example "5*D:\Photos"; an empty path stores "".
                WriteToRegisterySTRING("FavoriteFolder" + (i + 1), msFavoritesPath[i].Length > 0 ? maFavoritesCount[i] + "*" + msFavoritesPath[i] : "");
            }
            // Only recorded names under the temp "Opuntia" folder are deleted. A file that cannot
            // be deleted, for example one still open in a viewer, is skipped.
            foreach (string sTempFile in asTempFileNames.FindAll(s => s.StartsWith(Path.Combine(Path.GetTempPath(), "Opuntia"))))
            {
                try
                {
                    File.Delete(sTempFile);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Ctrl+C, as the pictures' menus promise, copies the original picture when no list has
        /// the focus (the lists copy their files).
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // The form only acts when neither list has the focus and a picture is loaded.
            if (e.Control && e.KeyCode == Keys.C && !lstvFiles.Focused && !lstvLater.Focused && pict1Up.Image != null)
            {
                // The new Bitmap gives the clipboard a copy of its own, independent of the picture
                // box's image.
                Clipboard.SetImage(new Bitmap(pict1Up.Image));
                // Marking the key as handled stops further processing of Ctrl+C.
                e.Handled = true;
            }
        }

        private void lstvFiles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                // F2 renames the file or changes its description through
                // RenameFileOrChangeDescription.
                RenameFileOrChangeDescription();
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                copyCtrlCToolStripMenuItemFiles_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                pasteCtrlVToolStripMenuItemFiles_Click(sender, e);
            }
        }

        private void lstvLater_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Delete removes the selected entries, just like the delete button.
                btnLaterDel_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F3)
            {
                // In this list F3 calls the rename or description routine, whereas F2 does so in
                // the file list.
                RenameFileOrChangeDescriptionLATER();
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                copyCtrlCToolStripMenuItemLATER_Click(sender, e);
            }
        }

        private void lstvFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These menu items are usable only while at least one thumbnail is selected.
            bool bSelected = lstvFiles.SelectedItems.Count > 0;
            addAllImagesToListForLaterProcessingToolStripMenuItem.Enabled = bSelected;
            addSelectedImageToListForLaterProcessingToolStripMenuItem.Enabled = bSelected;
            changeFileNameF2MenuStrip.Enabled = bSelected;
            sendByEmailMenuORIG.Enabled = bSelected;
            generateCSVFileFromEXIFDataORIG.Enabled = bSelected;
            copyCtrlCToolStripMenuItemFiles.Enabled = bSelected;
            if (bSelected)
            {
                // With several items selected, only the first one is loaded.
                lstvFiles_SelectedIndexChanged_LoadFile((string)lstvFiles.SelectedItems[0].Tag);
            }
        }

        private void lstvFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Does nothing when no item is selected.
            if (lstvFiles.SelectedItems.Count < 1)
            {
                return;
            }
            try
            {
                // Any error while opening is ignored without a message.
                OpenWithDefaultProgram((string)lstvFiles.SelectedItems[0].Tag);
            }
            catch
            {
            }
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            // The dialog starts in the last folder.
            folderBrowserDialog1.SelectedPath = msLastPath;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                msLastPath = folderBrowserDialog1.SelectedPath;
                // The folder is stored right away as well as at close.
                WriteToRegisterySTRING("LastFolder", msLastPath);
                FillImageList(msLastPath, null);
                mbLastPathWasOpenedOverFolderDialog = true;
            }
        }

        private void btnOpenFiles_Click(object sender, EventArgs e)
        {
            // The two filter entries are built from translated texts each time the dialog opens.
            // Files picked under "All files" still pass FillImageList's extension test.
            openFileDialog1.Multiselect = true;
            openFileDialog1.InitialDirectory = msLastPath;
            openFileDialog1.Filter = LangManager.GetInstance().GetText("Pictures") + " (*.jpg;*.jpeg;*.tif;*.tiff;*.png;*.gif)|*.jpg;*.jpeg;*.tif;*.tiff;*.png;*.gif|" + LangManager.GetInstance().GetText("All files") + " (*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FillImageList("", openFileDialog1.FileNames);
            }
        }

        private void btnLeftUpMenu_Click(object sender, EventArgs e)
        {
            // Shows the menu at the mouse pointer's screen position.
            menuStripOpen.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        private void btnStopLoading_Click(object sender, EventArgs e)
        {
            // FillImageList checks this flag before each file, so the current thumbnail still
            // finishes before the load stops.
            mbUserPressedStopButton = true;
        }

        private void btnOpenColorDlg_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = btnOpenColorDlg.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                btnOpenColorDlg.BackColor = colorDialog1.Color;
                // Calls the fading scroll handler again, with null event data, so the new colour
                // is applied.
                scrollFadingWidth_Scroll(sender, null);
            }
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            // The registered name is shown only when start-up accepted a registration; otherwise
            // the translated "Not registered" appears.
            MessageBox.Show(msApplTitle + " " + msVersion + "\r\n" + msOpuntiaWeb + "\r\n\r\n"
                + (msApplRegistredTo.Length > 0 ? LangManager.GetInstance().GetText("Registered to") + ": " + msApplRegistredTo : LangManager.GetInstance().GetText("Not registered")),
                msApplTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void cmbLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When no entry is selected or the language file fails to load, the previous language
            // and texts stay in place.
            if (cmbLang.SelectedIndex < 0 || !LangManager.GetInstance().LoadLanguageFile(cmbLang.SelectedIndex))
            {
                return;
            }
            // The display text saved here is what start-up matches against the list entries.
            msLanguage = cmbLang.Text;
            WriteToRegisterySTRING("Language", msLanguage);
            // The context menus are not part of the Controls tree, so each of the five is
            // translated separately.
            ApplyLanguageTexts(Controls);
            foreach (ContextMenuStrip oMenu in new ContextMenuStrip[] { menuStripOpen, menuStripLater, contextMenuStripFULL, contextMenuStrip1280, contextMenuStrip1280grey })
            {
                ApplyLanguageTexts(oMenu.Items);
            }
        }

        private string GetTranslatedText(object oItem, string sText)
        {
            // Only the first text seen for an item is stored. Later switches therefore translate
            // from the English text X rather than from its current translation Y, and so never
            // translate a translation.
            if (!htOriginalTexts.ContainsKey(oItem))
            {
                htOriginalTexts[oItem] = sText;
            }
            return LangManager.GetInstance().GetText((string)htOriginalTexts[oItem]);
        }

        private void ApplyLanguageTexts(Control.ControlCollection oControls)
        {
            foreach (Control oControl in oControls)
            {
                // Only buttons, labels and check boxes with at least two characters are
                // translated. The walk still goes down into the children of every control.
                if ((oControl is Button || oControl is Label || oControl is CheckBox) && oControl.Text.Length > 1)
                {
                    oControl.Text = GetTranslatedText(oControl, oControl.Text);
                }
                ApplyLanguageTexts(oControl.Controls);
            }
        }

        private void ApplyLanguageTexts(ToolStripItemCollection oItems)
        {
            foreach (ToolStripItem oItem in oItems)
            {
                // Every item is passed on, including those with empty text, and submenus are
                // walked through their DropDownItems.
                oItem.Text = GetTranslatedText(oItem, oItem.Text);
                if (oItem is ToolStripMenuItem)
                {
                    ApplyLanguageTexts(((ToolStripMenuItem)oItem).DropDownItems);
                }
            }
        }

        /// <summary>
        /// Keeps the 3x3 previews in equal thirds of the canvas.
        /// </summary>
        private void pnlCanvasParent_Resize(object sender, EventArgs e)
        {
            // Integer division: a client area 900 high gives 300 to each of the two top rows, and
            // a width of 1000 gives 333 to each panel listed below.
            pnlCanvasUp.Height = pnlCanvasParent.ClientSize.Height / 3;
            pnlCanvasBetween.Height = pnlCanvasParent.ClientSize.Height / 3;
            int iThird = pnlCanvasParent.ClientSize.Width / 3;
            foreach (Panel oPanel in new Panel[] { pnl1Up, pnl2Up, pnl1Between, pnl2Between, pnl1Down, pnl2Down })
            {
                oPanel.Width = iThird;
            }
        }

        /// <summary>
        /// Once after the start: reads version.txt under the product's web address (the setting
        /// OpuntiaWeb in Opuntia.exe.config, else msOpuntiaWeb) and tells when it is newer.
        /// </summary>
        private void timerCheckUpdate_Tick(object sender, EventArgs e)
        {
            // Stopped first, so the check runs only once, even when the download fails.
            timerCheckUpdate.Stop();
            try
            {
                // An OpuntiaWeb setting in the config file takes precedence. Network and download
                // errors are ignored silently.
                string sWeb = ConfigurationManager.AppSettings["OpuntiaWeb"] ?? msOpuntiaWeb;
                using (WebClient oClient = new WebClient())
                {
                    // TrimEnd stops a trailing slash in the address from doubling before
                    // "version.txt".
                    string sNewest = oClient.DownloadString(sWeb.TrimEnd('/') + "/version.txt").Trim();
                    // The comparison is ordinal, character by character, not numeric: "2.1" counts
                    // as newer than "1.9" because '2' sorts after '1'.
                    if (string.CompareOrdinal(sNewest, msVersion) > 0)
                    {
                        txtInfoBottom.Text = LangManager.GetInstance().GetText("New version is available") + ": " + sNewest + " (" + sWeb + ")";
                    }
                }
            }
            catch
            {
            }
        }
    }
}
