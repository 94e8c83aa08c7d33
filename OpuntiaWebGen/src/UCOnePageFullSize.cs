/*
 * Provides the settings panel for a gallery made of one HTML page that shows the listed pictures,
 * and generates that page. Colours are held as the BackColor of the small buttons, which
 * OnColorBottonPressed edits and both the settings writer and the page generator read; texts,
 * check boxes and the size combo are read the same way. SaveAs writes the settings as keyword
 * lines and LoadLine reads them back one line at a time, so the keywords and the combo's item
 * order must stay in step across those two and GenerateWebPages. GenerateWebPages writes index.htm
 * into the target folder, copies or re-saves each picture beside it, and uses two counters, reset
 * on each run, to fill text macros.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace OpuntiaWebGen {
    public partial class UCOnePageFullSize : UserControl, IWebGenPanel {
        public UCOnePageFullSize() {
            InitializeComponent();
        }

        /// <summary>
        /// A count of zero or less localizes every label, fills the default texts and rebuilds the
        /// size combo; a positive count only rewrites the info line, e.g. Init(169) gives "...1
        /// html file and 169 pictures...".
        /// </summary>
        public void Init(int iNumPhotos) {
            if (iNumPhotos <= 0) {
                edtInfoAboutGeneratedMethod.Text = LangManager.GetInstance().GetText("Will generate 1 html file and # pictures in original size");
                lblPageBackColor.Text = LangManager.GetInstance().GetText("Page background color");
                lblPageHeadText.Text = LangManager.GetInstance().GetText("Page head text");
                lblTextUnderHead.Text = LangManager.GetInstance().GetText("Note under head");
                // The macro tokens are appended after translation, so they appear unchanged
                // whatever the language.
                lblTextEndOfPage.Text = LangManager.GetInstance().GetText("Text at the end of page") + " ... ^DATE^ ^TIME^, ^USER^";
                lblWriteExifUnderEachPicture.Text = LangManager.GetInstance().GetText("Write EXIF data under pictures");
                lblWritePictureInfoText.Text = LangManager.GetInstance().GetText("Write picture info text under each picture");
                lblHorizontalLineUnderEachPicture.Text = LangManager.GetInstance().GetText("Horizontal line under each picture");
                edtPageHeadText.Text = LangManager.GetInstance().GetText("Head text"); // Head text
                edtTextUnderHead.Text = LangManager.GetInstance().GetText("Note under head"); // Note under head
                edtTextEndOfPage.Text = LangManager.GetInstance().GetText("Tail text"); // Tail text
                lblViewPictureSize.Text = LangManager.GetInstance().GetText("Show pictures in size");
                lblViewPictureSizeHINT.Text = LangManager.GetInstance().GetText("Note: Picture image will not be resized.");
                // The items are rebuilt in a fixed order because their index, not their text, is
                // what SaveAs stores and what GenerateWebPages maps to a pixel size (1 is 64, up
                // to 7 is 1280).
                cmbViewPictureSize.Items.Clear();
                cmbViewPictureSize.Items.Add(LangManager.GetInstance().GetText("Full image size"));
                // The translated pattern is fetched once per item and its "#" replaced by the
                // size, so the numbers here must match the iSize table in GenerateWebPages.
                cmbViewPictureSize.Items.Add(LangManager.GetInstance().GetText("View as # pixels").Replace("#", "64"));
                cmbViewPictureSize.Items.Add(LangManager.GetInstance().GetText("View as # pixels").Replace("#", "120"));
                cmbViewPictureSize.Items.Add(LangManager.GetInstance().GetText("View as # pixels").Replace("#", "240"));
                cmbViewPictureSize.Items.Add(LangManager.GetInstance().GetText("View as # pixels").Replace("#", "480"));
                cmbViewPictureSize.Items.Add(LangManager.GetInstance().GetText("View as # pixels").Replace("#", "640"));
                cmbViewPictureSize.Items.Add(LangManager.GetInstance().GetText("View as # pixels").Replace("#", "800"));
                cmbViewPictureSize.Items.Add(LangManager.GetInstance().GetText("View as # pixels").Replace("#", "1280"));
                // Index 3 selects the 240 pixel entry as the default.
                cmbViewPictureSize.SelectedIndex = 3;
            } else
                edtInfoAboutGeneratedMethod.Text = LangManager.GetInstance().GetText("Will generate 1 html file and # pictures in original size").Replace("#", iNumPhotos.ToString());
        }

        public bool SaveToFile(StreamWriter writer) {
            return SaveAs(writer);
        }

        public bool LoadLineFromFile(string sLine) {
            return LoadLine(sLine);
        }

        public void OnLoadingOpuFileEvent(String sFileName, bool bLoadFinished, ref ListViewEx lstvFilesREF) {
        }

        public String GenerateWebPagesToFolder(String sFolderName, ref ListViewEx lstvFiles) {
            return GenerateWebPages(sFolderName, ref lstvFiles);
        }

        /// <summary>
        /// Shared by all four colour buttons; the button's own BackColor is both the dialog's start
        /// value and where the chosen colour is kept, so no separate colour fields exist.
        /// </summary>
        private void OnColorBottonPressed(object sender, EventArgs e) {
            Button btn = (Button) sender;
            // Rebuilding from R, G and B alone gives the dialog an opaque colour with the alpha
            // set to 255.
            colorDialog1.Color = Color.FromArgb(btn.BackColor.R, btn.BackColor.G, btn.BackColor.B);
            if (colorDialog1.ShowDialog() == DialogResult.OK)
                btn.BackColor = colorDialog1.Color;
        }

        /// <summary>
        /// Both counters are reset at the start of GenerateWebPages and incremented once per
        /// picture; they are passed to SubstituteMacros, so header and head text see 0 while the
        /// tail text sees the number of pictures written, e.g. 3 after three pictures.
        /// </summary>
        private int miGalleryCouter = 0;
        private int miPageCounter = 0;

        /// <summary>
        /// Writes one "OnePageFullSize &lt;Keyword&gt; &lt;value&gt;" line per setting, preceded by
        /// a Rem line and followed by a blank line; returns false only for a null writer.
        /// </summary>
        private bool SaveAs(StreamWriter writer) {
            if (writer == null)
                return false;
            writer.WriteLine("Rem --------------------------------");
            // Colours go through frmMain.GetColorToText, and LoadLine reverses them with
            // frmMain.GetColorFromText.
            writer.WriteLine("OnePageFullSize BackColor " + frmMain.GetColorToText(btnPageBackColor.BackColor));
            writer.WriteLine("OnePageFullSize HeadColor " + frmMain.GetColorToText(btnColorPageHeadText.BackColor));
            writer.WriteLine("OnePageFullSize HeadText " + edtPageHeadText.Text);
            writer.WriteLine("OnePageFullSize UndeColor " + frmMain.GetColorToText(btnColorTextUnderHead.BackColor));
            writer.WriteLine("OnePageFullSize UndeText " + edtTextUnderHead.Text);
            writer.WriteLine("OnePageFullSize TailColor " + frmMain.GetColorToText(btnColorTextEndOfPage.BackColor));
            writer.WriteLine("OnePageFullSize TailText " + edtTextEndOfPage.Text);
            // Booleans are written as "True" or "False"; LoadLine compares them case-insensitively
            // with "TRUE".
            writer.WriteLine("OnePageFullSize CheckEXIF " + chkWriteExifUnderEachPicture.Checked.ToString());
            writer.WriteLine("OnePageFullSize CheckInfo " + chkWritePictureInfoText.Checked.ToString());
            writer.WriteLine("OnePageFullSize CheckHorL " + chkHorizontalLineUnderEachPicture.Checked.ToString());
            // The combo index is stored rather than its text, so reordering the combo items
            // changes what old settings files mean.
            writer.WriteLine("OnePageFullSize ImageSize " + cmbViewPictureSize.SelectedIndex.ToString());
            writer.WriteLine();
            return true;
        }

        /// <summary>
        /// Expects a line whose first word is the keyword, without the "OnePageFullSize" word
        /// SaveAs writes before it, e.g. "HeadText My Gallery" sets the head text box to "My
        /// Gallery".
        /// </summary>
        private bool LoadLine(string sLine) {
            try {
                // No space (-1) or a leading space (0) means no keyword can be split off, so the
                // line is rejected with false.
                if (sLine.IndexOf(" ") < 1)
                    return false;
                string sStart = sLine.Substring(0, sLine.IndexOf(" ")).ToUpperInvariant();
                // The value is trimmed, so leading and trailing spaces of saved texts are not
                // restored.
                string sRight = sLine.Substring(sLine.IndexOf(" ")+1).Trim();
                if (sStart == "BACKCOLOR")
                    btnPageBackColor.BackColor = frmMain.GetColorFromText(sRight);
                else
                if (sStart == "HEADCOLOR")
                    btnColorPageHeadText.BackColor = frmMain.GetColorFromText(sRight);
                else
                if (sStart == "HEADTEXT")
                    edtPageHeadText.Text = sRight;
                else
                if (sStart == "UNDECOLOR")
                    btnColorTextUnderHead.BackColor = frmMain.GetColorFromText(sRight);
                else
                if (sStart == "UNDETEXT")
                    edtTextUnderHead.Text = sRight;
                else
                if (sStart == "TAILCOLOR")
                    btnColorTextEndOfPage.BackColor = frmMain.GetColorFromText(sRight);
                else
                if (sStart == "TAILTEXT")
                    edtTextEndOfPage.Text = sRight;
                else
                if (sStart == "CHECKEXIF")
                    chkWriteExifUnderEachPicture.Checked = sRight.ToUpperInvariant() == "TRUE";
                else
                if (sStart == "CHECKINFO")
                    chkWritePictureInfoText.Checked = sRight.ToUpperInvariant() == "TRUE";
                else
                if (sStart == "CHECKHORL")
                    chkHorizontalLineUnderEachPicture.Checked = sRight.ToUpperInvariant() == "TRUE";
                else
                if (sStart == "IMAGESIZE")
                    cmbViewPictureSize.SelectedIndex = int.Parse(sRight);
                else
                {
                    // An unknown keyword is recorded with its value in
                    // frmMain.listUnsupportedOpuCommands and still counts as handled.
                    frmMain.listUnsupportedOpuCommands.Add("ONEPAGEFULLSIZE  " + sStart + " " + sRight);
                    return true;
                }
            } catch { }
            // A bad value, such as a non-number or out-of-range index for IMAGESIZE, throws inside
            // the try, leaves that control as it was, and also ends here returning true.
            return true;
        }

        /// <summary>
        /// Returns the full path of the written index.htm, or an empty string after any exception;
        /// the caller gets no partial path.
        /// </summary>
        private String GenerateWebPages(string sFolderName, ref ListViewEx lstvFiles) {
            // Each step sets iStadium before it runs, so the error message shows how far
            // generation got, e.g. Stadium=26 means it failed while reading a picture entry.
            int iStadium = 0;
            string sResultFile = ""; // full path to "index.htm"
            try {
                miGalleryCouter = 0;
                miPageCounter = 0;

                sResultFile = Path.Combine(sFolderName, "index.htm");
                iStadium = 1;
                // FileMode.Create overwrites an existing index.htm in the folder.
                using (FileStream stream = new FileStream(sResultFile, FileMode.Create)) {
                    iStadium = 2;
                    using (StreamWriter writer = new StreamWriter(stream)) {
                        iStadium = 3;
                        // The header receives the head text with macros expanded against an empty
                        // folder name and zero counters.
                        frmMain.WriteHtmlFileHeader(writer, frmMain.SubstituteMacros(edtPageHeadText.Text.Trim(), "", miGalleryCouter, miPageCounter, ""));
                        iStadium = 4;
                        writer.WriteLine("<body style=\"background-color:" + frmMain.GetColorHtml(btnPageBackColor.BackColor) + "\">");
                        writer.WriteLine();

                        iStadium = 5;
                        if (edtPageHeadText.Text.Trim().Length > 0) {
                            iStadium = 6;
                            writer.WriteLine("<h1 style=\"text-align:center;margin-left:auto;margin-right:auto;\">");
                            // The head text is expanded against the folder of the first image,
                            // before any picture has raised the counters.
                            writer.WriteLine("  <span style=\"color:" + frmMain.GetColorHtml(btnColorPageHeadText.BackColor) + "\">"
                                + frmMain.SubstituteMacros(edtPageHeadText.Text.Trim(), frmMain.GetFolderNameOfFirstImage(ref lstvFiles), miGalleryCouter, miPageCounter, "") + "</span></h1>");
                            writer.WriteLine("<br />");
                            writer.WriteLine();
                        }


                        iStadium = 10;
                        if (edtTextUnderHead.Text.Trim().Length > 0) {
                            iStadium = 11;
                            writer.WriteLine("<p></p>");
                            writer.WriteLine("<font color=\"" + frmMain.GetColorHtml(btnColorTextUnderHead.BackColor) + "\">");
                            writer.WriteLine(frmMain.SubstituteMacros(edtTextUnderHead.Text.Trim(), frmMain.GetFolderNameOfFirstImage(ref lstvFiles), miGalleryCouter, miPageCounter, ""));
                            writer.WriteLine("</font>");
                            writer.WriteLine("<p></p>");
                            writer.WriteLine();
                        }

                        iStadium = 20;
                        writer.WriteLine("<br />");
                        // Each list item must carry a PictureListViewItem in its Tag; the cast
                        // fails otherwise and the whole page is reported as an error.
                        foreach (ListViewItem item in lstvFiles.Items) {
                            // Breaking here still writes the tail text and the HTML tail, and the
                            // method then reports success for a page that lists only the pictures
                            // handled so far.
                            if (frmMain.mbApplClosed) // Application is going to finish during activity
                                break;
                            iStadium = 25;
                            writer.WriteLine("<p></p>");

                            iStadium = 26;
                            PictureListViewItem pli = (PictureListViewItem) item.Tag;
                            string sFileNameWF = pli.sFileNameWithFullPath;
                            string sFileName = Path.GetFileName(pli.sFileNameWithFullPath);
                            frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Generating") + " [" + sFileName + "]");
                            iStadium = 30;
                            miGalleryCouter++;
                            miPageCounter++;

                            string sNewFullName = Path.Combine(sFolderName, sFileName);
                            // A plain copy keeps the original name only when no file of that name
                            // is in the folder and the picture is not rotated.
                            if (!File.Exists(sNewFullName) && !pli.IsImageRotated())
                                File.Copy(pli.sFileNameWithFullPath, sNewFullName);
                            else {
                                string sShortName = Path.GetFileNameWithoutExtension(pli.sFileNameWithFullPath);
                                string sExt = Path.GetExtension(pli.sFileNameWithFullPath);
                                // A clash gets a tick-based suffix until the name is free, e.g.
                                // "a.jpg" becomes "a-<ticks>.jpg"; a rotated picture without a
                                // clash keeps its name.
                                while (File.Exists(sNewFullName))
                                    sNewFullName = Path.Combine(sFolderName, sShortName + "-" + DateTime.Now.Ticks + sExt);
                                // Rotated pictures are re-saved from the rotated image, not
                                // copied, so the output file reflects the rotation.
                                if (pli.IsImageRotated()) {
                                    using (Image imgNew = pli.GetImage()) {
                                        frmMain.SaveImage(imgNew, sNewFullName);
                                    }
                                }
                                else
                                    File.Copy(pli.sFileNameWithFullPath, sNewFullName);
                            }
                            // Index 0 writes the tag without width or height, so the browser shows
                            // the picture at its own size.
                            if (cmbViewPictureSize.SelectedIndex == 0)
                                writer.WriteLine("<img src=\"" + Path.GetFileName(sNewFullName) + "\" />");
                            else {
                                int iHeight = -1, iWidth = -1;
                                try {
                                    // Dimensions are read from the copied file; if it cannot be
                                    // opened the sizes stay -1 and no img tag is written for that
                                    // picture.
                                    using (Image img = Image.FromFile(sNewFullName)) {
                                        iHeight = img.Height;
                                        iWidth = img.Width;
                                    }
                                } catch { }
                                if (iHeight > 0 && iWidth > 0) {
                                    // 32 is used only when the selected index is none of 1 to 7,
                                    // such as -1 with no selection.
                                    int iSize = 32;
                                    if (cmbViewPictureSize.SelectedIndex == 1) iSize = 64;
                                    else if (cmbViewPictureSize.SelectedIndex == 2) iSize = 120;
                                    else if (cmbViewPictureSize.SelectedIndex == 3) iSize = 240;
                                    else if (cmbViewPictureSize.SelectedIndex == 4) iSize = 480;
                                    else if (cmbViewPictureSize.SelectedIndex == 5) iSize = 640;
                                    else if (cmbViewPictureSize.SelectedIndex == 6) iSize = 800;
                                    else if (cmbViewPictureSize.SelectedIndex == 7) iSize = 1280;
                                    // Only the longer side is set and the browser keeps the aspect
                                    // ratio: a 4000x3000 picture at index 3 gets width 240 and
                                    // shows 180 high; a square one gets the height attribute.
                                    if (iWidth > iHeight)
                                        writer.WriteLine("<img src=\"" + Path.GetFileName(sNewFullName) + "\" width=\"" + iSize + "\" />");
                                    else
                                        writer.WriteLine("<img src=\"" + Path.GetFileName(sNewFullName) + "\" height=\"" + iSize + "\" />");
                                }
                            }

                            iStadium = 31;
                            if (chkWriteExifUnderEachPicture.Checked) {
                                string sFileNameToCheck = sFileNameWF.ToUpperInvariant();
                                // EXIF is read only for .jpg or .jpeg names, compared in upper
                                // case, and from the source file rather than the copy.
                                if (sFileNameToCheck.EndsWith(".JPG") || sFileNameToCheck.EndsWith(".JPEG")) {
                                    iStadium = 32;
                                    // The EXIF text is passed through
                                    // ReplaceForbiddenCharsToHtmlFormat before being written, and
                                    // an empty result writes nothing.
                                    string sTemp = frmMain.ReplaceForbiddenCharsToHtmlFormat(frmMain.GetExifData(sFileNameWF));
                                    if (sTemp.Length > 0) {
                                        iStadium = 33;
                                        writer.WriteLine("<p></p>");
                                        writer.WriteLine("<i>" + sTemp + "</i>");
                                        writer.WriteLine("<p></p>");
                                        writer.WriteLine("<br />");
                                    }
                                }
                            }

                            iStadium = 40;
                            if (chkWritePictureInfoText.Checked)
                                if (pli.sPictureInfoText.Length > 0) {
                                    writer.WriteLine("<p></p>");
                                    // The picture's info text is expanded with the picture's own
                                    // path and the current counters, and is also given as the last
                                    // macro argument.
                                    writer.WriteLine(frmMain.SubstituteMacros(pli.sPictureInfoText, pli.sFileNameWithFullPath, miGalleryCouter, miPageCounter, pli.sPictureInfoText));
                                    writer.WriteLine("<p></p>");
                                    writer.WriteLine("<br />");
                                }

                            iStadium = 50;
                            if (chkHorizontalLineUnderEachPicture.Checked) {
                                writer.WriteLine("<p></p>");
                                writer.WriteLine("<hr />");
                            }
                            iStadium = 52;
                            writer.WriteLine();
                        }

                        iStadium = 80;
                        if (edtTextEndOfPage.Text.Trim().Length > 0) {
                            iStadium = 81;
                            writer.WriteLine("<p></p>");
                            writer.WriteLine("<font color=\"" + frmMain.GetColorHtml(btnColorTextEndOfPage.BackColor) + "\">");
                            // By now both counters equal the number of pictures written, so count
                            // macros in the tail text see the total.
                            writer.WriteLine(frmMain.SubstituteMacros(edtTextEndOfPage.Text.Trim(), frmMain.GetFolderNameOfFirstImage(ref lstvFiles), miGalleryCouter, miPageCounter, ""));
                            writer.WriteLine("</font>");
                            writer.WriteLine("<p></p>");
                            writer.WriteLine();
                        }

                        iStadium = 90;
                        frmMain.WriteHtmlFileTail(writer);
                    }
                    // Both using blocks have closed here, so index.htm is flushed before success
                    // is reported.
                    iStadium = 98;
                }
                frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Page has been successfully generated"));
                iStadium = 99;
                return sResultFile;
            } catch (Exception e) {
                frmMain.GetInstance().ShowExceptionMessage("ERROR GenOnePageFullSize.GenerateWebPages Stadium=" + iStadium.ToString(), e);
            }
            // Reached only after the catch block, so the returned empty string marks a failed run.
            frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Error happened, page has NOT been generated"));
            return "";
        }

    }
}
