/*
 * Handles the main form's file lists and image metadata. It renames files in place through the
 * edtF2 editor, either one file or many selected files with numbered names. It copies and pastes
 * image files through the clipboard, building thumbnails for pasted files. It also cycles the
 * thumbnail size, keeps a favorites menu of folders ranked by use count, and fills text macros
 * with date, user and file values. EXIF fields are read from JPEG files and formatted as readable
 * text or a CSV record, and they can be copied from one picture box's image to another's.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Collections;
using System.Collections.Specialized;

using System.Text;
using Microsoft.Win32;

namespace Opuntia
{
    public partial class frmMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// Ends the in-place name editor edtF2 on Return or Escape and lets every other key pass.
        /// Escape only finishes editing. Return reads the typed name, renames the selected file on
        /// disk, and then updates that list item's Tag (the full path) and its Text (the file
        /// name). The editor's Tag string "LATER" decides whether the later-processing list or the
        /// main file list is being edited.
        /// </summary>
        private void edtF2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Escape))
            {
                // Marks the key as handled so the text box does not also act on Return or Escape.
                e.Handled = true;
                bool bIsLATER = ((string)edtF2.Tag == "LATER");

                if (e.KeyCode == Keys.Return)
                {
                    // Trims spaces and trailing line breaks that a Return can leave in the box. A
                    // name that is empty after trimming renames nothing, but editing still
                    // finishes.
                    string sNewName = edtF2.Text.Trim().TrimEnd('\r').TrimEnd('\n').Trim();
                    if (sNewName.Length > 0)
                    {
                        string sNewFileNameWithPath = "";
                        string sNewExtensionOnly = "";
                        string sOldFileNameWithPath = "";

                        // With exactly one item selected in the later list, that item's Tag
                        // supplies the folder, the old extension and the old path. The typed name
                        // is combined with that item's folder.
                        if (bIsLATER && (lstvLater.SelectedItems.Count == 1)) //if edtF2 activayed for later process editing
                        {
                            sNewFileNameWithPath = Path.Combine(Path.GetDirectoryName((string)lstvLater.SelectedItems[0].Tag), sNewName);
                            sNewExtensionOnly = Path.GetExtension((string)lstvLater.SelectedItems[0].Tag);
                            sOldFileNameWithPath = (string)lstvLater.SelectedItems[0].Tag;
                        }
                        else if (bIsLATER && (lstvLater.SelectedItems.Count > 1)) //if edtF2 activayed for later process and there is more files selected
                        {
                            // With several items selected, Cancel returns at once without calling
                            // edtF2_KeyUp_Finish, so the editor stays open. No renames only the
                            // first selected item through the single-file path below. Yes numbers
                            // all of them.
                            DialogResult drAns = MessageBox.Show(LangManager.GetInstance().GetText("More pictures are being selected. Do you want to rename all selected files (file0001, file0002, file0003, etc.)?#Pressing [No] will rename only first file.").Replace("#", "\r\n\r\n"), LangManager.GetInstance().GetText("Question"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            if (drAns == DialogResult.Cancel)
                            {
                                return;
                            }
                            else
                                if (drAns == DialogResult.No)
                                {
                                    sNewFileNameWithPath = Path.Combine(Path.GetDirectoryName((string)lstvLater.SelectedItems[0].Tag), sNewName);
                                    sNewExtensionOnly = Path.GetExtension((string)lstvLater.SelectedItems[0].Tag);
                                    sOldFileNameWithPath = (string)lstvLater.SelectedItems[0].Tag;
                                }
                                else
                                {
                                    // Yes renames every selected item with a numbered mask and
                                    // finishes editing here, bypassing the single-file path below;
                                    // a failing move is reported and editing still finishes.
                                    try
                                    {
                                        edtF2_KeyUp_LaterForMoreFiles(sNewName);
                                    }
                                    catch (Exception ex)
                                    {
                                        ShowExceptionMessage("ERROR edtF2_KeyUp_LaterForMoreFiles", ex);
                                    }
                                    edtF2_KeyUp_Finish(bIsLATER);
                                    return;
                                }
                        }
                        else
                        {
                            // Used whenever the editor was not opened for the later list. It reads
                            // the first selected item of the main list, so that list must have a
                            // selection here.
                            sNewFileNameWithPath = Path.Combine(Path.GetDirectoryName((string)lstvFiles.SelectedItems[0].Tag), sNewName);
                            sNewExtensionOnly = Path.GetExtension((string)lstvFiles.SelectedItems[0].Tag);
                            sOldFileNameWithPath = (string)lstvFiles.SelectedItems[0].Tag;
                        }

                        try
                        {
                            // Keeps the old extension when the typed name has none. For example,
                            // typing "holiday" for "C:\a\img.jpg" gives "C:\a\holiday.jpg". Only
                            // an old extension longer than two characters, dot included, is
                            // carried over, so ".x" is not.
                            if (Path.GetExtension(sNewFileNameWithPath).Length < 2 && sNewExtensionOnly.Length > 2)
                            {
                                sNewFileNameWithPath += sNewExtensionOnly;
                            }

                            // Compares the old path with the new one, so an unchanged name makes no
                            // file operation; a name that differs only in case is still moved, and
                            // the file itself is not taken for an existing target.
                            if (sOldFileNameWithPath != sNewFileNameWithPath)
                            {
                                string sNewFileNameWithPath_BAK = "";
                                bool bCanRename = true;

                                // Asks before replacing an existing file that is not the one being
                                // renamed. Answering No leaves both files untouched.
                                if (File.Exists(sNewFileNameWithPath) && string.Compare(sOldFileNameWithPath, sNewFileNameWithPath, true) != 0)
                                {
                                    //if file with new name already exists than request for overwrtriting.
                                    if (MessageBox.Show(LangManager.GetInstance().GetText("File already exists. Do you want to overwrite it?"), LangManager.GetInstance().GetText("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    {
                                        bCanRename = false;
                                    }
                                    else
                                    {
                                        //if it exists than I try rename it to .BAK extension than I hould be able to rename old file to new file name
                                        sNewFileNameWithPath_BAK = sNewFileNameWithPath + "-" + DateTime.Now.Ticks + sNewFileNameWithPath.GetHashCode() + ".BAK";
                                        // File.Move throws when the destination exists, so the
                                        // existing target is first moved aside. Its new name is
                                        // built from the target path, the current tick count and
                                        // the target path's hash code. That backup is deleted only
                                        // after the renamed file shows up under the target name.
                                        File.Move(sNewFileNameWithPath, sNewFileNameWithPath_BAK);
                                        //test if now file with new file exists
                                        bCanRename = File.Exists(sNewFileNameWithPath_BAK);
                                    }
                                }

                                // bCanRename is false after a No answer, or when the existing file
                                // cannot be found under its backup name.
                                if (bCanRename)
                                {
                                    string oldNameForFile = "";
                                    // Reads the old path again from the same list item that
                                    // supplied sOldFileNameWithPath.
                                    if (bIsLATER)
                                    {
                                        oldNameForFile = (string)lstvLater.SelectedItems[0].Tag;
                                    }
                                    else
                                    {
                                        oldNameForFile = (string)lstvFiles.SelectedItems[0].Tag;
                                    }

                                    // If this move throws, the catch below reports it and any
                                    // .BAK created above stays on disk under its timestamped name;
                                    // the list item keeps its old Tag and Text.
                                    File.Move(oldNameForFile, sNewFileNameWithPath);

                                    //check, if now file exists
                                    if (File.Exists(sNewFileNameWithPath))
                                    {
                                        // Tag is updated first because the list Text set below is
                                        // taken from the new Tag.
                                        if (bIsLATER)
                                        {
                                            lstvLater.SelectedItems[0].Tag = sNewFileNameWithPath;
                                        }
                                        else
                                        {
                                            lstvFiles.SelectedItems[0].Tag = sNewFileNameWithPath;
                                        }
                                        //delete bak file
                                        if (sNewFileNameWithPath_BAK.Length > 0) { File.Delete(sNewFileNameWithPath_BAK); }
                                        //change text for list
                                        if (bIsLATER)
                                        {
                                            lstvLater.SelectedItems[0].Text = Path.GetFileName((string)lstvLater.SelectedItems[0].Tag);
                                        }
                                        else
                                        {
                                            lstvFiles.SelectedItems[0].Text = Path.GetFileName((string)lstvFiles.SelectedItems[0].Tag);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ShowExceptionMessage("ERROR edtF2_KeyUp", ex);
                        }
                    }
                }
                // Reached for Escape, for an empty name, after a single rename and after the No
                // answer. It closes the editor and returns focus to the edited list.
                edtF2_KeyUp_Finish(bIsLATER);
            }
        }

        /// <summary>
        /// Renames every selected item of the later list in selection order, each within its own
        /// folder, to the mask followed by a four-digit counter. For example, mask "trip.jpg" gives
        /// "trip0001.jpg", "trip0002.jpg" and so on. Past 9999 the counter grows to five digits.
        /// </summary>
        private void edtF2_KeyUp_LaterForMoreFiles(string sFileNameMask)
        {
            int iNumber = 1;
            // The mask's extension is split off so the counter goes before it. That extension is
            // used only for files that have none of their own.
            string sExt1 = Path.GetExtension(sFileNameMask);
            if (sExt1.Length > 0) { sFileNameMask = Path.GetFileNameWithoutExtension(sFileNameMask); }

            foreach (ListViewItem lvi in lstvLater.SelectedItems)
            {
                string sNewFileNameCore = sFileNameMask + iNumber.ToString("D4");
                // The counter advances before any file can be skipped below, so a skipped file
                // leaves a gap in the numbering.
                iNumber++;
                string sNewFileNameWithPath = Path.Combine(Path.GetDirectoryName((string)lvi.Tag), sNewFileNameCore);
                string sNewExtensionOnly = Path.GetExtension((string)lvi.Tag);
                if (sNewExtensionOnly.Length < 1 && sExt1.Length > 0) { sNewExtensionOnly = sExt1; }
                // A bare "." is not appended, because only an extension longer than one character
                // is added.
                if (sNewExtensionOnly.Length > 1) 
                { 
                    sNewFileNameWithPath += sNewExtensionOnly; 
                }

                string sNewFileNameWithPath_BAK = "";

                // A file that already has the new name, in any case, is not its own target.
                if (File.Exists(sNewFileNameWithPath) && string.Compare((string)lvi.Tag, sNewFileNameWithPath, true) != 0)
                {
                    //if file with new name already exists than request for overwrtriting.
                    if (MessageBox.Show(LangManager.GetInstance().GetText("File already exists. Do you want to overwrite it?"), LangManager.GetInstance().GetText("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // Answering No skips only this file, and the loop goes on with the next
                        // one.
                        continue;
                    }
                    //if it exists than I try rename it to .BAK extension than I hould be able to rename old file to new file name
                    sNewFileNameWithPath_BAK = sNewFileNameWithPath + "-" + DateTime.Now.Ticks + sNewFileNameWithPath.GetHashCode() + ".BAK";
                    File.Move(sNewFileNameWithPath, sNewFileNameWithPath_BAK);
                    //test if now file with new file exists
                    if (!File.Exists(sNewFileNameWithPath_BAK))
                    {
                        // If the existing file did not reach its backup name, this file is left
                        // unrenamed and the loop moves on.
                        continue;
                    }
                }

                // There is no try here, so a failing move throws out of the loop to the caller,
                // which reports it; the remaining files stay unrenamed and a .BAK already created
                // for this file stays behind.
                File.Move((string)lvi.Tag, sNewFileNameWithPath);                

                //check, if now file exists
                if (File.Exists(sNewFileNameWithPath))
                {
                    // As in the single-file path, Tag and Text change only when the file is found
                    // under its new name.
                    lvi.Tag = sNewFileNameWithPath;

                    //delete bak file
                    if (sNewFileNameWithPath_BAK.Length > 0) { File.Delete(sNewFileNameWithPath_BAK); }

                    lvi.Text = Path.GetFileName((string)lvi.Tag);
                }
            }
        }

        /// <summary>
        /// Hides and disables the editor and enables the panels, splitters, language box and both
        /// lists. It then focuses the list named by bIsLATER so keyboard work continues there.
        /// </summary>
        private void edtF2_KeyUp_Finish(bool bIsLATER)
        {
            edtF2.Enabled = false;
            edtF2.Visible = false;
            pnlLeft.Enabled = true;
            splitterLater.Enabled = true;
            pnlLaterProcessing.Enabled = true;
            cmbLang.Enabled = true;
            pnlCanvasParent.Enabled = true;
            splitter1.Enabled = true;
            lstvFiles.Enabled = true;
            lstvLater.Enabled = true;

            if (bIsLATER)
            {
                lstvLater.Focus();
            }
            else
            {
                lstvFiles.Focus();
            }
        }

        /// <summary>
        /// Puts only the first selected file of the main list on the clipboard, as a file drop
        /// list. This is the same format that menuStripOpen_Opening and
        /// pasteCtrlVToolStripMenuItemFiles_Click check for.
        /// </summary>
        private void copyCtrlCToolStripMenuItemFiles_Click(object sender, EventArgs e)
        {
            try
            {
                //copy file to clipboard
                if (lstvFiles.SelectedItems.Count > 0)
                {
                    string sFileToCopy = (string)lstvFiles.SelectedItems[0].Tag;
                    StringCollection scFilesToCopy = new StringCollection();
                    scFilesToCopy.Add(sFileToCopy);

                    Clipboard.SetFileDropList(scFilesToCopy);
                }
            }
            catch (Exception ex)
            {
                ShowExceptionMessage("ERROR copyCtrlCToolStripMenuItemFiles_Click", ex);
            }
        }

        /// <summary>
        /// Adds image files from a clipboard file drop list to the main list, each with a thumbnail
        /// of miThumbSize. iStadium records the last step reached and is put into the error
        /// message, so a failure can be traced to its step number.
        /// </summary>
        private void pasteCtrlVToolStripMenuItemFiles_Click(object sender, EventArgs e)
        {
            int iStadium = 0;
            try
            {
                iStadium = 31;
                //check if clip oard contains file for paste
                if (!Clipboard.ContainsFileDropList())
                {
                    return;
                }

                iStadium = 32;
                //zakaž pøekreslit obsah listy
                lstvFiles.BeginUpdate();

                // Points the list at imageList1 with the current thumbnail size before any
                // thumbnail is added. The ImageIndex values set below refer to imageList1.
                iStadium = 33;
                //pokud list obsahuje pod sebou image list než je pouzivany, tak pøepnu na novy protoze potøebuju pøidat jiný pocet image
                if (lstvFiles.LargeImageList != imageList1)
                {
                    iStadium = 34;
                    imageList1.ImageSize = new Size(miThumbSize, miThumbSize);
                    iStadium = 35;
                    lstvFiles.LargeImageList = imageList1;
                }

                iStadium = 36;
                //puvodni list promenuju na hashtable z důvodu rychlosti kontroly jestli už se soubor nachazi v listu
                Hashtable htFilesUpper = new Hashtable();

                iStadium = 37;
                // Stores every existing path as an upper-case key so the duplicate check is
                // case-insensitive. For example, "c:\a.jpg" on the clipboard matches an item
                // tagged "C:\A.JPG".
                foreach (ListViewItem lvi in lstvFiles.Items)
                {
                    iStadium = 38;
                    string sFileNameUpper = ((string)lvi.Tag).ToUpper();
                    if (!htFilesUpper.ContainsKey(sFileNameUpper))
                    {
                        htFilesUpper.Add(sFileNameUpper, "-");
                    }
                }

                iStadium = 39;
                bool bExistsAnyDuplicity = false;

                //vlozim obrazky z clipboardu do listu
                foreach (string sFile in Clipboard.GetFileDropList())
                {
                    iStadium = 40;
                    //zkontroluju jestli soubor existuje a nebo jestli uz byl do listu pridavan drievej
                    if (!File.Exists(sFile) || htFilesUpper.ContainsKey(sFile.ToUpper()))
                    {
                        // A missing file is counted the same as a duplicate for the notice shown
                        // at the end.
                        bExistsAnyDuplicity = true;
                        continue;
                    }


                    // If the application closes, the method returns at once. The stop button only
                    // breaks the loop, so files added so far are kept and the list update below
                    // still completes.
                    if (mbApplClosed)
                    {
                        return;
                    }

                    if (mbUserPressedStopButton)
                    {
                        break;
                    }

                    iStadium = 41;
                    try
                    {
                        // A file that cannot be loaded as an image, or whose thumbnail cannot be
                        // made, is skipped silently by the empty catch below.
                        using (Image imgThumb = Image.FromFile(sFile))
                        {
                            iStadium = 45;
                            // Scales the longer side to miThumbSize and keeps the aspect ratio.
                            // With miThumbSize 84, a 4000 x 3000 photo gives 84 x 63, a 3000 x
                            // 4000 photo gives 63 x 84, and a square photo gives 84 x 84.
                            int iW_new = miThumbSize;
                            int iH_new = miThumbSize;
                            if (imgThumb.Width > imgThumb.Height)
                            {
                                iStadium = 46;
                                double dCoef = (double)imgThumb.Height / imgThumb.Width;
                                iH_new = (int)(miThumbSize * dCoef);
                            }
                            else if (imgThumb.Height > imgThumb.Width)
                            {
                                iStadium = 47;
                                double dCoef = (double)imgThumb.Width / imgThumb.Height;
                                iW_new = (int)(miThumbSize * dCoef);
                            }

                            iStadium = 48;
                            //miThumbSize x miThumbSize
                            Image img = ResizeMyFotoAsThubnail(imgThumb, iW_new, iH_new, miThumbSize);

                            iStadium = 50;
                            // The thumbnail's hash code serves as its image-list key. The index is
                            // then looked up by that key, so ImageIndex points at the image just
                            // added.
                            string sHash = img.GetHashCode().ToString();
                            imageList1.Images.Add(sHash, img);

                            iStadium = 51;
                            int iIndexOfImageInList = imageList1.Images.IndexOfKey(sHash);

                            iStadium = 52;
                            // Tag holds the full path that rename, copy and the duplicate check
                            // read, while Text shows only the file name.
                            ListViewItem lvi = new ListViewItem();
                            lvi.ImageIndex = iIndexOfImageInList;
                            lvi.Text = Path.GetFileName(sFile);
                            lvi.Tag = sFile;
                            lstvFiles.Items.Add(lvi);

                            iStadium = 58;
                        }
                    }
                    catch
                    {
                    }
                    iStadium = 59;
                }

                iStadium = 60;
                //refresh celého listu
                lstvFiles.EndUpdate();

                iStadium = 61;
                htFilesUpper.Clear();
                htFilesUpper = null;

                iStadium = 62;
                // Selects and focuses the last item in the list and gives the list focus, so a
                // non-empty list always ends with a selection.
                if (lstvFiles.Items.Count > 0)
                {
                    iStadium = 63;
                    int iLastItem = lstvFiles.Items.Count - 1;
                    lstvFiles.Items[iLastItem].Selected = true;
                    lstvFiles.Items[iLastItem].Focused = true;
                    lstvFiles.Select();
                }

                iStadium = 64;
                // Each of these menu commands is enabled only while the list has a selection.
                addAllImagesToListForLaterProcessingToolStripMenuItem.Enabled = (lstvFiles.SelectedItems.Count > 0);
                addSelectedImageToListForLaterProcessingToolStripMenuItem.Enabled = (lstvFiles.SelectedItems.Count > 0);
                changeFileNameF2MenuStrip.Enabled = (lstvFiles.SelectedItems.Count > 0);
                sendByEmailMenuORIG.Enabled = (lstvFiles.SelectedItems.Count > 0);
                generateCSVFileFromEXIFDataORIG.Enabled = (lstvFiles.SelectedItems.Count > 0);
                copyCtrlCToolStripMenuItemFiles.Enabled = (lstvFiles.SelectedItems.Count > 0);

                iStadium = 98;
                // One notice covers every skipped file, whether it was a duplicate or missing.
                if (bExistsAnyDuplicity)
                {
                    MessageBox.Show(LangManager.GetInstance().GetText("One or more item was already in list so has not been added"), msApplTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                iStadium = 99;
            }
            catch (Exception ex)
            {
                GetInstance().ShowExceptionMessage("ERROR SendImageByEmail Stadium=" + iStadium.ToString(), ex);
            }
        }

        /// <summary>
        /// Enables Paste only while the clipboard holds a file drop list, checked each time the
        /// menu opens.
        /// </summary>
        private void menuStripOpen_Opening(object sender, CancelEventArgs e)
        {
            //zkontroluj, jestli je v clipboardu soubor
            pasteCtrlVToolStripMenuItemFiles.Enabled = Clipboard.ContainsFileDropList();
        }

        /// <summary>
        /// Cycles the thumbnail size through 64, 84, 128 and back to 64; any other current value
        /// also goes to 64. The new size is saved under "OpuThumbSize" but applies only to
        /// thumbnails made later, so the user is told to reload when the list already has items.
        /// </summary>
        private void btnThumbSize_Click(object sender, EventArgs e)
        {

            if (miThumbSize == 64)
            {
                miThumbSize = 84;
            }
            else
                if (miThumbSize == 84)
                {
                    miThumbSize = 128;
                }
                else
                {
                    miThumbSize = 64;
                }

            SetBtnThumbSizeTEXT();

            WriteToRegisterySTRING("OpuThumbSize", miThumbSize.ToString());


            if (lstvFiles.Items.Count > 0)
            {
                MessageBox.Show(LangManager.GetInstance().GetText("Thumbnails size has been changed. Please restart application or reload project manually to take effect."));
            }
        }

        /// <summary>
        /// Shows the size as a square glyph that grows with it. Any size other than 64 or 84 shows
        /// the largest glyph.
        /// </summary>
        private void SetBtnThumbSizeTEXT()
        {
            if (miThumbSize == 64)
            {
                btnThumbSize.Text = "▪";
            }
            else
                if (miThumbSize == 84)
                {
                    btnThumbSize.Text = "■";
                }
                else
                {
                    btnThumbSize.Text = "██";
                }
        }

        /// <summary>
        /// Replaces caret-delimited macros in sText with current date and time values, the
        /// registered user, and, when a path is given, facts about that file. The plain date and
        /// time forms use fixed patterns such as "yyyy-MM-dd HH:mm:ss", while the LOCAL forms use
        /// the current culture's short date and time. Each macro is replaced wherever it occurs,
        /// and text without macros is returned unchanged.
        /// </summary>
        public static string SubstituteMacros(string sText, string sFileNameDestinJPG)
        {
            //replace macros ^DATETIME^, ^DATE^, ^USER^)
            if (sText.Contains("^DATETIME^")) { sText = sText.Replace("^DATETIME^", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")); }
            if (sText.Contains("^DATETIMELOCAL^"))
            {
                string sTTL = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
                sText = sText.Replace("^DATETIMELOCAL^", sTTL);
            }
            if (sText.Contains("^DATE^")) { sText = sText.Replace("^DATE^", DateTime.Now.ToString("yyyy-MM-dd")); }
            if (sText.Contains("^DATELOCAL^")) { sText = sText.Replace("^DATELOCAL^", DateTime.Now.ToShortDateString()); }
            if (sText.Contains("^TIME^")) { sText = sText.Replace("^TIME^", DateTime.Now.ToString("HH:mm")); }
            if (sText.Contains("^TIMELOCAL^")) { sText = sText.Replace("^TIMELOCAL^", DateTime.Now.ToShortTimeString()); }
            if (sText.Contains("^USER^")) { sText = sText.Replace("^USER^", frmMain.msApplRegistredTo); }

            // File macros are replaced only for a non-empty path; with an empty path they stay in
            // the text as typed.
            if (sFileNameDestinJPG.Length > 0)
            {
                sText = sText.Replace("^FILENAME^", Path.GetFileName(sFileNameDestinJPG));
                // ^EXIF^ reads the file only for names ending in .jpg or .jpeg. Other files, or a
                // JPEG with no readable fields, give "-". Passing false keeps the form's
                // orientation flags untouched.
                if (sText.Contains("^EXIF^"))
                {
                    string sEXIF = "";
                    string sUPPER = sFileNameDestinJPG.ToUpperInvariant();
                    if (sUPPER.EndsWith(".JPG") || sUPPER.EndsWith(".JPEG"))
                    {
                        sEXIF = GetExifData(sFileNameDestinJPG, false);
                    }
                    if (sEXIF.Length < 1) { sEXIF = "-"; }
                    sText = sText.Replace("^EXIF^", sEXIF);
                }

                // FileInfo is read only when one of these date or size macros is present.
                // ^FILELEN^ and ^FILESIZE^ give the same value, as do the KB pair and the MB pair.
                if (sText.Contains("^FILEDATETIME^") || sText.Contains("^FILELEN^") || sText.Contains("^FILESIZE^") || sText.Contains("^FILELENKB^") || sText.Contains("^FILESIZEKB^")
                    || sText.Contains("^FILELENMB^") || sText.Contains("^FILESIZEMB^"))
                {
                    FileInfo oFileInfo = new FileInfo(sFileNameDestinJPG);

                    if (sText.Contains("^FILEDATETIME^")) { sText = sText.Replace("^FILEDATETIME^", oFileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")); }
                    if (sText.Contains("^FILELEN^")) { sText = sText.Replace("^FILELEN^", oFileInfo.Length.ToString()); }
                    if (sText.Contains("^FILESIZE^")) { sText = sText.Replace("^FILESIZE^", oFileInfo.Length.ToString()); }

                    if (sText.Contains("^FILELENKB^") || sText.Contains("^FILESIZEKB^"))
                    {
                        // Whole kilobytes rounded down, with a minimum of 1. For example, 500
                        // bytes gives 1 and 5000 bytes gives 4.
                        int iFileSizeKB = (int)(oFileInfo.Length / 1024);
                        if (iFileSizeKB < 1) { iFileSizeKB = 1; }

                        if (sText.Contains("^FILELENKB^")) { sText = sText.Replace("^FILELENKB^", iFileSizeKB.ToString()); }
                        if (sText.Contains("^FILESIZEKB^")) { sText = sText.Replace("^FILESIZEKB^", iFileSizeKB.ToString()); }
                    }

                    if (sText.Contains("^FILELENMB^") || sText.Contains("^FILESIZEMB^"))
                    {
                        int iFileSizeMB = 0;
                        // Megabytes with one decimal, truncated rather than rounded. 2,621,440
                        // bytes is 2.5 MB and gives "2.5". 3,187,671 bytes is about 3.04 MB; its
                        // tenths digit is 0, so the result is "3" with no decimal point.
                        int iOneMB = (int)(oFileInfo.Length / 1048576);
                        iFileSizeMB = (int)((((float)oFileInfo.Length / (float)1048576) - (float)iOneMB) * 10);
                        string sOneMB = iOneMB.ToString() + "." + iFileSizeMB.ToString();
                        if (iFileSizeMB == 0) { sOneMB = iOneMB.ToString(); }
                        if (sText.Contains("^FILELENMB^")) { sText = sText.Replace("^FILELENMB^", sOneMB); }
                        if (sText.Contains("^FILESIZEMB^")) { sText = sText.Replace("^FILESIZEMB^", sOneMB); }
                    }
                }
            }
            return sText;
        }


        /// <summary>
        /// Opens the favorites menu at the mouse pointer.
        /// </summary>
        private void btnFavorites_Click(object sender, EventArgs e)
        {
            //show menu for favorites            
            contextMenuStripFavorites.Show(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);     
        }

        /// <summary>
        /// Records a folder in the favorites menu. Each slot pairs a path in msFavoritesPath with a
        /// use count in maFavoritesCount and a popupFavorites menu item. miFavoritesFirstEmptyItem
        /// counts the filled slots, which are filled in order from slot 0. A folder that does not
        /// exist is ignored.
        /// </summary>
        public void AddFolderToMenuFavorites(string sFolderName)
        {
            if (!Directory.Exists(sFolderName))
            {
                return;
            }

            btnFavorites.Enabled = true;

            string sFolderNameUpper = sFolderName.ToUpper();
            bool bAlreadyExists = false;

            //zkontroluju, jestli už nebyla ta složka vložena do oblíbených
            if (miFavoritesFirstEmptyItem > 0)
            {
                // Looks through the filled slots for the folder, comparing names
                // case-insensitively.
                int iMax = miFavoritesFirstEmptyItem;
                if (iMax >= msFavoritesPath.Length) { iMax = msFavoritesPath.Length - 1; }
                for (int i = 0; i <= iMax; i++)
                {
                    if (msFavoritesPath[i].ToUpper() == sFolderNameUpper)
                    {
                        bAlreadyExists = true;
                        break;
                    }
                }
            }


            // A new folder goes into the first empty slot with count 1. A folder already listed
            // falls to the else branch even when empty slots remain; there the loop finds it and
            // raises its count.
            if ((miFavoritesFirstEmptyItem < msFavoritesPath.Length) && (bAlreadyExists == false))
            {
                //pokud ještě nejsou všechny možné položky zaplněné, tak ji prostě vložím
                int iIndexForInsert = miFavoritesFirstEmptyItem;
                if (iIndexForInsert >= msFavoritesPath.Length) { iIndexForInsert = msFavoritesPath.Length - 1; }

                maFavoritesCount[iIndexForInsert] = 1;
                msFavoritesPath[iIndexForInsert] = sFolderName;
                // Slot index i is shown on menu item i + 1, and index 6 or above is shown on the
                // seventh item. Each new folder moves the first-empty counter on by one.
                if (iIndexForInsert == 0)
                {
                    popupFavorites1.Text = sFolderName;
                    popupFavorites1.Enabled = true;
                    miFavoritesFirstEmptyItem++;
                }
                else
                    if (iIndexForInsert == 1)
                    {
                        popupFavorites2.Text = sFolderName;
                        popupFavorites2.Enabled = true;
                        miFavoritesFirstEmptyItem++;
                    }
                    else
                        if (iIndexForInsert == 2)
                        {
                            popupFavorites3.Text = sFolderName;
                            popupFavorites3.Enabled = true;
                            miFavoritesFirstEmptyItem++;
                        }
                        else
                            if (iIndexForInsert == 3)
                            {
                                popupFavorites4.Text = sFolderName;
                                popupFavorites4.Enabled = true;
                                miFavoritesFirstEmptyItem++;
                            }
                            else
                                if (iIndexForInsert == 4)
                                {
                                    popupFavorites5.Text = sFolderName;
                                    popupFavorites5.Enabled = true;
                                    miFavoritesFirstEmptyItem++;
                                }
                                else
                                    if (iIndexForInsert == 5)
                                    {
                                        popupFavorites6.Text = sFolderName;
                                        popupFavorites6.Enabled = true;
                                        miFavoritesFirstEmptyItem++;
                                    }
                                    else
                                    {
                                        popupFavorites7.Text = sFolderName;
                                        popupFavorites7.Enabled = true;
                                        miFavoritesFirstEmptyItem++;
                                    }

            }
            else
            {
                //pokud jsou již všechny možné položky zaplněné, tak je musím odstranit tu nejméně používanou
                int iLeastUsedIndex = 0;
                // With every slot full, a new folder replaces the slot with the lowest use count,
                // taking the first such slot on a tie. With counts 3, 1, 1 in the first slots and
                // higher counts after, slot 1 is replaced and its count restarts at 1.
                int iLeastUsedCount = int.MaxValue;

                for (int i = 0; i < msFavoritesPath.Length; i++)
                {
                    // A folder already listed only gets its count raised, and the method returns
                    // before anything is replaced.
                    if (msFavoritesPath[i].ToUpper() == sFolderNameUpper)
                    {
                        maFavoritesCount[i]++;
                        return;
                    }
                    if (maFavoritesCount[i] < iLeastUsedCount)
                    {
                        iLeastUsedIndex = i;
                        iLeastUsedCount = maFavoritesCount[i];
                    }
                }

                maFavoritesCount[iLeastUsedIndex] = 1;
                msFavoritesPath[iLeastUsedIndex] = sFolderName;
                if (iLeastUsedIndex == 0)
                {
                    popupFavorites1.Text = sFolderName;
                    popupFavorites1.Enabled = true;
                }
                else
                    if (iLeastUsedIndex == 1)
                    {
                        popupFavorites2.Text = sFolderName;
                        popupFavorites2.Enabled = true;
                    }
                    else
                        if (iLeastUsedIndex == 2)
                        {
                            popupFavorites3.Text = sFolderName;
                            popupFavorites3.Enabled = true;
                        }
                        else
                            if (iLeastUsedIndex == 3)
                            {
                                popupFavorites4.Text = sFolderName;
                                popupFavorites4.Enabled = true;
                            }
                            else
                                if (iLeastUsedIndex == 4)
                                {
                                    popupFavorites5.Text = sFolderName;
                                    popupFavorites5.Enabled = true;
                                }
                                else if (iLeastUsedIndex == 5)
                                {
                                    popupFavorites6.Text = sFolderName;
                                    popupFavorites6.Enabled = true;
                                }
                                else
                                {
                                    popupFavorites7.Text = sFolderName;
                                    popupFavorites7.Enabled = true;
                                }

            }


        }

        /// <summary>
        /// The menu item's text is the folder path itself, and a folder that no longer exists is
        /// ignored. Otherwise the folder becomes the last path, is saved under "LastFolder", and
        /// its images are loaded into the list.
        /// </summary>
        private void OnFavoritesPopupMenuClicked(object sender, EventArgs e)
        {
            string sFolder = ((ToolStripMenuItem)sender).Text;
            if (Directory.Exists(sFolder))
            {
                msLastPath = sFolder;
                WriteToRegisterySTRING("LastFolder", msLastPath);
                FillImageList(msLastPath, null);
                mbLastPathWasOpenedOverFolderDialog = true;
            }
        }







        /// <summary>
        /// Reads all fields as readable text and updates the form's orientation flags.
        /// </summary>
        private static string GetExifData(string sFileNameFull)
        {
            return GetExifData(sFileNameFull, true, false);
        }
        /// <summary>
        /// Reads all fields as readable text, and updates the orientation flags only when asked.
        /// </summary>
        private static string GetExifData(string sFileNameFull, bool bInformFrmMain)
        {
            return GetExifData(sFileNameFull, bInformFrmMain, false);
        }
        public static string GetExifData(string sFileNameFull, bool bInformFrmMain, bool bGetOnlyOrientation)
        {
            return GetExifData(sFileNameFull, bInformFrmMain, bGetOnlyOrientation, false);
        }
        /// <summary>
        /// Reads a JPEG's EXIF fields and returns them joined, either as readable text or as one
        /// CSV record. With bGetOnlyOrientation it returns only the orientation value as number
        /// text. Any failure, including a file that cannot be opened, returns "".
        /// </summary>
        public static string GetExifData(string sFileNameFull, bool bInformFrmMain, bool bGetOnlyOrientation, bool bCsvFormat)
        {
            string sRet = "";
            try
            {
                // Clears the orientation flags first, so a non-JPEG file or a failed read leaves
                // them false instead of keeping the previous picture's values.
                if (bInformFrmMain)
                {
                    GetInstance().mbPhotoOrientationPorttraitPlus = false;
                    GetInstance().mbPhotoOrientationPorttraitMinus = false;
                }

                // Only names ending in .jpg or .jpeg, in any letter case, are read.
                if (!((sFileNameFull.ToUpper().EndsWith(".JPG") == true) || (sFileNameFull.ToUpper().EndsWith(".JPEG") == true)))
                {
                    return "";
                }

                string sPropertyMake = "";
                string sPropertyModel = "";
                string sPropertyDateTimeReal = "";
                string sPropertyArtist = "";
                string sPropertyCopy = "";
                string sExposureTime = "";
                string s35mmFocalLength = "";
                string sISOSpeedRatings = "";
                string sExifOrientation = "";

                using (Image imgOrig = new Bitmap(sFileNameFull))
                {
                    // The tag ID list is read once and passed to each helper. A helper returns ""
                    // for a tag missing from that list instead of calling GetPropertyItem, which
                    // throws for an absent tag.
                    int[] arrImgProperties = imgOrig.PropertyIdList;

                    sExifOrientation = GetExifShort(imgOrig, 0x0112, ref arrImgProperties);
                    if (bInformFrmMain)
                    {
                        // Orientation values 5 to 8 are the standard EXIF values for images stored
                        // turned by a quarter turn, with or without mirroring. Values 5 and 6 set
                        // the plus flag, and 7 and 8 set the minus flag.
                        GetInstance().mbPhotoOrientationPorttraitPlus = ((sExifOrientation == "5") || (sExifOrientation == "6"));
                        GetInstance().mbPhotoOrientationPorttraitMinus = ((sExifOrientation == "7") || (sExifOrientation == "8"));
                    }

                    // Returning here inside the using block still disposes the bitmap.
                    if (bGetOnlyOrientation) { return sExifOrientation; }
                    sPropertyMake = GetExifString(imgOrig, 0x010F, ref arrImgProperties); //camera make    
                    sPropertyModel = GetExifString(imgOrig, 0x0110, ref arrImgProperties);//camera model
                    sPropertyDateTimeReal = GetExifString(imgOrig, 0x9003, ref arrImgProperties);//datum a cas foceni
                    sPropertyArtist = GetExifString(imgOrig, 0x013B, ref arrImgProperties);//take a picture by
                    sPropertyCopy = GetExifString(imgOrig, 0x8298, ref arrImgProperties);//copyright info

                    sExposureTime = GetExifRational(imgOrig, 0x829A, ref arrImgProperties);//zaverka
                    s35mmFocalLength = GetExifRational(imgOrig, 0x920A, ref arrImgProperties);//zoom
                    sISOSpeedRatings = GetExifShort(imgOrig, 0x8827, ref arrImgProperties);
                }

                if (bGetOnlyOrientation) { return ""; }

                // The exposure time is rounded to the nearest common shutter speed; 0.004 seconds
                // becomes "1/250" and one second or more keeps one decimal, for example
                // "2.5".
                if (sExposureTime.Length != 0)
                {
                    // The rational text is parsed back to a number, and a value of 0 drops the
                    // field.
                    double dExposureTime = ParseSafetyDouble(sExposureTime);
                    if (dExposureTime == 0)
                    {
                        sExposureTime = "";
                    }
                    else
                        if (dExposureTime >= 1.0)
                        {
                            sExposureTime = dExposureTime.ToString("F1");
                        }
                        else
                            if (dExposureTime >= 0.50)
                            {
                                sExposureTime = "1/2";
                            }
                            else
                                if (dExposureTime >= 0.25)
                                {
                                    sExposureTime = "1/4";
                                }
                                else
                                    if (dExposureTime >= 0.125)
                                    {
                                        sExposureTime = "1/8";
                                    }
                                    else
                                        if (dExposureTime >= 0.066)
                                        {
                                            sExposureTime = "1/15";
                                        }
                                        else
                                            if (dExposureTime >= 0.033)
                                            {
                                                sExposureTime = "1/30";
                                            }
                                            else
                                                if (dExposureTime >= 0.016)
                                                {
                                                    sExposureTime = "1/60";
                                                }
                                                else
                                                    if (dExposureTime >= 0.007)
                                                    {
                                                        sExposureTime = "1/125";
                                                    }
                                                    else
                                                        if (dExposureTime >= 0.004)
                                                        {
                                                            sExposureTime = "1/250";
                                                        }
                                                        else
                                                            if (dExposureTime >= 0.002)
                                                            {
                                                                sExposureTime = "1/500";
                                                            }
                                                            else
                                                                if (dExposureTime >= 0.001)
                                                                {
                                                                    sExposureTime = "1/1000";
                                                                }
                                                                else
                                                                    if (dExposureTime >= 0.0005)
                                                                    {
                                                                        sExposureTime = "1/2000";
                                                                    }
                                                                    else
                                                                    {
                                                                        // Times shorter than 0.0005 seconds keep six
                                                                        // decimals; for example, 0.00025 gives "0.000250".
                                                                        sExposureTime = dExposureTime.ToString("F6");
                                                                    }

                }

                // Drops the make when the model already begins with it. For example, make "Canon"
                // with model "Canon EOS" leaves only "Canon EOS".
                if (sPropertyModel.StartsWith(sPropertyMake)) { sPropertyMake = ""; }

                //mam rezim, kdy chce vlozit celá data oddělena čárkou do listu
                string sUpdateFileCSV = "";
                if (bCsvFormat)
                {
                    sUpdateFileCSV = sPropertyMake + "," + sPropertyModel + "," + sISOSpeedRatings + ", " + sExposureTime + "," + s35mmFocalLength + ",";

                    if ((sExifOrientation == "5") || (sExifOrientation == "6") || (sExifOrientation == "7") || (sExifOrientation == "8"))
                    {
                        // Orientation values 5 to 8 give Portrait. Any other value, including no
                        // value, gives Landscape.
                        sUpdateFileCSV += "Portrait,";
                    }
                    else
                    {
                        sUpdateFileCSV += "Landscape,";
                    }

                    sUpdateFileCSV += sPropertyArtist + "," + sPropertyCopy + "," + sPropertyDateTimeReal;

                    if ((sPropertyMake.Length < 1) && (sPropertyModel.Length < 1) && (sISOSpeedRatings.Length < 1) && (sExposureTime.Length < 1) && (s35mmFocalLength.Length < 1) && (sPropertyArtist.Length < 1) && (sPropertyCopy.Length < 1))
                    {
                        sUpdateFileCSV = "";
                    }
                }
                else
                {
                    // The readable form lists only non-empty fields. For example: "Canon EOS, ISO
                    // 100, 1/250 sec, zoom 50 (/35mm)".
                    if (sPropertyMake.Length > 0) { sUpdateFileCSV += sPropertyMake + ", "; }
                    if (sPropertyModel.Length > 0) { sUpdateFileCSV += sPropertyModel + ", "; }
                    if (sISOSpeedRatings.Length > 0) { sUpdateFileCSV += "ISO " + sISOSpeedRatings + ", "; }
                    if (sExposureTime.Length > 0) { sUpdateFileCSV += sExposureTime + " sec, "; }
                    if (s35mmFocalLength.Length > 0) { sUpdateFileCSV += "zoom " + s35mmFocalLength + " (/35mm), "; }
                    if (sPropertyArtist.Length > 0) { sUpdateFileCSV += sPropertyArtist + ", "; }
                    if (sPropertyCopy.Length > 0) { sUpdateFileCSV += "Copyright:" + sPropertyCopy + ", "; }
                    if (sPropertyDateTimeReal.Length > 0) { sUpdateFileCSV += sPropertyDateTimeReal + ", "; }
                }


                // Removes the trailing ", " left by the last field in the readable format; the CSV
                // record keeps its empty last fields, so every row has all the columns.
                sUpdateFileCSV = sUpdateFileCSV.Trim();
                if (!bCsvFormat) sUpdateFileCSV = sUpdateFileCSV.TrimEnd(',');
                // An empty result leaves sRet as "", the same value a failure returns.
                if (sUpdateFileCSV.Length > 0)
                {
                    sRet = sUpdateFileCSV;
                }
            }
            catch
            {
            }
            return sRet;
        }

        /// <summary>
        /// Reads an ASCII tag. The last byte of Value is dropped as the terminating zero, and
        /// surrounding spaces are trimmed. An absent tag or any failure gives "".
        /// </summary>
        static private string GetExifString(System.Drawing.Image theImage, int iCode, ref int[] arrImgProperties)
        {
            try
            {
                if (Array.IndexOf(arrImgProperties, iCode) < 0) { return ""; }
                System.Drawing.Imaging.PropertyItem pi = theImage.GetPropertyItem(iCode);
                return Encoding.ASCII.GetString(pi.Value, 0, pi.Len - 1).Trim();
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Reads the first two bytes of the tag value as a signed 16-bit integer in the machine's
        /// byte order and returns it as decimal text, such as "6" or "200". An absent tag or any
        /// failure gives "".
        /// </summary>
        static private string GetExifShort(System.Drawing.Image theImage, int iCode, ref int[] arrImgProperties)
        {
            try
            {
                if (Array.IndexOf(arrImgProperties, iCode) < 0) { return ""; }

                return System.BitConverter.ToInt16(theImage.GetPropertyItem(iCode).Value, 0).ToString();
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Reads the first rational of the tag value as two 32-bit integers: the numerator in bytes
        /// 0 to 3 and the denominator in bytes 4 to 7. It returns their quotient as text, so 1 and
        /// 250 give "0.004".
        /// </summary>
        static private string GetExifRational(System.Drawing.Image theImage, int iCode, ref int[] arrImgProperties)
        {
            try
            {
                if (Array.IndexOf(arrImgProperties, iCode) < 0) { return ""; }

                System.Drawing.Imaging.PropertyItem pi = theImage.GetPropertyItem(iCode);
                int iNumerator = System.BitConverter.ToInt32(pi.Value, 0);
                int iDenominator = System.BitConverter.ToInt32(pi.Value, 4);
                return ((double)iNumerator / iDenominator).ToString();
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Copies EXIF properties from pict1Up's image to pictTEMP's image and stamps tag 0x010E
        /// with a fixed text. Both images must be loaded, or nothing happens. A failure is reported
        /// together with the stage number reached.
        /// </summary>
        private void CopyExifDataFrom1UpToTEMP()
        {
            int iStadium = 0;
            try
            {
                if (pict1Up.Image == null || pictTEMP.Image == null)
                {
                    return;
                }

                if (pict1Up.Image.PropertyIdList != null)
                {
                    iStadium = 1;

                    if ((pictTEMP.Image.PropertyItems != null) && (pictTEMP.Image.PropertyItems.Length != 0))
                    {
                        //ja se chci zachovat puvodní datum a cas vytvoreni souboru - takze budu menit jen jeden z EXIFu 
                        iStadium = 2;
                        // PropertyItem has no public constructor, so an existing item serves as
                        // the object to fill. SetExifPropertySTRING rewrites its Id, type and
                        // value, and setting it adds or replaces tag 0x010E on the image.
                        PropertyItem pi = pictTEMP.Image.PropertyItems[0];

                        iStadium = 3;
                        SetExifPropertySTRING(ref pi, 0x010E, "Opuntia SW www.photo-tools.example/Opuntia/");

                        iStadium = 4;
                        pictTEMP.Image.SetPropertyItem(pi);
                    }
                    else
                    {
                        //ja se chci zachovat puvodní datum a cas vytvoreni souboru - takze budu menit jen jeden z EXIFu 
                        iStadium = 10;
                        // When pictTEMP's image has no properties, every property of pict1Up's
                        // image is copied over first. The first copied item then serves as the
                        // template for the stamp.
                        foreach (int iPropertyID in pict1Up.Image.PropertyIdList)
                        {
                            pictTEMP.Image.SetPropertyItem(pict1Up.Image.GetPropertyItem(iPropertyID));
                        }

                        iStadium = 12;
                        // If the copy left no items, nothing is stamped.
                        if (pictTEMP.Image.PropertyItems.Length != 0)
                        {
                            iStadium = 13;
                            PropertyItem pi = this.pictTEMP.Image.PropertyItems[0];

                            iStadium = 14;
                            SetExifPropertySTRING(ref pi, 0x010E, "Opuntia SW www.photo-tools.example/Opuntia/");

                            iStadium = 15;
                            this.pictTEMP.Image.SetPropertyItem(pi);
                        }
                    }

                }
                iStadium = 99;
            }
            catch (Exception ex)
            {
                ShowExceptionMessage("ERROR CopyExifData Stadium=" + iStadium.ToString(), ex, false);
            }

        }

        /// <summary>
        /// Fills prop as an ASCII tag with one byte per character plus a terminating zero, so "abc"
        /// becomes 4 bytes with Len 4. Each character keeps only its low byte, so only characters
        /// up to 255 come through unchanged.
        /// </summary>
        private void SetExifPropertySTRING(ref PropertyItem prop, int iId, string sTxt)
        {
            //add one more character for terminating zero byte
            int iSrcLen = sTxt.Length + 1;
            byte[] baTemp = new byte[iSrcLen];

            int j = 0;
            for (j = 0; j < iSrcLen - 1; j++)
            {
                baTemp[j] = (byte)sTxt[j];
            }

            //the last byte needs to be a terminating zero byte
            baTemp[iSrcLen - 1] = 0;

            //update id and value
            prop.Id = iId;
            prop.Type = 2; //ascii - zero terminated string                        
            prop.Value = baTemp;
            prop.Len = iSrcLen;
        }



    }
}
