/*
 * Builds a static HTML photo gallery from the picture list and keeps this panel's settings in a
 * project file. Init first fills translated captions and default choices, and later reports how
 * many files a given photo count will produce. SaveAs writes one keyed line per setting, and
 * LoadLine reads each such line back into the same control. GenerateWebPages splits the list into
 * groups of nine and writes every index page through OneThumbPageFile, which resizes the
 * thumbnails and lays out the table with ONETHUMB and the navigation bar; only after that does it
 * write one dedicated page per picture. All settings live in the controls themselves, and two
 * counters shared by these methods feed the numbering macros: the thumbnail pass raises them once
 * per cell, and each dedicated page sets them from its own number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace OpuntiaWebGen
{
    /// <summary>
    /// Panel that writes a gallery into one folder: index pages of up to nine thumbnails
    /// (index.htm, index0002.htm, …) and one page per photo (pict0001.htm, …). Every combo box
    /// index is read by position in Init, SaveAs, LoadLine and the generators, so item order must
    /// stay the same in all of them.
    /// </summary>
    public class UCThumbPagesAndOnePictureAsOnePage : UserControl, IWebGenPanel
    {
        /// <summary>
        /// Set only by Init when the count is positive, and read only there to build the summary
        /// text. The generators count the list items directly instead.
        /// </summary>
        private int miNumPictures = 0;
        /// <summary>
        /// Thumbnails per index page. The row layout, the pict number arithmetic and the
        /// gallery-page arithmetic in the dedicated navigation bar all assume nine.
        /// </summary>
        private const int miNumThumbsOnPage = 9;
        /// <summary>
        /// Longer side in pixels of every th*.jpg thumbnail. It is also reused as the 120 px
        /// click-action size and as the EXIF break position on dedicated pages.
        /// </summary>
        private const int miThumbWightHeight = 120;              // SQUARE !!!!!!!

        /// <summary>
        /// Running thumbnail number across the whole gallery, passed to SubstituteMacros. It is
        /// reset at the start of each generation and raised only when a thumbnail cell is written.
        /// </summary>
        private int miGalleryCouter = 0;
        /// <summary>
        /// Thumbnail number within the current index page, passed to SubstituteMacros. It is reset
        /// when each index page starts.
        /// </summary>
        private int miPageCounter = 0;

        /// <summary>
        /// Creates the designer controls with their English captions, default colours and event
        /// wiring. The translated captions, rebuilt combo items and default selections come later,
        /// from Init with a count of zero or less.
        /// </summary>
        public UCThumbPagesAndOnePictureAsOnePage()
        {
            InitializeComponent();
        }

        // Called with -1 when the panel is created, then with the number of pictures
        public void Init(int iNumPhotos)
        {
            // Zero or a negative count only fills captions and combo items and sets default
            // selections. The summary text keeps its "$" and "#" placeholders until a real count
            // arrives.
            if (iNumPhotos <= 0)    // init control, not info text
            {
                #region Create Thump with Galleries

                {
                    // The raw template stays visible until Init is called with a positive count,
                    // which then fills in the placeholders.
                    edtInfoAboutGeneratedMethod.Text = LangManager.GetInstance().GetText("Will generate $ html files and # resized pictures");

                    // Each label gets a translated caption, looked up by its English text through
                    // LangManager.
                    lblPageBackColor.Text = LangManager.GetInstance().GetText("Page background color");
                    lblPageHeadText.Text = LangManager.GetInstance().GetText("Page head text");
                    lblTextUnderHead.Text = LangManager.GetInstance().GetText("Note under head");
                    lblTextEndOfPage.Text = LangManager.GetInstance().GetText("Text at the end of page");

                    // Running this branch resets the head text and the note to translated
                    // defaults, and sets every combo below back to its default index, whatever the
                    // controls held before.
                    edtPageHeadText.Text = LangManager.GetInstance().GetText("Head text");
                    edtTextUnderHead.Text = LangManager.GetInstance().GetText("Note under head");       
     
                    // Each combo is cleared and refilled, so the translated items replace the
                    // designer's English ones. The three alignment items must keep the order left,
                    // center, right, because the generators map indexes 1 and 2 to center and
                    // right and treat everything else as left.
                    cmbAlignTextHead.Items.Clear();
                    cmbAlignTextHead.Items.Add(LangManager.GetInstance().GetText("Left side"));
                    cmbAlignTextHead.Items.Add(LangManager.GetInstance().GetText("Center"));
                    cmbAlignTextHead.Items.Add(LangManager.GetInstance().GetText("Right side"));
                    // The defaults chosen here are 1 for the head text, 0 for the note and 2 for
                    // the end text. In the generators index 0 is left, 1 is center and 2 is right.
                    cmbAlignTextHead.SelectedIndex = 1;           

                    cmbAlignTextUnderHead.Items.Clear();
                    cmbAlignTextUnderHead.Items.Add(LangManager.GetInstance().GetText("Left side"));
                    cmbAlignTextUnderHead.Items.Add(LangManager.GetInstance().GetText("Center"));
                    cmbAlignTextUnderHead.Items.Add(LangManager.GetInstance().GetText("Right side"));
                    cmbAlignTextUnderHead.SelectedIndex = 0;

                    cmbAlignTextEndOfPage.Items.Clear();
                    cmbAlignTextEndOfPage.Items.Add(LangManager.GetInstance().GetText("Left side"));
                    cmbAlignTextEndOfPage.Items.Add(LangManager.GetInstance().GetText("Center"));
                    cmbAlignTextEndOfPage.Items.Add(LangManager.GetInstance().GetText("Right side"));
                    cmbAlignTextEndOfPage.SelectedIndex = 2;

                    // The arrow symbols are appended after translation, so they are the same in
                    // every language.
                    lblBarWithArrowsBackColor.Text = LangManager.GetInstance().GetText("Background color of box with") + " <<, <. >, >>";
                    lblBarWithArrowsBackColorDed.Text = LangManager.GetInstance().GetText("Background color of box with") + " <<, <. >, >>";
                    cmbBarWithArrowsAlign.Items.Clear();
                    cmbBarWithArrowsAlign.Items.Add(LangManager.GetInstance().GetText("On top and bottom of page"));
                    cmbBarWithArrowsAlign.Items.Add(LangManager.GetInstance().GetText("On top of page"));
                    cmbBarWithArrowsAlign.Items.Add(LangManager.GetInstance().GetText("On bottom of page"));
                    cmbBarWithArrowsAlign.Items.Add(LangManager.GetInstance().GetText("Will not be created/visible"));
                    // For both arrow-bar combos, index 0 puts the bar on top and bottom, 1 on top
                    // only, 2 on bottom only, and 3 leaves it out. The NavigationBox methods test
                    // these exact numbers.
                    cmbBarWithArrowsAlign.SelectedIndex = 0;
                    cmbBarWithArrowsDedicatedAlign.Items.Clear();
                    cmbBarWithArrowsDedicatedAlign.Items.Add(LangManager.GetInstance().GetText("On top and bottom of page"));
                    cmbBarWithArrowsDedicatedAlign.Items.Add(LangManager.GetInstance().GetText("On top of page"));
                    cmbBarWithArrowsDedicatedAlign.Items.Add(LangManager.GetInstance().GetText("On bottom of page"));
                    cmbBarWithArrowsDedicatedAlign.Items.Add(LangManager.GetInstance().GetText("Will not be created/visible"));
                    cmbBarWithArrowsDedicatedAlign.SelectedIndex = 0;

                    grbThumbPages.Text = " " + LangManager.GetInstance().GetText("Pages with thumbnails") + " ";    
                    lblThumbsAttributes.Text = LangManager.GetInstance().GetText("Details of each thumbnail");
                    cmbThumbDataToShow.Items.Clear();
                    cmbThumbDataToShow.Items.Add(LangManager.GetInstance().GetText("Will not be shown"));
                    cmbThumbDataToShow.Items.Add(LangManager.GetInstance().GetText("File name only"));
                    cmbThumbDataToShow.Items.Add(LangManager.GetInstance().GetText("EXIF data only"));
                    cmbThumbDataToShow.Items.Add(LangManager.GetInstance().GetText("File name and EXIF"));
                    cmbThumbDataToShow.Items.Add(LangManager.GetInstance().GetText("Info text of each picture"));
                    cmbThumbDataToShow.Items.Add(LangManager.GetInstance().GetText("Text with macros"));
                    // The order of these items fixes the meaning of the indexes in
                    // GenerateWebPages_WriteImageData_THUMB: 0 none, 1 name, 2 EXIF, 3 name and
                    // EXIF, 4 info text, 5 macro text.
                    cmbThumbDataToShow.SelectedIndex = 3;
                    // Index 0 puts the caption row above the thumbnail and index 1 puts it below.
                    // ONETHUMB tests these two numbers.
                    cmbThumbAlign.Items.Clear();
                    cmbThumbAlign.Items.Add(LangManager.GetInstance().GetText("Above thumbnail"));
                    cmbThumbAlign.Items.Add(LangManager.GetInstance().GetText("Under thumbnail"));
                    cmbThumbAlign.SelectedIndex = 0;

                    // Picture page
                    cmbImageSize.SelectedIndex = 0;

                    grbPicturePage.Text = " " + LangManager.GetInstance().GetText("Page dedicated to each picture") + " ";
                    lblDedicatedPageBckColor.Text = LangManager.GetInstance().GetText("Page background color");
                    // The image size combo is not refilled here. Its four designer items, 480,
                    // 640, 800 and 1280, are read by position in GenerateWebPages_DedicatedPage,
                    // so the default index 0 selected above gives 480-pixel pictures.
                    lblImageSize.Text = LangManager.GetInstance().GetText("Image size - longer picture side in pixels");
                    lblPageHeadTextIncluded.Text = LangManager.GetInstance().GetText("Write Page head text");
                    lblBoxAbovePicture.Text = LangManager.GetInstance().GetText("Box above image will contain");
                    lblBoxUnderPicture.Text = LangManager.GetInstance().GetText("Box under image will contain");
                    // The two box combos share the six meanings of the thumbnail caption combo,
                    // and GenerateWebPages_WriteImageData_DEDICATED reads them by index. The
                    // defaults show the file name and EXIF above the picture and write no row
                    // under it.
                    cmbBoxAbovePictureContains.Items.Clear();
                    cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("Will not be shown"));
                    cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("File name only"));
                    cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("EXIF data only"));
                    cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("File name and EXIF"));
                    cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("Info text of each picture"));
                    cmbBoxAbovePictureContains.Items.Add(LangManager.GetInstance().GetText("Text with macros"));
                    cmbBoxAbovePictureContains.SelectedIndex = 3;
                    cmbBoxUnderPictureContains.Items.Clear();
                    cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("Will not be shown"));
                    cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("File name only"));
                    cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("EXIF data only"));
                    cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("File name and EXIF"));
                    cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("Info text of each picture"));
                    cmbBoxUnderPictureContains.Items.Add(LangManager.GetInstance().GetText("Text with macros"));
                    // After Clear the selection is -1, so setting an index here is a change and
                    // raises SelectedIndexChanged. The handlers further down then update which
                    // edit boxes are enabled, just as they do when the user picks an item.
                    cmbBoxUnderPictureContains.SelectedIndex = 0;
                    lblSubstituteInfoText.Text = LangManager.GetInstance().GetText("Text if picture has no Info text");
                    edtSubstituteInfoText.Text = LangManager.GetInstance().GetText("THIS WILL BE UPDATED by professional HTML editor");

                    lblClickOnThumbOpensOriginalImage.Text = LangManager.GetInstance().GetText("Mouse click on thumbnail will");
                    // Items are added in the order tested by GenerateWebPages_DedicatedPage and
                    // GenerateWebPages_Table_GenerateLinkAndFileOnPictureClick. Index 0 shows the
                    // plain image, 1 links the original file, 2 to 8 link a resized copy, and 9
                    // links to a text built from the edit box.
                    cmbClickOnThumbAction.Items.Clear();
                    cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Do nothing"));
                    cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show original picture"));
                    // The pixel numbers put into these labels must match the sizes chosen by index
                    // in GenerateWebPages_Table_GenerateLinkAndFileOnPictureClick. Indexes 2 to 8
                    // map to 64, 120, 240, 480, 640, 800 and 1280.
                    cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "64"));
                    cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "120"));
                    cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "240"));
                    cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "480"));
                    cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "640"));
                    cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "800"));
                    cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "1280"));
                    // Index 9, the last item, is the one that enables the link edit box. It is
                    // tested as 9 in several places.
                    cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Execute http link"));
                    // Selecting index 0 raises cmbClickOnThumbAction_SelectedIndexChanged, which
                    // disables the link edit box and its two framing labels.
                    cmbClickOnThumbAction.SelectedIndex = 0;
                }
                #endregion

                // Returns before any counting, so miNumPictures and the summary text keep their
                // previous values.
                return;
            }

            miNumPictures = iNumPhotos;

            // Ceiling division of the photo count by nine. For example, 20 photos give 2 full
            // pages with 2 photos left over, so 3 index pages.
            int iPageNum = (miNumPictures / miNumThumbsOnPage);
            int iNum = iPageNum * miNumThumbsOnPage;
            iNum = miNumPictures - iNum;
            if (iNum > 0)
                iPageNum++;
            
            // The index page count is kept apart before the per-photo pages are added, because the
            // text in brackets shows both parts.
            int iNumPagesOnlyGalleryOne = iPageNum;

            // The total html file count is the index pages plus one dedicated page per photo. For
            // 20 photos this gives 3 + 20 = 23, shown as "23 (3+20)".
            iPageNum = iPageNum + miNumPictures;
            // For 9 photos this gives one index page and nine picture pages, so the text reads "10
            // (1+9)".
            string sPages = iPageNum.ToString() + " (" + iNumPagesOnlyGalleryOne + "+" + miNumPictures.ToString() + ")";
            // The resized-picture figure is the photo count alone. Thumbnails and the extra files
            // made by the click action are not added to it.
            edtInfoAboutGeneratedMethod.Text = LangManager.GetInstance().GetText("Will generate $ html files and # resized pictures").Replace("$", sPages).Replace("#", iNumPhotos.ToString()); 
        }

        /// <summary>
        /// IWebGenPanel entry point that passes the writer straight to SaveAs and returns its
        /// result.
        /// </summary>
        public bool SaveToFile(System.IO.StreamWriter writer)
        {
            return SaveAs(writer);
        }

        /// <summary>
        /// The result comes straight from LoadLine, which answers false only for a line without a
        /// key.
        /// </summary>
        public bool LoadLineFromFile(string sLine)  // true if processed
        {
            return LoadLine(sLine);
        }

        /// <summary>
        /// Nothing happens here when a project file is opened or finishes loading. This panel
        /// reacts only to the lines handed to LoadLineFromFile.
        /// </summary>
        public void OnLoadingOpuFileEvent(string sFileName, bool bLoadFinished, ref ListViewEx lstvFilesREF)     // called if user OpenOpu File
        {
        }

        /// <summary>
        /// Returns the full path of index.htm after a successful run and an empty string otherwise,
        /// as decided at the end of GenerateWebPages.
        /// </summary>
        public string GenerateWebPagesToFolder(string sFolderName, ref ListViewEx lstvFiles)
        {
            return GenerateWebPages(sFolderName, ref lstvFiles);
        }

        // ++++++++++++++++++++++ PUT NEW METHODS HERE +++++++++++++++++++++++++++++

        private void cmbClickOnThumbAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The link edit box and its surrounding labels are used only by the "Execute http
            // link" action, which is index 9.
            edtClickOnThumbActionLINK.Enabled = (cmbClickOnThumbAction.SelectedIndex == 9);
            lblClickOnThumbActionLINKl.Enabled = (cmbClickOnThumbAction.SelectedIndex == 9);
            lblClickOnThumbActionLINKr.Enabled = (cmbClickOnThumbAction.SelectedIndex == 9);
        }

        /// <summary>
        /// Runs whenever the checkbox value changes, including when LoadLine sets it from a project
        /// file.
        /// </summary>
        private void chkWritePictureInfoText_CheckedChanged(object sender, EventArgs e)
        {
            // The substitute text matters only when the box under the picture shows info text
            // (index 4) and the checkbox is ticked. This must stay in step with the test in
            // GenerateWebPages_WriteImageData_DEDICATED.
            edtSubstituteInfoText.Enabled = (cmbBoxUnderPictureContains.SelectedIndex == 4) && chkWritePictureInfoText.Checked;
            lblSubstituteInfoText.Enabled = (cmbBoxUnderPictureContains.SelectedIndex == 4) && chkWritePictureInfoText.Checked;
        }

        /// <summary>
        /// Also runs when Init or LoadLine changes the index, so the macro box follows loaded
        /// settings as well as user choices.
        /// </summary>
        private void CmbBoxAbovePictureContains_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The macro text box is used only by the "Text with macros" option, which is index 5.
            edtOnePageTextAboveImage.Enabled = (cmbBoxAbovePictureContains.SelectedIndex == 5);
        }

        /// <summary>
        /// The checkbox itself is enabled only for the info-text option, index 4. Disabling it does
        /// not clear its tick, so the saved value survives switching options.
        /// </summary>
        private void cmbBoxUnderPictureContains_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same rules apply as in chkWritePictureInfoText_CheckedChanged. Here they are
            // re-evaluated because the combo choice changed.
            chkWritePictureInfoText.Enabled = (cmbBoxUnderPictureContains.SelectedIndex == 4);
            edtSubstituteInfoText.Enabled = (cmbBoxUnderPictureContains.SelectedIndex == 4) && chkWritePictureInfoText.Checked;
            lblSubstituteInfoText.Enabled = (cmbBoxUnderPictureContains.SelectedIndex == 4) && chkWritePictureInfoText.Checked;
            edtOnePageTextUnderImage.Enabled = (cmbBoxUnderPictureContains.SelectedIndex == 5);
        }

        /// <summary>
        /// Also runs when Init or LoadLine changes the index. Neither control is cleared when it is
        /// disabled, only greyed out.
        /// </summary>
        private void cmbThumbDataToShow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The placement combo has no effect when no caption is shown (index 0). The macro box
            // is used only by index 5.
            cmbThumbAlign.Enabled = (cmbThumbDataToShow.SelectedIndex != 0); 
            edtThumbDataToShow.Enabled = (cmbThumbDataToShow.SelectedIndex == 5);
        }

        private void OnColorBottonPressed(object sender, EventArgs e)
        {
            // This handler is shared by every colour button, and the chosen colour is stored in
            // the button's own BackColor. SaveAs and the generators read it back from there.
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            if (btn == null)
                return;

            // Only RGB is passed to the dialog, so any alpha in the stored colour is not offered
            // for editing.
            colorDialog1.Color = System.Drawing.Color.FromArgb(btn.BackColor.R, btn.BackColor.G, btn.BackColor.B);
            // Cancelling the dialog leaves the button colour, and so the stored setting,
            // unchanged.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                btn.BackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// Shared by the three help buttons, one in the thumbnail group and two in the
        /// dedicated-page group. All of them open the same macro help.
        /// </summary>
        private void BtnHelpExifCode_Click(object sender, EventArgs e)
        {
            frmMain.GetInstance().ShowMacroWordsHelp();
        }

        // ++++++++++++++++++++++ SUPPORTING METHODS +++++++++++++++++++++++++++++

        // ------------------------------------------------

        private bool SaveAs(System.IO.StreamWriter writer)
        {
            // Settings are written one per line as "ThumbsAndSeparate <key> <value>". The caller
            // removes the first word before handing a line to LoadLine, so every key here needs a
            // matching case there.
            if (writer == null)
                return false;

            // A remark line opens the section, ahead of the keyed settings.
            writer.WriteLine("Rem --------------------------------");
            // Colours go through frmMain.GetColorToText here and come back through
            // GetColorFromText in LoadLine, so those two conversions must stay compatible with
            // each other.
            writer.WriteLine("ThumbsAndSeparate" + " " + "BackColor" + " " + frmMain.GetColorToText(btnPageBackColor.BackColor));
            writer.WriteLine("ThumbsAndSeparate" + " " + "HeadColor" + " " + frmMain.GetColorToText(btnColorPageHeadText.BackColor));
            // Free text is written as the rest of the line. Text containing a line break would
            // split into lines that LoadLine cannot read back.
            writer.WriteLine("ThumbsAndSeparate" + " " + "HeadText" + " " + edtPageHeadText.Text);
            writer.WriteLine("ThumbsAndSeparate" + " " + "UndeColor" + " " + frmMain.GetColorToText(btnColorTextUnderHead.BackColor));
            writer.WriteLine("ThumbsAndSeparate" + " " + "UndeText" + " " + edtTextUnderHead.Text);
            writer.WriteLine("ThumbsAndSeparate" + " " + "TailColor" + " " + frmMain.GetColorToText(btnColorTextEndOfPage.BackColor));
            writer.WriteLine("ThumbsAndSeparate" + " " + "TailText" + " " + edtTextEndOfPage.Text);
            // Combo boxes are stored by index, not by caption. Reordering their items changes the
            // meaning of saved project files.
            writer.WriteLine("ThumbsAndSeparate" + " " + "HeadAlign" + " " + cmbAlignTextHead.SelectedIndex.ToString());
            writer.WriteLine("ThumbsAndSeparate" + " " + "TopAlign" + " " + cmbAlignTextUnderHead.SelectedIndex.ToString());
            writer.WriteLine("ThumbsAndSeparate" + " " + "TailAlign" + " " + cmbAlignTextEndOfPage.SelectedIndex.ToString());

            // Arrow bar settings for the index pages. The bar on the dedicated pages is stored
            // separately under the De keys further down.
            writer.WriteLine("ThumbsAndSeparate" + " " + "ArowColor" + " " + frmMain.GetColorToText(btnColorBarWithArrows.BackColor));
            writer.WriteLine("ThumbsAndSeparate" + " " + "ArowAlign" + " " + cmbBarWithArrowsAlign.SelectedIndex.ToString());

            // Thumbnail caption settings: background colour, text colour, which content is shown,
            // where it goes, and the macro text used by option 5.
            writer.WriteLine("ThumbsAndSeparate" + " " + "ThuTBColor" + " " + frmMain.GetColorToText(btnColorThumbTextBack.BackColor));
            writer.WriteLine("ThumbsAndSeparate" + " " + "ThuTTColor" + " " + frmMain.GetColorToText(btnColorThumbTEXT.BackColor));
            writer.WriteLine("ThumbsAndSeparate" + " " + "ThuWhatSh" + " " + cmbThumbDataToShow.SelectedIndex.ToString());
            writer.WriteLine("ThumbsAndSeparate" + " " + "ThuAlign" + " " + cmbThumbAlign.SelectedIndex.ToString());
            writer.WriteLine("ThumbsAndSeparate" + " " + "ThuMacro" + " " + edtThumbDataToShow.Text);

            // Keys starting with De hold the settings of the per-picture pages.
            writer.WriteLine("ThumbsAndSeparate" + " " + "DeBckColor" + " " + frmMain.GetColorToText(btnColorDedicatedPages.BackColor));
            // Written as "True" or "False" by bool.ToString. LoadLine compares these without
            // regard to case.
            writer.WriteLine("ThumbsAndSeparate" + " " + "DeHeadText" + " " + chkPageHeadTextIncluded.Checked.ToString());            
            writer.WriteLine("ThumbsAndSeparate" + " " + "DeImgSize" + " " + cmbImageSize.SelectedIndex.ToString());

            // The first colour is the background of the image row and of both caption rows. The
            // next two are the text colours of the rows above and under the picture.
            writer.WriteLine("ThumbsAndSeparate" + " " + "DeBoxIColr" + " " + frmMain.GetColorToText(btnImageBackColorDedicated.BackColor));
            writer.WriteLine("ThumbsAndSeparate" + " " + "DeBoxAColr" + " " + frmMain.GetColorToText(btnBoxAbovePictureColor.BackColor));
            writer.WriteLine("ThumbsAndSeparate" + " " + "DeBoxUColr" + " " + frmMain.GetColorToText(btnBoxUnderPictureColor.BackColor));
            writer.WriteLine("ThumbsAndSeparate" + " " + "DeBoxAWhat" + " " + cmbBoxAbovePictureContains.SelectedIndex.ToString());
            writer.WriteLine("ThumbsAndSeparate" + " " + "DeBoxUWhat" + " " + cmbBoxUnderPictureContains.SelectedIndex.ToString());
            writer.WriteLine("ThumbsAndSeparate" + " " + "DeBoxAMacr" + " " + edtOnePageTextAboveImage.Text);
            writer.WriteLine("ThumbsAndSeparate" + " " + "DeBoxUMacr" + " " + edtOnePageTextUnderImage.Text);

            writer.WriteLine("ThumbsAndSeparate" + " " + "DeArowColr" + " " + frmMain.GetColorToText(btnColorBarWithArrowsDedicated.BackColor));
            writer.WriteLine("ThumbsAndSeparate" + " " + "DeArowAlig" + " " + cmbBarWithArrowsDedicatedAlign.SelectedIndex.ToString());

            // The checkbox and the substitute text are saved even when the box under the picture
            // is not set to show info text.
            writer.WriteLine("ThumbsAndSeparate" + " " + "CheckInfo" + " " + chkWritePictureInfoText.Checked.ToString()); 
            writer.WriteLine("ThumbsAndSeparate" + " " + "SubstText" + " " + edtSubstituteInfoText.Text); 

            // The link text is saved whatever action is chosen, so it survives switching to
            // another action and back.
            writer.WriteLine("ThumbsAndSeparate" + " " + "ClickActi" + " " + cmbClickOnThumbAction.SelectedIndex.ToString()); 
            writer.WriteLine("ThumbsAndSeparate" + " " + "LinkActio" + " " + edtClickOnThumbActionLINK.Text); 
            // A blank line ends this panel's section in the project file.
            writer.WriteLine();
            
            // Reached once every line has gone to the writer. There is no try block, so a write
            // error surfaces as an exception in the caller.
            return true;
        }

        /// <summary>
        /// Sets the one control named by the line's key to the value after the first space,
        /// converting colours, numbers and true/false text as needed.
        /// </summary>
        private bool LoadLine(string sLine)
        {
            try
            {
                // A line without a space, or one starting with a space, has no key. Returning
                // false tells the caller the line was not handled.
                if (sLine.IndexOf(" ") < 1)
                    return false;

                // Keys are compared in upper case, so the mixed-case keys written by SaveAs match
                // here.
                string sOpuCodeCommand = sLine.Substring(0, sLine.IndexOf(" ")).ToUpperInvariant();
                // The value is trimmed, so any leading or trailing spaces saved in a text field
                // are lost on reload.
                string sPar = sLine.Substring(sLine.IndexOf(" ") + 1).Trim();

                // Each key sets exactly one control, so the lines may arrive in any order. A key
                // that is absent from the file leaves its control at its current value.
                if (sOpuCodeCommand == "BACKCOLOR")
                {
                    // GetColorFromText turns the saved text back into a colour, which is kept in
                    // the button again.
                    btnPageBackColor.BackColor = frmMain.GetColorFromText(sPar);
                }
                else if (sOpuCodeCommand == ("HEADCOLOR"))
                {
                    btnColorPageHeadText.BackColor = frmMain.GetColorFromText(sPar);
                }
                else if (sOpuCodeCommand == ("HEADTEXT"))
                {
                    // A text value is the whole rest of the line after trimming, so spaces inside
                    // it are kept.
                    edtPageHeadText.Text = sPar;
                }
                else if (sOpuCodeCommand == ("UNDECOLOR"))
                {
                    btnColorTextUnderHead.BackColor = frmMain.GetColorFromText(sPar);
                }
                else if (sOpuCodeCommand == ("UNDETEXT"))
                {
                    edtTextUnderHead.Text = sPar;
                }
                else if (sOpuCodeCommand == ("TAILCOLOR"))
                {
                    btnColorTextEndOfPage.BackColor = frmMain.GetColorFromText(sPar);
                }
                else if (sOpuCodeCommand == ("TAILTEXT"))
                {
                    edtTextEndOfPage.Text = sPar;
                }
                else if (sOpuCodeCommand == ("HEADALIGN"))
                {
                    // int.Parse throws on a non-number, and SelectedIndex throws when the number
                    // is outside the item list. Both are swallowed by the catch below, so that one
                    // setting keeps its previous value.
                    cmbAlignTextHead.SelectedIndex = int.Parse(sPar);
                }
                else if (sOpuCodeCommand == ("TOPALIGN"))
                {
                    cmbAlignTextUnderHead.SelectedIndex = int.Parse(sPar);
                }
                else if (sOpuCodeCommand == ("TAILALIGN"))
                {
                    cmbAlignTextEndOfPage.SelectedIndex = int.Parse(sPar);
                }

                else if (sOpuCodeCommand == ("AROWCOLOR"))
                {
                    btnColorBarWithArrows.BackColor = frmMain.GetColorFromText(sPar);
                }
                else if (sOpuCodeCommand == ("AROWALIGN"))
                {
                    cmbBarWithArrowsAlign.SelectedIndex = int.Parse(sPar);
                }

                else if (sOpuCodeCommand == ("THUTBCOLOR"))
                {
                    btnColorThumbTextBack.BackColor = frmMain.GetColorFromText(sPar);
                }
                else if (sOpuCodeCommand == ("THUTTCOLOR"))
                {
                    btnColorThumbTEXT.BackColor = frmMain.GetColorFromText(sPar);
                }
                else if (sOpuCodeCommand == ("THUWHATSH"))
                {
                    // When the index changes, cmbThumbDataToShow_SelectedIndexChanged runs and
                    // enables or disables the placement combo and the macro box to match.
                    cmbThumbDataToShow.SelectedIndex = int.Parse(sPar);
                }
                else if (sOpuCodeCommand == ("THUALIGN"))
                {
                    cmbThumbAlign.SelectedIndex = int.Parse(sPar);
                }
                else if (sOpuCodeCommand == ("THUMACRO"))
                {
                    edtThumbDataToShow.Text = sPar;
                }

                else if (sOpuCodeCommand == ("DEBCKCOLOR"))
                {
                    btnColorDedicatedPages.BackColor = frmMain.GetColorFromText(sPar);
                }
                else if (sOpuCodeCommand == ("DEHEADTEXT"))
                {
                    // Any value other than TRUE, in any letter case, leaves the checkbox unticked.
                    chkPageHeadTextIncluded.Checked = (sPar.ToUpperInvariant() == "TRUE");
                }                
                else if (sOpuCodeCommand == ("DEIMGSIZE"))
                {
                    // Indexes 0 to 3 select 480, 640, 800 and 1280 pixels in
                    // GenerateWebPages_DedicatedPage.
                    cmbImageSize.SelectedIndex = int.Parse(sPar);
                }

                else if (sOpuCodeCommand == ("DEBOXICOLR"))
                {
                    btnImageBackColorDedicated.BackColor = frmMain.GetColorFromText(sPar);
                }
                else if (sOpuCodeCommand == ("DEBOXACOLR"))
                {
                    btnBoxAbovePictureColor.BackColor = frmMain.GetColorFromText(sPar);
                }
                else if (sOpuCodeCommand == ("DEBOXUCOLR"))
                {
                    btnBoxUnderPictureColor.BackColor = frmMain.GetColorFromText(sPar);
                }
                else if (sOpuCodeCommand == ("DEBOXAWHAT"))
                {
                    // Setting a box combo raises its SelectedIndexChanged handler when the index
                    // changes, which updates the enabled state of the related edit boxes and
                    // checkbox.
                    cmbBoxAbovePictureContains.SelectedIndex = int.Parse(sPar);
                }
                else if (sOpuCodeCommand == ("DEBOXUWHAT"))
                {
                    cmbBoxUnderPictureContains.SelectedIndex = int.Parse(sPar);
                }
                else if (sOpuCodeCommand == ("DEBOXAMACR"))
                {
                    edtOnePageTextAboveImage.Text = sPar;
                }
                else if (sOpuCodeCommand == ("DEBOXUMACR"))
                {
                    edtOnePageTextUnderImage.Text = sPar;
                }

                else if (sOpuCodeCommand == ("DEAROWCOLR"))
                {
                    btnColorBarWithArrowsDedicated.BackColor = frmMain.GetColorFromText(sPar);
                }
                else if (sOpuCodeCommand == ("DEAROWALIG"))
                {
                    cmbBarWithArrowsDedicatedAlign.SelectedIndex = int.Parse(sPar);
                }

                else if (sOpuCodeCommand == ("CHECKINFO"))
                {
                    // SaveAs writes DeBoxUWhat before CheckInfo. So when this assignment raises
                    // chkWritePictureInfoText_CheckedChanged, the combo already holds its loaded
                    // index, and the substitute box's enabled state is based on both loaded
                    // values.
                    chkWritePictureInfoText.Checked = (sPar.ToUpperInvariant() == "TRUE");
                }
                else if (sOpuCodeCommand == ("SUBSTTEXT"))
                {
                    edtSubstituteInfoText.Text = sPar;
                }

                else if (sOpuCodeCommand == ("CLICKACTI"))
                {
                    // Loading action 9 enables the link box through
                    // cmbClickOnThumbAction_SelectedIndexChanged. The link text itself arrives on
                    // the LINKACTIO line.
                    cmbClickOnThumbAction.SelectedIndex = int.Parse(sPar);
                }
                else if (sOpuCodeCommand == ("LINKACTIO"))
                {
                    edtClickOnThumbActionLINK.Text = sPar;
                }

                else
                {
                    // An unknown key is collected for reporting and still reported as handled.
                    frmMain.listUnsupportedOpuCommands.Add(("THUMBSANDSEPARATE" + "  " + sOpuCodeCommand + " " + sPar));
                    return true;    // fake return - simply ignore this entry and do not mark OPU file as modified
                }
            }
            catch { }

            // Also reached after a caught exception, so a line whose value could not be applied is
            // still reported as handled. A null line throws inside the try and ends here too.
            return true;
        }
      
        // ------------------------------------------------
        // Thumbs

        private string GenerateWebPages(string sFolderName, ref ListViewEx lstvFiles) // sFolderName = d:\xx\my_example
        {
            // Stays empty until a thumbnail page is written successfully. Later steps check its
            // length to decide whether to continue and what to report.
            string sIndexHtmlFileName = "";
            // The gallery counter restarts for every generation, so macro numbering begins again
            // at 1.
            miGalleryCouter = 0;
            // The page counter is reset as well, and each index page resets it again before its
            // first cell.
            miPageCounter = 0;

            // An empty list skips every step. The name then stays empty, so the status below
            // reports warnings and an empty string is returned.
            if (lstvFiles.Items.Count > 0)
            {
                #region Prepare array per page

                    // Holds one List<ListViewItem> per index page, each with up to nine items, in
                    // list order. For 20 items this gives pages of 9, 9 and 2.
                    System.Collections.ArrayList arrCollPages = new ArrayList();   // collection of collections - FOR DEDICATED PAGES !    
                    // Points at the group being filled. Later it is reused as a scratch variable
                    // for each group during generation and cleanup.
                    List<ListViewItem> oneCollection = null;

                    // Position of the item in the whole list. It is used only to find where a new
                    // group of nine begins.
                    int iIndex = 0;
                    foreach (System.Windows.Forms.ListViewItem lstv in lstvFiles.Items)
                    {
                        // Every ninth item (index 0, 9, 18, …) closes the current group and starts
                        // a new one.
                        if ((iIndex % miNumThumbsOnPage) == 0)
                        {
                            // The finished group is stored before a new one replaces it, and the
                            // count test keeps an empty group out of the page list.
                            if ((oneCollection != null) && (oneCollection.Count > 0))
                            arrCollPages.Add(oneCollection);
                            oneCollection = new List<ListViewItem>();   // collection of 9 picture items on one thumb page. All ListViewItems are grouped together
                            oneCollection.Add(lstv);
                        }
                        else
                        {
                            // The first item always opens a group, so every later item finds one
                            // here.
                            if (oneCollection != null)
                                oneCollection.Add(lstv);
                        }

                        iIndex++;
                    }

                    // oneCollection is non-null here because the list had at least one item.
                    if (oneCollection.Count > 0)
                        arrCollPages.Add(oneCollection);
                #endregion

                #region CREATE ALL THUMB PAGES
                {
                    // The group count is the total shown as n/total, and it is the target of the
                    // >> link in every index page's navigation bar.
                    int iNumPages = arrCollPages.Count;
                    // Page numbers start at 1. Page 1 becomes index.htm and later pages become
                    // index0002.htm and so on.
                    int iPageCounterBegining = 1;

                    foreach (object obj in arrCollPages)
                    {
                        // mbApplClosed is polled before each page, so generation stops soon after
                        // the application begins to close.
                        if (frmMain.mbApplClosed)       // break waiting-loop
                            break;

                            oneCollection = (List<System.Windows.Forms.ListViewItem>)obj;

                            // Each call overwrites sIndexHtmlFileName. After the loop it holds the
                            // last page written, or an empty string if a page failed.
                            sIndexHtmlFileName = GenerateWebPages_OneThumbPageFile(sFolderName, ref oneCollection, iPageCounterBegining, iNumPages, ref lstvFiles);
                            // An empty name means this page failed. The loop stops, and the
                            // dedicated pages below are skipped.
                            if (sIndexHtmlFileName.Length < 1)
                            {
                                break; //error !
                            }
                        iPageCounterBegining++;
                    }
                }
                #endregion

                #region All pictures on separate page
                {
                    // Dedicated pages are generated only if every thumbnail page succeeded.
                    if (sIndexHtmlFileName.Length > 0)
                    {
                        // The dedicated-page total is the item count. It is shown as n/total and
                        // used for the link to the last picture page.
                        int iNumPages = lstvFiles.Items.Count;
                        // Dedicated pages are numbered 1..N in the same list order used for the
                        // groups, so pictNNNN matches (page-1)*9 + position in ONETHUMB.
                        int iPageCounterBegining = 1;
                        foreach (System.Windows.Forms.ListViewItem lstv in lstvFiles.Items)
                        {
                            if (frmMain.mbApplClosed)       // break waiting-loop
                                break;

                            // The bool result is not read. A failed picture page therefore does
                            // not stop the loop, and it changes neither the returned name nor the
                            // status text.
                            GenerateWebPages_DedicatedPage(sFolderName, lstv, iPageCounterBegining, iNumPages);
                            iPageCounterBegining++;
                        }
                    }
                }
                #endregion
                // The caller always receives the first page, not the last one written.
                if (sIndexHtmlFileName.Length > 0)
                    sIndexHtmlFileName = System.IO.Path.Combine(sFolderName, "index.htm");  // index.htm  THE FIRST PAGE

                // When the application is closing, the group lists are left as they are, and the
                // method returns an empty string below.
                if (!frmMain.mbApplClosed)
                {
                    #region Delete array
                    // Only the group lists are cleared. The ListViewItems still belong to
                    // lstvFiles.
                    foreach (object obj in arrCollPages)
                    {
                        oneCollection = (List<System.Windows.Forms.ListViewItem>)obj;
                        oneCollection.Clear();
                    }
                    oneCollection = null;
                    #endregion
                }
            }

            // If the application is closing, an empty string is returned and no status text is
            // set.
            if (frmMain.mbApplClosed)
                return "";

            if (sIndexHtmlFileName.Length > 0)
                frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Page has been successfully generated"));
            else
                frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Page was generated with Warnings"));

            // Returns the full path of index.htm, or an empty string after a failure, an empty
            // list or a close.
            return sIndexHtmlFileName;
         }

        // Generate ONE thumb page
        private string GenerateWebPages_OneThumbPageFile(string sFolderName, ref List<ListViewItem> listCollection, int iPageNumberCurrent, int iNumPagesTotal, ref ListViewEx lstvFiles)    // iPageNumberCurrent = 1 if FIRST page (index.htm)
        {
            // Records which step was last reached. It is reported in the exception message to
            // locate a failure.
            int iStadium=0;
            // Writes one whole index page: header, optional head and note, the thumbnail table,
            // optional end text and tail. The full path kept here is returned on success and is
            // also passed to the table writer, which shows the file name in the status text.
            string sIndexHtmlFileName = "";// d:\xx\my_example\index.html
            bool bOK = true;
            try
            {
                // Restarts numbering within this page for the ^…^ macros.
                miPageCounter = 0;
                // Page 1 is named index.htm. Every other page is "index" plus its number padded to
                // four digits, so page 12 gives index0012.htm.
                if (iPageNumberCurrent == 1)
                    sIndexHtmlFileName = System.IO.Path.Combine(sFolderName, "index.htm");   // index.htm  THE FIRST PAGE
                else
                    sIndexHtmlFileName = System.IO.Path.Combine(sFolderName, "index" + iPageNumberCurrent.ToString("D4") + ".htm");  // index0003.htm

                iStadium = 1;
                // FileMode.Create overwrites any page left by an earlier run.
                using (System.IO.FileStream fs = new System.IO.FileStream(sIndexHtmlFileName, System.IO.FileMode.Create))
                {
                    iStadium = 2;
                    using (System.IO.StreamWriter writer = new System.IO.StreamWriter(fs))  // file where paths to images will be written
                    {
                        iStadium = 3;
                        // The title macros are expanded with an empty folder name, while the
                        // visible head below uses the folder of the first image.
                        frmMain.WriteHtmlFileHeader(writer, frmMain.SubstituteMacros(edtPageHeadText.Text.Trim(), "", miGalleryCouter, miPageCounter, ""));
                        iStadium = 4;
                        // GetColorHtml turns the colour kept in the button into the form written
                        // into the style attribute.
                        writer.WriteLine("<body style=\"background-color:" + frmMain.GetColorHtml(btnPageBackColor.BackColor) + "\">");
                        writer.WriteLine();

                        // Head of page
                        iStadium = 5;
                        // The head block is written only for non-blank head text. Its alignment
                        // comes from cmbAlignTextHead, where any index other than 1 or 2 gives
                        // left.
                        if (edtPageHeadText.Text.Trim().Length > 0)
                        {
                            iStadium = 6;
                            string sAlign = "left";

                            if (cmbAlignTextHead.SelectedIndex == 1)
                                sAlign = "center";
                            else if (cmbAlignTextHead.SelectedIndex == 2)
                                sAlign = "right";

                            writer.WriteLine("<h1 style=\"text-align:" + sAlign + ";margin-left:auto;margin-right:auto;\">");
                            // The visible head is expanded before any thumbnail of this page is
                            // written, so the page counter is 0 and the gallery counter counts the
                            // thumbnails of earlier pages. On page 2, after a full page 1, it is
                            // 9.
                            writer.WriteLine("  <span style=\"color:" + frmMain.GetColorHtml(btnColorPageHeadText.BackColor) + "\">" + frmMain.SubstituteMacros(edtPageHeadText.Text.Trim(), frmMain.GetFolderNameOfFirstImage(ref lstvFiles), miGalleryCouter, miPageCounter, "") + "</span></h1>");
                            writer.WriteLine("<p></p>");
                            writer.WriteLine();
                        }

                        iStadium = 10;
                        // The note under the head follows the same rules, with its own colour
                        // button and alignment combo.
                        if (edtTextUnderHead.Text.Trim().Length > 0)
                        {
                            iStadium = 11;
                            string sAlign = "left";

                            if (cmbAlignTextUnderHead.SelectedIndex == 1)
                                sAlign = "center";
                            else if (cmbAlignTextUnderHead.SelectedIndex == 2)
                                sAlign = "right";

                            writer.WriteLine("<p style=\"text-align: " + sAlign + "\"><font color=\"" + frmMain.GetColorHtml(btnColorTextUnderHead.BackColor) + "\">");
                            writer.WriteLine(frmMain.SubstituteMacros(edtTextUnderHead.Text.Trim(), frmMain.GetFolderNameOfFirstImage(ref lstvFiles), miGalleryCouter, miPageCounter, ""));
                            writer.WriteLine("</font></p>");

                            writer.WriteLine("<p></p>");
                            writer.WriteLine();
                        }

                        // Pictures
                        iStadium = 20;
                        // The table writer advances both counters once per thumbnail cell, which
                        // changes what the end-text macros below receive.
                        iStadium = 21;
                        // Thumbnails are resized and the table is written before the end text.
                        // Returning false marks the page as failed, but the file is still closed
                        // with its tail.
                        bOK = GenerateWebPages_OneThumbPageFile_TableWithThumbs(ref sFolderName, ref listCollection, writer, iPageNumberCurrent, iNumPagesTotal, ref sIndexHtmlFileName);

                        // End part of page
                        iStadium = 80;
                        if (edtTextEndOfPage.Text.Trim().Length > 0)
                        {
                            iStadium = 81;
                            string sAlign = "left";

                            if (cmbAlignTextEndOfPage.SelectedIndex == 1)
                                sAlign = "center";
                            else if (cmbAlignTextEndOfPage.SelectedIndex == 2)
                                sAlign = "right";

                            writer.WriteLine("<p></p>");
                            writer.WriteLine("<br />");

                            writer.WriteLine("<p style=\"text-align: " + sAlign + "\"><font color=\"" + frmMain.GetColorHtml(btnColorTextEndOfPage.BackColor) + "\">");
                            // The end text is expanded after the table, so the counters now
                            // include this page's thumbnails. For a full page 2 the gallery
                            // counter is 18 and the page counter is 9.
                            writer.WriteLine(frmMain.SubstituteMacros(edtTextEndOfPage.Text.Trim(), frmMain.GetFolderNameOfFirstImage(ref lstvFiles), miGalleryCouter, miPageCounter, ""));
                            writer.WriteLine("</font></p>");
                            writer.WriteLine("<br />");

                            writer.WriteLine("<p></p>");
                            writer.WriteLine();
                        }

                        // Last part
                        iStadium = 90;
                        // The tail closes the document that WriteHtmlFileHeader opened.
                        frmMain.WriteHtmlFileTail(writer);
                        iStadium = 97;
                    }
                    iStadium = 98;
                }
                iStadium = 99;
                // A failed table still leaves a complete html file on disk, but the caller is told
                // the page failed.
                if (!bOK)
                    return "";

                return sIndexHtmlFileName;
            }
            catch (System.Exception ex)
            {
                // Any exception while writing is reported with the last stadium reached. Whatever
                // part of the file was already written stays on disk.
                frmMain.GetInstance().ShowExceptionMessage("ERROR UCThumbPagesAndOnePictureAsOnePage.GenerateWebPages_OneThumbPageFile Stadium=" + iStadium.ToString(), ex);
            }
            // Reached only through the exception path, since both success and a failed table
            // return earlier.
            frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Error happened, page has NOT been generated"));
            return "";
        }

        /// <summary>
        /// Resizes this page's thumbnails to th&lt;page&gt;-&lt;n&gt;.jpg, then writes the table
        /// with navigation bars and up to three rows of three cells. It returns false on cancel or
        /// when nothing was resized.
        /// </summary>
        private bool GenerateWebPages_OneThumbPageFile_TableWithThumbs(ref string sFolderName, ref List<ListViewItem> listCollection, System.IO.StreamWriter writer, int iPageNumberCurrent, int iNumPagesTotal, ref string sFileNameHTML)
        {
            #region 1. Resize Pictures

            // Counts the resized thumbnails and also numbers them 1 to 9 within the page, the same
            // positions that ONETHUMB later uses for file names.
            int iCounter = 0;
            bool bHasAnyImageInfoDescription = false;

            foreach (ListViewItem lstv in listCollection)
            {
                if (frmMain.mbApplClosed)       // break waiting-loop
                    break;

                // Each item's Tag is expected to hold a PictureListViewItem. Any other Tag makes
                // the cast throw, and the catch in OneThumbPageFile reports it.
                PictureListViewItem plvi = (PictureListViewItem)lstv.Tag;
                // The name must match the img src built in ONETHUMB. Page 2, third picture gives
                // th2-3.jpg.
                string sFileNameThumbNew = "th" + iPageNumberCurrent + "-" + (iCounter + 1).ToString() + ".jpg";

                frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Generating") +" ["+ sFileNameThumbNew + "]");

                sFileNameThumbNew = System.IO.Path.Combine(sFolderName, sFileNameThumbNew);

                // The loaded image is disposed as soon as its thumbnail has been saved.
                using (Image img = plvi.GetImage())
                {
                    // Saves a copy whose longer side is 120 pixels under the thumbnail name built
                    // above.
                    frmMain.ResizeAndSaveImage(img, miThumbWightHeight, sFileNameThumbNew);
                }

                // If any picture on the page has info text, empty or short captions are padded so
                // all cells on the page get the same height.
                if (plvi.sPictureInfoText.Length > 0)
                    bHasAnyImageInfoDescription = true;

                iCounter++;
            }
            #endregion

            // Thumbnails already saved stay in the folder when generation stops here.
            if (frmMain.mbApplClosed)       // break waiting-loop
                return false;

            // No thumbnails means the application was closing during the first picture.
            if (iCounter == 0)
                return false;

            #region 2. CREATE TABLE with thumbs
            {
                frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Generating") +" [" + System.IO.Path.GetFileName(sFileNameHTML) + "]");

                // The outer table is centred. Its first and last rows are the optional navigation
                // bars, with up to three thumbnail rows between them.
                writer.WriteLine("<table border=\"0\" cellspacing=\"1\" cellpadding=\"4\" align=\"center\">");
                // Three columns because each row holds three thumbnails. The navigation bar cell
                // spans all three.
                writer.WriteLine(" <col /><col /><col />");
                writer.WriteLine(" <tbody>");

                #region top navigation bar
                GenerateWebPages_OneThumbPageFile_NavigationBox_THUMB(writer, iPageNumberCurrent, iNumPagesTotal, true);
                #endregion

                #region First line of thumbs
                // Every thumbnail row takes its background from btnColorThumbTextBack, the same
                // colour used behind the captions.
                writer.WriteLine(" <tr bgcolor=\"" + frmMain.GetColorHtml(btnColorThumbTextBack.BackColor) + "\">");
                GenerateWebPages_OneThumbPageFile_TableWithThumbs_ONETHUMB(1, iPageNumberCurrent, ref listCollection, writer, bHasAnyImageInfoDescription);
                GenerateWebPages_OneThumbPageFile_TableWithThumbs_ONETHUMB(2, iPageNumberCurrent, ref listCollection, writer, bHasAnyImageInfoDescription);
                GenerateWebPages_OneThumbPageFile_TableWithThumbs_ONETHUMB(3, iPageNumberCurrent, ref listCollection, writer, bHasAnyImageInfoDescription);
                #endregion

                #region Second line of thumbs
                // A row is opened only when there are enough pictures to start it. ONETHUMB skips
                // positions beyond the list, so a short last row has fewer cells.
                if (listCollection.Count >= 4)
                {
                    // The first row is closed only when another row follows. Otherwise the single
                    // closing tag after the last row ends it.
                    writer.WriteLine(" </tr>");
                    writer.WriteLine(" <tr bgcolor=\"" + frmMain.GetColorHtml(btnColorThumbTextBack.BackColor) + "\">");
                    GenerateWebPages_OneThumbPageFile_TableWithThumbs_ONETHUMB(4, iPageNumberCurrent, ref listCollection, writer, bHasAnyImageInfoDescription);
                    GenerateWebPages_OneThumbPageFile_TableWithThumbs_ONETHUMB(5, iPageNumberCurrent, ref listCollection, writer, bHasAnyImageInfoDescription);
                    GenerateWebPages_OneThumbPageFile_TableWithThumbs_ONETHUMB(6, iPageNumberCurrent, ref listCollection, writer, bHasAnyImageInfoDescription);
                }
                #endregion

                #region Third line of thumbs
                if (listCollection.Count >= 7)
                {
                    writer.WriteLine(" </tr>");
                    writer.WriteLine(" <tr bgcolor=\"" + frmMain.GetColorHtml(btnColorThumbTextBack.BackColor) + "\">");
                    GenerateWebPages_OneThumbPageFile_TableWithThumbs_ONETHUMB(7, iPageNumberCurrent, ref listCollection, writer, bHasAnyImageInfoDescription);
                    GenerateWebPages_OneThumbPageFile_TableWithThumbs_ONETHUMB(8, iPageNumberCurrent, ref listCollection, writer, bHasAnyImageInfoDescription);
                    GenerateWebPages_OneThumbPageFile_TableWithThumbs_ONETHUMB(9, iPageNumberCurrent, ref listCollection, writer, bHasAnyImageInfoDescription);
                }
                #endregion

                // Closes whichever thumbnail row was opened last.
                writer.WriteLine(" </tr>");

                #region bottom navigation bar
                GenerateWebPages_OneThumbPageFile_NavigationBox_THUMB(writer, iPageNumberCurrent, iNumPagesTotal, false);
                #endregion

                writer.WriteLine("</tbody></table>");
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Writes one table cell for position iThumbIndex (1..9). Nothing is written when the
        /// position is beyond the list, and the counters are then not advanced.
        /// </summary>
        private void GenerateWebPages_OneThumbPageFile_TableWithThumbs_ONETHUMB(int iThumbIndex, int iPageNumberCurrent, ref List<ListViewItem> listCollection, System.IO.StreamWriter writer, bool bHasImageInfoDescription)  // iThumbIndex = 1 ... 9
        {
            if (listCollection.Count < iThumbIndex)
                return;

            // The counters are advanced before the caption is built, so the first thumbnail sees 1
            // in both.
            miGalleryCouter++;
            // With full pages before it, page 2 position 3 gives a gallery counter of 12 and a
            // page counter of 3.
            miPageCounter++;

            // Without a caption the cell holds only the linked image. With a caption the image and
            // text are stacked in a nested one-column table.
            if (cmbThumbDataToShow.SelectedIndex == 0)
            {
                writer.WriteLine("  <td align=\"center\">");
            }
            else
            {
                writer.WriteLine("  <td align=\"center\" valign=\"top\">");
            }

            // For any caption option the cell holds a nested one-column table, with the caption
            // row above or below the image row.
            if (cmbThumbDataToShow.SelectedIndex != 0)
            {
                writer.WriteLine("   <table border=\"0\" cellspacing=\"0\" style=\"width: 100%\">");
                writer.WriteLine("     <col />");
                writer.WriteLine("     <tbody>");


                // Index 0 places the caption above the image, and index 1 places it below.
                if (cmbThumbAlign.SelectedIndex == 0)
                {
                    // The caption row is opened here, but WriteImageData_THUMB writes a cell only
                    // for non-empty text, so the row can stay empty.
                    writer.WriteLine("     <tr bgcolor=\"" + frmMain.GetColorHtml(btnColorThumbTextBack.BackColor) + "\" align=\"center\" valign=\"top\">");

                    GenerateWebPages_WriteImageData_THUMB(ref listCollection, writer, iThumbIndex, bHasImageInfoDescription);

                    writer.WriteLine("     </tr>");

                }
            }

            if (cmbThumbDataToShow.SelectedIndex != 0)
            {
                // The image sits in its own row of the nested table.
                writer.WriteLine("     <tr bgcolor=\"" + frmMain.GetColorHtml(btnColorThumbTextBack.BackColor) + "\" align=\"center\"><td>");
            }
            // Number of the dedicated page for this picture. Page 3, position 2 gives (3-1)*9 + 2
            // = 20, so pict0020.htm.
            int iId = ((iPageNumberCurrent - 1) * miNumThumbsOnPage) + iThumbIndex;
            // The link goes to this picture's dedicated page, and the image source is the
            // thumbnail named in TableWithThumbs. Both are relative to the gallery folder.
            writer.WriteLine("      <A href=\"pict" + iId.ToString("D4") + ".htm\"><img src=\"th" + iPageNumberCurrent + "-" + iThumbIndex + ".jpg" + "\" /></A>");

            if (cmbThumbDataToShow.SelectedIndex != 0)
            {
                writer.WriteLine("     </td></tr>");
            }

            if (cmbThumbDataToShow.SelectedIndex != 0)
            {
                // Index 1 of cmbThumbAlign writes the caption row after the image.
                if (cmbThumbAlign.SelectedIndex == 1)
                {
                    writer.WriteLine("     <tr bgcolor=\"" + frmMain.GetColorHtml(btnColorThumbTextBack.BackColor) + "\">");

                    GenerateWebPages_WriteImageData_THUMB(ref listCollection, writer, iThumbIndex, bHasImageInfoDescription);

                    writer.WriteLine("     </tr>");
                }
                writer.WriteLine("   </tbody></table>");
            }

            writer.WriteLine("  </td>");    // vertical line - end of <td>
        }

        /// <summary>
        /// Writes one navigation row across the three thumbnail columns, with links to the first,
        /// previous, next and last index pages and the position n/total. bIsTopOfPage together with
        /// cmbBarWithArrowsAlign decides whether this call writes anything at all.
        /// </summary>
        private void GenerateWebPages_OneThumbPageFile_NavigationBox_THUMB(System.IO.StreamWriter writer, int iPageNumberCurrent, int iNumPagesTotal, bool bIsTopOfPage)
        {
            // Index 3 hides the bar, index 2 shows it at the bottom only, and index 1 at the top
            // only.
            if (cmbBarWithArrowsAlign.SelectedIndex == 3)       // invisible
                return;
            if (bIsTopOfPage)
            {
                if (cmbBarWithArrowsAlign.SelectedIndex == 2)   //  Will be visible only at the bottom.
                    return;
            }
            else
            {
                if (cmbBarWithArrowsAlign.SelectedIndex == 1)       // only at the top.
                    return;
            }

            // colspan 3 makes the bar span the three thumbnail columns.
            writer.WriteLine("  <tr><td colspan=\"3\" style=\"background-color:" + frmMain.GetColorHtml(btnColorBarWithArrows.BackColor) + "\">");
            // A nested table holds five cells: <<, <, the position, >, >>. On page 1 the first two
            // are plain text, and on the last page the last two are, so no link points outside the
            // range of pages.
            writer.WriteLine("   <table border=\"0\" align=\"center\" style=\"width: 100%\">");
            writer.WriteLine("    <col /><col /><col /><col /><col />");
            writer.WriteLine("    <tbody>");

            writer.WriteLine("    <tr bgcolor=\"" + frmMain.GetColorHtml(btnColorBarWithArrows.BackColor) + "\">");

            // <<
            if (iPageNumberCurrent > 1)
                writer.WriteLine("         <td width=\"8%\"><A href=\"index.htm\">&lt;&lt;</A></td>");
            else
                writer.WriteLine("         <td width=\"8%\">&lt;&lt;</td>");

            // <
            if (iPageNumberCurrent > 1)
            {
                string sPrevPage = "index.htm";
                // From page 2, the previous page is page 1, which is index.htm. From page 5 it is
                // index0004.htm.
                if ((iPageNumberCurrent - 1) > 1)
                    sPrevPage = "index" + (iPageNumberCurrent - 1).ToString("D4") + ".htm";

                writer.WriteLine("         <td width=\"8%\"><A href=\"" + sPrevPage + "\">&lt;</A></td>");
            }
            else
                writer.WriteLine("         <td width=\"8%\">&lt;</td>");

            // Current page positition
            writer.WriteLine("         <td align=\"center\">" + iPageNumberCurrent + "/" + iNumPagesTotal + "</td>");

            // >
            if (iPageNumberCurrent <= (iNumPagesTotal - 1))
            {
                // The next page is always at least 2, so it always has a numbered name.
                string sNextPage = "index" + (iPageNumberCurrent + 1).ToString("D4") + ".htm";
                // On page 2 of 3 this links to index0003.htm. On page 3 the test 3 <= 2 fails, so
                // > and >> are plain text.
                writer.WriteLine("         <td width=\"8%\"><A href=\"" + sNextPage + "\">&gt;</A></td>");
            }
            else
                writer.WriteLine("         <td width=\"8%\">&gt;</td>");

            // >>
            if (iPageNumberCurrent <= (iNumPagesTotal - 1))
                writer.WriteLine("         <td width=\"8%\"><A href=\"index" + iNumPagesTotal.ToString("D4") + ".htm\">&gt;&gt;</A></td>");
            else
                writer.WriteLine("         <td width=\"8%\">&gt;&gt;</td>");

            writer.WriteLine("    </tr></tbody>");
            writer.WriteLine("   </table>");
            writer.WriteLine(" </td></tr>");
        }


        // listCollection holds up to 9 thumbs. The caller has already checked that iThumbIndex lies within it
        private void GenerateWebPages_WriteImageData_THUMB(ref List<ListViewItem> listCollection, System.IO.StreamWriter writer, int iThumbIndex, bool bHasImageInfoDescription)
        {
            // Writes the caption cell for the picture at iThumbIndex, with the content chosen by
            // cmbThumbDataToShow and shortened to fit under a 120-pixel thumbnail.
            if (cmbThumbDataToShow.SelectedIndex == 0)
                return;

            string sItemToWrite = "";
            // Positions start at 1, so position 1 reads the first item of the group.
            PictureListViewItem plvi = (PictureListViewItem)listCollection[iThumbIndex - 1].Tag;

            string sExif = "";
            // EXIF text is fetched only for indexes 2 and 3, the options that show it.
            if ((cmbThumbDataToShow.SelectedIndex == 2) || (cmbThumbDataToShow.SelectedIndex == 3))
            {
                // The EXIF text is escaped by ReplaceForbiddenCharsToHtmlFormat before any line
                // break is added, so the added tags are not altered by it.
                sExif = frmMain.ReplaceForbiddenCharsToHtmlFormat(frmMain.GetExifData(plvi.sFileNameWithFullPath));

                // Long EXIF text is broken in two: at the first comma from position 30 on (the
                // comma itself is dropped), or otherwise after 30 characters.
                if ((sExif.Length > 35))
                {
                    // For 50 characters with the first comma from position 30 found at index 34,
                    // the result is characters 0 to 33, a line break, then characters 35 to 49.
                    int iPos = sExif.IndexOf(",", 30);
                    if (iPos > 0)
                        sExif = sExif.Substring(0, iPos) + "<br />" + sExif.Substring(iPos + 1);
                    else
                        sExif = sExif.Substring(0, 30) + "<br />" + sExif.Substring(30);
                }

                // The text is cut to 100 characters once it reaches 103 or more. The cut can fall
                // inside the "<br />" added above.
                if (sExif.Length > 102)
                    sExif = sExif.Substring(0, 100);




                // A leading break puts the EXIF on its own line below the file name. Empty EXIF is
                // replaced by two padded lines, so the cell still shows two lines.
                if (sExif.Length > 0)
                    sExif = "<br />" + sExif;
                else
                    sExif = "&nbsp; <br /> &nbsp; ";
            }

            if (cmbThumbDataToShow.SelectedIndex == 1)
            {
                // Only the file name is shown, without its folder.
                sItemToWrite = System.IO.Path.GetFileName(plvi.sFileNameWithFullPath);
            }
            else if (cmbThumbDataToShow.SelectedIndex == 2)
            {
                sItemToWrite = sExif;
            }
            else if (cmbThumbDataToShow.SelectedIndex == 3)
            {
                sItemToWrite = System.IO.Path.GetFileName(plvi.sFileNameWithFullPath) + "<br />" + sExif;
            }
            else if ((cmbThumbDataToShow.SelectedIndex == 4))
            {
                // The picture's info text is itself expanded as macro text, with the picture's own
                // path and the current counters.
                sItemToWrite = frmMain.SubstituteMacros(plvi.sPictureInfoText, plvi.sFileNameWithFullPath, miGalleryCouter, miPageCounter, plvi.sPictureInfoText);

                // If other pictures on the page have info text, an empty one is padded to two
                // lines so cells line up.
                if ((sItemToWrite.Length < 1) & bHasImageInfoDescription)
                    sItemToWrite = "&nbsp; <br /> &nbsp; ";
                else if (sItemToWrite.Length > 25)
                {
                    // Text longer than 25 characters becomes two lines: the first 20 characters,
                    // then the rest. The second line is cut to 20 characters plus "..." if it is
                    // longer than 21.
                    string sPomoc = sItemToWrite.Substring(0, 20);
                    // For a 30-character text this gives the first 20 characters, a line break and
                    // the last 10. For 50 characters the remaining 30 are cut to 20 and followed
                    // by "...".
                    string sKon = sItemToWrite.Substring(20);
                    if (sKon.Length > 21)
                        sKon = sKon.Substring(0, 20) + "...";
                    sItemToWrite = sPomoc + "<br />" + sKon;
                }
                else if ((sItemToWrite.Length <= 25) & bHasImageInfoDescription)
                {
                    // Short text gets an empty second line when other pictures on the page have
                    // info text.
                    sItemToWrite = sItemToWrite + " <br /> &nbsp; ";
                }
            }
            else if ((cmbThumbDataToShow.SelectedIndex == 5))
            {
                sItemToWrite = frmMain.SubstituteMacros(edtThumbDataToShow.Text, plvi.sFileNameWithFullPath, miGalleryCouter, miPageCounter, plvi.sPictureInfoText);
            }

            // No cell is written for an empty caption.
            if (sItemToWrite.Length > 0)
            {
                // The caption sits in an h6 heading inside a font element whose colour comes from
                // btnColorThumbTEXT.
                writer.WriteLine("     <td align=\"center\" valign=\"top\"><font color=\"" + frmMain.GetColorHtml(btnColorThumbTEXT.BackColor) + "\"><h6>");
                writer.WriteLine("      " + sItemToWrite);
                writer.WriteLine("     </h6></font></td>");
            }
        }

        // Dedicated page for each picture ....................
        private bool GenerateWebPages_DedicatedPage(string sFolderName, ListViewItem lstv, int iPageNumberCurrent, int iNumPagesTotal)    // iPageNumberCurrent starts in number ONE
        {
            // Writes pictNNNN.jpg and pictNNNN.htm for one picture. The picture is saved at the
            // chosen size, then the page gets a single-column table with optional bars, caption
            // rows above and below, and the image with its click action. It returns true on
            // success, and false after a reported exception.
            int iStadium=0;
            bool bOK = true;
            try
            {
                // Zero-padded to four digits to match the names used in ONETHUMB and the
                // navigation bars. Item 15 gives pict0015.htm.
                string fullFileNameHTML = System.IO.Path.Combine(sFolderName, "pict" + iPageNumberCurrent.ToString("D4") + ".htm");    // d:\xx\my_example\pict0015.htm
                // The resized picture takes the same number as its page, so page and image names
                // stay paired.
                string fullFileNameJPEG = System.IO.Path.Combine(sFolderName, "pict" + iPageNumberCurrent.ToString("D4") + ".jpg");
                PictureListViewItem plvi = (PictureListViewItem)lstv.Tag;
                // Macros on this page get the counters the picture had in the thumbnail pass.
                miGalleryCouter = iPageNumberCurrent;
                // Picture 10 gets a gallery counter of 10 and a page counter of (9 % 9) + 1 = 1,
                // the values it had as the first thumbnail on index page 2.
                miPageCounter = (iPageNumberCurrent - 1) % miNumThumbsOnPage + 1;

                // Resize and save one picture
                frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Generating") + " [" + System.IO.Path.GetFileName(plvi.sFileNameWithFullPath) + "] -> [" + System.IO.Path.GetFileName(fullFileNameJPEG) + "]");

                // Index 0 and any unexpected index give 480.
                int iImageBiggerSize = 480;
                if (cmbImageSize.SelectedIndex == 1)
                    iImageBiggerSize = 640;
                else if (cmbImageSize.SelectedIndex == 2)
                    iImageBiggerSize = 800;
                else if (cmbImageSize.SelectedIndex == 3)
                    iImageBiggerSize = 1280;
                using (Image img = plvi.GetImage())
                {
                    // The saved copy's longer side becomes the chosen size of 480, 640, 800 or
                    // 1280 pixels.
                    frmMain.ResizeAndSaveImage(img, iImageBiggerSize, fullFileNameJPEG);
                }

                frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Generating") + " [" + System.IO.Path.GetFileName(plvi.sFileNameWithFullPath) + "] -> [" + System.IO.Path.GetFileName(fullFileNameHTML) + "]");

                //================ Create HTML files

                iStadium = 1;
                // FileMode.Create replaces a page of the same name left by an earlier run.
                using (System.IO.FileStream fs = new System.IO.FileStream(fullFileNameHTML, System.IO.FileMode.Create))
                {
                    iStadium = 2;
                    using (System.IO.StreamWriter writer = new System.IO.StreamWriter(fs))  // file where paths to images will be written
                    {

                        iStadium = 3;
                        // Here the macros get this picture's folder and its info text. The index
                        // pages pass the first image's folder and no info text instead.
                        frmMain.WriteHtmlFileHeader(writer, frmMain.SubstituteMacros(edtPageHeadText.Text.Trim(), System.IO.Path.GetDirectoryName(plvi.sFileNameWithFullPath), miGalleryCouter, miPageCounter, plvi.sPictureInfoText));
                        iStadium = 4;
                        // Picture pages use their own background colour, taken from
                        // btnColorDedicatedPages.
                        writer.WriteLine("<body style=\"background-color:" + frmMain.GetColorHtml(btnColorDedicatedPages.BackColor) + "\">");
                        writer.WriteLine();

                        // Head of page
                        iStadium = 5;
                        // Unlike index pages, the head appears only when the checkbox is ticked.
                        if ((chkPageHeadTextIncluded.Checked) && (edtPageHeadText.Text.Trim().Length > 0))
                        {
                            iStadium = 6;
                            string sAlign = "left";

                            // The alignment combo and head colour are shared with the head of the
                            // index pages.
                            if (cmbAlignTextHead.SelectedIndex == 1)
                                sAlign = "center";
                            else if (cmbAlignTextHead.SelectedIndex == 2)
                                sAlign = "right";
                           
                            iStadium = 7;
                            writer.WriteLine("<h1 style=\"text-align:" + sAlign + ";margin-left:auto;margin-right:auto;\">");
                            writer.WriteLine("  <span style=\"color:" + frmMain.GetColorHtml(btnColorPageHeadText.BackColor) + "\">" + frmMain.SubstituteMacros(edtPageHeadText.Text.Trim(), System.IO.Path.GetDirectoryName(plvi.sFileNameWithFullPath), miGalleryCouter, miPageCounter, plvi.sPictureInfoText) + "</span></h1>");
                            writer.WriteLine("<p></p>");
                            writer.WriteLine();
                        }
                        
                        iStadium = 10;
                        // The table is 20 px wider than the picture's longer side, which leaves
                        // room for the cell padding.
                        writer.WriteLine("<table border=\"0\" cellspacing=\"1\" cellpadding=\"4\" align=\"center\" width=\"" + (iImageBiggerSize + 20).ToString() + "\">");
                        writer.WriteLine(" <col />");
                        writer.WriteLine(" <tbody>");

                        #region top navigation bar
                        iStadium = 11;
                        GenerateWebPages_OneThumbPageFile_NavigationBox_DEDICATED(writer, iPageNumberCurrent, iNumPagesTotal, true);
                        #endregion

                        #region optional text above
                        iStadium = 15;
                        // The row above the picture gets btnImageBackColorDedicated as its cell
                        // background and btnBoxAbovePictureColor as its text colour.
                        GenerateWebPages_WriteImageData_DEDICATED(frmMain.GetColorHtml(btnImageBackColorDedicated.BackColor),frmMain.GetColorHtml(btnBoxAbovePictureColor.BackColor), cmbBoxAbovePictureContains.SelectedIndex,edtOnePageTextAboveImage.Text, plvi, writer);
                        #endregion

                        iStadium = 17;
                        // The image row uses the same background colour as the caption rows.
                        writer.WriteLine("  <tr bgcolor=\"" + frmMain.GetColorHtml(btnImageBackColorDedicated.BackColor) + "\">");
                        writer.WriteLine("   <td align=\"center\" valign=\"top\">");

                        // Picture itself
                        if (cmbClickOnThumbAction.SelectedIndex == 0)       // no action, just the image
                        {
                            // The image source is the bare file name, found in the same folder as
                            // the page.
                            writer.WriteLine("    <img src=\"" + System.IO.Path.GetFileName(fullFileNameJPEG) + "\" />");
                        }
                        else if(cmbClickOnThumbAction.SelectedIndex == 9)
                        {
                            // The link text is expanded with macros per picture, then passed
                            // through TranslateNationalChars before it is put into href.
                            writer.WriteLine("    <A href=\"" + frmMain.TranslateNationalChars(frmMain.SubstituteMacros(edtClickOnThumbActionLINK.Text.Trim(), plvi.sFileNameWithFullPath, miGalleryCouter, miPageCounter,plvi.sPictureInfoText)) + "\">" + "<img src=\"" + System.IO.Path.GetFileName(fullFileNameJPEG) + "\" /></A>");     
                        }
                        else
                        {
                            // Indexes 1 to 8 copy or resize a further file into the gallery folder
                            // and link the image to it.
                            GenerateWebPages_Table_GenerateLinkAndFileOnPictureClick(sFolderName, writer, plvi, fullFileNameJPEG);
                        }

                        writer.WriteLine("  </td></tr>");

                        #region optional text under
                        iStadium = 20;
                        GenerateWebPages_WriteImageData_DEDICATED(frmMain.GetColorHtml(btnImageBackColorDedicated.BackColor), frmMain.GetColorHtml(btnBoxUnderPictureColor.BackColor), cmbBoxUnderPictureContains.SelectedIndex, edtOnePageTextUnderImage.Text, plvi, writer);
                        #endregion

                        iStadium = 22;
                        // The bottom bar follows the caption row under the picture, as the last
                        // row of the table.
                        GenerateWebPages_OneThumbPageFile_NavigationBox_DEDICATED(writer, iPageNumberCurrent, iNumPagesTotal, false);
                    
                        iStadium = 23;
                        writer.WriteLine("</tbody></table>");

                        // Last part
                        iStadium = 90;
                        frmMain.WriteHtmlFileTail(writer);
                        iStadium = 97;
                    }
                    iStadium = 98;
                }
                iStadium = 99;
                // On success the status text is left for the next message to replace.
                return true;
            }
            catch (System.Exception ex)
            {
                bOK = false;
                frmMain.GetInstance().ShowExceptionMessage("ERROR UCThumbPagesAndOnePictureAsOnePage.GenerateWebPages_DedicatedPage Stadium=" + iStadium.ToString(), ex);
            }
            // Reached only after an exception.
            frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Error happened, page has NOT been generated"));
            return bOK;
        }

        /// <summary>
        /// Writes one caption row above or below the picture. iSelectedIndex uses the same 0..5
        /// meanings as the box combos, and index 0 writes no row.
        /// </summary>
        private void GenerateWebPages_WriteImageData_DEDICATED(string sColorBack, string sColorText, int iSelectedIndex, string sMacroText, PictureListViewItem plvi, System.IO.StreamWriter writer)
        {
            if (iSelectedIndex == 0)
                return;

            // Unlike the thumbnail caption, this text is not shortened. The only change is the
            // single EXIF break below.
            string sItemToWrite = "";

            string sExif = "";
            if ((iSelectedIndex == 2) || (iSelectedIndex == 3))
            {
                // The EXIF is escaped for HTML before the break is inserted.
                sExif = frmMain.ReplaceForbiddenCharsToHtmlFormat(frmMain.GetExifData(plvi.sFileNameWithFullPath));
                // EXIF longer than 122 characters is broken after 120 characters.
                if ((sExif.Length > 122))
                    sExif = sExif.Substring(0, 120) + "<br />" + sExif.Substring(120);
            }

            if (iSelectedIndex == 1)
            {
                sItemToWrite = System.IO.Path.GetFileName(plvi.sFileNameWithFullPath);
            }
            else if (iSelectedIndex == 2)
            {
                sItemToWrite = sExif;
            }
            else if (iSelectedIndex == 3)
            {
                sItemToWrite = System.IO.Path.GetFileName(plvi.sFileNameWithFullPath) + "<br />" + sExif;
            }
            else if (iSelectedIndex == 4)
            {
                // The info text is itself expanded as macro text, with this picture's path and the
                // counters set for its page.
                sItemToWrite = frmMain.SubstituteMacros(plvi.sPictureInfoText, plvi.sFileNameWithFullPath, miGalleryCouter, miPageCounter, plvi.sPictureInfoText);
                // The substitute text is used only when the picture has no info text and the
                // checkbox is ticked.
                if ((sItemToWrite.Length < 1) && chkWritePictureInfoText.Checked)
                    sItemToWrite = edtSubstituteInfoText.Text;
            }
            else if (iSelectedIndex == 5)
            {
                // sMacroText is the above or under edit box, chosen by the caller.
                sItemToWrite = frmMain.SubstituteMacros(sMacroText, plvi.sFileNameWithFullPath, miGalleryCouter, miPageCounter, plvi.sPictureInfoText);
            }

            // A row is written for every option except 0, even when the text turns out empty.
            writer.WriteLine("  <tr bgcolor=\"" + sColorBack + "\">");
            writer.WriteLine("   <td align=\"center\" valign=\"top\"><font color=\"" + sColorText + "\">");

            if (sItemToWrite.Length > 0)
            {
                writer.WriteLine("    " + sItemToWrite);
            }
            else
            {
                // A non-breaking space keeps an empty row visible.
                writer.WriteLine("   &nbsp;");
            }
            writer.WriteLine("   </font></td>"); 
            writer.WriteLine("  </tr>");
        }

        // Two navigation bars - one top, one at the end of page
        private void GenerateWebPages_OneThumbPageFile_NavigationBox_DEDICATED(System.IO.StreamWriter writer, int iPageNumberCurrent, int iNumPagesTotal, bool bIsTopOfPage)
        {
            // Writes a navigation row for picture pages. cmbBarWithArrowsDedicatedAlign has the
            // same four meanings as on the index pages, and the links go to pict0001.htm, the
            // previous and next pictures, the last picture and the index page holding this
            // picture.
            if (cmbBarWithArrowsDedicatedAlign.SelectedIndex == 3)       // invisible
                return;
            if (bIsTopOfPage)
            {
                if (cmbBarWithArrowsDedicatedAlign.SelectedIndex == 2)   //  Will be visible only at the bottom.
                    return;
            }
            else
            {
                if (cmbBarWithArrowsDedicatedAlign.SelectedIndex == 1)       // only at the top.
                    return;
            }

            // The dedicated table has a single column, so no colspan is needed.
            writer.WriteLine("  <tr><td style=\"background-color:" + frmMain.GetColorHtml(btnColorBarWithArrowsDedicated.BackColor) + "\">");
            writer.WriteLine("   <table border=\"0\" align=\"center\" style=\"width: 100%\">");
            // Six cells: <<, <, the link back to the gallery page, the position n/total, >, >>.
            writer.WriteLine("    <col /><col /><col /><col /><col /><col />");
            writer.WriteLine("    <tbody>");

            writer.WriteLine("    <tr bgcolor=\"" + frmMain.GetColorHtml(btnColorBarWithArrowsDedicated.BackColor) + "\">");

            // << FIRST
            if (iPageNumberCurrent > 1)
                writer.WriteLine("         <td width=\"8%\"><A href=\"pict0001.htm\">&lt;&lt;</A></td>");
            else
                writer.WriteLine("         <td width=\"8%\">&lt;&lt;</td>");

            // < PREV
            if (iPageNumberCurrent > 1)
            {
                // Unlike index pages, the first dedicated page has a numbered name, pict0001.htm.
                string sPrevPage = "pict0001.htm";
                // From pict0002 the previous page stays pict0001.htm, and from pict0005 it becomes
                // pict0004.htm.
                if ((iPageNumberCurrent - 1) > 1)
                    sPrevPage = "pict" + (iPageNumberCurrent - 1).ToString("D4") + ".htm";

                writer.WriteLine("         <td width=\"8%\"><A href=\"" + sPrevPage + "\">&lt;</A></td>");
            }
            else
                writer.WriteLine("         <td width=\"8%\">&lt;</td>");

            // BACK TO THE SAME PAGE IN GALLERY
            string sIDinGallery = "index.htm";
            // Index page that holds this picture. For example, pict0010 gives ((10-1)/9)+1 = 2, so
            // index0002.htm, and pict0009 gives index.htm.
            int iGalleryPage = ((iPageNumberCurrent - 1)/ miNumThumbsOnPage) + 1;
            if (iGalleryPage > 1)
                sIDinGallery = "index" + iGalleryPage.ToString("D4") + ".htm";
            // The [***] cell links back to the index page worked out above.
            writer.WriteLine("         <td align=\"right\"><A href=\"" + sIDinGallery + "\">[***] &nbsp; </A></td>");

            // Position - x / xx
            writer.WriteLine("         <td align=\"left\">&nbsp; " + iPageNumberCurrent + "/" + iNumPagesTotal + "</td>");

            // >
            if (iPageNumberCurrent <= (iNumPagesTotal - 1))
            {
                // On picture 4 of 20 this links to pict0005.htm. On the last picture, > and >> are
                // written as plain text.
                string sNextPage = "pict" + (iPageNumberCurrent + 1).ToString("D4") + ".htm";
                writer.WriteLine("         <td width=\"8%\"><A href=\"" + sNextPage + "\">&gt;</A></td>");
            }   
            else
                writer.WriteLine("         <td width=\"8%\">&gt;</td>");

            // >>
            if (iPageNumberCurrent <= (iNumPagesTotal - 1))
                writer.WriteLine("         <td width=\"8%\"><A href=\"pict" + iNumPagesTotal.ToString("D4")+ ".htm\">&gt;&gt;</A></td>");
            else
                writer.WriteLine("         <td width=\"8%\">&gt;&gt;</td>");

            writer.WriteLine("    </tr></tbody>");
            writer.WriteLine("   </table>");
            writer.WriteLine(" </td></tr>");
        }

        // Export of resized/unresized pictuer and link
        private void GenerateWebPages_Table_GenerateLinkAndFileOnPictureClick(string sFolderName, System.IO.StreamWriter writer, PictureListViewItem plvi, string sFileNameJPEG)    // sFolderName = d:\xx\my_example
        {
            // Simply copy picture OR resize picture and copy it to gallery folder
            string sOriginalFileName = System.IO.Path.GetFileName(plvi.sFileNameWithFullPath);
            // Creates the file opened by a click on the picture and writes the linked image. Index
            // 1 copies the original, indexes 2 to 8 save a resized copy, and the link uses the new
            // file's bare name.
            string sFileNameToLinkFrom = "";

            // Index 1 first tries the original's own name inside the gallery folder.
            if (cmbClickOnThumbAction.SelectedIndex == 1)
            {
                sFileNameToLinkFrom = System.IO.Path.Combine(sFolderName, sOriginalFileName);
            }
            else
            {
                // Other indexes use the name with -resize before the extension, so a.jpg becomes
                // a-resize.jpg.
                string newname = System.IO.Path.GetFileNameWithoutExtension(sOriginalFileName) + "-resize" + System.IO.Path.GetExtension(sOriginalFileName);
                sFileNameToLinkFrom = System.IO.Path.Combine(sFolderName, newname);
            }

            frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Generating") + " [" + System.IO.Path.GetFileName(plvi.sFileNameWithFullPath) + "] -> [" + System.IO.Path.GetFileName(sFileNameToLinkFrom) + "]");

            // The original is copied under its own name only when no file of that name is in the
            // folder yet. If one exists, the code below picks a new name.
            if ((!System.IO.File.Exists(sFileNameToLinkFrom)) && (cmbClickOnThumbAction.SelectedIndex == 1))    // to be opened - Project folder
            {
                // The original is copied unchanged, without resizing.
                System.IO.File.Copy(plvi.sFileNameWithFullPath, sFileNameToLinkFrom);  
            }
            else    // resize and copy
            {
                // if exists several identical names - we always create NEW DISTINCT new file - containing date
                string sOriginalWithoutExt = System.IO.Path.GetFileNameWithoutExtension(plvi.sFileNameWithFullPath) + "-resize";
                string sExt = System.IO.Path.GetExtension(plvi.sFileNameWithFullPath);
                // Any existing file gets a new name with the current tick count added, so earlier
                // files are never overwritten. Pictures sharing a file name each get their own
                // copy.
                while (System.IO.File.Exists(sFileNameToLinkFrom))
                {
                    // Each pass tries the -resize base name plus the current tick count, so a.jpg
                    // can become a-resize-<ticks>.jpg. This also applies to index 1 when the plain
                    // name was already taken.
                    sFileNameToLinkFrom = sOriginalWithoutExt + "-" + System.DateTime.Now.Ticks + sExt;   // make contain date
                    sFileNameToLinkFrom = System.IO.Path.Combine(sFolderName, sFileNameToLinkFrom);
                }

                // Index 1 reaches here only when its plain name was taken, and it still copies the
                // unchanged original under the new name.
                if (cmbClickOnThumbAction.SelectedIndex == 1)   // cmbClickOnThumbAction
                {
                    // The copied picture is linked from main web-gallery and opened while click
                    System.IO.File.Copy(plvi.sFileNameWithFullPath, sFileNameToLinkFrom);
                }
                else
                {
              
                    // Index 2 and any unmatched index give 64.
                    int iNewBiggerSize = 64;
                    // Index 3 takes the thumbnail size constant, 120. The other sizes are written
                    // out as numbers that match the captions added in Init.
                    if (cmbClickOnThumbAction.SelectedIndex == 2)
                        iNewBiggerSize = 64;
                    else if (cmbClickOnThumbAction.SelectedIndex == 3)
                        iNewBiggerSize = miThumbWightHeight;
                    else if (cmbClickOnThumbAction.SelectedIndex == 4)
                        iNewBiggerSize = 240;
                    else if (cmbClickOnThumbAction.SelectedIndex == 5)
                        iNewBiggerSize = 480;
                    else if (cmbClickOnThumbAction.SelectedIndex == 6)
                        iNewBiggerSize = 640;
                    else if (cmbClickOnThumbAction.SelectedIndex == 7)
                        iNewBiggerSize = 800;
                    else if (cmbClickOnThumbAction.SelectedIndex == 8)
                        iNewBiggerSize = 1280; 

                    using (Image img = plvi.GetImage())
                    {
                        // The resized copy is saved under the free name found above.
                        frmMain.ResizeAndSaveImage(img, iNewBiggerSize, sFileNameToLinkFrom);
                    }
                }
            }

            // Both links are relative file names, so the gallery folder can be moved as a whole.
            writer.WriteLine("<A href=\"" + System.IO.Path.GetFileName(sFileNameToLinkFrom) + "\">" + "<img src=\"" + System.IO.Path.GetFileName(sFileNameJPEG) + "\" /></A>");     
        }

        // +++++++++++++++++++ FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM FORM

        #region Empty Windows form code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases components created by the designer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container. The child controls are disposed by base.Dispose as
            // part of the control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout. It creates every control, sets English captions, default colours and
        /// items, and wires the handlers. Init later replaces most captions and combo items with
        /// translated ones, while cmbImageSize keeps the items set here. The edit boxes tied to the
        /// macro, substitute and link options start disabled until their handlers enable them.
        /// </summary>
        private void InitializeComponent()
        {
            this.edtInfoAboutGeneratedMethod = new System.Windows.Forms.TextBox();
            this.grbThumbPages = new System.Windows.Forms.GroupBox();
            this.btnHelpExifCode = new System.Windows.Forms.Button();
            this.cmbBarWithArrowsAlign = new System.Windows.Forms.ComboBox();
            this.btnColorBarWithArrows = new System.Windows.Forms.Button();
            this.lblBarWithArrowsBackColor = new System.Windows.Forms.Label();
            this.btnColorThumbTEXT = new System.Windows.Forms.Button();
            this.cmbThumbDataToShow = new System.Windows.Forms.ComboBox();
            this.cmbThumbAlign = new System.Windows.Forms.ComboBox();
            this.btnColorThumbTextBack = new System.Windows.Forms.Button();
            this.lblThumbsAttributes = new System.Windows.Forms.Label();
            this.cmbAlignTextEndOfPage = new System.Windows.Forms.ComboBox();
            this.cmbAlignTextUnderHead = new System.Windows.Forms.ComboBox();
            this.cmbAlignTextHead = new System.Windows.Forms.ComboBox();
            this.btnColorTextEndOfPage = new System.Windows.Forms.Button();
            this.edtTextEndOfPage = new System.Windows.Forms.TextBox();
            this.lblTextEndOfPage = new System.Windows.Forms.Label();
            this.btnColorTextUnderHead = new System.Windows.Forms.Button();
            this.btnColorPageHeadText = new System.Windows.Forms.Button();
            this.edtTextUnderHead = new System.Windows.Forms.TextBox();
            this.lblTextUnderHead = new System.Windows.Forms.Label();
            this.edtPageHeadText = new System.Windows.Forms.TextBox();
            this.lblPageHeadText = new System.Windows.Forms.Label();
            this.btnPageBackColor = new System.Windows.Forms.Button();
            this.lblPageBackColor = new System.Windows.Forms.Label();
            this.grbPicturePage = new System.Windows.Forms.GroupBox();
            this.edtOnePageTextUnderImage = new System.Windows.Forms.TextBox();
            this.edtOnePageTextAboveImage = new System.Windows.Forms.TextBox();
            this.btnHelpExifCodeEx2 = new System.Windows.Forms.Button();
            this.btnHelpExifCodeEx1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkPageHeadTextIncluded = new System.Windows.Forms.CheckBox();
            this.lblPageHeadTextIncluded = new System.Windows.Forms.Label();
            this.btnImageBackColorDedicated = new System.Windows.Forms.Button();
            this.cmbBarWithArrowsDedicatedAlign = new System.Windows.Forms.ComboBox();
            this.btnColorBarWithArrowsDedicated = new System.Windows.Forms.Button();
            this.lblBarWithArrowsBackColorDed = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblClickOnThumbActionLINKr = new System.Windows.Forms.Label();
            this.lblClickOnThumbActionLINKl = new System.Windows.Forms.Label();
            this.edtClickOnThumbActionLINK = new System.Windows.Forms.TextBox();
            this.cmbClickOnThumbAction = new System.Windows.Forms.ComboBox();
            this.lblClickOnThumbOpensOriginalImage = new System.Windows.Forms.Label();
            this.chkWritePictureInfoText = new System.Windows.Forms.CheckBox();
            this.edtSubstituteInfoText = new System.Windows.Forms.TextBox();
            this.lblSubstituteInfoText = new System.Windows.Forms.Label();
            this.cmbBoxUnderPictureContains = new System.Windows.Forms.ComboBox();
            this.btnBoxUnderPictureColor = new System.Windows.Forms.Button();
            this.lblBoxUnderPicture = new System.Windows.Forms.Label();
            this.cmbBoxAbovePictureContains = new System.Windows.Forms.ComboBox();
            this.btnBoxAbovePictureColor = new System.Windows.Forms.Button();
            this.lblBoxAbovePicture = new System.Windows.Forms.Label();
            this.cmbImageSize = new System.Windows.Forms.ComboBox();
            this.lblImageSize = new System.Windows.Forms.Label();
            this.btnColorDedicatedPages = new System.Windows.Forms.Button();
            this.lblDedicatedPageBckColor = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.edtThumbDataToShow = new System.Windows.Forms.TextBox();
            this.grbThumbPages.SuspendLayout();
            this.grbPicturePage.SuspendLayout();
            this.SuspendLayout();
            // 
            // edtInfoAboutGeneratedMethod
            // 
            this.edtInfoAboutGeneratedMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtInfoAboutGeneratedMethod.ForeColor = System.Drawing.Color.Blue;
            this.edtInfoAboutGeneratedMethod.Location = new System.Drawing.Point(5, 3);
            this.edtInfoAboutGeneratedMethod.Name = "edtInfoAboutGeneratedMethod";
            this.edtInfoAboutGeneratedMethod.ReadOnly = true;
            this.edtInfoAboutGeneratedMethod.Size = new System.Drawing.Size(622, 20);
            this.edtInfoAboutGeneratedMethod.TabIndex = 13;
            this.edtInfoAboutGeneratedMethod.Text = "Will generate $ html files and # resized pictures";
            // 
            // grbThumbPages
            // 
            this.grbThumbPages.Controls.Add(this.edtThumbDataToShow);
            this.grbThumbPages.Controls.Add(this.btnHelpExifCode);
            this.grbThumbPages.Controls.Add(this.cmbBarWithArrowsAlign);
            this.grbThumbPages.Controls.Add(this.btnColorBarWithArrows);
            this.grbThumbPages.Controls.Add(this.lblBarWithArrowsBackColor);
            this.grbThumbPages.Controls.Add(this.btnColorThumbTEXT);
            this.grbThumbPages.Controls.Add(this.cmbThumbDataToShow);
            this.grbThumbPages.Controls.Add(this.cmbThumbAlign);
            this.grbThumbPages.Controls.Add(this.btnColorThumbTextBack);
            this.grbThumbPages.Controls.Add(this.lblThumbsAttributes);
            this.grbThumbPages.Controls.Add(this.cmbAlignTextEndOfPage);
            this.grbThumbPages.Controls.Add(this.cmbAlignTextUnderHead);
            this.grbThumbPages.Controls.Add(this.cmbAlignTextHead);
            this.grbThumbPages.Controls.Add(this.btnColorTextEndOfPage);
            this.grbThumbPages.Controls.Add(this.edtTextEndOfPage);
            this.grbThumbPages.Controls.Add(this.lblTextEndOfPage);
            this.grbThumbPages.Controls.Add(this.btnColorTextUnderHead);
            this.grbThumbPages.Controls.Add(this.btnColorPageHeadText);
            this.grbThumbPages.Controls.Add(this.edtTextUnderHead);
            this.grbThumbPages.Controls.Add(this.lblTextUnderHead);
            this.grbThumbPages.Controls.Add(this.edtPageHeadText);
            this.grbThumbPages.Controls.Add(this.lblPageHeadText);
            this.grbThumbPages.Controls.Add(this.btnPageBackColor);
            this.grbThumbPages.Controls.Add(this.lblPageBackColor);
            this.grbThumbPages.Location = new System.Drawing.Point(5, 37);
            this.grbThumbPages.Name = "grbThumbPages";
            this.grbThumbPages.Size = new System.Drawing.Size(622, 206);
            this.grbThumbPages.TabIndex = 14;
            this.grbThumbPages.TabStop = false;
            this.grbThumbPages.Text = "Pages with thumbnails";
            // 
            // btnHelpExifCode
            // 
            this.btnHelpExifCode.Location = new System.Drawing.Point(598, 16);
            this.btnHelpExifCode.Name = "btnHelpExifCode";
            this.btnHelpExifCode.Size = new System.Drawing.Size(18, 23);
            this.btnHelpExifCode.TabIndex = 113;
            this.btnHelpExifCode.Text = "?";
            this.btnHelpExifCode.UseVisualStyleBackColor = true;
            this.btnHelpExifCode.Click += new System.EventHandler(this.BtnHelpExifCode_Click);
            // 
            // cmbBarWithArrowsAlign
            // 
            this.cmbBarWithArrowsAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBarWithArrowsAlign.FormattingEnabled = true;
            this.cmbBarWithArrowsAlign.Items.AddRange(new object[] {
            "On top and bottom of page",
            "On top of page",
            "On bottom of page",
            "Will not be created/visible"});
            this.cmbBarWithArrowsAlign.Location = new System.Drawing.Point(315, 122);
            this.cmbBarWithArrowsAlign.Name = "cmbBarWithArrowsAlign";
            this.cmbBarWithArrowsAlign.Size = new System.Drawing.Size(301, 21);
            this.cmbBarWithArrowsAlign.TabIndex = 67;
            // 
            // btnColorBarWithArrows
            // 
            this.btnColorBarWithArrows.BackColor = System.Drawing.Color.Gray;
            this.btnColorBarWithArrows.Location = new System.Drawing.Point(295, 120);
            this.btnColorBarWithArrows.Name = "btnColorBarWithArrows";
            this.btnColorBarWithArrows.Size = new System.Drawing.Size(17, 23);
            this.btnColorBarWithArrows.TabIndex = 66;
            this.btnColorBarWithArrows.UseVisualStyleBackColor = false;
            this.btnColorBarWithArrows.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // lblBarWithArrowsBackColor
            // 
            this.lblBarWithArrowsBackColor.AutoSize = true;
            this.lblBarWithArrowsBackColor.Location = new System.Drawing.Point(6, 127);
            this.lblBarWithArrowsBackColor.Name = "lblBarWithArrowsBackColor";
            this.lblBarWithArrowsBackColor.Size = new System.Drawing.Size(202, 13);
            this.lblBarWithArrowsBackColor.TabIndex = 65;
            this.lblBarWithArrowsBackColor.Text = "Background color of box with <<, <. >, >>";
            // 
            // btnColorThumbTEXT
            // 
            this.btnColorThumbTEXT.BackColor = System.Drawing.Color.Coral;
            this.btnColorThumbTEXT.Location = new System.Drawing.Point(315, 147);
            this.btnColorThumbTEXT.Name = "btnColorThumbTEXT";
            this.btnColorThumbTEXT.Size = new System.Drawing.Size(17, 23);
            this.btnColorThumbTEXT.TabIndex = 64;
            this.btnColorThumbTEXT.UseVisualStyleBackColor = false;
            this.btnColorThumbTEXT.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // cmbThumbDataToShow
            // 
            this.cmbThumbDataToShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbThumbDataToShow.FormattingEnabled = true;
            this.cmbThumbDataToShow.Items.AddRange(new object[] {
            "Will not be shown",
            "File name only",
            "EXIF data only",
            "File name and EXIF",
            "Picture description",
            "Text with macros"});
            this.cmbThumbDataToShow.Location = new System.Drawing.Point(336, 149);
            this.cmbThumbDataToShow.Name = "cmbThumbDataToShow";
            this.cmbThumbDataToShow.Size = new System.Drawing.Size(143, 21);
            this.cmbThumbDataToShow.TabIndex = 63;
            this.cmbThumbDataToShow.SelectedIndexChanged += new System.EventHandler(this.cmbThumbDataToShow_SelectedIndexChanged);
            // 
            // cmbThumbAlign
            // 
            this.cmbThumbAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbThumbAlign.FormattingEnabled = true;
            this.cmbThumbAlign.Items.AddRange(new object[] {
            "Above thumbnail",
            "Under thumbnail"});
            this.cmbThumbAlign.Location = new System.Drawing.Point(485, 149);
            this.cmbThumbAlign.Name = "cmbThumbAlign";
            this.cmbThumbAlign.Size = new System.Drawing.Size(131, 21);
            this.cmbThumbAlign.TabIndex = 62;
            // 
            // btnColorThumbTextBack
            // 
            this.btnColorThumbTextBack.BackColor = System.Drawing.Color.Black;
            this.btnColorThumbTextBack.Location = new System.Drawing.Point(295, 147);
            this.btnColorThumbTextBack.Name = "btnColorThumbTextBack";
            this.btnColorThumbTextBack.Size = new System.Drawing.Size(17, 23);
            this.btnColorThumbTextBack.TabIndex = 61;
            this.btnColorThumbTextBack.UseVisualStyleBackColor = false;
            this.btnColorThumbTextBack.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // lblThumbsAttributes
            // 
            this.lblThumbsAttributes.AutoSize = true;
            this.lblThumbsAttributes.Location = new System.Drawing.Point(6, 152);
            this.lblThumbsAttributes.Name = "lblThumbsAttributes";
            this.lblThumbsAttributes.Size = new System.Drawing.Size(126, 13);
            this.lblThumbsAttributes.TabIndex = 60;
            this.lblThumbsAttributes.Text = "Details of each thumbnail";
            // 
            // cmbAlignTextEndOfPage
            // 
            this.cmbAlignTextEndOfPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlignTextEndOfPage.FormattingEnabled = true;
            this.cmbAlignTextEndOfPage.Items.AddRange(new object[] {
            "Left",
            "Center",
            "Right"});
            this.cmbAlignTextEndOfPage.Location = new System.Drawing.Point(315, 97);
            this.cmbAlignTextEndOfPage.Name = "cmbAlignTextEndOfPage";
            this.cmbAlignTextEndOfPage.Size = new System.Drawing.Size(103, 21);
            this.cmbAlignTextEndOfPage.TabIndex = 58;
            // 
            // cmbAlignTextUnderHead
            // 
            this.cmbAlignTextUnderHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlignTextUnderHead.FormattingEnabled = true;
            this.cmbAlignTextUnderHead.Items.AddRange(new object[] {
            "Left",
            "Center",
            "Right"});
            this.cmbAlignTextUnderHead.Location = new System.Drawing.Point(315, 71);
            this.cmbAlignTextUnderHead.Name = "cmbAlignTextUnderHead";
            this.cmbAlignTextUnderHead.Size = new System.Drawing.Size(103, 21);
            this.cmbAlignTextUnderHead.TabIndex = 57;
            // 
            // cmbAlignTextHead
            // 
            this.cmbAlignTextHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlignTextHead.FormattingEnabled = true;
            this.cmbAlignTextHead.Items.AddRange(new object[] {
            "Left",
            "Center",
            "Right"});
            this.cmbAlignTextHead.Location = new System.Drawing.Point(315, 45);
            this.cmbAlignTextHead.Name = "cmbAlignTextHead";
            this.cmbAlignTextHead.Size = new System.Drawing.Size(103, 21);
            this.cmbAlignTextHead.TabIndex = 56;
            // 
            // btnColorTextEndOfPage
            // 
            this.btnColorTextEndOfPage.BackColor = System.Drawing.Color.Black;
            this.btnColorTextEndOfPage.Location = new System.Drawing.Point(295, 95);
            this.btnColorTextEndOfPage.Name = "btnColorTextEndOfPage";
            this.btnColorTextEndOfPage.Size = new System.Drawing.Size(17, 23);
            this.btnColorTextEndOfPage.TabIndex = 55;
            this.btnColorTextEndOfPage.UseVisualStyleBackColor = false;
            this.btnColorTextEndOfPage.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // edtTextEndOfPage
            // 
            this.edtTextEndOfPage.Location = new System.Drawing.Point(424, 97);
            this.edtTextEndOfPage.Name = "edtTextEndOfPage";
            this.edtTextEndOfPage.Size = new System.Drawing.Size(192, 20);
            this.edtTextEndOfPage.TabIndex = 54;
            this.edtTextEndOfPage.Text = "<br /><br />Foto <i>Jan <b>NOVOTNY</b></i> - ^DATE^ ^TIME^";
            // 
            // lblTextEndOfPage
            // 
            this.lblTextEndOfPage.AutoSize = true;
            this.lblTextEndOfPage.Location = new System.Drawing.Point(6, 100);
            this.lblTextEndOfPage.Name = "lblTextEndOfPage";
            this.lblTextEndOfPage.Size = new System.Drawing.Size(118, 13);
            this.lblTextEndOfPage.TabIndex = 53;
            this.lblTextEndOfPage.Text = "Text at the end of page";
            // 
            // btnColorTextUnderHead
            // 
            this.btnColorTextUnderHead.BackColor = System.Drawing.Color.Black;
            this.btnColorTextUnderHead.Location = new System.Drawing.Point(295, 69);
            this.btnColorTextUnderHead.Name = "btnColorTextUnderHead";
            this.btnColorTextUnderHead.Size = new System.Drawing.Size(17, 23);
            this.btnColorTextUnderHead.TabIndex = 52;
            this.btnColorTextUnderHead.UseVisualStyleBackColor = false;
            this.btnColorTextUnderHead.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // btnColorPageHeadText
            // 
            this.btnColorPageHeadText.BackColor = System.Drawing.Color.Blue;
            this.btnColorPageHeadText.Location = new System.Drawing.Point(295, 43);
            this.btnColorPageHeadText.Name = "btnColorPageHeadText";
            this.btnColorPageHeadText.Size = new System.Drawing.Size(17, 23);
            this.btnColorPageHeadText.TabIndex = 51;
            this.btnColorPageHeadText.UseVisualStyleBackColor = false;
            this.btnColorPageHeadText.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // edtTextUnderHead
            // 
            this.edtTextUnderHead.Location = new System.Drawing.Point(424, 71);
            this.edtTextUnderHead.Name = "edtTextUnderHead";
            this.edtTextUnderHead.Size = new System.Drawing.Size(192, 20);
            this.edtTextUnderHead.TabIndex = 50;
            // 
            // lblTextUnderHead
            // 
            this.lblTextUnderHead.AutoSize = true;
            this.lblTextUnderHead.Location = new System.Drawing.Point(6, 74);
            this.lblTextUnderHead.Name = "lblTextUnderHead";
            this.lblTextUnderHead.Size = new System.Drawing.Size(87, 13);
            this.lblTextUnderHead.TabIndex = 49;
            this.lblTextUnderHead.Text = "Note under head";
            // 
            // edtPageHeadText
            // 
            this.edtPageHeadText.Location = new System.Drawing.Point(424, 45);
            this.edtPageHeadText.Name = "edtPageHeadText";
            this.edtPageHeadText.Size = new System.Drawing.Size(192, 20);
            this.edtPageHeadText.TabIndex = 48;
            // 
            // lblPageHeadText
            // 
            this.lblPageHeadText.AutoSize = true;
            this.lblPageHeadText.Location = new System.Drawing.Point(6, 48);
            this.lblPageHeadText.Name = "lblPageHeadText";
            this.lblPageHeadText.Size = new System.Drawing.Size(79, 13);
            this.lblPageHeadText.TabIndex = 47;
            this.lblPageHeadText.Text = "Page head text";
            // 
            // btnPageBackColor
            // 
            this.btnPageBackColor.BackColor = System.Drawing.Color.White;
            this.btnPageBackColor.Location = new System.Drawing.Point(295, 16);
            this.btnPageBackColor.Name = "btnPageBackColor";
            this.btnPageBackColor.Size = new System.Drawing.Size(17, 23);
            this.btnPageBackColor.TabIndex = 46;
            this.btnPageBackColor.UseVisualStyleBackColor = false;
            this.btnPageBackColor.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // lblPageBackColor
            // 
            this.lblPageBackColor.AutoSize = true;
            this.lblPageBackColor.Location = new System.Drawing.Point(6, 23);
            this.lblPageBackColor.Name = "lblPageBackColor";
            this.lblPageBackColor.Size = new System.Drawing.Size(118, 13);
            this.lblPageBackColor.TabIndex = 45;
            this.lblPageBackColor.Text = "Page background color";
            // 
            // grbPicturePage
            // 
            this.grbPicturePage.Controls.Add(this.edtOnePageTextUnderImage);
            this.grbPicturePage.Controls.Add(this.edtOnePageTextAboveImage);
            this.grbPicturePage.Controls.Add(this.btnHelpExifCodeEx2);
            this.grbPicturePage.Controls.Add(this.btnHelpExifCodeEx1);
            this.grbPicturePage.Controls.Add(this.panel1);
            this.grbPicturePage.Controls.Add(this.chkPageHeadTextIncluded);
            this.grbPicturePage.Controls.Add(this.lblPageHeadTextIncluded);
            this.grbPicturePage.Controls.Add(this.btnImageBackColorDedicated);
            this.grbPicturePage.Controls.Add(this.cmbBarWithArrowsDedicatedAlign);
            this.grbPicturePage.Controls.Add(this.btnColorBarWithArrowsDedicated);
            this.grbPicturePage.Controls.Add(this.lblBarWithArrowsBackColorDed);
            this.grbPicturePage.Controls.Add(this.panel2);
            this.grbPicturePage.Controls.Add(this.lblClickOnThumbActionLINKr);
            this.grbPicturePage.Controls.Add(this.lblClickOnThumbActionLINKl);
            this.grbPicturePage.Controls.Add(this.edtClickOnThumbActionLINK);
            this.grbPicturePage.Controls.Add(this.cmbClickOnThumbAction);
            this.grbPicturePage.Controls.Add(this.lblClickOnThumbOpensOriginalImage);
            this.grbPicturePage.Controls.Add(this.chkWritePictureInfoText);
            this.grbPicturePage.Controls.Add(this.edtSubstituteInfoText);
            this.grbPicturePage.Controls.Add(this.lblSubstituteInfoText);
            this.grbPicturePage.Controls.Add(this.cmbBoxUnderPictureContains);
            this.grbPicturePage.Controls.Add(this.btnBoxUnderPictureColor);
            this.grbPicturePage.Controls.Add(this.lblBoxUnderPicture);
            this.grbPicturePage.Controls.Add(this.cmbBoxAbovePictureContains);
            this.grbPicturePage.Controls.Add(this.btnBoxAbovePictureColor);
            this.grbPicturePage.Controls.Add(this.lblBoxAbovePicture);
            this.grbPicturePage.Controls.Add(this.cmbImageSize);
            this.grbPicturePage.Controls.Add(this.lblImageSize);
            this.grbPicturePage.Controls.Add(this.btnColorDedicatedPages);
            this.grbPicturePage.Controls.Add(this.lblDedicatedPageBckColor);
            this.grbPicturePage.Location = new System.Drawing.Point(5, 249);
            this.grbPicturePage.Name = "grbPicturePage";
            this.grbPicturePage.Size = new System.Drawing.Size(622, 302);
            this.grbPicturePage.TabIndex = 15;
            this.grbPicturePage.TabStop = false;
            this.grbPicturePage.Text = "Page dedicated to each picture";
            // 
            // edtOnePageTextUnderImage
            // 
            this.edtOnePageTextUnderImage.Enabled = false;
            this.edtOnePageTextUnderImage.Location = new System.Drawing.Point(521, 168);
            this.edtOnePageTextUnderImage.Name = "edtOnePageTextUnderImage";
            this.edtOnePageTextUnderImage.Size = new System.Drawing.Size(95, 20);
            this.edtOnePageTextUnderImage.TabIndex = 117;
            this.edtOnePageTextUnderImage.Text = "ID: ^GALLERYIMAGECOUTER^";
            // 
            // edtOnePageTextAboveImage
            // 
            this.edtOnePageTextAboveImage.Enabled = false;
            this.edtOnePageTextAboveImage.Location = new System.Drawing.Point(521, 145);
            this.edtOnePageTextAboveImage.Name = "edtOnePageTextAboveImage";
            this.edtOnePageTextAboveImage.Size = new System.Drawing.Size(95, 20);
            this.edtOnePageTextAboveImage.TabIndex = 116;
            this.edtOnePageTextAboveImage.Text = "ID: ^GALLERYIMAGECOUTER^";
            // 
            // btnHelpExifCodeEx2
            // 
            this.btnHelpExifCodeEx2.Location = new System.Drawing.Point(598, 267);
            this.btnHelpExifCodeEx2.Name = "btnHelpExifCodeEx2";
            this.btnHelpExifCodeEx2.Size = new System.Drawing.Size(18, 23);
            this.btnHelpExifCodeEx2.TabIndex = 115;
            this.btnHelpExifCodeEx2.Text = "?";
            this.btnHelpExifCodeEx2.UseVisualStyleBackColor = true;
            this.btnHelpExifCodeEx2.Click += new System.EventHandler(this.BtnHelpExifCode_Click);
            // 
            // btnHelpExifCodeEx1
            // 
            this.btnHelpExifCodeEx1.Location = new System.Drawing.Point(598, 195);
            this.btnHelpExifCodeEx1.Name = "btnHelpExifCodeEx1";
            this.btnHelpExifCodeEx1.Size = new System.Drawing.Size(18, 23);
            this.btnHelpExifCodeEx1.TabIndex = 114;
            this.btnHelpExifCodeEx1.Text = "?";
            this.btnHelpExifCodeEx1.UseVisualStyleBackColor = true;
            this.btnHelpExifCodeEx1.Click += new System.EventHandler(this.BtnHelpExifCode_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.RoyalBlue;
            this.panel1.Location = new System.Drawing.Point(11, 75);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 5);
            this.panel1.TabIndex = 95;
            // 
            // chkPageHeadTextIncluded
            // 
            this.chkPageHeadTextIncluded.AutoSize = true;
            this.chkPageHeadTextIncluded.Checked = true;
            this.chkPageHeadTextIncluded.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPageHeadTextIncluded.Location = new System.Drawing.Point(297, 51);
            this.chkPageHeadTextIncluded.Name = "chkPageHeadTextIncluded";
            this.chkPageHeadTextIncluded.Size = new System.Drawing.Size(15, 14);
            this.chkPageHeadTextIncluded.TabIndex = 90;
            this.chkPageHeadTextIncluded.UseVisualStyleBackColor = true;
            // 
            // lblPageHeadTextIncluded
            // 
            this.lblPageHeadTextIncluded.AutoSize = true;
            this.lblPageHeadTextIncluded.Location = new System.Drawing.Point(6, 51);
            this.lblPageHeadTextIncluded.Name = "lblPageHeadTextIncluded";
            this.lblPageHeadTextIncluded.Size = new System.Drawing.Size(107, 13);
            this.lblPageHeadTextIncluded.TabIndex = 89;
            this.lblPageHeadTextIncluded.Text = "Write Page head text";
            // 
            // btnImageBackColorDedicated
            // 
            this.btnImageBackColorDedicated.BackColor = System.Drawing.Color.Black;
            this.btnImageBackColorDedicated.Location = new System.Drawing.Point(272, 118);
            this.btnImageBackColorDedicated.Name = "btnImageBackColorDedicated";
            this.btnImageBackColorDedicated.Size = new System.Drawing.Size(17, 72);
            this.btnImageBackColorDedicated.TabIndex = 88;
            this.btnImageBackColorDedicated.UseVisualStyleBackColor = false;
            this.btnImageBackColorDedicated.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // cmbBarWithArrowsDedicatedAlign
            // 
            this.cmbBarWithArrowsDedicatedAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBarWithArrowsDedicatedAlign.FormattingEnabled = true;
            this.cmbBarWithArrowsDedicatedAlign.Items.AddRange(new object[] {
            "On top and bottom of page",
            "On top of page",
            "On bottom of page",
            "Will not be created/visible"});
            this.cmbBarWithArrowsDedicatedAlign.Location = new System.Drawing.Point(315, 94);
            this.cmbBarWithArrowsDedicatedAlign.Name = "cmbBarWithArrowsDedicatedAlign";
            this.cmbBarWithArrowsDedicatedAlign.Size = new System.Drawing.Size(301, 21);
            this.cmbBarWithArrowsDedicatedAlign.TabIndex = 87;
            // 
            // btnColorBarWithArrowsDedicated
            // 
            this.btnColorBarWithArrowsDedicated.BackColor = System.Drawing.Color.Gray;
            this.btnColorBarWithArrowsDedicated.Location = new System.Drawing.Point(295, 93);
            this.btnColorBarWithArrowsDedicated.Name = "btnColorBarWithArrowsDedicated";
            this.btnColorBarWithArrowsDedicated.Size = new System.Drawing.Size(17, 23);
            this.btnColorBarWithArrowsDedicated.TabIndex = 86;
            this.btnColorBarWithArrowsDedicated.UseVisualStyleBackColor = false;
            this.btnColorBarWithArrowsDedicated.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // lblBarWithArrowsBackColorDed
            // 
            this.lblBarWithArrowsBackColorDed.AutoSize = true;
            this.lblBarWithArrowsBackColorDed.Location = new System.Drawing.Point(6, 98);
            this.lblBarWithArrowsBackColorDed.Name = "lblBarWithArrowsBackColorDed";
            this.lblBarWithArrowsBackColorDed.Size = new System.Drawing.Size(202, 13);
            this.lblBarWithArrowsBackColorDed.TabIndex = 85;
            this.lblBarWithArrowsBackColorDed.Text = "Background color of box with <<, <. >, >>";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.RoyalBlue;
            this.panel2.Location = new System.Drawing.Point(11, 228);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(600, 5);
            this.panel2.TabIndex = 84;
            // 
            // lblClickOnThumbActionLINKr
            // 
            this.lblClickOnThumbActionLINKr.AutoSize = true;
            this.lblClickOnThumbActionLINKr.Location = new System.Drawing.Point(580, 272);
            this.lblClickOnThumbActionLINKr.Name = "lblClickOnThumbActionLINKr";
            this.lblClickOnThumbActionLINKr.Size = new System.Drawing.Size(18, 13);
            this.lblClickOnThumbActionLINKr.TabIndex = 82;
            this.lblClickOnThumbActionLINKr.Text = "\">";
            // 
            // lblClickOnThumbActionLINKl
            // 
            this.lblClickOnThumbActionLINKl.Enabled = false;
            this.lblClickOnThumbActionLINKl.Location = new System.Drawing.Point(249, 273);
            this.lblClickOnThumbActionLINKl.Name = "lblClickOnThumbActionLINKl";
            this.lblClickOnThumbActionLINKl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblClickOnThumbActionLINKl.Size = new System.Drawing.Size(100, 16);
            this.lblClickOnThumbActionLINKl.TabIndex = 81;
            this.lblClickOnThumbActionLINKl.Text = "<a href=\"";
            this.lblClickOnThumbActionLINKl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edtClickOnThumbActionLINK
            // 
            this.edtClickOnThumbActionLINK.Enabled = false;
            this.edtClickOnThumbActionLINK.Location = new System.Drawing.Point(350, 269);
            this.edtClickOnThumbActionLINK.Name = "edtClickOnThumbActionLINK";
            this.edtClickOnThumbActionLINK.Size = new System.Drawing.Size(230, 20);
            this.edtClickOnThumbActionLINK.TabIndex = 80;
            this.edtClickOnThumbActionLINK.Text = "http://www.aaa.com/b.htm&f=^FILENAME^&e=^EXIF^&dt=^FILEDATETIME^&fl=^FILELEN^";
            // 
            // cmbClickOnThumbAction
            // 
            this.cmbClickOnThumbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClickOnThumbAction.FormattingEnabled = true;
            this.cmbClickOnThumbAction.Items.AddRange(new object[] {
            "Do nothing",
            "Show original picture",
            "Show picture - longer side as 64 pixels",
            "Show picture - longer side as 120 pixels",
            "Show picture - longer side as 240 pixels",
            "Show picture - longer side as 480 pixels",
            "Show picture - longer side as 640 pixels",
            "Show picture - longer side as 800 pixels",
            "Show picture - longer side as 1280 pixels",
            "Execute http link"});
            this.cmbClickOnThumbAction.Location = new System.Drawing.Point(297, 242);
            this.cmbClickOnThumbAction.Name = "cmbClickOnThumbAction";
            this.cmbClickOnThumbAction.Size = new System.Drawing.Size(319, 21);
            this.cmbClickOnThumbAction.TabIndex = 79;
            this.cmbClickOnThumbAction.SelectedIndexChanged += new System.EventHandler(this.cmbClickOnThumbAction_SelectedIndexChanged);
            // 
            // lblClickOnThumbOpensOriginalImage
            // 
            this.lblClickOnThumbOpensOriginalImage.AutoSize = true;
            this.lblClickOnThumbOpensOriginalImage.Location = new System.Drawing.Point(6, 246);
            this.lblClickOnThumbOpensOriginalImage.Name = "lblClickOnThumbOpensOriginalImage";
            this.lblClickOnThumbOpensOriginalImage.Size = new System.Drawing.Size(144, 13);
            this.lblClickOnThumbOpensOriginalImage.TabIndex = 78;
            this.lblClickOnThumbOpensOriginalImage.Text = "Mouse click on thumbnail will";
            // 
            // chkWritePictureInfoText
            // 
            this.chkWritePictureInfoText.AutoSize = true;
            this.chkWritePictureInfoText.Enabled = false;
            this.chkWritePictureInfoText.Location = new System.Drawing.Point(315, 199);
            this.chkWritePictureInfoText.Name = "chkWritePictureInfoText";
            this.chkWritePictureInfoText.Size = new System.Drawing.Size(15, 14);
            this.chkWritePictureInfoText.TabIndex = 77;
            this.chkWritePictureInfoText.UseVisualStyleBackColor = true;
            this.chkWritePictureInfoText.CheckedChanged += new System.EventHandler(this.chkWritePictureInfoText_CheckedChanged);
            // 
            // edtSubstituteInfoText
            // 
            this.edtSubstituteInfoText.Enabled = false;
            this.edtSubstituteInfoText.Location = new System.Drawing.Point(336, 196);
            this.edtSubstituteInfoText.Name = "edtSubstituteInfoText";
            this.edtSubstituteInfoText.Size = new System.Drawing.Size(256, 20);
            this.edtSubstituteInfoText.TabIndex = 76;
            this.edtSubstituteInfoText.Text = "To be undated by professional HTML editor";
            // 
            // lblSubstituteInfoText
            // 
            this.lblSubstituteInfoText.Location = new System.Drawing.Point(9, 199);
            this.lblSubstituteInfoText.Name = "lblSubstituteInfoText";
            this.lblSubstituteInfoText.Size = new System.Drawing.Size(303, 18);
            this.lblSubstituteInfoText.TabIndex = 75;
            this.lblSubstituteInfoText.Text = "Text if picture has no Info text";
            this.lblSubstituteInfoText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbBoxUnderPictureContains
            // 
            this.cmbBoxUnderPictureContains.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxUnderPictureContains.FormattingEnabled = true;
            this.cmbBoxUnderPictureContains.Items.AddRange(new object[] {
            "Nothing - will not be created",
            "File name only",
            "EXIF data only",
            "File name and EXIF",
            "Info text of each picture",
            "Text with macros"});
            this.cmbBoxUnderPictureContains.Location = new System.Drawing.Point(315, 169);
            this.cmbBoxUnderPictureContains.Name = "cmbBoxUnderPictureContains";
            this.cmbBoxUnderPictureContains.Size = new System.Drawing.Size(200, 21);
            this.cmbBoxUnderPictureContains.TabIndex = 69;
            this.cmbBoxUnderPictureContains.SelectedIndexChanged += new System.EventHandler(this.cmbBoxUnderPictureContains_SelectedIndexChanged);
            // 
            // btnBoxUnderPictureColor
            // 
            this.btnBoxUnderPictureColor.BackColor = System.Drawing.Color.Yellow;
            this.btnBoxUnderPictureColor.Location = new System.Drawing.Point(295, 167);
            this.btnBoxUnderPictureColor.Name = "btnBoxUnderPictureColor";
            this.btnBoxUnderPictureColor.Size = new System.Drawing.Size(17, 23);
            this.btnBoxUnderPictureColor.TabIndex = 68;
            this.btnBoxUnderPictureColor.UseVisualStyleBackColor = false;
            this.btnBoxUnderPictureColor.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // lblBoxUnderPicture
            // 
            this.lblBoxUnderPicture.AutoSize = true;
            this.lblBoxUnderPicture.Location = new System.Drawing.Point(6, 172);
            this.lblBoxUnderPicture.Name = "lblBoxUnderPicture";
            this.lblBoxUnderPicture.Size = new System.Drawing.Size(141, 13);
            this.lblBoxUnderPicture.TabIndex = 67;
            this.lblBoxUnderPicture.Text = "Box under image will contain";
            // 
            // cmbBoxAbovePictureContains
            // 
            this.cmbBoxAbovePictureContains.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxAbovePictureContains.FormattingEnabled = true;
            this.cmbBoxAbovePictureContains.Items.AddRange(new object[] {
            "Nothing - will not be created",
            "File name only",
            "EXIF data only",
            "File name and EXIF",
            "Info text of each picture",
            "Text with macros"});
            this.cmbBoxAbovePictureContains.Location = new System.Drawing.Point(315, 144);
            this.cmbBoxAbovePictureContains.Name = "cmbBoxAbovePictureContains";
            this.cmbBoxAbovePictureContains.Size = new System.Drawing.Size(200, 21);
            this.cmbBoxAbovePictureContains.TabIndex = 66;
            this.cmbBoxAbovePictureContains.SelectedIndexChanged += new System.EventHandler(this.CmbBoxAbovePictureContains_SelectedIndexChanged);
            // 
            // btnBoxAbovePictureColor
            // 
            this.btnBoxAbovePictureColor.BackColor = System.Drawing.Color.Yellow;
            this.btnBoxAbovePictureColor.Location = new System.Drawing.Point(295, 142);
            this.btnBoxAbovePictureColor.Name = "btnBoxAbovePictureColor";
            this.btnBoxAbovePictureColor.Size = new System.Drawing.Size(17, 23);
            this.btnBoxAbovePictureColor.TabIndex = 65;
            this.btnBoxAbovePictureColor.UseVisualStyleBackColor = false;
            this.btnBoxAbovePictureColor.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // lblBoxAbovePicture
            // 
            this.lblBoxAbovePicture.AutoSize = true;
            this.lblBoxAbovePicture.Location = new System.Drawing.Point(6, 147);
            this.lblBoxAbovePicture.Name = "lblBoxAbovePicture";
            this.lblBoxAbovePicture.Size = new System.Drawing.Size(144, 13);
            this.lblBoxAbovePicture.TabIndex = 64;
            this.lblBoxAbovePicture.Text = "Box above image will contain";
            // 
            // cmbImageSize
            // 
            this.cmbImageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImageSize.FormattingEnabled = true;
            this.cmbImageSize.Items.AddRange(new object[] {
            "480",
            "640",
            "800",
            "1280"});
            this.cmbImageSize.Location = new System.Drawing.Point(315, 120);
            this.cmbImageSize.Name = "cmbImageSize";
            this.cmbImageSize.Size = new System.Drawing.Size(103, 21);
            this.cmbImageSize.TabIndex = 58;
            // 
            // lblImageSize
            // 
            this.lblImageSize.AutoSize = true;
            this.lblImageSize.Location = new System.Drawing.Point(6, 123);
            this.lblImageSize.Name = "lblImageSize";
            this.lblImageSize.Size = new System.Drawing.Size(192, 13);
            this.lblImageSize.TabIndex = 57;
            this.lblImageSize.Text = "Image size - longer picture side in pixels";
            // 
            // btnColorDedicatedPages
            // 
            this.btnColorDedicatedPages.BackColor = System.Drawing.Color.White;
            this.btnColorDedicatedPages.Location = new System.Drawing.Point(295, 18);
            this.btnColorDedicatedPages.Name = "btnColorDedicatedPages";
            this.btnColorDedicatedPages.Size = new System.Drawing.Size(17, 23);
            this.btnColorDedicatedPages.TabIndex = 48;
            this.btnColorDedicatedPages.UseVisualStyleBackColor = false;
            this.btnColorDedicatedPages.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // lblDedicatedPageBckColor
            // 
            this.lblDedicatedPageBckColor.AutoSize = true;
            this.lblDedicatedPageBckColor.Location = new System.Drawing.Point(6, 23);
            this.lblDedicatedPageBckColor.Name = "lblDedicatedPageBckColor";
            this.lblDedicatedPageBckColor.Size = new System.Drawing.Size(118, 13);
            this.lblDedicatedPageBckColor.TabIndex = 47;
            this.lblDedicatedPageBckColor.Text = "Page background color";
            // 
            // edtThumbDataToShow
            // 
            this.edtThumbDataToShow.Enabled = false;
            this.edtThumbDataToShow.Location = new System.Drawing.Point(485, 176);
            this.edtThumbDataToShow.Name = "edtThumbDataToShow";
            this.edtThumbDataToShow.Size = new System.Drawing.Size(131, 20);
            this.edtThumbDataToShow.TabIndex = 117;
            this.edtThumbDataToShow.Text = "ID: ^GALLERYIMAGECOUTER^";
            // 
            // UCThumbPagesAndOnePictureAsOnePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.Controls.Add(this.grbPicturePage);
            this.Controls.Add(this.grbThumbPages);
            this.Controls.Add(this.edtInfoAboutGeneratedMethod);
            this.Name = "UCThumbPagesAndOnePictureAsOnePage";
            this.Size = new System.Drawing.Size(635, 560);
            this.grbThumbPages.ResumeLayout(false);
            this.grbThumbPages.PerformLayout();
            this.grbPicturePage.ResumeLayout(false);
            this.grbPicturePage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The settings live only in these controls, with no separate fields. SaveAs, LoadLine and
        /// the generators all read and write the controls directly.
        /// </summary>
        private System.Windows.Forms.TextBox edtInfoAboutGeneratedMethod;
        private System.Windows.Forms.GroupBox grbThumbPages;
        private System.Windows.Forms.ComboBox cmbAlignTextEndOfPage;
        private System.Windows.Forms.ComboBox cmbAlignTextUnderHead;
        private System.Windows.Forms.ComboBox cmbAlignTextHead;
        private System.Windows.Forms.Button btnColorTextEndOfPage;
        private System.Windows.Forms.TextBox edtTextEndOfPage;
        private System.Windows.Forms.Label lblTextEndOfPage;
        private System.Windows.Forms.Button btnColorTextUnderHead;
        private System.Windows.Forms.Button btnColorPageHeadText;
        private System.Windows.Forms.TextBox edtTextUnderHead;
        private System.Windows.Forms.Label lblTextUnderHead;
        private System.Windows.Forms.TextBox edtPageHeadText;
        private System.Windows.Forms.Label lblPageHeadText;
        private System.Windows.Forms.Button btnPageBackColor;
        private System.Windows.Forms.Label lblPageBackColor;
        private System.Windows.Forms.ComboBox cmbThumbDataToShow;
        private System.Windows.Forms.ComboBox cmbThumbAlign;
        private System.Windows.Forms.Button btnColorThumbTextBack;
        private System.Windows.Forms.Label lblThumbsAttributes;
        private System.Windows.Forms.GroupBox grbPicturePage;
        private System.Windows.Forms.ComboBox cmbBoxUnderPictureContains;
        private System.Windows.Forms.Button btnBoxUnderPictureColor;
        private System.Windows.Forms.Label lblBoxUnderPicture;
        private System.Windows.Forms.ComboBox cmbBoxAbovePictureContains;
        private System.Windows.Forms.Button btnBoxAbovePictureColor;
        private System.Windows.Forms.Label lblBoxAbovePicture;
        private System.Windows.Forms.ComboBox cmbImageSize;
        private System.Windows.Forms.Label lblImageSize;
        private System.Windows.Forms.Button btnColorDedicatedPages;
        private System.Windows.Forms.Label lblDedicatedPageBckColor;
        private System.Windows.Forms.TextBox edtSubstituteInfoText;
        private System.Windows.Forms.Label lblSubstituteInfoText;
        private System.Windows.Forms.CheckBox chkWritePictureInfoText;
        /// <summary>
        /// The two labels frame the link box with the opening and closing text of an anchor,
        /// showing where the typed text ends up inside href.
        /// </summary>
        private System.Windows.Forms.Label lblClickOnThumbActionLINKr;
        private System.Windows.Forms.Label lblClickOnThumbActionLINKl;
        private System.Windows.Forms.TextBox edtClickOnThumbActionLINK;
        private System.Windows.Forms.ComboBox cmbClickOnThumbAction;
        private System.Windows.Forms.Label lblClickOnThumbOpensOriginalImage;
        private System.Windows.Forms.Panel panel2;
        #endregion

        /// <summary>
        /// One colour dialog serves every colour button, and it is pre-filled each time with the
        /// pressed button's RGB.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Button btnColorThumbTEXT;
        private System.Windows.Forms.Button btnColorBarWithArrows;
        private System.Windows.Forms.Label lblBarWithArrowsBackColor;
        private System.Windows.Forms.Button btnColorBarWithArrowsDedicated;
        private System.Windows.Forms.Label lblBarWithArrowsBackColorDed;
        private System.Windows.Forms.ComboBox cmbBarWithArrowsAlign;
        private System.Windows.Forms.ComboBox cmbBarWithArrowsDedicatedAlign;
        private System.Windows.Forms.Button btnImageBackColorDedicated;
        /// <summary>
        /// panel1 and panel2 are thin coloured strips that divide the dedicated-page group into
        /// sections.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkPageHeadTextIncluded;
        private System.Windows.Forms.Label lblPageHeadTextIncluded;
        /// <summary>
        /// All three help buttons are wired to BtnHelpExifCode_Click.
        /// </summary>
        private System.Windows.Forms.Button btnHelpExifCode;
        private System.Windows.Forms.Button btnHelpExifCodeEx2;
        private System.Windows.Forms.Button btnHelpExifCodeEx1;
        private System.Windows.Forms.TextBox edtOnePageTextUnderImage;
        private System.Windows.Forms.TextBox edtOnePageTextAboveImage;
        private System.Windows.Forms.TextBox edtThumbDataToShow;
    }
}
