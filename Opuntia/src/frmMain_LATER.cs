/*
 * Keeps a "later processing" list, lstvLater, in which each item's Tag is a full file path, its
 * Text is the file name, and its thumbnail sits in imageListLater. Items are added from a picture
 * box that is first saved to a file, or from all or the selected files of lstvFiles. From the list
 * they can be deleted, printed one image per page, stored uncompressed in a ZIP, copied to a
 * folder, or opened with the default program. Printing uses two lists: the menu handlers fill
 * asLaterPrintFileNames, and LaterPrintPage moves one path per page into asLaterPrintFileNamesRAM.
 * When the first list is empty at the start of a page, LaterPrintPage moves the whole set back and
 * prints it again. The ZIP and copy loops call Application.DoEvents so that the stop button can
 * set mbUserPressedStopButton, which they check before each file. The later panel and its splitter
 * are shown when items are added and hidden when the list becomes empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace Opuntia
{
    public partial class frmMain : Form
    {
        private void addToListForLaterMenuItem_Click(object sender, EventArgs e)
        {
            // The cast gives null when the source control is not a PictureBox;
            // AddToListForLaterProcessing then takes the empty string as a path and ends without
            // change.
            PictureBox tPict = GetSourceControl(sender) as PictureBox;
            AddToListForLaterProcessing(tPict, "");
        }

        private void addToListForLaterMenuItemTIF_Click(object sender, EventArgs e)
        {
            PictureBox tPict = GetSourceControl(sender) as PictureBox;
            AddToListForLaterProcessing(tPict, ".TIF");
        }

        /// <summary>
        /// Saves pb's picture through SavePictureAs, or, when pb is null, uses sTempFileExtension
        /// as the path of an existing file. It then builds a thumbnail, appends an item, and makes
        /// that item the only selection.
        /// </summary>
        public void AddToListForLaterProcessing(PictureBox pb, string sTempFileExtension)
        {
            int iStadium = 0;
            Cursor oOldCursor = this.Cursor;
            try
            {
                iStadium = 1;
                string sFullTempFileName = "";
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                if (pb != null)
                {
                    sFullTempFileName = SavePictureAs(pb, false, sTempFileExtension);
                    this.Cursor = Cursors.WaitCursor;
                    Application.DoEvents();
                }
                else
                {
                    sFullTempFileName = sTempFileExtension;
                }
                // An empty name ends the call without adding anything.
                if (sFullTempFileName.Length < 1)
                {
                    // The return inside try skips the cursor restore at the end of the method, so
                    // the cursor is restored here.
                    this.Cursor = oOldCursor;
                    return;
                }
                iStadium = 2;
                // The path is recorded before the image is loaded, so it stays recorded even if
                // loading fails later.
                asTempFileNames.Add(sFullTempFileName);
                //----
                imageListLater.ImageSize = new Size(miThumbSize, miThumbSize);
                iStadium = 3;
                string sKey = "";
                // Image.FromFile keeps the file locked until the image is disposed, and the using
                // releases it once the thumbnail is made.
                using (Image img = Image.FromFile(sFullTempFileName))
                {
                    iStadium = 6;
                    // Adding the tick count gives repeated adds of the same file distinct keys in
                    // imageListLater.
                    sKey = img.GetHashCode().ToString() + DateTime.Now.Ticks.ToString();
                    iStadium = 7;
                    int iSizeX = miThumbSize;
                    int iSizeY = miThumbSize;
                    // Keeps the aspect ratio inside a square thumbnail; with miThumbSize 128, an
                    // 800x600 image gets 128x96 and a 600x800 image gets 96x128, while a square
                    // image keeps 128x128.
                    if (img.Width > img.Height)
                    {
                        double dRatio = (double)img.Height / (double)img.Width;
                        iSizeY = (int)(miThumbSize * dRatio);
                    }
                    else if (img.Height > img.Width)
                    {
                        double dRatio = (double)img.Width / (double)img.Height;
                        iSizeX = (int)(miThumbSize * dRatio);
                    }
                    imageListLater.Images.Add(sKey, ResizeMyFotoAsThubnail(img, iSizeX, iSizeY, miThumbSize));
                    iStadium = 8;
                }
                iStadium = 11;
                ListViewItem item = new ListViewItem();
                // The image index is looked up by the key just used, which ties the item to its
                // own thumbnail.
                item.ImageIndex = imageListLater.Images.IndexOfKey(sKey);
                item.Text = Path.GetFileName(sFullTempFileName);
                item.Tag = sFullTempFileName;

                lstvLater.Items.Add(item);

                iStadium = 16;
                int iLast = lstvLater.Items.Count - 1;

                iStadium = 17;
                // Clears earlier selections so that only the new item ends up selected and
                // focused.
                foreach (ListViewItem item2 in lstvLater.Items)
                {
                    item2.Selected = false;
                }
                //----
                iStadium = 18;
                lstvLater.Items[iLast].Selected = true;
                lstvLater.Items[iLast].Focused = true;

                // Moves keyboard focus to the later list so that Delete and the other keys act on
                // it.
                lstvLater.Select();

                splitterLater.Visible = true;
                pnlLaterProcessing.Visible = true;
            }
            catch (Exception ex)
            {
                // The error message carries the step reached and the picture box's name.
                ShowExceptionMessage("ERROR addToListForLaterMenuItem Stadium=" + iStadium.ToString() + " pb=[" + (pb != null ? pb.Name : "") + "] ", ex);
            }
            // Restores the cursor after both normal completion and a caught exception.
            this.Cursor = oOldCursor;
        }

        private void addAllImagesToListForLaterProcessingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int iStadium = 0;
            Cursor oOldCursor = this.Cursor;
            try
            {
                // Returning here skips the cursor restore, but the cursor has not been changed
                // yet.
                if (lstvFiles.Items.Count < 1)
                {
                    return;
                }
                iStadium = 1;
                imageListLater.ImageSize = new Size(miThumbSize, miThumbSize);
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                //----
                iStadium = 2;
                // Remembers where the new items will start, so that only the items appended in
                // this call get selected below.
                int iTop = lstvLater.Items.Count;
                foreach (ListViewItem item2 in lstvLater.Items)
                {
                    item2.Selected = false;
                }

                iStadium = 3;
                foreach (ListViewItem item in lstvFiles.Items)
                {
                    string sFullFileName = (string)(item.Tag);
                    // Files that no longer exist are skipped without a message.
                    if (File.Exists(sFullFileName))
                    {
                        iStadium = 5;
                        string sKey = "";
                        using (Image img = Image.FromFile(sFullFileName))
                        {
                            iStadium = 6;
                            sKey = img.GetHashCode().ToString() + DateTime.Now.Ticks.ToString();
                            iStadium = 7;
                            int iSizeX = miThumbSize;
                            int iSizeY = miThumbSize;
                            if (img.Width > img.Height)
                            {
                                iStadium = 67;
                                double dRatio = (double)img.Height / (double)img.Width;
                                iSizeY = (int)(miThumbSize * dRatio);
                            }
                            else if (img.Height > img.Width)
                            {
                                iStadium = 68;
                                double dRatio = (double)img.Width / (double)img.Height;
                                iSizeX = (int)(miThumbSize * dRatio);
                            }
                            imageListLater.Images.Add(sKey, ResizeMyFotoAsThubnail(img, iSizeX, iSizeY, miThumbSize));
                            iStadium = 8;
                        }
                        //----
                        iStadium = 11;
                        ListViewItem item2 = new ListViewItem();
                        item2.ImageIndex = imageListLater.Images.IndexOfKey(sKey);
                        item2.Text = Path.GetFileName(sFullFileName);
                        item2.Tag = sFullFileName;

                        lstvLater.Items.Add(item2);
                    }
                }
                //----
                iStadium = 16;
                // Selects every newly appended item; Focused moves through them in turn, so the
                // last one ends up focused.
                for (int i = iTop; i < lstvLater.Items.Count; i++)
                {
                    iStadium = 18;
                    lstvLater.Items[i].Selected = true;
                    lstvLater.Items[i].Focused = true;
                }
                iStadium = 19;
                lstvLater.Select(); 
                iStadium = 20;
                //----
                splitterLater.Visible = true;
                pnlLaterProcessing.Visible = true;
                iStadium = 99;
            }
            catch (Exception ex)
            {
                ShowExceptionMessage("ERROR addAllImagesToListForLaterProcessingToolStripMenuItem Stadium=" + iStadium.ToString(), ex);
            }
            this.Cursor = oOldCursor;
        }

        private void addSelectedImageToListForLaterProcessingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int iStadium = 0;
            Cursor oOldCursor = this.Cursor;
            try
            {
                if (lstvFiles.Items.Count < 1)
                {
                    return;
                }
                if (lstvFiles.SelectedItems.Count < 1)
                {
                    return;
                }
                iStadium = 1;
                imageListLater.ImageSize = new Size(miThumbSize, miThumbSize);
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                //----
                iStadium = 2;
                // Unlike the add-all command, this one leaves existing selections in lstvLater as
                // they are and afterwards selects only the last item.
                foreach (ListViewItem item in lstvFiles.SelectedItems)
                {
                    iStadium = 3;
                    string sFullFileName = (string)(item.Tag);
                    if (File.Exists(sFullFileName))
                    {
                        iStadium = 5;
                        string sKey = "";
                        using (Image img = Image.FromFile(sFullFileName))
                        {
                            iStadium = 6;
                            sKey = img.GetHashCode().ToString() + DateTime.Now.Ticks.ToString();
                            iStadium = 7;
                            int iSizeX = miThumbSize;
                            int iSizeY = miThumbSize;
                            if (img.Width > img.Height)
                            {
                                double dRatio = (double)img.Height / (double)img.Width;
                                iSizeY = (int)(miThumbSize * dRatio);
                            }
                            else if (img.Height > img.Width)
                            {
                                double dRatio = (double)img.Width / (double)img.Height;
                                iSizeX = (int)(miThumbSize * dRatio);
                            }
                            imageListLater.Images.Add(sKey, ResizeMyFotoAsThubnail(img, iSizeX, iSizeY, miThumbSize));
                            iStadium = 8;
                        }
                        //----
                        iStadium = 11;
                        ListViewItem item2 = new ListViewItem();
                        item2.ImageIndex = imageListLater.Images.IndexOfKey(sKey);
                        item2.Text = Path.GetFileName(sFullFileName);
                        item2.Tag = sFullFileName;

                        lstvLater.Items.Add(item2);
                    }
                }
                //----
                iStadium = 16;
                int iLast = lstvLater.Items.Count - 1;
                // Guards against an empty list when none of the selected files exist.
                if (iLast >= 0)
                {
                    lstvLater.Items[iLast].Selected = true;
                    lstvLater.Items[iLast].Focused = true;
                }
                iStadium = 19;
                lstvLater.Select();
                iStadium = 20;
                //----
                splitterLater.Visible = true;
                pnlLaterProcessing.Visible = true;
                iStadium = 99;
            }
            catch (Exception ex)
            {
                ShowExceptionMessage("ERROR addSelectedImageToListForLaterProcessingToolStripMenuItem_Click Stadium=" + iStadium.ToString(), ex);
            }
            this.Cursor = oOldCursor;
        }

        //----
        private void btnLaterHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show(LangManager.GetInstance().GetText("Instructions how to opperate Later processing list") + ":\r\n\r\n\r\n-" + LangManager.GetInstance().GetText("Delete items: Select item (more items requires Control key) by mouse and press button [Delete].")
                + "\r\n\r\n-" + LangManager.GetInstance().GetText("Reorder items: Select item(s) by mouse, press and hold key Control or Shift, move selected item(s) to desired possition.")
                + "\r\n\r\n-" + LangManager.GetInstance().GetText("Perform some action: Press button [Menu].")
                , LangManager.GetInstance().GetText("Help"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnLaterDel_Click(object sender, EventArgs e)
        {
            int iStadium = 0;
            try
            {
                if (lstvLater.Items.Count < 1)
                {
                    MessageBox.Show(LangManager.GetInstance().GetText("No item(s) selected"), LangManager.GetInstance().GetText("Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (lstvLater.SelectedItems.Count < 1)
                {
                    MessageBox.Show(LangManager.GetInstance().GetText("No item(s) selected"), LangManager.GetInstance().GetText("Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                iStadium = 1;
                // The selected items are copied first, because removing items while enumerating
                // SelectedItems would change that collection.
                List<ListViewItem> asList = new List<ListViewItem>();
                //----
                iStadium = 2;
                string sFind = "";
                foreach (ListViewItem item in lstvLater.SelectedItems)
                {
                    iStadium = 3;
                    asList.Add(item);
                    iStadium = 4;
                    // Remembers the path of the first selected item in order to find its position
                    // for the selection made after removal.
                    if (sFind.Length < 1)
                    {
                        sFind = (string)(item.Tag);
                    }
                }
                //----
                iStadium = 5;
                int iIndex = 0;
                // Finds the first item whose Tag equals that path; with items A, B, C, D and B and
                // C selected, iIndex is 1, so D (then at index 1) is selected after removal.
                foreach (ListViewItem item in lstvLater.Items)
                {
                    if ((string)(item.Tag) == sFind)
                    {
                        break;
                    }
                    iIndex++;
                }
                //----
                iStadium = 7;
                foreach (ListViewItem item in asList)
                {
                    lstvLater.Items.Remove(item);
                }
                //----
                iStadium = 8;
                // Thumbnails of removed items stay in imageListLater until the list becomes empty;
                // then all thumbnails are disposed and cleared, and the panel is hidden.
                if (lstvLater.Items.Count < 1)
                {
                    iStadium = 9;
                    foreach (Image img in imageListLater.Images)
                    {
                        img.Dispose();
                    }
                    iStadium = 10;
                    imageListLater.Images.Clear();
                    //----
                    iStadium = 11;
                    splitterLater.Visible = false;
                    pnlLaterProcessing.Visible = false;
                }
                else
                {
                    iStadium = 15;
                    // When the removed items were at the end, selection falls back to the new last
                    // item.
                    if (iIndex >= lstvLater.Items.Count)
                    {
                        iIndex = lstvLater.Items.Count - 1;
                    }
                    iStadium = 16;
                    lstvLater.Items[iIndex].Selected = true;
                    lstvLater.Items[iIndex].Focused = true;
                    lstvLater.Select();
                }
                iStadium = 99;
            }
            catch (Exception ex)
            {
                ShowExceptionMessage("ERROR btnLaterDel Stadium=" + iStadium.ToString(), ex);
            }
        }
        //----
        private void btnLaterMenu_Click(object sender, EventArgs e)
        {
            menuStripLater.Show(Cursor.Position.X, Cursor.Position.Y);
        }
        //----
        private void removeAllItemsFromListToolStripMenuItemLATER_Click(object sender, EventArgs e)
        {
            // After confirmation, every item is selected and the delete handler is reused, which
            // ignores its arguments, so null is passed.
            if (MessageBox.Show(LangManager.GetInstance().GetText("Do you really want to remove all items from list?"), LangManager.GetInstance().GetText("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            foreach (ListViewItem item in lstvLater.Items)
            {
                item.Selected = true;
            }
            btnLaterDel_Click(null, null);
        }

        private void removeSelectedItemsFromListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnLaterDel_Click(null, null);
        }

        private void lstvLater_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The menu, the delete button and the menu strip are usable only while something is
            // selected.
            btnLaterMenu.Enabled = (lstvLater.SelectedItems.Count > 0) ? true : false;
            btnLaterDel.Enabled = (lstvLater.SelectedItems.Count > 0) ? true : false;
            menuStripLater.Enabled = (lstvLater.SelectedItems.Count > 0) ? true : false;
        }
        //----
        private void printAllToolStripMenuItemLand_Click(object sender, EventArgs e)
        {
            // Both print lists are reset so that no paths from an earlier print job carry over.
            asLaterPrintFileNames.Clear();
            asLaterPrintFileNamesRAM.Clear();
            foreach (ListViewItem item in lstvLater.Items)
            {
                asLaterPrintFileNames.Add((string)(item.Tag));
            }
            LaterPrinting(true);
        }

        private void printAllToolStripMenuItemPortra_Click(object sender, EventArgs e)
        {
            asLaterPrintFileNames.Clear();
            asLaterPrintFileNamesRAM.Clear();
            foreach (ListViewItem item in lstvLater.Items)
            {
                asLaterPrintFileNames.Add((string)(item.Tag));
            }
            LaterPrinting(false);
        }

        private void printSelectedToolStripMenuItemLand_Click(object sender, EventArgs e)
        {
            asLaterPrintFileNames.Clear();
            asLaterPrintFileNamesRAM.Clear();
            foreach (ListViewItem item in lstvLater.SelectedItems)
            {
                asLaterPrintFileNames.Add((string)(item.Tag));
            }
            LaterPrinting(true);
        }

        private void printSelectedToolStripMenuItemPortra_Click(object sender, EventArgs e)
        {
            asLaterPrintFileNames.Clear();
            asLaterPrintFileNamesRAM.Clear();
            foreach (ListViewItem item in lstvLater.SelectedItems)
            {
                asLaterPrintFileNames.Add((string)(item.Tag));
            }
            LaterPrinting(false);
        }

        private void LaterPrinting(bool bLandscape)
        {
            int iStadium = 0;
            try
            {
                if (asLaterPrintFileNames.Count < 1)
                {
                    iStadium = 1;
                    MessageBox.Show(LangManager.GetInstance().GetText("Nothing to print. Looks no image has been selected."), LangManager.GetInstance().GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                iStadium = 2;
                // Disposing the document after Print returns ends the job; the page handler and
                // BeginPrint handler are attached only to this document.
                using (PrintDocument pd = new PrintDocument())
                {
                    pd.PrintPage += LaterPrintPage;
                    pd.BeginPrint += PrintPageBegin;
                    pd.DefaultPageSettings.Landscape = bLandscape;

                    pd.DocumentName = "Opuntia";
                    // With OriginAtMargins set to true, the page handler measures the page by the
                    // margin bounds and draws at (0,0) in the top-left corner of the margins.
                    pd.OriginAtMargins = true;

                    iStadium = 4;
                    printDialog1.Document = pd;
                    iStadium = 6;
                    if (printDialog1.ShowDialog() == DialogResult.OK)
                    {
                        iStadium = 7;
                        // The menu button stays disabled during printing; LaterPrintPage enables
                        // it again after the last page or on an error.
                        btnLaterMenu.Enabled = false;
                        iStadium = 8;
                        pd.Print();
                    }
                    iStadium = 10;
                }
                iStadium = 99;
            }
            catch (Exception ex)
            {
                // The button is enabled again here, because a failure can happen before
                // LaterPrintPage runs.
                btnLaterMenu.Enabled = true;
                ShowExceptionMessage("ERROR LaterPrinting Stadium=" + iStadium.ToString(), ex);
            }
        }

        private void LaterPrintPage(object sender, PrintPageEventArgs e)
        {
            int iStadium = 0;
            try
            {
                Graphics g = e.Graphics;
                iStadium = 1;
                PrintDocument pd = (PrintDocument)sender;
                iStadium = 2;
                RectangleF rMargin = e.MarginBounds;
                iStadium = 3;
                RectangleF rPrintable = e.PageSettings.PrintableArea;
                iStadium = 4;
                // For a preview, the drawing is shifted by the offset of the printable area.
                if (printAction == PrintAction.PrintToPreview)
                {
                    g.TranslateTransform(rPrintable.X, rPrintable.Y);
                }
                iStadium = 5;
                // Page size in whole units: the margin bounds when OriginAtMargins is set,
                // otherwise the printable area with width and height swapped for landscape.
                int iCX = (int)Math.Floor((pd.OriginAtMargins ? rMargin.Width : (e.PageSettings.Landscape ? rPrintable.Height : rPrintable.Width)));
                int iCY = (int)Math.Floor((pd.OriginAtMargins ? rMargin.Height : (e.PageSettings.Landscape ? rPrintable.Width : rPrintable.Height)));
                iStadium = 7;

                //----
                iStadium = 20;
                // One unit is taken off each side so that the image fits inside the area.
                Rectangle rect = new Rectangle(0, 0, iCX - 1, iCY - 1);
                iStadium = 21;
                // An empty queue at the start of a page means the whole set was already printed
                // once, so the paths are moved back and printed again.
                if (asLaterPrintFileNames.Count < 1)
                {
                    iStadium = 22;
                    asLaterPrintFileNames.AddRange(asLaterPrintFileNamesRAM.ToArray());
                    asLaterPrintFileNamesRAM.Clear();
                }
                iStadium = 23;
                // Each page takes the first queued path and moves it to the RAM list, keeping the
                // file order.
                string sCurrImage = asLaterPrintFileNames[0];
                iStadium = 24;
                asLaterPrintFileNames.RemoveAt(0);
                iStadium = 25;
                asLaterPrintFileNamesRAM.Add(sCurrImage);
                iStadium = 30;
                // More pages are reported while paths remain; after the last page, the menu button
                // is enabled again.
                if (asLaterPrintFileNames.Count > 0)
                {
                    e.HasMorePages = true;
                }
                else
                {
                    btnLaterMenu.Enabled = true;
                }
                iStadium = 33;
                // A missing file still uses up a page, which is left blank.
                if (!File.Exists(sCurrImage))
                {
                    return;
                }
                iStadium = 34;
                pictTEMP.Load(sCurrImage);
                iStadium = 35;
                //----
                iStadium = 36;
                // Fits the image while keeping its shape; in a 649x899 area, a 4000x3000 image is
                // the wider of the two, so it fills the width and gets a height of 0.75*649 = 486.
                if (((double)pictTEMP.Image.Width / (double)pictTEMP.Image.Height) > ((double)rect.Width / (double)rect.Height))
                {
                    iStadium = 37;
                    rect.Height = (int)(((double)pictTEMP.Image.Height / (double)pictTEMP.Image.Width) * rect.Width);
                }
                else
                {
                    iStadium = 38;
                    rect.Width = (int)(((double)pictTEMP.Image.Width / (double)pictTEMP.Image.Height) * rect.Height);
                }
                iStadium = 39;
                e.Graphics.DrawImage(pictTEMP.Image, rect);
                iStadium = 99;
            }
            catch (Exception ex)
            {
                btnLaterMenu.Enabled = true;
                // Any error ends the print job rather than continuing with the following pages.
                e.HasMorePages = false;
                ShowExceptionMessage("ERROR LaterPrintPage Stadium=" + iStadium.ToString(), ex);
            }
        }

        //----
        private void zipItCreateOneZIPfromAllImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> asList = new List<string>();
            foreach (ListViewItem item in lstvLater.Items)
            {
                asList.Add((string)(item.Tag));
            }
            // The paths are collected in the list's display order, which is the order of the ZIP
            // entries.
            LaterZiping(ref asList);
        }

        private void zipItCreateOneZIPfromSelectedImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> asList = new List<string>();
            foreach (ListViewItem item in lstvLater.SelectedItems)
            {
                asList.Add((string)(item.Tag));
            }
            LaterZiping(ref asList);
        }

        void LaterZiping(ref List<string> asLaterZipFileNames)
        {
            int iStadium = 0;
            string sOldInfoText = txtInfoBottom.Text;
            Color OldColor = txtInfoBottom.BackColor;
            Cursor oOldCursor = this.Cursor;
            try
            {
                // Returning here skips the cleanup at the end of the method, which is fine because
                // nothing has been changed yet.
                if (asLaterZipFileNames.Count < 1)
                {
                    iStadium = -1;
                    MessageBox.Show(LangManager.GetInstance().GetText("Nothing to ZIP. Looks no image has been selected."), LangManager.GetInstance().GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                iStadium = 1;
                saveFileDialog1.Title = LangManager.GetInstance().GetText("Define ZIP file name");
                saveFileDialog1.InitialDirectory = msLastPathSAVE;
                saveFileDialog1.DefaultExt = "*.zip";
                saveFileDialog1.Filter = "ZIP (*.zip)|*.zip|" + LangManager.GetInstance().GetText("All files") + " (*.*)|*.*";
                saveFileDialog1.FilterIndex = 0;
                saveFileDialog1.RestoreDirectory = true;
                iStadium = 2;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    iStadium = 3;
                    string sFileName = saveFileDialog1.FileName;

                    btnStopOperation.Text = LangManager.GetInstance().GetText("Stop zipping!");
                    toolTip1.SetToolTip(btnStopOperation, LangManager.GetInstance().GetText("Stop zipping files"));
                    // The stop flag is reset before the loop so that an earlier press does not end
                    // this run at once.
                    mbUserPressedStopButton = false;
                    btnStopOperation.Enabled = true;
                    btnStopOperation.Visible = true;
                    Application.DoEvents();

                    // Disposing at the end of the using closes the archive; the second argument is
                    // the archive comment.
                    using (ZipStorer zip = ZipStorer.Create(sFileName, "Created by Opuntia " + msOpuntiaWeb))
                    {
                        iStadium = 4;
                        //using Store (no compression) mode
                        ZipStorer.Compression eCompression = ZipStorer.Compression.Store;
                        // Entry names are encoded as UTF-8 so that names outside ASCII are kept.
                        zip.EncodeUTF8 = true;
                        iStadium = 5;
                        txtInfoBottom.BackColor = System.Drawing.Color.Yellow;
                        this.Cursor = Cursors.WaitCursor;
                        //----
                        iStadium = 6;
                        string sMessage = LangManager.GetInstance().GetText("Saving image to ZIP");
                        iStadium = 7;
                        foreach (string s in asLaterZipFileNames)
                        {
                            // Stopping keeps the files already added, and the success message is
                            // still shown.
                            if ((mbApplClosed == true) || (mbUserPressedStopButton == true))
                            {
                                break;
                            }
                            iStadium = 8;
                            txtInfoBottom.Text = sMessage + " ... [" + Path.GetFileName(s) + "]";
                            Application.DoEvents();
                            //----
                            iStadium = 9;
                            // Each entry is named after the file name only, so two paths with the
                            // same name produce two entries with the same name.
                            zip.AddFile(eCompression, s, Path.GetFileName(s), "");
                        }
                        iStadium = 12;
                    }
                    //----
                    iStadium = 13;
                    txtInfoBottom.Text = sOldInfoText;
                    iStadium = 14;
                    MessageBox.Show(LangManager.GetInstance().GetText("ZIP file has been succesfully created!") + "\r\n" + LangManager.GetInstance().GetText("File") + ": " + sFileName, LangManager.GetInstance().GetText("Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                iStadium = 99;
            }
            catch (Exception ex)
            {
                ShowExceptionMessage("ERROR LaterZiping Stadium=" + iStadium.ToString(), ex);
            }
            // Runs after both success and a caught exception: the stop button is hidden and the
            // info box color and the cursor are restored.
            btnStopOperation.Enabled = false;
            btnStopOperation.Visible = false;
            txtInfoBottom.BackColor = OldColor;
            this.Cursor = oOldCursor;
        }

        //----
        private void saveToolStripLaterSaveToFolderALL_Click(object sender, EventArgs e)
        {
            List<string> asList = new List<string>();
            foreach (ListViewItem item in lstvLater.Items)
            {
                asList.Add((string)(item.Tag));
            }
            // The paths are collected in the list's display order, which is the copy order.
            LaterCopyFile(ref asList);
        }

        private void saveToolStripLaterSaveToFolderSELECTED_Click(object sender, EventArgs e)
        {
            List<string> asList = new List<string>();
            foreach (ListViewItem item in lstvLater.SelectedItems)
            {
                asList.Add((string)(item.Tag));
            }
            LaterCopyFile(ref asList);
        }

        void LaterCopyFile(ref List<string> asLaterCopyFileNames)
        {
            int iStadium = 0;
            string sOldInfoText = txtInfoBottom.Text;
            Color OldColor = txtInfoBottom.BackColor;
            Cursor oOldCursor = this.Cursor;
            try
            {
                if (asLaterCopyFileNames.Count < 1)
                {
                    iStadium = -1;
                    MessageBox.Show(LangManager.GetInstance().GetText("Nothing to copy. Looks no image has been selected."), LangManager.GetInstance().GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                iStadium = 1;
                folderBrowserDialog1.Description = LangManager.GetInstance().GetText("Select folder with images and/or photos");
                // Starts from the folder chosen last time, and the new choice is remembered even
                // if the user then declines to overwrite.
                folderBrowserDialog1.SelectedPath = msLastPathLaterCopy;
                folderBrowserDialog1.ShowNewFolderButton = true;
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    iStadium = 2;
                    msLastPathLaterCopy = folderBrowserDialog1.SelectedPath;
                    if (MessageBox.Show(LangManager.GetInstance().GetText("Attention: Existing files will be overwritten! Do you really want to continue?"), LangManager.GetInstance().GetText("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // Creates the folder if it does not exist.
                        if (!Directory.Exists(msLastPathLaterCopy))
                        {
                            Directory.CreateDirectory(msLastPathLaterCopy);
                        }
                        iStadium = 3;
                        txtInfoBottom.BackColor = System.Drawing.Color.Yellow;
                        this.Cursor = Cursors.WaitCursor;
                        //----
                        iStadium = 6;
                        string sMessage = LangManager.GetInstance().GetText("Copying image");
                        btnStopOperation.Text = LangManager.GetInstance().GetText("Stop copying!");
                        toolTip1.SetToolTip(btnStopOperation, LangManager.GetInstance().GetText("Stop copying files"));
                        mbUserPressedStopButton = false;
                        btnStopOperation.Enabled = true;
                        btnStopOperation.Visible = true;
                        Application.DoEvents();
                        iStadium = 7;
                        foreach (string s in asLaterCopyFileNames)
                        {
                            // Stopping keeps the files already copied, and the success message is
                            // still shown.
                            if ((mbApplClosed == true) || (mbUserPressedStopButton == true))
                            {
                                break;
                            }
                            iStadium = 8;
                            string sName = Path.GetFileName(s);
                            txtInfoBottom.Text = sMessage + " ... [" + sName + "]";
                            Application.DoEvents();
                            //----
                            iStadium = 9;
                            string sDestination = Path.Combine(msLastPathLaterCopy, sName);
                            // A picture already in the chosen folder is left as it is. Any other
                            // existing target is deleted first, so it is gone even if the copy fails.
                            if (string.Compare(Path.GetFullPath(s), Path.GetFullPath(sDestination), true) == 0)
                            {
                                continue;
                            }
                            if (File.Exists(sDestination))
                            {
                                File.Delete(sDestination);
                            }
                            iStadium = 10;
                            // Overwrites in any case, since an existing target was deleted just
                            // above.
                            File.Copy(s, sDestination, true);
                        }
                        iStadium = 13;
                        txtInfoBottom.Text = sOldInfoText;
                        iStadium = 14;
                        MessageBox.Show(LangManager.GetInstance().GetText("Copying successfully finished!") + "\r\n" + LangManager.GetInstance().GetText("Folder") + ": " + msLastPathLaterCopy, LangManager.GetInstance().GetText("Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                iStadium = 20;
                // The normal path restores the info box color and the cursor here, and the catch
                // restores them on an error.
                txtInfoBottom.BackColor = OldColor;
                this.Cursor = oOldCursor;
                iStadium = 99;
            }
            catch (Exception ex)
            {
                txtInfoBottom.BackColor = OldColor;
                this.Cursor = oOldCursor;
                ShowExceptionMessage("ERROR LaterCopyFile Stadium=" + iStadium.ToString(), ex);
            }
            // The stop button is hidden after both completion and an error.
            btnStopOperation.Enabled = false;
            btnStopOperation.Visible = false;
        }
        //#####################################################
        private void lstvLater_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click with nothing selected does nothing; otherwise the first selected file
            // is opened, and any error from opening it is ignored.
            if (lstvLater.SelectedItems.Count < 1)
            {
                return;
            }
            try
            {
                OpenWithDefaultProgram((string)(lstvLater.SelectedItems[0].Tag));
            }
            catch
            {
            }
        }
    }
}
