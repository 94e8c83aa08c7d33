/*
 * Builds a gallery of HTML pages with one picture per page from the pictures in a list view, and
 * stores its settings as keyword lines in a project file. Init fills the captions and combo lists
 * in the current language. SaveAs writes one line per setting and LoadLine reads them back, with
 * combo choices kept as indexes. GenerateWebPages calls GenerateWebPages_OnePageFile for the list
 * items in order and stops at the first failed page; that method writes the page texts and calls
 * GenerateWebPages_OnePageFile_TableWithImages for the resized picture, the navigation bars, the
 * boxes and the thumbnail strip, and the thumbnail files are written after all pages. The two
 * counters are reset at the start of a run, raised before each page and passed into every macro
 * expansion on that page.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace OpuntiaWebGen
{
    public partial class UCOnePictureOnePageGallery : UserControl, IWebGenPanel
    {
        /// <summary>
        /// Gallery counter handed to SubstituteMacros. GenerateWebPages sets it to 0 and adds 1
        /// before each page, so it is 3 while the third page is written; after a run it keeps the
        /// number of the last page attempted.
        /// </summary>
        int miGalleryCouter = 0;
        /// <summary>
        /// Page counter, reset and raised together with miGalleryCouter in GenerateWebPages, the
        /// only place either is changed, so during a run both hold the same value, for example 5
        /// while the fifth page is written.
        /// </summary>
        int miPageCounter = 0;

        /// <summary>
        /// Only creates the controls. The combo lists that Init fills stay empty until Init is
        /// called with 0 or less, and setting an index of 0 or more on an empty list throws.
        /// </summary>
        public UCOnePictureOnePageGallery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called with 0 or less to rebuild all captions and combo lists in the current language
        /// and to reset the selections to their defaults. With a positive count it only updates the
        /// summary line. Clearing the items resets each SelectedIndex, which is why every list is
        /// given a selection again.
        /// </summary>
        public void Init(int iNumPhotos)
        {
            // A count of 0 or less resets every caption, list and default text, including texts
            // the user typed or LoadLine read, so Init(0) has to run before a project is loaded
            // and not after it. A call like Init(12) leaves all settings alone and only rewrites
            // the summary line.
            if (iNumPhotos <= 0)
            {
                // In this branch the # marks stay in the summary text. Only the else branch
                // replaces them, once a positive photo count is known.
                this.edtInfoAboutGeneratedMethod.Text = LangManager.GetInstance().GetText("Will generate # pages, # resized images, and # thumbnails");
                this.lblPageBackColor.Text = LangManager.GetInstance().GetText("Page background color");
                this.lblPageHeadText.Text = LangManager.GetInstance().GetText("Page head text");
                this.lblTextUnderHead.Text = LangManager.GetInstance().GetText("Note under head");
                this.lblTextEndOfPage.Text = LangManager.GetInstance().GetText("Text at the end of page");

                // Default texts for the head and the note under it. Both reach the pages whenever
                // they are non-empty after trimming. The end-of-page text and the link text are
                // not reset here and keep what they held.
                this.edtPageHeadText.Text = LangManager.GetInstance().GetText("Head text");
                this.edtTextUnderHead.Text = LangManager.GetInstance().GetText("Note under head");

                // Clear and Add rebuild the list in the new language. GenerateWebPages_OnePageFile
                // reads this order as 1 for center, 2 for right and any other index, including 0
                // and -1, for left. The other two alignment lists follow the same order.
                this.cmbAlignTextHead.Items.Clear();
                this.cmbAlignTextHead.Items.Add(LangManager.GetInstance().GetText("Left side"));
                this.cmbAlignTextHead.Items.Add(LangManager.GetInstance().GetText("Center"));
                this.cmbAlignTextHead.Items.Add(LangManager.GetInstance().GetText("Right side"));
                // The head defaults to center (1), the note under it to left (0) and the end text
                // to right (2).
                this.cmbAlignTextHead.SelectedIndex = 1;

                this.cmbAlignTextUnderHead.Items.Clear();
                this.cmbAlignTextUnderHead.Items.Add(LangManager.GetInstance().GetText("Left side"));
                this.cmbAlignTextUnderHead.Items.Add(LangManager.GetInstance().GetText("Center"));
                this.cmbAlignTextUnderHead.Items.Add(LangManager.GetInstance().GetText("Right side"));
                this.cmbAlignTextUnderHead.SelectedIndex = 0;

                this.cmbAlignTextEndOfPage.Items.Clear();
                this.cmbAlignTextEndOfPage.Items.Add(LangManager.GetInstance().GetText("Left side"));
                this.cmbAlignTextEndOfPage.Items.Add(LangManager.GetInstance().GetText("Center"));
                this.cmbAlignTextEndOfPage.Items.Add(LangManager.GetInstance().GetText("Right side"));
                this.cmbAlignTextEndOfPage.SelectedIndex = 2;

                // Only the prefix of the label is translated. The arrow symbols are appended as
                // they are.
                this.lblBarWithArrowsBackColor.Text = LangManager.GetInstance().GetText("Background color of box with") + " <<, <. >, >>";
                this.cmbBarWithArrowsAlign.Items.Clear();
                // GenerateWebPages_NavigationBox reads these four indexes: 0 writes the bar at top
                // and bottom, 1 only at the top, 2 only at the bottom and 3 nowhere. Reordering
                // the items changes both the pages and the meaning of ArowAlign values in saved
                // files.
                this.cmbBarWithArrowsAlign.Items.Add(LangManager.GetInstance().GetText("On top and bottom of page"));
                this.cmbBarWithArrowsAlign.Items.Add(LangManager.GetInstance().GetText("On top of page"));
                this.cmbBarWithArrowsAlign.Items.Add(LangManager.GetInstance().GetText("On bottom of page"));
                this.cmbBarWithArrowsAlign.Items.Add(LangManager.GetInstance().GetText("Will not be created/visible"));
                this.cmbBarWithArrowsAlign.SelectedIndex = 0;

                this.lblImageSize.Text = LangManager.GetInstance().GetText("Image size - longer picture side in pixels");
                this.lblBoxAbovePicture.Text = LangManager.GetInstance().GetText("Box above image will contain");
                this.lblBoxUnderPicture.Text = LangManager.GetInstance().GetText("Box under image will contain");
                this.lblSubstituteInfoText.Text = LangManager.GetInstance().GetText("Text if picture has no Info text");
                this.edtSubstituteInfoText.Text = LangManager.GetInstance().GetText("THIS WILL BE UPDATED by professional HTML editor");

                this.lblClickOnImageOpens.Text = LangManager.GetInstance().GetText("Mouse click on thumbnail will");
                // The ten click actions are read by index in GenerateWebPages_WriteImage and
                // GenerateWebPages_Table_GenerateLinkAndFileOnPictureClick. 0 is a bare picture, 1
                // a copy of the original, 2 to 8 resized copies and 9 the user's link.
                this.cmbClickOnThumbAction.Items.Clear();
                this.cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Do nothing"));
                this.cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show original picture"));
                // One translated template is used seven times, with # replaced by a width. The
                // widths shown must match those picked in
                // GenerateWebPages_Table_GenerateLinkAndFileOnPictureClick, where index 2 gives 64
                // and index 8 gives 1280, or the list would promise a size that is not produced.
                this.cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "64"));
                this.cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "120"));
                this.cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "240"));
                this.cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "480"));
                this.cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "640"));
                this.cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "800"));
                this.cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "1280"));
                this.cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Execute http link"));
                // The default is 0, a picture with no link and no extra file.
                this.cmbClickOnThumbAction.SelectedIndex = 0;

                this.lblEnlargeThumbsByNavigationArrows.Text = LangManager.GetInstance().GetText("Navigation arrows <,> on left and right side of Thumbnails");
                this.lblActiveThumbBackColor.Text = LangManager.GetInstance().GetText("Background color of active Thumbnail");

                // Seventeen content choices, indexes 0 to 16, decoded by
                // GenerateWebPages_BoxAboveAndUnder. This list and the one for the box under the
                // picture must stay identical, because one decoding serves both boxes.
                this.cmbBoxAbovePictureContains.Items.Clear();
                this.cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("Nothing - will not be created"));
                this.cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("File name only"));
                this.cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("EXIF data only"));
                this.cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("File name and EXIF"));
                this.cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("Info text of each picture"));
                this.cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("Thumbnails only"));
                this.cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("Thumbnails, and File name bellow Thumbnails"));
                this.cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("Thumbnails, and EXIF bellow Thumbnails"));
                this.cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("Thumbnails, and File name and EXIF bellow Thumbnails"));
                this.cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("Thumbnails, and Info text of each picture bellow Thumbnails"));
                this.cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("File name, and Thumbnails bellow File name"));
                this.cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("EXIF data, and Thumbnails under EXIF"));
                this.cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("File name and EXIF, and Thumbnails under FN and EXIF"));
                this.cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("Info text of each picture, and Thumbnails under Info text"));
                this.cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("File name, and Info text of each picture under"));
                this.cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("EXIF, and Info text of each picture under the EXIF"));
                this.cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("File name and EXIF, and Info text of each picture under"));
                // The upper box defaults to the file name only (1) and the lower box to thumbnails
                // only (5). A fresh gallery therefore shows the name above the picture and the
                // thumbnail strip below it.
                this.cmbBoxAbovePictureContains.SelectedIndex = 1;

                this.cmbBoxUnderPictureContains.Items.Clear();
                this.cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("Nothing - will not be created"));
                this.cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("File name only"));
                this.cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("EXIF data only"));
                this.cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("File name and EXIF"));
                this.cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("Info text of each picture"));
                this.cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("Thumbnails only"));
                this.cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("Thumbnails, and File name bellow Thumbnails"));
                this.cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("Thumbnails, and EXIF bellow Thumbnails"));
                this.cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("Thumbnails, and File name and EXIF bellow Thumbnails"));
                this.cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("Thumbnails, and Info text of each picture bellow Thumbnails"));
                this.cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("File name, and Thumbnails bellow File name"));
                this.cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("EXIF data, and Thumbnails under EXIF"));
                this.cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("File name and EXIF, and Thumbnails under FN and EXIF"));
                this.cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("Info text of each picture, and Thumbnails under Info text"));
                this.cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("File name, and Info text of each picture under"));
                this.cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("EXIF, and Info text of each picture under the EXIF"));
                this.cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("File name and EXIF, and Info text of each picture under"));
                this.cmbBoxUnderPictureContains.SelectedIndex = 5;

                // cmbImageSize is not refilled here, so its items are whatever the control already
                // holds. Index 0 maps to 480 pixels in
                // GenerateWebPages_OnePageFile_TableWithImages.
                this.cmbImageSize.SelectedIndex = 0;
            }
            else
            {
                // Every # in the translated text is replaced by the same number, since one page,
                // one picture and one thumbnail are produced per photo.
                this.edtInfoAboutGeneratedMethod.Text = LangManager.GetInstance().GetText("Will generate # pages, # resized images, and # thumbnails").Replace("#", iNumPhotos.ToString());
            }
        }

        /// <summary>
        /// Forwards to SaveAs, which returns false only when the writer is null.
        /// </summary>
        public bool SaveToFile(StreamWriter writer)
        {
            return this.SaveAs(writer);
        }

        /// <summary>
        /// Forwards one project line to LoadLine. LoadLine reads the first word as the keyword, so
        /// the line has to arrive without the OnePict1PageGallery prefix.
        /// </summary>
        public bool LoadLineFromFile(string sLine)
        {
            return this.LoadLine(sLine);
        }

        /// <summary>
        /// The panel takes no action when a project file starts or finishes loading.
        /// </summary>
        public void OnLoadingOpuFileEvent(string sFileName, bool bLoadFinished, ref ListViewEx lstvFilesREF)
        {
        }

        /// <summary>
        /// Returns the full path of index.htm on success. It returns an empty string when a page
        /// fails, the list is empty or the application is closing. The list is passed on by
        /// reference to the page writers.
        /// </summary>
        public string GenerateWebPagesToFolder(string sFolderName, ref ListViewEx lstvFiles)
        {
            return this.GenerateWebPages(sFolderName, ref lstvFiles);
        }

        private void chkWritePictureInfoText_CheckedChanged(object sender, EventArgs e)
        {
            // Only the enabled state follows the checkbox. Generation reads
            // chkWritePictureInfoText.Checked directly, so the substitute text is ignored while
            // the box is unchecked, even if it holds text.
            this.edtSubstituteInfoText.Enabled = this.chkWritePictureInfoText.Checked;
            this.lblSubstituteInfoText.Enabled = this.chkWritePictureInfoText.Checked;
        }

        private void cmbClickOnThumbAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 9 is the last item, Execute http link. The link box is only enabled for that
            // choice, and GenerateWebPages_WriteImage only uses the link for that index.
            this.edtClickOnThumbActionLINK.Enabled = (this.cmbClickOnThumbAction.SelectedIndex == 9);
            this.lblClickOnThumbActionLINKl.Enabled = (this.cmbClickOnThumbAction.SelectedIndex == 9);
            this.lblClickOnThumbActionLINKr.Enabled = (this.cmbClickOnThumbAction.SelectedIndex == 9);
        }

        /// <summary>
        /// Shared click handler for the color buttons. Each button's BackColor is itself the stored
        /// setting: SaveAs writes it and the page writers read it, and no separate color field is
        /// kept.
        /// </summary>
        private void OnColorBottonPressed(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (btn == null)
                return;

            // Only the RGB parts are passed to the dialog, so any alpha in the button's color is
            // dropped.
            this.colorDialog1.Color = System.Drawing.Color.FromArgb(btn.BackColor.R, btn.BackColor.G, btn.BackColor.B);
            // If the dialog is cancelled, the button keeps its old color.
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                btn.BackColor = this.colorDialog1.Color;
            }
        }

        private void BtnHelpExifCode_Click(object sender, EventArgs e)
        {
            // The texts on this panel that go through SubstituteMacros are the head, the note
            // under it, the end text, the picture info and substitute texts, and the click link.
            frmMain.GetInstance().ShowMacroWordsHelp();
        }

        #region ----------------------------- SaveToFile and LoadFromFile ---------------------------

        /// <summary>
        /// Writes one line per setting, in the form OnePict1PageGallery keyword value. Combo boxes
        /// are stored as indexes, so reordering their items changes the meaning of saved files.
        /// LoadLine must recognize every keyword written here.
        /// </summary>
        private bool SaveAs(StreamWriter writer)
        {
            // A null writer writes nothing, and the false result is passed back through
            // SaveToFile.
            if (writer == null)
                return false;
            // A separator line that opens this section of the project file.
            writer.WriteLine("Rem --------------------------------");

            // Colors are turned into text by frmMain.GetColorToText, and LoadLine reads them back
            // with GetColorFromText, so the two must agree on the format.
            writer.WriteLine("OnePict1PageGallery BackColor " + frmMain.GetColorToText(this.btnPageBackColor.BackColor));

            writer.WriteLine("OnePict1PageGallery HeadColor " + frmMain.GetColorToText(this.btnColorPageHeadText.BackColor));
            // A text follows its keyword after one space. LoadLine takes everything after the
            // first space and trims it, so "HeadText My trip" reloads as "My trip".
            writer.WriteLine("OnePict1PageGallery HeadText " + this.edtPageHeadText.Text);

            writer.WriteLine("OnePict1PageGallery UndeColor " + frmMain.GetColorToText(this.btnColorTextUnderHead.BackColor));
            writer.WriteLine("OnePict1PageGallery UndeText " + this.edtTextUnderHead.Text);

            writer.WriteLine("OnePict1PageGallery TailColor " + frmMain.GetColorToText(this.btnColorTextEndOfPage.BackColor));
            writer.WriteLine("OnePict1PageGallery TailText " + this.edtTextEndOfPage.Text);

            // Combo choices are written as numbers, and -1 is written when nothing is selected.
            // LoadLine assigns the number straight back to SelectedIndex, and -1 there clears the
            // selection.
            writer.WriteLine("OnePict1PageGallery HeadAlign " + this.cmbAlignTextHead.SelectedIndex.ToString());
            writer.WriteLine("OnePict1PageGallery TopAlign " + this.cmbAlignTextUnderHead.SelectedIndex.ToString());
            writer.WriteLine("OnePict1PageGallery TailAlign " + this.cmbAlignTextEndOfPage.SelectedIndex.ToString());

            writer.WriteLine("OnePict1PageGallery ArowColor " + frmMain.GetColorToText(this.btnColorBarWithArrows.BackColor));
            writer.WriteLine("OnePict1PageGallery ArowAlign " + this.cmbBarWithArrowsAlign.SelectedIndex.ToString());

            writer.WriteLine("OnePict1PageGallery ImgBColor " + frmMain.GetColorToText(this.btnImageBackColorDedicated.BackColor));
            writer.WriteLine("OnePict1PageGallery ImgAColor " + frmMain.GetColorToText(this.btnBoxAbovePictureColor.BackColor));
            writer.WriteLine("OnePict1PageGallery ImgUColor " + frmMain.GetColorToText(this.btnBoxUnderPictureColor.BackColor));
            writer.WriteLine("OnePict1PageGallery ImgSizeInd " + this.cmbImageSize.SelectedIndex.ToString());
            writer.WriteLine("OnePict1PageGallery BoxAimgInd " + this.cmbBoxAbovePictureContains.SelectedIndex.ToString());
            writer.WriteLine("OnePict1PageGallery BoxUimgInd " + this.cmbBoxUnderPictureContains.SelectedIndex.ToString());

            // bool.ToString gives True or False. LoadLine uppercases the value and compares it
            // with TRUE.
            writer.WriteLine("OnePict1PageGallery CheckInfo " + this.chkWritePictureInfoText.Checked.ToString());
            writer.WriteLine("OnePict1PageGallery SubstText " + this.edtSubstituteInfoText.Text);

            writer.WriteLine("OnePict1PageGallery CheckNavArr " + this.chkEnlargeThumbsByNavigationArrows.Checked.ToString());
            writer.WriteLine("OnePict1PageGallery ActThumColo " + frmMain.GetColorToText(this.btnActiveThumbBackColor.BackColor));

            writer.WriteLine("OnePict1PageGallery ClickActi " + this.cmbClickOnThumbAction.SelectedIndex.ToString());
            writer.WriteLine("OnePict1PageGallery LinkActio " + this.edtClickOnThumbActionLINK.Text);

            // A blank line closes the section.
            writer.WriteLine();
            return true;
        }

        /// <summary>
        /// Receives a line with the OnePict1PageGallery prefix already removed, in the form keyword
        /// value, where the keyword is matched without regard to case. Returns false only when
        /// there is no space after a non-empty keyword. Unknown keywords are collected for
        /// reporting. Parse errors and out-of-range indexes are swallowed and the line is reported
        /// as handled.
        /// </summary>
        private bool LoadLine(string sLine)
        {
            // Every assignment below sits inside this try. For example, HeadAlign x makes
            // int.Parse throw and leaves cmbAlignTextHead as it was. BoxAimgInd 40 throws from
            // SelectedIndex, because that list has 17 items.
            try
            {
                // A line with no space, or one that starts with a space, has no keyword and is
                // rejected.
                if (sLine.IndexOf(" ") < 1)
                    return false;

                // The keyword ends at the first space and is uppercased invariantly, so headtext,
                // HeadText and HEADTEXT all match HEADTEXT below.
                string sCommand = sLine.Substring(0, sLine.IndexOf(" ")).ToUpperInvariant();
                // The value is trimmed, so leading and trailing spaces in saved texts are lost on
                // reload.
                string sParam = sLine.Substring(sLine.IndexOf(" ") + 1).Trim();

                // The keywords are tested in the same order SaveAs writes them. Each is the
                // uppercased form of a keyword from SaveAs; for example, UndeColor becomes
                // UNDECOLOR.
                if (sCommand == "BACKCOLOR")
                {
                    this.btnPageBackColor.BackColor = frmMain.GetColorFromText(sParam);
                }
                else
                {
                    if (sCommand == "HEADCOLOR")
                    {
                        this.btnColorPageHeadText.BackColor = frmMain.GetColorFromText(sParam);
                    }
                    else
                    {
                        if (sCommand == "HEADTEXT")
                        {
                            // Texts are stored as read. An empty value clears the text, and an
                            // empty head is then left out of the generated pages.
                            this.edtPageHeadText.Text = sParam;
                        }
                        else
                        {
                            if (sCommand == "UNDECOLOR")
                            {
                                this.btnColorTextUnderHead.BackColor = frmMain.GetColorFromText(sParam);
                            }
                            else
                            {
                                if (sCommand == "UNDETEXT")
                                {
                                    this.edtTextUnderHead.Text = sParam;
                                }
                                else
                                {
                                    if (sCommand == "TAILCOLOR")
                                    {
                                        this.btnColorTextEndOfPage.BackColor = frmMain.GetColorFromText(sParam);
                                    }
                                    else
                                    {
                                        if (sCommand == "TAILTEXT")
                                        {
                                            this.edtTextEndOfPage.Text = sParam;
                                        }
                                        else
                                        {
                                            if (sCommand == "HEADALIGN")
                                            {
                                                // The number goes straight into SelectedIndex, so 2
                                                // selects right alignment in the Init order.
                                                this.cmbAlignTextHead.SelectedIndex = int.Parse(sParam);
                                            }
                                            else
                                            {
                                                if (sCommand == "TOPALIGN")
                                                {
                                                    this.cmbAlignTextUnderHead.SelectedIndex = int.Parse(sParam);
                                                }
                                                else
                                                {
                                                    if (sCommand == "TAILALIGN")
                                                    {
                                                        this.cmbAlignTextEndOfPage.SelectedIndex = int.Parse(sParam);
                                                    }
                                                    else
                                                    {
                                                        if (sCommand == "AROWCOLOR")
                                                        {
                                                            this.btnColorBarWithArrows.BackColor = frmMain.GetColorFromText(sParam);
                                                        }
                                                        else
                                                        {
                                                            if (sCommand == "AROWALIGN")
                                                            {
                                                                // A value of 3 turns off both navigation bars.
                                                                this.cmbBarWithArrowsAlign.SelectedIndex = int.Parse(sParam);
                                                            }
                                                            else
                                                            {
                                                                if (sCommand == "IMGBCOLOR")
                                                                {
                                                                    this.btnImageBackColorDedicated.BackColor = frmMain.GetColorFromText(sParam);
                                                                }
                                                                else
                                                                {
                                                                    if (sCommand == "IMGACOLOR")
                                                                    {
                                                                        this.btnBoxAbovePictureColor.BackColor = frmMain.GetColorFromText(sParam);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (sCommand == "IMGUCOLOR")
                                                                        {
                                                                            this.btnBoxUnderPictureColor.BackColor = frmMain.GetColorFromText(sParam);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (sCommand == "IMGSIZEIND")
                                                                            {
                                                                                // The image width, the table width and the column
                                                                                // count of every page are all derived from this one
                                                                                // index.
                                                                                this.cmbImageSize.SelectedIndex = int.Parse(sParam);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (sCommand == "BOXAIMGIND")
                                                                                {
                                                                                    // BoxAimgInd and BoxUimgInd are indexes from 0 to 16
                                                                                    // into the content lists built in Init.
                                                                                    this.cmbBoxAbovePictureContains.SelectedIndex = int.Parse(sParam);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (sCommand == "BOXUIMGIND")
                                                                                    {
                                                                                        this.cmbBoxUnderPictureContains.SelectedIndex = int.Parse(sParam);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (sCommand == "CHECKINFO")
                                                                                        {
                                                                                            // Anything but true, in any letter case, unchecks
                                                                                            // the box. A value such as yes or 1 therefore reads
                                                                                            // as false.
                                                                                            this.chkWritePictureInfoText.Checked = (sParam.ToUpperInvariant() == "TRUE");
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (sCommand == "SUBSTTEXT")
                                                                                            {
                                                                                                this.edtSubstituteInfoText.Text = sParam;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (sCommand == "CHECKNAVARR")
                                                                                                {
                                                                                                    this.chkEnlargeThumbsByNavigationArrows.Checked = (sParam.ToUpperInvariant() == "TRUE");
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (sCommand == "ACTTHUMCOLO")
                                                                                                    {
                                                                                                        this.btnActiveThumbBackColor.BackColor = frmMain.GetColorFromText(sParam);
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (sCommand == "CLICKACTI")
                                                                                                        {
                                                                                                            // This index decides during generation whether a
                                                                                                            // copied or resized extra file is written for each
                                                                                                            // picture.
                                                                                                            this.cmbClickOnThumbAction.SelectedIndex = int.Parse(sParam);
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if (sCommand == "LINKACTIO")
                                                                                                            {
                                                                                                                this.edtClickOnThumbActionLINK.Text = sParam;
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                // An unknown keyword is kept uppercased with its
                                                                                                                // trimmed value, after the section name and two
                                                                                                                // spaces, for example ONEPICT1PAGEGALLERY  FOO bar.
                                                                                                                frmMain.listUnsupportedOpuCommands.Add("ONEPICT1PAGEGALLERY  " + sCommand + " " + sParam);
                                                                                                                // Returns true, so an unknown keyword is not
                                                                                                                // reported as a malformed line.
                                                                                                                return true;
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch
            {
            }
            // Reached after every matched keyword and after any exception caught above.
            return true;
        }

        #endregion

        #region ---------------------------------   WWW page(s) generating

        /// <summary>
        /// Generates one page per list item, then one 83-pixel thumbnail per item. Returns the path
        /// of index.htm, or an empty string when a page failed or the application is closing.
        /// </summary>
        private string GenerateWebPages(string sFolderName, ref ListViewEx lstvFiles)
        {
            // Stays empty until a page succeeds. Inside the loop it holds the path returned for
            // the latest page, and an empty return ends the loop.
            string sFirstFileName = "";
            // Both counters restart at 0, so the macros on the first page see 1.
            this.miGalleryCouter = 0;
            this.miPageCounter = 0;

            // With no items nothing is written and sFirstFileName stays empty. The warnings status
            // is then shown, unless the application is closing.
            if (lstvFiles.Items.Count > 0)
            {
                int iPageNumberCurrent = 1;
                // The total is fixed before the loop and used in every page's navigation. If the
                // loop stops early, the links written so far still count all items.
                int iNumPagesTotal = lstvFiles.Items.Count;
                // The list view order sets the page numbers: the first item becomes index.htm and
                // the second index0002.htm.
                foreach (ListViewItem lvi in lstvFiles.Items)
                {
                    this.miGalleryCouter++;
                    this.miPageCounter++;
                    // The loop stops at the first page that fails. sFirstFileName then stays
                    // empty, so the final status shows the warnings message.
                    sFirstFileName = this.GenerateWebPages_OnePageFile(sFolderName, lvi, iPageNumberCurrent, iNumPagesTotal, ref lstvFiles);
                    if (sFirstFileName.Length < 1)
                        break;
                    iPageNumberCurrent++;
                }
                // Whatever page came last, the path returned is that of the first page, index.htm,
                // the entry page of the gallery.
                if (sFirstFileName.Length > 0)
                    sFirstFileName = System.IO.Path.Combine(sFolderName, "index.htm");

                // Thumbnails are 83 pixels on their longer side, a fixed size independent of the
                // chosen image size.
                int iOptimalWidth = 83;

                // This loop runs over every item even when the page loop stopped early, so
                // thumbnails can exist for pages that were not written.
                int iNumIndex = 1;
                foreach (ListViewItem lvi in lstvFiles.Items)
                {
                    // The item's Tag must hold a PictureListViewItem. Any other Tag makes this
                    // cast throw, and nothing in this method catches it.
                    PictureListViewItem plvi = (PictureListViewItem)lvi.Tag;
                    // Thumbnails are numbered from 1 in list order, the same order as the pages,
                    // so thNNNN.jpg matches page NNNN in the thumbnail strip links.
                    string sThumbName = "th" + iNumIndex.ToString("D4") + ".jpg";
                    sThumbName = Path.Combine(sFolderName, sThumbName);
                    frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Generating") + " [" + sThumbName + "]");
                    // The image from GetImage is disposed by the using block as soon as it has
                    // been saved.
                    using (Image imgWriting = plvi.GetImage())
                    {
                        // For the third item this writes th0003.jpg, scaled so its longer side is
                        // 83 pixels.
                        frmMain.ResizeAndSaveImage(imgWriting, iOptimalWidth, sThumbName);
                    }

                    iNumIndex++;

                    // Checked after each thumbnail, so closing the application aborts generation
                    // midway.
                    if (frmMain.mbApplClosed)
                        return "";
                }
            }
            // Also checked after the thumbnail loop and when the list is empty. A closing
            // application then gets an empty result and no status message.
            if (frmMain.mbApplClosed)
                return "";

            // The status reflects only the page loop. A thumbnail that fails to save is not caught
            // here.
            if (sFirstFileName.Length > 0)
            {
                frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Page has been successfully generated"));
            }
            else
            {
                frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Page was generated with Warnings"));
            }

            return sFirstFileName;
        }

        /// <summary>
        /// Writes one HTML page: index.htm for page 1, indexNNNN.htm for the others. Returns the
        /// file path, or an empty string on failure. iStadium records the last step reached, so the
        /// error message shows where the exception happened.
        /// </summary>
        private string GenerateWebPages_OnePageFile(string sFolderName, System.Windows.Forms.ListViewItem lvi, int iPageNumberCurrent, int iNumPagesTotal, ref ListViewEx lstvFiles)
        {
            // Raised step by step and printed by the catch below. Stadium=1 means the file could
            // not be created, 2 that the writer could not be made, and 80 that the end text
            // failed.
            int iStadium = 0;
            string sFileNameHTML = "";
            bool bStatusOK = true;
            try
            {
                // Page 1 is index.htm and page 12 becomes index0012.htm. D4 only sets a minimum of
                // four digits, so page 12345 gives index12345.htm.
                if (iPageNumberCurrent == 1)
                {
                    sFileNameHTML = System.IO.Path.Combine(sFolderName, "index.htm");
                }
                else
                {
                    sFileNameHTML = System.IO.Path.Combine(sFolderName, "index" + iPageNumberCurrent.ToString("D4") + ".htm");
                }
                frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Generating") + " [" + sFileNameHTML + "]");

                iStadium = 1;
                // FileMode.Create replaces an existing file of the same name, so a new run into
                // the same folder overwrites the earlier pages.
                using (FileStream writeStream = new FileStream(sFileNameHTML, FileMode.Create))
                {
                    iStadium = 2;
                    // A StreamWriter built on a stream writes UTF-8 by default. The two using
                    // blocks close the writer and the file even when an exception leaves early.
                    using (StreamWriter writer = new StreamWriter(writeStream))
                    {
                        iStadium = 3;
                        // The title in the document head is expanded without a folder name, while
                        // the visible heading below gets the folder of the first image, so folder
                        // macros behave differently in the two.
                        frmMain.WriteHtmlFileHeader(writer, frmMain.SubstituteMacros(this.edtPageHeadText.Text.Trim(),
                                               "", this.miGalleryCouter, this.miPageCounter, ""));

                        iStadium = 4;
                        // The page background comes from btnPageBackColor, converted by
                        // GetColorHtml.
                        writer.WriteLine("<body style=\"background-color:" + (frmMain.GetColorHtml(this.btnPageBackColor.BackColor)) + "\">");
                        writer.WriteLine();

                        iStadium = 5;
                        // The head block is written only when the trimmed text is non-empty. The
                        // note and the end text use the same test.
                        if (this.edtPageHeadText.Text.Trim().Length > 0)
                        {
                            iStadium = 6;
                            // The same mapping as in the other two alignment blocks: index 1 is
                            // center, 2 is right and anything else is left.
                            string sAlignedWith = "left";
                            if (this.cmbAlignTextHead.SelectedIndex == 1)
                            {
                                sAlignedWith = "center";
                            }
                            else
                            {
                                if (this.cmbAlignTextHead.SelectedIndex == 2)
                                {
                                    sAlignedWith = "right";
                                }
                            }
                            writer.WriteLine("<h1 style=\"text-align:" + sAlignedWith + ";margin-left:auto;margin-right:auto;\">");
                            // The heading text sits in a span that carries the head color, and its
                            // macros are expanded with the folder of the first image.
                            writer.WriteLine("  <span style=\"color:" + (frmMain.GetColorHtml(this.btnColorPageHeadText.BackColor)) + "\">" + frmMain.SubstituteMacros(this.edtPageHeadText.Text.Trim(), frmMain.GetFolderNameOfFirstImage(ref lstvFiles), this.miGalleryCouter, this.miPageCounter, "") + "</span></h1>");
                            writer.WriteLine("<p></p>");
                            writer.WriteLine();
                        }

                        iStadium = 10;
                        //'+++ Write text below Head'
                        if (this.edtTextUnderHead.Text.Trim().Length > 0)
                        {
                            iStadium = 11;
                            string sAlignedWith = "left";
                            if (this.cmbAlignTextUnderHead.SelectedIndex == 1)
                            {
                                sAlignedWith = "center";
                            }
                            else
                            {
                                if (this.cmbAlignTextUnderHead.SelectedIndex == 2)
                                {
                                    sAlignedWith = "right";
                                }
                            }
                            // The note sets its color with a font element, while the head uses a
                            // styled span.
                            writer.WriteLine("<p style=\"text-align: " + sAlignedWith + "\"><font color=\"" + frmMain.GetColorHtml(this.btnColorTextUnderHead.BackColor) + "\">");
                            writer.WriteLine(frmMain.SubstituteMacros(this.edtTextUnderHead.Text.Trim(), frmMain.GetFolderNameOfFirstImage(ref lstvFiles), this.miGalleryCouter, this.miPageCounter, ""));
                            writer.WriteLine("</font></p>");
                            writer.WriteLine("<p></p>");
                            writer.WriteLine();
                        }

                        iStadium = 20;

                        //'+++ Write images and other page Blocks here'
                        iStadium = 21;
                        // The result is kept, but the end text and the file tail are still
                        // written. A failed table therefore ends with a complete page whose table
                        // is cut short, and the empty return below then stops the run.
                        bStatusOK = this.GenerateWebPages_OnePageFile_TableWithImages(
                            ref sFolderName, lvi, writer, iPageNumberCurrent, iNumPagesTotal, ref sFileNameHTML);

                        iStadium = 80;
                        //'+++ Write text at the end of Page'
                        if (this.edtTextEndOfPage.Text.Trim().Length > 0)
                        {
                            iStadium = 81;
                            string sAlignedWith = "left";
                            if (this.cmbAlignTextEndOfPage.SelectedIndex == 1)
                            {
                                sAlignedWith = "center";
                            }
                            else
                            {
                                if (this.cmbAlignTextEndOfPage.SelectedIndex == 2)
                                {
                                    sAlignedWith = "right";
                                }
                            }
                            // An empty paragraph separates the table from the end text.
                            writer.WriteLine("<p></p>");
                            writer.WriteLine("<p style=\"text-align: " + sAlignedWith + "\"><font color=\"" + frmMain.GetColorHtml(this.btnColorTextEndOfPage.BackColor) + "\">");
                            writer.WriteLine(frmMain.SubstituteMacros(this.edtTextEndOfPage.Text.Trim(), frmMain.GetFolderNameOfFirstImage(ref lstvFiles), this.miGalleryCouter, this.miPageCounter, ""));
                            writer.WriteLine("</font></p>");
                            writer.WriteLine();
                        }
                        iStadium = 90;
                        // Writes the closing part of the HTML page; leaving the using blocks then
                        // flushes and closes the file.
                        frmMain.WriteHtmlFileTail(writer);

                        iStadium = 97;
                    }

                    iStadium = 98;
                }
                iStadium = 99;

                // A failure inside the table still leaves the HTML file written and closed, but an
                // empty return tells the caller to stop.
                if (!bStatusOK)
                    return "";
                return sFileNameHTML;
            }
            catch (Exception ex)
            {
                // Reports the exception with the last step reached. Execution then falls through
                // to the error status and the empty return.
                frmMain.GetInstance().ShowExceptionMessage("ERROR UCOnePictureOnePageGallery.GenerateWebPages_OnePageFile Stadium=" + iStadium.ToString(), ex);
            }

            // Reached only after an exception, because both normal paths return earlier.
            frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Error happened, page has NOT been generated"));
            return "";
        }

        /// <summary>
        /// Writes the resized main picture pictNNNN.jpg and the whole layout table for one page:
        /// navigation, upper box, picture, lower box, navigation. Returns false after reporting the
        /// exception, and the caller then stops generating further pages.
        /// </summary>
        bool GenerateWebPages_OnePageFile_TableWithImages(ref string sFolderName, System.Windows.Forms.ListViewItem lstv,
            StreamWriter writer, int iPageNumberCurrent, int iNumPagesTotal, ref string sFileNameHTML)
        {
            int iStadium = 0;
            try
            {
                // The Tag must hold a PictureListViewItem; otherwise the cast throws and the catch
                // below reports step 0.
                PictureListViewItem picItem = (PictureListViewItem)lstv.Tag;

                iStadium = 1;
                // The picture file is named by page number, so page 3 gives pict0003.jpg, which
                // matches index0003.htm.
                string sFileNameJPEG = "pict" + iPageNumberCurrent.ToString("D4") + ".jpg";
                sFileNameJPEG = System.IO.Path.Combine(sFolderName, sFileNameJPEG);
                iStadium = 2;
                // The status line shows the source file name and the target picture name.
                frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Generating") + " [" + System.IO.Path.GetFileName(picItem.sFileNameWithFullPath) + "] -> [" + System.IO.Path.GetFileName(sFileNameJPEG) + "]");

                iStadium = 3;
                // The index-to-size mapping must follow cmbImageSize items 480, 640, 800, 1280.
                // Any other index, including -1, falls back to 480.
                int iOptimalWidth = 480;
                if (this.cmbImageSize.SelectedIndex == 1) { iOptimalWidth = 640; }
                else if (this.cmbImageSize.SelectedIndex == 2) { iOptimalWidth = 800; }
                else if (this.cmbImageSize.SelectedIndex == 3) { iOptimalWidth = 1280; }

                iStadium = 4;
                // The full picture is loaded, scaled so its longer side is iOptimalWidth, saved as
                // JPEG and then disposed.
                using (Image imgWriting = picItem.GetImage())
                {
                    frmMain.ResizeAndSaveImage(imgWriting, iOptimalWidth, sFileNameJPEG);
                }


                iStadium = 10;
                frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Generating") + " [" + Path.GetFileName(picItem.sFileNameWithFullPath) + "] -> [" + Path.GetFileName(sFileNameHTML) + "]");

                iStadium = 11;
                // 20 pixels are added to leave room for the cell padding of 4 around the picture.
                // With 640 the table is 660 wide.
                int iTableWidth = iOptimalWidth + 20;
                // The table is centered and borderless, with cell padding of 4 to match the 20
                // pixels added above.
                writer.WriteLine("<table border=\"0\" cellspacing=\"0\" cellpadding=\"4\" align=\"center\" width=\"" + iTableWidth.ToString() + "\">");
                // The column count grows with image width so the thumbnail strip fills the row: 7,
                // 8, 10 or 16. When the arrow cells are off, the count drops by 2, because
                // ThumbnailsRow reserves two of the columns for them whenever they are on.
                int iNumColumns = 7;
                if (this.cmbImageSize.SelectedIndex == 1) { iNumColumns = 8; }
                else if (this.cmbImageSize.SelectedIndex == 2) { iNumColumns = 10; }
                else if (this.cmbImageSize.SelectedIndex == 3) { iNumColumns = 16; }
                if (!this.chkEnlargeThumbsByNavigationArrows.Checked) { iNumColumns -= 2; }
                writer.Write(" ");
                // The col list declares the column count. Every row below must fill it, either
                // with one cell spanning iNumColumns or with the thumbnail row's cell count.
                for (int i = 0; i < iNumColumns; i++)
                {
                    writer.Write("<col />");
                }
                writer.WriteLine();
                writer.WriteLine(" <tbody>");

                iStadium = 12;
                // The bar above the picture. It writes nothing when cmbBarWithArrowsAlign is 2 or
                // 3.
                this.GenerateWebPages_NavigationBox(writer, iPageNumberCurrent, iNumPagesTotal, true, iNumColumns);

                iStadium = 13;
                // The upper box, decoded from cmbBoxAbovePictureContains. Index 0 writes nothing.
                this.GenerateWebPages_BoxAboveAndUnder(picItem, writer, true, iNumColumns, iPageNumberCurrent, iNumPagesTotal);

                iStadium = 14;
                // The picture row. For click actions 1 to 8 it also creates an extra file in the
                // output folder.
                this.GenerateWebPages_WriteImage(picItem, writer, sFileNameJPEG, sFolderName, iNumColumns);

                iStadium = 15;
                // The lower box, decoded from cmbBoxUnderPictureContains with the same content
                // choices.
                this.GenerateWebPages_BoxAboveAndUnder(picItem, writer, false, iNumColumns, iPageNumberCurrent, iNumPagesTotal);

                iStadium = 16;
                // The bar under the picture. It writes nothing when cmbBarWithArrowsAlign is 1 or
                // 3.
                this.GenerateWebPages_NavigationBox(writer, iPageNumberCurrent, iNumPagesTotal, false, iNumColumns);

                iStadium = 90;
                writer.WriteLine("</tbody></table>");

                iStadium = 99;
                return true;
            }
            catch (Exception ex)
            {
                // After an exception, part of the table may already be in the writer. The caller
                // still writes the end text and closes the page before stopping the run.
                frmMain.GetInstance().ShowExceptionMessage("ERROR UCOnePictureOnePageGallery.GenerateWebPages_OnePageFile_TableWithImages Stadium=" + iStadium.ToString(), ex);
            }
            return false;
        }

        /// <summary>
        /// Writes the &lt;&lt;, &lt;, n/total, &gt;, &gt;&gt; bar as one row spanning all columns.
        /// Selection 3 means never, 2 means bottom only and 1 means top only, in the order of the
        /// combo box items.
        /// </summary>
        void GenerateWebPages_NavigationBox(StreamWriter writer, int iPageNumberCurrent, int iPageNumberTotal, bool bIsTopOfPage, int iNumColumns)
        {
            // Index 0 passes all three tests and writes both bars, while index 3 stops both calls
            // here.
            if (this.cmbBarWithArrowsAlign.SelectedIndex == 3)
                return;

            if (bIsTopOfPage && this.cmbBarWithArrowsAlign.SelectedIndex == 2)
                return; //Dont wanted on top of page

            if (!bIsTopOfPage && this.cmbBarWithArrowsAlign.SelectedIndex == 1)
                return; //Dont wanted on bootom of page

            // The outer cell spans all iNumColumns, so the bar takes one full row of the page
            // table.
            writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(this.btnColorBarWithArrows.BackColor) + "\">");
            writer.WriteLine("   <table border=\"0\" align=\"center\" style=\"width: 100%\">");
            // The inner table has its own five columns, one for each cell written below, whatever
            // iNumColumns is.
            writer.WriteLine("    <col /><col /><col /><col /><col />");
            writer.WriteLine("    <tbody>");
            writer.WriteLine("    <tr bgcolor=\"" + frmMain.GetColorHtml(this.btnColorBarWithArrows.BackColor) + "\">");

            // << always points to index.htm, the first page. On page 1 the arrows are written as
            // plain text without links, so the bar keeps the same layout on every page.
            if (iPageNumberCurrent > 1)
            {
                // On page 1 the first-page arrow is plain text.
                writer.WriteLine("         <td width=\"8%\"><A href=\"index.htm\">&lt;&lt;</A></td>");
            }
            else
            {
                writer.WriteLine("         <td width=\"8%\">&lt;&lt;</td>");
            }
            if (iPageNumberCurrent > 1)
            {
                string sPageName = "index.htm";
                // The previous page is page 1 exactly when current - 1 == 1, and then it must be
                // index.htm. From page 3 the link becomes index0002.htm.
                if ((iPageNumberCurrent - 1) > 1)
                {
                    sPageName = "index" + (iPageNumberCurrent - 1).ToString("D4") + ".htm";
                }
                writer.WriteLine("         <td width=\"8%\"><A href=\"" + sPageName + "\">&lt;</A></td>");
            }
            else
            {
                writer.WriteLine("         <td width=\"8%\">&lt;</td>");
            }
            // The middle cell shows the position, for example 3/10.
            writer.WriteLine("         <td align=\"center\">" + iPageNumberCurrent + "/" + iPageNumberTotal + "</td>");
            if (iPageNumberCurrent < iPageNumberTotal)
            {
                // Page 4 of 10 links forward to index0005.htm.
                string sPageName = "index" + (iPageNumberCurrent + 1).ToString("D4") + ".htm";
                writer.WriteLine("         <td width=\"8%\"><A href=\"" + sPageName + "\">&gt;</A></td>");
            }
            else
            {
                writer.WriteLine("         <td width=\"8%\">&gt;</td>");
            }
            if (iPageNumberCurrent < iPageNumberTotal)
            {
                // >> points to the last page by its numbered name. With a single page this branch
                // is never reached, so index0001.htm is never referenced.
                writer.WriteLine("         <td width=\"8%\"><A href=\"index" + iPageNumberTotal.ToString("D4") + ".htm\">&gt;&gt;</A></td>");
            }
            else
            {
                // On the last page the last-page arrow is plain text.
                writer.WriteLine("         <td width=\"8%\">&gt;&gt;</td>");
            }
            writer.WriteLine("    </tr></tbody>");
            writer.WriteLine("   </table>");
            writer.WriteLine(" </td></tr>");
        }

        /// <summary>
        /// Writes the main picture row. Click action 0 writes a bare image, 9 wraps it in the
        /// user's link with macros expanded, and 1 to 8 produce an extra file that the image links
        /// to.
        /// </summary>
        void GenerateWebPages_WriteImage(PictureListViewItem plvi, StreamWriter writer,
            string sFileNameJPEG, string sFolderName, int iNumColumns)
        {
            // One cell spanning all columns holds the picture, with its own background color.
            writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(this.btnImageBackColorDedicated.BackColor) + "\" align=\"center\" valign=\"top\">");
            if (this.cmbClickOnThumbAction.SelectedIndex == 0)
            {
                // The src is only the file name, because the pictures and the pages are in the
                // same output folder.
                writer.WriteLine("    <img src=\"" + Path.GetFileName(sFileNameJPEG) + "\" />");
            }
            else if (this.cmbClickOnThumbAction.SelectedIndex == 9)
            {
                // The link template is macro-expanded for each picture using that picture's full
                // path and info text, so each page gets its own URL.
                writer.WriteLine("    <A href=\"" + frmMain.SubstituteMacros(this.edtClickOnThumbActionLINK.Text.Trim(), plvi.sFileNameWithFullPath, this.miGalleryCouter, this.miPageCounter, plvi.sPictureInfoText) + "\"><img src=\"" + Path.GetFileName(sFileNameJPEG) + "\" /></A>");
            }
            else
            {
                // Indexes 1 to 8 come here, and so does -1 when nothing is selected. The method
                // below then takes its resize branch with the default width of 64.
                GenerateWebPages_Table_GenerateLinkAndFileOnPictureClick(sFolderName, writer, plvi, sFileNameJPEG);
            }
            writer.WriteLine("  </td></tr>");
        }

        /// <summary>
        /// For action 1 this copies the original into the output folder. For 2 to 8 it writes a
        /// resized copy named name-resize.ext. It then writes the image wrapped in a link to that
        /// file.
        /// </summary>
        private void GenerateWebPages_Table_GenerateLinkAndFileOnPictureClick(string sFolderName,
            StreamWriter writer, PictureListViewItem plvi, string sFileNameJPEG)
        {
            // Only the source file name is used for the output names; the folder is taken from
            // sFolderName.
            string sInfileName = Path.GetFileName(plvi.sFileNameWithFullPath);
            string sOutfileName = "";
            if (this.cmbClickOnThumbAction.SelectedIndex == 1)
            {
                // Index 1 keeps the original name: IMG_01.jpg is copied as IMG_01.jpg.
                sOutfileName = Path.Combine(sFolderName, sInfileName);
            }
            else
            {
                // The other indexes add -resize before the extension, so IMG_01.jpg becomes
                // IMG_01-resize.jpg.
                string sJpegNameDedicated = Path.GetFileNameWithoutExtension(sInfileName) + "-resize" + Path.GetExtension(sInfileName);
                sOutfileName = Path.Combine(sFolderName, sJpegNameDedicated);
            }

            frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Generating") + " [" + Path.GetFileName(plvi.sFileNameWithFullPath) + "] -> [" + Path.GetFileName(sOutfileName) + "]");

            // The original is copied under its own name only if nothing with that name is there
            // yet. Otherwise the else branch is taken, and it picks a unique name before copying.
            if (!File.Exists(sOutfileName) && (this.cmbClickOnThumbAction.SelectedIndex == 1))
            {
                // File.Copy without the overwrite flag; this branch runs only when the target does
                // not exist yet.
                File.Copy(plvi.sFileNameWithFullPath, sOutfileName);
            }
            else
            {
                // The unique name is built on the -resize base even for index 1, so a clashing
                // copy of IMG_01.jpg becomes IMG_01-resize-<ticks>.jpg.
                string sDedicatedFileName = Path.GetFileNameWithoutExtension(plvi.sFileNameWithFullPath) + "-resize";
                string sDedicatedExtension = Path.GetExtension(plvi.sFileNameWithFullPath);
                // Adds the current tick count until the name is free, so an existing file, for
                // example from an earlier run or from two sources sharing a file name, is never
                // overwritten.
                while (File.Exists(sOutfileName))
                {
                    sOutfileName = sDedicatedFileName + "-" + (DateTime.Now.Ticks).ToString() + sDedicatedExtension;
                    sOutfileName = Path.Combine(sFolderName, sOutfileName);
                }

                if (this.cmbClickOnThumbAction.SelectedIndex == 1)
                {
                    File.Copy(plvi.sFileNameWithFullPath, sOutfileName);
                }
                else
                {
                    // The index-to-size mapping must follow the order of the click action items: 2
                    // is 64 and 8 is 1280. Index 1 never reaches here because it is handled above.
                    int iOptimalWidth = 64;
                    if (this.cmbClickOnThumbAction.SelectedIndex == 2) { iOptimalWidth = 64; }
                    else if (this.cmbClickOnThumbAction.SelectedIndex == 3) { iOptimalWidth = 120; }
                    else if (this.cmbClickOnThumbAction.SelectedIndex == 4) { iOptimalWidth = 240; }
                    else if (this.cmbClickOnThumbAction.SelectedIndex == 5) { iOptimalWidth = 480; }
                    else if (this.cmbClickOnThumbAction.SelectedIndex == 6) { iOptimalWidth = 640; }
                    else if (this.cmbClickOnThumbAction.SelectedIndex == 7) { iOptimalWidth = 800; }
                    else if (this.cmbClickOnThumbAction.SelectedIndex == 8) { iOptimalWidth = 1280; }

                    // The source is loaded again, scaled to the chosen longer side and saved under
                    // sOutfileName, then disposed.
                    using (Image imgWriting = plvi.GetImage())
                    {
                        frmMain.ResizeAndSaveImage(imgWriting, iOptimalWidth, sOutfileName);
                    }
                }
            }

            // The link target and the picture are bare file names, since both sit next to the page
            // in sFolderName.
            writer.WriteLine("<A href=\"" + Path.GetFileName(sOutfileName) + "\"><img src=\"" + Path.GetFileName(sFileNameJPEG) + "\" /></A>");
        }

        /// <summary>
        /// Writes the box above the picture (bIsTopOfPage) or the box under it. The box content
        /// index must stay in step with the order of the 17 combo box items set in Init: 0 is
        /// nothing, 1 to 4 are single items, 5 to 9 put thumbnails first, 10 to 13 put thumbnails
        /// last, and 14 to 16 combine an item with info text.
        /// </summary>
        void GenerateWebPages_BoxAboveAndUnder(PictureListViewItem plvi, StreamWriter writer,
            bool bIsTopOfPage, int iNumColumns, int iPageNumberCurrent, int iNumPagesTotal)
        {
            // Chooses the upper or lower box setting, so one body of code serves both boxes.
            int iBoxContains = this.cmbBoxAbovePictureContains.SelectedIndex;
            if (!bIsTopOfPage)
                iBoxContains = this.cmbBoxUnderPictureContains.SelectedIndex;
            // The box color follows the same choice as the content index.
            Color colorBoxContains = this.btnBoxAbovePictureColor.BackColor;
            if (!bIsTopOfPage)
                colorBoxContains = this.btnBoxUnderPictureColor.BackColor;

            // An index outside 0 to 16, such as -1, matches no branch below and writes nothing
            // either.
            if (iBoxContains == 0)
                return; //Nothing - will not be created

            if (iBoxContains == 1)
            {
                // Index 1 writes only the file name, without its folder.
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + Path.GetFileName(plvi.sFileNameWithFullPath) + "</td></tr>");
            }
            else if (iBoxContains == 2)
            {
                // The EXIF text is converted for HTML before the break is added. For example, 200
                // characters become the first 120, a <br /> and the remaining 80.
                string sExifDataOnly = frmMain.ReplaceForbiddenCharsToHtmlFormat(frmMain.GetExifData(plvi.sFileNameWithFullPath));
                // Long EXIF text is broken into two lines after its first 120 characters. Strings
                // of 121 or 122 characters are left unbroken.
                if (sExifDataOnly.Length > 122)
                    sExifDataOnly = sExifDataOnly.Substring(0, 120) + "<br />" + sExifDataOnly.Substring(120);
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + sExifDataOnly + "</td></tr>");
            }
            else if (iBoxContains == 3)
            {
                // Index 3 puts the file name and the EXIF text in one cell.
                string sExifAndFileNameData = frmMain.ReplaceForbiddenCharsToHtmlFormat(frmMain.GetExifData(plvi.sFileNameWithFullPath));
                if (sExifAndFileNameData.Length > 122)
                    sExifAndFileNameData = sExifAndFileNameData.Substring(0, 120) + "<br />" + sExifAndFileNameData.Substring(120);
                // The file name comes first, then a line break, then the EXIF text.
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + Path.GetFileName(plvi.sFileNameWithFullPath) + "<br />" + sExifAndFileNameData + "</td></tr>");
            }
            else if (iBoxContains == 4)
            {
                // The info text goes through the macros with the picture's full path. The same
                // info text is also passed as the last argument.
                string sInfoText = frmMain.SubstituteMacros(plvi.sPictureInfoText, plvi.sFileNameWithFullPath, this.miGalleryCouter, this.miPageCounter, plvi.sPictureInfoText);
                // The substitute text is used only when the picture's own info text expands to
                // empty and the checkbox is on. Otherwise an empty cell is written.
                if (sInfoText.Length < 1 && this.chkWritePictureInfoText.Checked)
                {
                    sInfoText = frmMain.SubstituteMacros(this.edtSubstituteInfoText.Text, plvi.sFileNameWithFullPath, this.miGalleryCouter, this.miPageCounter, plvi.sPictureInfoText);
                }
                // The cell is written even when the text is still empty.
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + sInfoText + "</td></tr>");
            }
            else if (iBoxContains == 5)
            {
                // Index 5 writes only the thumbnail strip.
                this.GenerateWebPages_ThumbnailsRow(plvi, writer, iNumColumns, colorBoxContains, iPageNumberCurrent, iNumPagesTotal);
            }
            else if (iBoxContains == 6)
            {
                this.GenerateWebPages_ThumbnailsRow(plvi, writer, iNumColumns, colorBoxContains, iPageNumberCurrent, iNumPagesTotal);
                // Index 6: the thumbnail strip, then a row with the file name.
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + Path.GetFileName(plvi.sFileNameWithFullPath) + "</td></tr>");
            }
            else if (iBoxContains == 7)
            {
                // Index 7: the thumbnail strip, then a row with the EXIF text.
                this.GenerateWebPages_ThumbnailsRow(plvi, writer, iNumColumns, colorBoxContains, iPageNumberCurrent, iNumPagesTotal);
                string sExif = frmMain.ReplaceForbiddenCharsToHtmlFormat(frmMain.GetExifData(plvi.sFileNameWithFullPath));
                if (sExif.Length > 122)
                    sExif = sExif.Substring(0, 120) + "<br />" + sExif.Substring(120);
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + sExif + "</td></tr>");
            }
            else if (iBoxContains == 8)
            {
                // Index 8: the thumbnail strip, then the file name and EXIF in one row.
                this.GenerateWebPages_ThumbnailsRow(plvi, writer, iNumColumns, colorBoxContains, iPageNumberCurrent, iNumPagesTotal);
                string sExifAndFileNameData = frmMain.ReplaceForbiddenCharsToHtmlFormat(frmMain.GetExifData(plvi.sFileNameWithFullPath));
                if (sExifAndFileNameData.Length > 122)
                    sExifAndFileNameData = sExifAndFileNameData.Substring(0, 120) + "<br />" + sExifAndFileNameData.Substring(120);
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + Path.GetFileName(plvi.sFileNameWithFullPath) + "<br />" + sExifAndFileNameData + "</td></tr>");
            }
            else if (iBoxContains == 9)
            {
                // Index 9: the thumbnail strip, then the info text or its substitute.
                this.GenerateWebPages_ThumbnailsRow(plvi, writer, iNumColumns, colorBoxContains, iPageNumberCurrent, iNumPagesTotal);
                string sInfoText = frmMain.SubstituteMacros(plvi.sPictureInfoText, plvi.sFileNameWithFullPath, this.miGalleryCouter, this.miPageCounter, plvi.sPictureInfoText);
                if (sInfoText.Length < 1 && this.chkWritePictureInfoText.Checked)
                {
                    sInfoText = frmMain.SubstituteMacros(this.edtSubstituteInfoText.Text, plvi.sFileNameWithFullPath, this.miGalleryCouter, this.miPageCounter, plvi.sPictureInfoText);
                }
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + sInfoText + "</td></tr>");
            }
            else if (iBoxContains == 10)
            {
                // Index 10 reverses index 6: the file name row first, then the strip.
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + Path.GetFileName(plvi.sFileNameWithFullPath) + "</td></tr>");
                this.GenerateWebPages_ThumbnailsRow(plvi, writer, iNumColumns, colorBoxContains, iPageNumberCurrent, iNumPagesTotal);
            }
            else if (iBoxContains == 11)
            {
                // Index 11: EXIF row first, then the strip.
                string sExif = frmMain.ReplaceForbiddenCharsToHtmlFormat(frmMain.GetExifData(plvi.sFileNameWithFullPath));
                if (sExif.Length > 122)
                    sExif = sExif.Substring(0, 120) + "<br />" + sExif.Substring(120);
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + sExif + "</td></tr>");
                this.GenerateWebPages_ThumbnailsRow(plvi, writer, iNumColumns, colorBoxContains, iPageNumberCurrent, iNumPagesTotal);
            }
            else if (iBoxContains == 12)
            {
                // Index 12: file name and EXIF row first, then the strip.
                string sExifAndFileNameData = frmMain.ReplaceForbiddenCharsToHtmlFormat(frmMain.GetExifData(plvi.sFileNameWithFullPath));
                if (sExifAndFileNameData.Length > 122)
                    sExifAndFileNameData = sExifAndFileNameData.Substring(0, 120) + "<br />" + sExifAndFileNameData.Substring(120);
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + Path.GetFileName(plvi.sFileNameWithFullPath) + "<br />" + sExifAndFileNameData + "</td></tr>");
                this.GenerateWebPages_ThumbnailsRow(plvi, writer, iNumColumns, colorBoxContains, iPageNumberCurrent, iNumPagesTotal);
            }
            else if (iBoxContains == 13)
            {
                // Index 13: the info text row first, then the strip.
                string sInfoText = frmMain.SubstituteMacros(plvi.sPictureInfoText, plvi.sFileNameWithFullPath, this.miGalleryCouter, this.miPageCounter, plvi.sPictureInfoText);
                if (sInfoText.Length < 1 && this.chkWritePictureInfoText.Checked)
                {
                    sInfoText = frmMain.SubstituteMacros(this.edtSubstituteInfoText.Text, plvi.sFileNameWithFullPath, this.miGalleryCouter, this.miPageCounter, plvi.sPictureInfoText);
                }
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + sInfoText + "</td></tr>");
                this.GenerateWebPages_ThumbnailsRow(plvi, writer, iNumColumns, colorBoxContains, iPageNumberCurrent, iNumPagesTotal);
            }
            else if (iBoxContains == 14)
            {
                // Index 14: the file name row, then the info text row, with no thumbnails.
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + Path.GetFileName(plvi.sFileNameWithFullPath) + "</td></tr>");
                string sInfoText = frmMain.SubstituteMacros(plvi.sPictureInfoText, plvi.sFileNameWithFullPath, this.miGalleryCouter, this.miPageCounter, plvi.sPictureInfoText);
                if (sInfoText.Length < 1 && this.chkWritePictureInfoText.Checked)
                {
                    sInfoText = frmMain.SubstituteMacros(this.edtSubstituteInfoText.Text, plvi.sFileNameWithFullPath, this.miGalleryCouter, this.miPageCounter, plvi.sPictureInfoText);
                }
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + sInfoText + "</td></tr>");
            }
            else if (iBoxContains == 15)
            {
                // Index 15: the EXIF row, then the info text row.
                string sExif = frmMain.ReplaceForbiddenCharsToHtmlFormat(frmMain.GetExifData(plvi.sFileNameWithFullPath));
                if (sExif.Length > 122)
                    sExif = sExif.Substring(0, 120) + "<br />" + sExif.Substring(120);
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + sExif + "</td></tr>");
                string sInfoText = frmMain.SubstituteMacros(plvi.sPictureInfoText, plvi.sFileNameWithFullPath, this.miGalleryCouter, this.miPageCounter, plvi.sPictureInfoText);
                if (sInfoText.Length < 1 && this.chkWritePictureInfoText.Checked)
                {
                    sInfoText = frmMain.SubstituteMacros(this.edtSubstituteInfoText.Text, plvi.sFileNameWithFullPath, this.miGalleryCouter, this.miPageCounter, plvi.sPictureInfoText);
                }
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + sInfoText + "</td></tr>");
            }
            else if (iBoxContains == 16)
            {
                // Index 16: the file name and EXIF row, then the info text row.
                string sExifAndFileNameData = frmMain.ReplaceForbiddenCharsToHtmlFormat(frmMain.GetExifData(plvi.sFileNameWithFullPath));
                if (sExifAndFileNameData.Length > 122)
                    sExifAndFileNameData = sExifAndFileNameData.Substring(0, 120) + "<br />" + sExifAndFileNameData.Substring(120);
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + Path.GetFileName(plvi.sFileNameWithFullPath) + "<br />" + sExifAndFileNameData + "</td></tr>");
                string sInfoText = frmMain.SubstituteMacros(plvi.sPictureInfoText, plvi.sFileNameWithFullPath, this.miGalleryCouter, this.miPageCounter, plvi.sPictureInfoText);
                if (sInfoText.Length < 1 && this.chkWritePictureInfoText.Checked)
                {
                    sInfoText = frmMain.SubstituteMacros(this.edtSubstituteInfoText.Text, plvi.sFileNameWithFullPath, this.miGalleryCouter, this.miPageCounter, plvi.sPictureInfoText);
                }
                writer.WriteLine("  <tr><td colspan=\"" + iNumColumns + "\" style=\"background-color:" + frmMain.GetColorHtml(colorBoxContains) + "\" align=\"center\" valign=\"top\">" + sInfoText + "</td></tr>");
            }
        }

        /// <summary>
        /// Writes one table row of thumbnails centered on the current page, optionally flanked by
        /// &lt; and &gt; cells. The row must fill iNumColumns cells in total, the count declared in
        /// the table's col list.
        /// </summary>
        void GenerateWebPages_ThumbnailsRow(PictureListViewItem plvi, StreamWriter writer,
            int iNumColumns, System.Drawing.Color colorBack, int iPageNumberCurrent, int iNumPagesTotal)
        {
            // The row opened here has to end up with exactly iNumColumns cells as passed in.
            writer.WriteLine("  <tr>");

            // The left arrow cell is written only when arrows are on, and it is a link except on
            // page 1.
            if (this.chkEnlargeThumbsByNavigationArrows.Checked)
            {
                // The previous link goes to index.htm when it would point at page 1, because page
                // 1 has no numbered file name.
                if (iPageNumberCurrent > 1)
                {
                    string sPageName = "index.htm";
                    if ((iPageNumberCurrent - 1) > 1)
                    {
                        sPageName = "index" + (iPageNumberCurrent - 1).ToString("D4") + ".htm";
                    }
                    // The arrow cells are 1% wide, so the thumbnails get the rest of the row.
                    writer.WriteLine("   <td width=\"1%\" style=\"background-color:" + frmMain.GetColorHtml(colorBack) + "\"><A href=\"" + sPageName + "\"><h2>&lt;</h2></A></td>");
                }
                else
                {
                    writer.WriteLine("   <td width=\"1%\" style=\"background-color:" + frmMain.GetColorHtml(colorBack) + "\"><h2>&lt;</h2></td>");
                }
            }

            // The two arrow cells take two of the iNumColumns slots, so fewer thumbnails fit. With
            // 480-pixel images and arrows on there are 7 columns: 1 arrow, 5 thumbs, 1 arrow.
            if (this.chkEnlargeThumbsByNavigationArrows.Checked)
                iNumColumns -= 2;

            // One slot per thumbnail cell. The caller has already removed 2 columns when arrows
            // are off, and 2 are removed here when they are on, so there are 5, 6, 8 or 14 slots
            // for the four image sizes either way.
            int[] iPageNumersReferences = new int[iNumColumns];
            for (int i = 0; i < iNumColumns; i++)
            {
                // int.MaxValue marks an empty slot, which ThumbLink writes as a blank cell.
                iPageNumersReferences[i] = int.MaxValue;
            }

            // Window start when centered. With 5 slots the half is 2, so page 10 of 30 shows pages
            // 8 to 12.
            int iColHalfNumSubst = iNumColumns / 2;
            // Near the start, or when there are fewer pages than slots, the window begins at page
            // 1. With 3 pages and 5 slots it shows 1, 2, 3, and the two slots left over stay at
            // int.MaxValue and become blanks.
            if (iNumPagesTotal < iNumColumns || (iPageNumberCurrent - iColHalfNumSubst) < 1)
            {
                // For example, with 30 pages, 5 slots and page 2, 2 minus 2 is 0, so the strip
                // shows pages 1 to 5.
                for (int i = 0; i < iNumColumns; i++)
                {
                    int iCalcIndex = i + 1;
                    // Stops once the pages run out, so the remaining slots keep int.MaxValue.
                    if (iCalcIndex > iNumPagesTotal)
                        break;
                    else
                        iPageNumersReferences[i] = iCalcIndex;
                }
            }
            else if ((iPageNumberCurrent + iColHalfNumSubst) > iNumPagesTotal)
            {
                // iFrom can only be below 1 if there are fewer pages than slots, and that case is
                // taken by the first branch, so in practice the loop always fills every slot.
                int iFrom = iNumPagesTotal + 1 - iNumColumns;
                // For example, with 30 pages, 5 slots and page 29, 29 plus 2 is 31, above 30, so
                // iFrom is 26 and the strip shows 26 to 30, with 29 fourth.
                for (int i = 0; i < iNumColumns; i++)
                {
                    if (iFrom < 0)
                        break;
                    else
                        iPageNumersReferences[i] = iFrom;
                    iFrom++;
                }
            }
            else
            {
                // Centered case: both page - half and page + half lie within 1..total, so every
                // slot holds a real page.
                int iCalcIndex = iPageNumberCurrent - iColHalfNumSubst;
                // With an even slot count the window leans right: 6 slots give a half of 3, so
                // page 10 of 30 shows 7 to 12. With as many pages as slots, such as page 3 of 5,
                // this branch shows 1 to 5.
                for (int i = 0; i < iNumColumns; i++)
                {
                    iPageNumersReferences[i] = iCalcIndex;
                    iCalcIndex++;
                }
            }
            // Each slot becomes one cell: blank, active or linked.
            for (int i = 0; i < iNumColumns; i++)
            {
                this.GenerateWebPages_ThumbnailsRow_ThumbLink(writer, colorBack, iNumPagesTotal, iPageNumberCurrent, iPageNumersReferences[i]);
            }

            if (this.chkEnlargeThumbsByNavigationArrows.Checked)
            {
                // There is no > link on the last page. Next-page names are always numbered,
                // because the next page is at least page 2.
                if (iPageNumberCurrent < iNumPagesTotal)
                {
                    // The right arrow links to the next page and is plain text on the last page.
                    string sPageName = "index" + (iPageNumberCurrent + 1).ToString("D4") + ".htm";
                    writer.WriteLine("   <td width=\"1%\" align=\"right\" style=\"background-color:" + frmMain.GetColorHtml(colorBack) + "\"><A href=\"" + sPageName + "\"><h2>&gt;</h2></A></td>");
                }
                else
                {
                    writer.WriteLine("   <td width=\"1%\" align=\"right\" style=\"background-color:" + frmMain.GetColorHtml(colorBack) + "\"><h2>&gt;</h2></td>");
                }
            }

            // Closes the row after the thumbnails and the optional right arrow.
            writer.WriteLine("  </tr>");
        }

        /// <summary>
        /// Writes one cell of the thumbnail strip. The thumbnail file is th plus the page number in
        /// four digits, matching the names GenerateWebPages writes after all pages are done.
        /// </summary>
        private void GenerateWebPages_ThumbnailsRow_ThumbLink(StreamWriter writer,
            Color colorBack, int iNumPagesTotal, int iPageNumberCurrent, int iHrefIndex)
        {
            // Slots left at int.MaxValue, or past the last page, become blank cells, so the
            // thumbnail row always has the same number of cells as the columns declared in the
            // table header.
            if (iHrefIndex == int.MaxValue || iHrefIndex > iNumPagesTotal)
            {
                // A blank cell keeps the box color, so the strip looks even when the gallery is
                // short.
                writer.WriteLine("   <td align=\"center\" valign=\"center\" style=\"background-color:" + frmMain.GetColorHtml(colorBack) + "\">&nbsp;</td>");
                return;
            }

            // The current page's thumbnail is drawn with the active-thumbnail color and is not a
            // link, so the strip marks where the reader is.
            if (iHrefIndex == iPageNumberCurrent)
            {
                // The current page's cell gets the active-thumbnail color instead of the box
                // color.
                writer.WriteLine("   <td align=\"center\" valign=\"center\" style=\"background-color:" + frmMain.GetColorHtml(this.btnActiveThumbBackColor.BackColor) + "\">");
            }
            else
            {
                writer.WriteLine("   <td align=\"center\" valign=\"center\" style=\"background-color:" + frmMain.GetColorHtml(colorBack) + "\">");
            }
            if (iHrefIndex == iPageNumberCurrent)
            {
                // The current page's thumbnail is shown without a link.
                writer.WriteLine("      <img src=\"th" + iHrefIndex.ToString("D4") + ".jpg\" />");
            }
            else if (iHrefIndex > 1)
            {
                // Other pages from 2 on are linked by their numbered names: th0004.jpg links to
                // index0004.htm.
                writer.WriteLine("      <A href=\"index" + iHrefIndex.ToString("D4") + ".htm\"><img src=\"th" + iHrefIndex.ToString("D4") + ".jpg\" /></A>");
            }
            else
            {
                // Page 1's thumbnail links to index.htm, because page 1 has no numbered page file.
                writer.WriteLine("      <A href=\"index.htm\"><img src=\"th" + iHrefIndex.ToString("D4") + ".jpg\" /></A>");
            }
            writer.WriteLine("   </td>");
        }

        #endregion

    }
}
