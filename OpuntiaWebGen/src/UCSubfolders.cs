/*
 * Turns a list of pictures into a folder-by-folder HTML gallery and holds every setting for it as
 * the state of its own controls. Settings come from Init (translated defaults), from LoadLine (one
 * project-file line at a time) or from the user, and SaveAs writes them back with the same keys.
 * GenerateWebPages groups the pictures by folder and writes index.htm with one section per folder,
 * calling GenerateWebPages_MainPageWithImages for each section. A full section, or any section
 * when the always-link option is checked, gets a link to a second-level page with the whole
 * folder, and a thumbnail can link to a copied original or to a page for one picture. The grouping
 * step must run before the root flag is read, and nested pages save and restore the shared page
 * counter so the outer page's numbering continues.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

namespace OpuntiaWebGen
{
    /// <summary>
    /// The panel plugs into the main form through IWebGenPanel. The three public interface methods
    /// only forward to the private SaveAs, LoadLine and GenerateWebPages, so all behaviour lives in
    /// those private methods.
    /// </summary>
    public class UCSubfolders : UserControl, IWebGenPanel
    {
        /// <summary>
        /// Bare file name of the copied next-page symbol image. GenerateWebPages clears it at the
        /// start of each run and sets it only for the image link style, and the link cells written
        /// while sections are generated read it.
        /// </summary>
        private string msNextPageSymbolImagePath = "";
        /// <summary>
        /// Value passed as the page-number argument to every macro substitution. Only this class
        /// writes it: the index page starts it at 0, thumbnail writing increments it, and nested
        /// pages save, change and restore it.
        /// </summary>
        private int miPageCounter = 0;
        /// <summary>
        /// Written only by GenerateWebPagesGetHashtableWithFolders, which resets it at the start of
        /// every run. GenerateWebPages and GenerateWebPages_GenerateSecondLevelPage read it to
        /// choose between the root text and the folder of the first image.
        /// </summary>
        private bool mbRootDirDefinedByUserUsed = false;

        private System.ComponentModel.IContainer components;
        private TextBox edtInfoAboutGeneratedMethod;
        private GroupBox grbAllPagesSetup;
        /// <summary>
        /// Every colour setting of the panel is held as the BackColor of its small button.
        /// OnColorButtonPressed changes it, SaveAs and LoadLine persist it, and the generators read
        /// it through frmMain.GetColorHtml.
        /// </summary>
        private Button btnColorTextEndOfPage;
        private TextBox edtTextEndOfPage;
        private Label lblTextEndOfPage;
        private Button btnColorTextUnderHead;
        private Button btnColorPageHeadText;
        private TextBox edtTextUnderHead;
        private Label lblTextUnderHead;
        private TextBox edtPageHeadText;
        private Label lblPageHeadText;
        private Button btnPageBackColor;
        private Label lblPageBackColor;
        private GroupBox grbFirstPageSetup;
        private Button btnFolderNamesTextColor;
        private Label lblFolderNamesTextColor;
        private TextBox edtTextInsteadOfRoot;
        private Label lblTextInsteadOfRoot;
        private Label lblNumRowsInRoot;
        /// <summary>
        /// The root text is read from this box in several places during generation, including once
        /// for every picture inside the section loops, so its current text is what counts at each
        /// point.
        /// </summary>
        private TextBox edtRootFolderNameTrimmed;
        private Label lblRootFolderName;
        private GroupBox grbPageWithOneImageSetup;
        private ComboBox cmbOnePageTextUnderImageContains;
        private Label lblOnePageTextUnderImage;
        private ComboBox cmbOnePageTextAboveImageContains;
        private Label lblOnePageTextAboveImage;
        private ComboBox cmbOnePageInfoAndExifTextAlignmentAbove;
        private Button btnOnePageAboveTxtColor;
        private Label lblOnePageInfoAndExifTextAlignmentAbove;
        private TextBox edtOnePageNoInfoText;
        private Label lblOnePageNoInfoText;
        private Button btnFolderNamesBackColor;
        private Label lblFolderNamesBackColor;
        /// <summary>
        /// Rows of thumbnails per folder section on the index page. The designer limits it to 1
        /// through 99999 with a default of 2, and the section code multiplies it by 4 cells per
        /// row.
        /// </summary>
        private NumericUpDown numRowsInFolder;
        private ComboBox cmbClickOnThumbAction;
        private Label lblClickOnThumbOpensOriginalImage;
        private Button btnHelpExifCode;
        /// <summary>
        /// One colour dialog is shared by all colour buttons. It is seeded from the clicked button
        /// every time it opens, so an earlier choice does not carry over to another button.
        /// </summary>
        private ColorDialog colorDialog1;
        private Button btnHelpExifCodeEx;
        private TextBox edtOnePageMacroTextUnder;
        private TextBox edtOnePageMacroTextAbove;
        private Button btnChoseNextPageStyleIMAGE;
        private TextBox edtChoseNextPageStyleIMAGEpath;
        private TextBox edtChoseNextPageStyleTEXT;
        private ComboBox cmbChoseNextPageStyle;
        private Label lblChoseNextPageStyle;
        /// <summary>
        /// Used only by the picker for the next-page symbol image.
        /// </summary>
        private OpenFileDialog openFileDialog1;
        private TextBox edtTextUnderThumbMACRO;
        private TextBox edtTextAboveThumbMACRO;
        private ComboBox cmbTextUnderThumb;
        private Label lblTextUnderThumb;
        private ComboBox cmbTextAboveThumb;
        private Button btnBoxesAboveUnderThumbBckColor;
        private Label lblTextAboveThumb;
        private ComboBox cmbTextEndOfPageAlign;
        private ComboBox cmbTextUnderHeadAlign;
        private ComboBox cmgPageHeadAlign;
        /// <summary>
        /// Length of the longer thumbnail side in pixels, limited by the designer to 32 through 640
        /// with a default of 120. It is passed straight to frmMain.ResizeAndSaveImage for every
        /// thumbnail.
        /// </summary>
        private NumericUpDown numThumbSize;
        private Label lblThumbSize;
        private ComboBox cmbOnePageInfoAndExifTextAlignmentUnder;
        private Button btnOnePageUnderTxtColor;
        private Label lblOnePageInfoAndExifTextAlignmentUnder;
        private CheckBox chkOnePageCopyOriginalJPG;
        private Label lblOnePageCopyOriginalJPG;
        private ComboBox cmbTextEndOfPageAlignONE;
        private ComboBox cmbTextUnderHeadAlignONE;
        private Button btnColorTextEndOfPageONE;
        private TextBox edtTextEndOfPageONE;
        private Label lblTextEndOfPageONE;
        private Button btnColorTextUnderHeadONE;
        private TextBox edtTextUnderHeadONE;
        private Label lblTextUnderHeadONE;
        private CheckBox chkGenNextPageLinkAlways;
        private Label lblGenNextPageLinkAlways;

        /// <summary>
        /// The designer fills the combo boxes with untranslated items. Init replaces them with
        /// translated ones, but only when it runs while no photos are loaded.
        /// </summary>
        public UCSubfolders()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Sets translated labels and default choices. This happens only when no photos are loaded
        /// yet, so a running session keeps its settings.
        /// </summary>
        public void Init(int iNumPhotos)
        {
            // A count of zero or less falls through and resets every label, list and default
            // below. Any positive count leaves the controls exactly as they are.
            if (iNumPhotos > 0)
                return;

            // Every visible text goes through the LangManager singleton, so translation is chosen
            // at the moment Init runs.
            edtInfoAboutGeneratedMethod.Text = LangManager.GetInstance().GetText("Will generate 1 html file with link to others");

            grbFirstPageSetup.Text = LangManager.GetInstance().GetText("First page setup");
            edtPageHeadText.Text = LangManager.GetInstance().GetText("Welcome in our gallery");
            lblRootFolderName.Text = LangManager.GetInstance().GetText("Root folder name to be trimmed resp. not shown");
            lblTextInsteadOfRoot.Text = LangManager.GetInstance().GetText("Text instead of root folder name (shown if root contains pictures)");
            lblNumRowsInRoot.Text = LangManager.GetInstance().GetText("Number of rows (with thumbnails) shown in folders");
            lblThumbSize.Text = LangManager.GetInstance().GetText("Thumbnail size - lenght of longer image side");
            lblPageHeadText.Text = LangManager.GetInstance().GetText("Page head text");
            // The root section heading shows this text instead of the folder path whenever it is
            // not blank.
            edtTextInsteadOfRoot.Text = "#";
            // Clearing before adding keeps repeated Init calls from stacking duplicate items, and
            // it sets SelectedIndex to -1, so the assignment below is a real change that raises
            // the change event.
            cmgPageHeadAlign.Items.Clear();
            cmgPageHeadAlign.Items.Add(LangManager.GetInstance().GetText("Left side"));
            cmgPageHeadAlign.Items.Add(LangManager.GetInstance().GetText("Center"));
            cmgPageHeadAlign.Items.Add(LangManager.GetInstance().GetText("Right side"));
            // Alignment combos across the panel use index 0 for left, 1 for center and 2 for
            // right. The generators turn these indexes into CSS values, so the item order must not
            // change.
            cmgPageHeadAlign.SelectedIndex = 1;

            // The text-versus-image choice also decides, in GenerateWebPages, whether a symbol
            // image is copied into the output folder.
            lblChoseNextPageStyle.Text = LangManager.GetInstance().GetText("What to use for going to next page");
            cmbChoseNextPageStyle.Items.Clear();
            cmbChoseNextPageStyle.Items.Add(LangManager.GetInstance().GetText("Use text"));
            cmbChoseNextPageStyle.Items.Add(LangManager.GetInstance().GetText("Use image file"));
            // Selecting index 0 raises cmbChoseNextPageStyle_SelectedIndexChanged, which enables
            // the link text box and disables the image path box and its button.
            cmbChoseNextPageStyle.SelectedIndex = 0;

            // The checkbox itself keeps whatever state it has; only its label is translated here.
            lblGenNextPageLinkAlways.Text = LangManager.GetInstance().GetText("Always generate next page link");



            grbAllPagesSetup.Text = LangManager.GetInstance().GetText("All pages setup");
            lblClickOnThumbOpensOriginalImage.Text = LangManager.GetInstance().GetText("Mouse click on thumbnail will");
            lblFolderNamesTextColor.Text = LangManager.GetInstance().GetText("Folder names text color");
            lblTextEndOfPage.Text = LangManager.GetInstance().GetText("Text at the end of page");
            lblFolderNamesBackColor.Text = LangManager.GetInstance().GetText("Folder names background color");
            lblTextUnderHead.Text = LangManager.GetInstance().GetText("Note under head");
            lblPageBackColor.Text = LangManager.GetInstance().GetText("Page background color");
            lblTextAboveThumb.Text = LangManager.GetInstance().GetText("Box above thumbnail will contain");
            lblTextUnderThumb.Text = LangManager.GetInstance().GetText("Box under thumbnail will contain");
            // The default link text is HTML: it is written into the link cell after macro
            // substitution without escaping, so the tags render and the entity shows as a
            // greater-than sign.
            edtChoseNextPageStyleTEXT.Text = "<h1>" + LangManager.GetInstance().GetText("Open full gallery") + " &gt;</h1>";
            // The image path only matters when the image link style is selected, and
            // GenerateWebPages stops with an error message if no file exists at this path.
            edtChoseNextPageStyleIMAGEpath.Text = "C:\\abc.png";


            // Selecting index 0 raises cmbTextAboveThumb_SelectedIndexChanged, which disables the
            // macro text box next to this list.
            cmbTextAboveThumb.Items.Clear();
            cmbTextAboveThumb.Items.Add(LangManager.GetInstance().GetText("Will not be shown"));
            cmbTextAboveThumb.Items.Add(LangManager.GetInstance().GetText("File name only"));
            cmbTextAboveThumb.Items.Add(LangManager.GetInstance().GetText("EXIF data only"));
            cmbTextAboveThumb.Items.Add(LangManager.GetInstance().GetText("File name and EXIF"));
            cmbTextAboveThumb.Items.Add(LangManager.GetInstance().GetText("Info text of each picture"));
            cmbTextAboveThumb.Items.Add(LangManager.GetInstance().GetText("Text with macros"));
            cmbTextAboveThumb.SelectedIndex = 0;

            cmbTextUnderThumb.Items.Clear();
            cmbTextUnderThumb.Items.Add(LangManager.GetInstance().GetText("Will not be shown"));
            cmbTextUnderThumb.Items.Add(LangManager.GetInstance().GetText("File name only"));
            cmbTextUnderThumb.Items.Add(LangManager.GetInstance().GetText("EXIF data only"));
            cmbTextUnderThumb.Items.Add(LangManager.GetInstance().GetText("File name and EXIF"));
            cmbTextUnderThumb.Items.Add(LangManager.GetInstance().GetText("Info text of each picture"));
            cmbTextUnderThumb.Items.Add(LangManager.GetInstance().GetText("Text with macros"));
            cmbTextUnderThumb.SelectedIndex = 0;


            // Selecting index 0 below raises CmbClickOnThumbAction_SelectedIndexChanged, which
            // disables the whole single-picture group.
            cmbClickOnThumbAction.Items.Clear();
            cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Do nothing"));
            cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show original picture"));
            // The pixel sizes shown here must match the sizes chosen by index in the thumbnail
            // click handler.
            cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "64"));
            cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "120"));
            cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "240"));
            cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "480"));
            cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "640"));
            cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "800"));
            cmbClickOnThumbAction.Items.Add(LangManager.GetInstance().GetText("Show picture - longer side as # pixels").Replace("#", "1280"));
            cmbClickOnThumbAction.SelectedIndex = 0;

            // Same left, center, right order as the heading alignment, read by the generators as
            // indexes 0, 1 and 2.
            cmbTextUnderHeadAlign.Items.Clear();
            cmbTextUnderHeadAlign.Items.Add(LangManager.GetInstance().GetText("Left side"));
            cmbTextUnderHeadAlign.Items.Add(LangManager.GetInstance().GetText("Center"));
            cmbTextUnderHeadAlign.Items.Add(LangManager.GetInstance().GetText("Right side"));
            cmbTextUnderHeadAlign.SelectedIndex = 1; // Centered

            cmbTextEndOfPageAlign.Items.Clear();
            cmbTextEndOfPageAlign.Items.Add(LangManager.GetInstance().GetText("Left side"));
            cmbTextEndOfPageAlign.Items.Add(LangManager.GetInstance().GetText("Center"));
            cmbTextEndOfPageAlign.Items.Add(LangManager.GetInstance().GetText("Right side"));
            cmbTextEndOfPageAlign.SelectedIndex = 1; // Centered

            // These labels and lists belong to the group that is enabled only for the
            // resized-picture click actions.
            grbPageWithOneImageSetup.Text = LangManager.GetInstance().GetText("Page with one picture");
            lblOnePageTextUnderImage.Text = LangManager.GetInstance().GetText("Box under image will contain");
            lblOnePageTextAboveImage.Text = LangManager.GetInstance().GetText("Box above image will contain");
            lblOnePageInfoAndExifTextAlignmentAbove.Text = LangManager.GetInstance().GetText("Text color in boxes with alignment - above image");
            lblOnePageInfoAndExifTextAlignmentUnder.Text = LangManager.GetInstance().GetText("Text color in boxes with alignment - under image");
            lblOnePageNoInfoText.Text = LangManager.GetInstance().GetText("Text if picture has no Info text");
            // Default text used on a single-picture page when the info-text choice finds no text.
            edtOnePageNoInfoText.Text = LangManager.GetInstance().GetText("To be updated by professional HTML editor");

            // Only the label is set; the checkbox keeps its current state, and when checked the
            // single-picture page links its image to a copy of the original.
            lblOnePageCopyOriginalJPG.Text = LangManager.GetInstance().GetText("Show original image after click");

            lblTextUnderHeadONE.Text = LangManager.GetInstance().GetText("Note under head");
            lblTextEndOfPageONE.Text = LangManager.GetInstance().GetText("Text at the end of page");


            // The list order must match the index checks in
            // GenerateWebPages_GenCodeAfterClickOnThumb_GenOneImageDedicatedHtml_BOX, where 0
            // writes nothing and 5 uses the macro text.
            cmbOnePageTextAboveImageContains.Items.Clear();
            cmbOnePageTextAboveImageContains.Items.Add(LangManager.GetInstance().GetText("Will not be shown"));
            cmbOnePageTextAboveImageContains.Items.Add(LangManager.GetInstance().GetText("File name only"));
            cmbOnePageTextAboveImageContains.Items.Add(LangManager.GetInstance().GetText("EXIF data only"));
            cmbOnePageTextAboveImageContains.Items.Add(LangManager.GetInstance().GetText("File name and EXIF"));
            cmbOnePageTextAboveImageContains.Items.Add(LangManager.GetInstance().GetText("Info text of each picture"));
            cmbOnePageTextAboveImageContains.Items.Add(LangManager.GetInstance().GetText("Text with macros"));
            // The single-picture page defaults to file name plus EXIF above the image.
            cmbOnePageTextAboveImageContains.SelectedIndex = 3;

            cmbOnePageTextUnderImageContains.Items.Clear();
            cmbOnePageTextUnderImageContains.Items.Add(LangManager.GetInstance().GetText("Will not be shown"));
            cmbOnePageTextUnderImageContains.Items.Add(LangManager.GetInstance().GetText("File name only"));
            cmbOnePageTextUnderImageContains.Items.Add(LangManager.GetInstance().GetText("EXIF data only"));
            cmbOnePageTextUnderImageContains.Items.Add(LangManager.GetInstance().GetText("File name and EXIF"));
            cmbOnePageTextUnderImageContains.Items.Add(LangManager.GetInstance().GetText("Info text of each picture"));
            cmbOnePageTextUnderImageContains.Items.Add(LangManager.GetInstance().GetText("Text with macros"));
            // Selecting index 0 raises CmbOnePageTextUnderImage_SelectedIndexChanged. That
            // disables the under-box colour and alignment and, since the above list is at 3 rather
            // than 4, also disables the fallback text box.
            cmbOnePageTextUnderImageContains.SelectedIndex = 0;

            cmbOnePageInfoAndExifTextAlignmentAbove.Items.Clear();
            cmbOnePageInfoAndExifTextAlignmentAbove.Items.Add(LangManager.GetInstance().GetText("Left side"));
            cmbOnePageInfoAndExifTextAlignmentAbove.Items.Add(LangManager.GetInstance().GetText("Center"));
            cmbOnePageInfoAndExifTextAlignmentAbove.Items.Add(LangManager.GetInstance().GetText("Right side"));
            cmbOnePageInfoAndExifTextAlignmentAbove.SelectedIndex = 1; // Centered

            cmbOnePageInfoAndExifTextAlignmentUnder.Items.Clear();
            cmbOnePageInfoAndExifTextAlignmentUnder.Items.Add(LangManager.GetInstance().GetText("Left side"));
            cmbOnePageInfoAndExifTextAlignmentUnder.Items.Add(LangManager.GetInstance().GetText("Center"));
            cmbOnePageInfoAndExifTextAlignmentUnder.Items.Add(LangManager.GetInstance().GetText("Right side"));
            cmbOnePageInfoAndExifTextAlignmentUnder.SelectedIndex = 1; // Centered

            cmbTextUnderHeadAlignONE.Items.Clear();
            cmbTextUnderHeadAlignONE.Items.Add(LangManager.GetInstance().GetText("Left side"));
            cmbTextUnderHeadAlignONE.Items.Add(LangManager.GetInstance().GetText("Center"));
            cmbTextUnderHeadAlignONE.Items.Add(LangManager.GetInstance().GetText("Right side"));
            cmbTextUnderHeadAlignONE.SelectedIndex = 1; // Centered

            cmbTextEndOfPageAlignONE.Items.Clear();
            cmbTextEndOfPageAlignONE.Items.Add(LangManager.GetInstance().GetText("Left side"));
            cmbTextEndOfPageAlignONE.Items.Add(LangManager.GetInstance().GetText("Center"));
            cmbTextEndOfPageAlignONE.Items.Add(LangManager.GetInstance().GetText("Right side"));
            cmbTextEndOfPageAlignONE.SelectedIndex = 1; // Centered
        }



        /// <summary>
        /// The result is false only when the writer is null; otherwise every key line is written
        /// and true is returned.
        /// </summary>
        public bool SaveToFile(StreamWriter writer)
        {
            return SaveAs(writer);
        }

        /// <summary>
        /// Returns false only for a line with no space or one beginning with a space. Unknown keys
        /// and values that fail to parse still return true.
        /// </summary>
        public bool LoadLineFromFile(string sLine)
        {
            return LoadLine(sLine);
        }

        /// <summary>
        /// Returns the full path of the written index.htm, or an empty string when nothing was
        /// generated.
        /// </summary>
        public string GenerateWebPagesToFolder(string sFolderName, ref ListViewEx lstvFiles)
        {
            return GenerateWebPages(sFolderName, ref lstvFiles);
        }

        /// <summary>
        /// Called before and after a project file is read. Before loading, the root field is
        /// cleared so a stale value is not kept. After loading, if the file set no root, the root
        /// is guessed from the picture folders.
        /// </summary>
        public void OnLoadingOpuFileEvent(string sFileName, bool bLoadFinished, ref ListViewEx lstvFiles)
        {
            // The first half of the load protocol: a root from an earlier project is cleared so it
            // cannot survive into one whose file does not set it.
            if (!bLoadFinished)
            {
                edtRootFolderNameTrimmed.Text = "";
            }

            // A call made before loading ends here, after the clearing above.
            if (!bLoadFinished)
                return;
            // The guesses below need pictures; with no list or an empty list the field stays as
            // the loaded file left it.
            if (lstvFiles == null)
                return;
            // A root of more than one character counts as set by the user or by the loaded file,
            // and is left untouched.
            if (edtRootFolderNameTrimmed.Text.Trim().Length > 1)
                return; // User already defined some root folder
            if (lstvFiles.Items == null)
                return;
            if (lstvFiles.Items.Count <= 0)
                return;


            // The candidate common folder and its upper-case copy are kept in step. All
            // comparisons use the upper-case copy, so folders that differ only in letter case
            // count as the same.
            string sCmprNameWithFullPath = "";
            string sCmprNameWithFullPathUPPER = "";
            foreach (ListViewItem item in lstvFiles.Items)
            {
                // The static closing flag stops the scan early so a large list does not delay
                // shutdown.
                if (frmMain.mbApplClosed)
                    break;
                PictureListViewItem plvi = (PictureListViewItem)item.Tag;
                if (plvi == null)
                    continue;
                // Path.GetDirectoryName returns null for a drive root or a null path, and those
                // pictures are skipped.
                string sDirName = System.IO.Path.GetDirectoryName(plvi.sFileNameWithFullPath);
                if (sDirName == null)
                    continue;
                if (sDirName.Length < 1)
                    continue;

                // The first usable folder becomes the starting candidate.
                if (sCmprNameWithFullPath.Length <= 1) // Cannot be only one char as WinDisc 'c:' so will never happen
                {
                    sCmprNameWithFullPath = sDirName;
                    sCmprNameWithFullPathUPPER = sDirName.ToUpper();
                    continue;
                }

                // A picture in the candidate folder itself cannot change the common prefix.
                if (sDirName.ToUpper() == sCmprNameWithFullPathUPPER)
                    continue;

                // Kept so the two prefix tests below do not upper-case the same folder again.
                string sCmprNameWithFullPathUpperActual = sDirName.ToUpper();

                // Looking for matching common leading part in comparison to all directories
                if (sCmprNameWithFullPathUPPER.StartsWith(sCmprNameWithFullPathUpperActual))
                {
                    // The candidate starts with the new folder, so the new folder is a parent of
                    // it and becomes the candidate. Example: candidate C:\A\B and new folder C:\A
                    // give C:\A.
                    sCmprNameWithFullPath = sDirName;
                    sCmprNameWithFullPathUPPER = sCmprNameWithFullPathUpperActual;
                }
                // A folder beside the candidate moves it up to their common parent.
                while (sCmprNameWithFullPath.Length > 2 && !sCmprNameWithFullPathUpperActual.StartsWith(sCmprNameWithFullPathUPPER))
                {
                    // Each step climbs one level. Example: candidate C:\A\B and new folder C:\A\C;
                    // C:\A\C does not start with C:\A\B, so the candidate becomes C:\A, which it
                    // does start with, and the loop ends. At a drive root GetDirectoryName gives
                    // null, which becomes empty and ends the loop.
                    sCmprNameWithFullPath = System.IO.Path.GetDirectoryName(sCmprNameWithFullPath) ?? "";
                    sCmprNameWithFullPathUPPER = sCmprNameWithFullPath.ToUpper();
                }
            }

            // Anything of two characters or fewer is not written to the field.
            if (sCmprNameWithFullPath.Length > 2)
            {
                // The guess is written only here, after the whole list was scanned, so an early
                // stop on application close can leave a partial guess.
                edtRootFolderNameTrimmed.Text = sCmprNameWithFullPath;
            }
        }

        private void BtnHelpExifCode_Click(object sender, EventArgs e)
        {
            // Both help buttons are wired to this one handler, and it only asks the main form to
            // show the macro help.
            frmMain.GetInstance().ShowMacroWordsHelp();
        }

        private void CmbClickOnThumbAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The single-picture settings matter only for the resized-picture actions, indexes 2
            // and above.
            this.grbPageWithOneImageSetup.Enabled = cmbClickOnThumbAction.SelectedIndex >= 2;
        }

        private void CmbOnePageTextAboveImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The macro text box is only read for index 5, so it is editable only then.
            edtOnePageMacroTextAbove.Enabled = cmbOnePageTextAboveImageContains.SelectedIndex == 5;
            // Index 0 writes no row, so the alignment and colour of the above box are editable
            // only for the other choices.
            cmbOnePageInfoAndExifTextAlignmentAbove.Enabled = cmbOnePageTextAboveImageContains.SelectedIndex != 0;
            btnOnePageAboveTxtColor.Enabled = cmbOnePageTextAboveImageContains.SelectedIndex != 0;

            // The fallback text is used only by the info-text choice (index 4), so it is enabled
            // when either box uses that choice.
            edtOnePageNoInfoText.Enabled = (cmbOnePageTextAboveImageContains.SelectedIndex == 4) || (cmbOnePageTextUnderImageContains.SelectedIndex == 4);
        }

        private void CmbOnePageTextUnderImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rules as the above box, applied to the under box and its own controls.
            edtOnePageMacroTextUnder.Enabled = cmbOnePageTextUnderImageContains.SelectedIndex == 5;
            cmbOnePageInfoAndExifTextAlignmentUnder.Enabled = cmbOnePageTextUnderImageContains.SelectedIndex != 0;
            btnOnePageUnderTxtColor.Enabled = cmbOnePageTextUnderImageContains.SelectedIndex != 0;

            // Repeats the shared rule so the fallback box is correct whichever of the two lists
            // changed last.
            edtOnePageNoInfoText.Enabled = (cmbOnePageTextAboveImageContains.SelectedIndex == 4) || (cmbOnePageTextUnderImageContains.SelectedIndex == 4);
        }

        private void cmbChoseNextPageStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 means a text link; any other index means an image link.
            edtChoseNextPageStyleTEXT.Enabled = this.cmbChoseNextPageStyle.SelectedIndex == 0;
            // The image path box and its browse button switch together, always the opposite of the
            // text box.
            edtChoseNextPageStyleIMAGEpath.Enabled = this.cmbChoseNextPageStyle.SelectedIndex != 0;
            btnChoseNextPageStyleIMAGE.Enabled = this.cmbChoseNextPageStyle.SelectedIndex != 0;
        }

        private void cmbTextUnderThumb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The under-thumbnail macro text is used only for index 5, the last item in the list.
            edtTextUnderThumbMACRO.Enabled = this.cmbTextUnderThumb.SelectedIndex == 5;
        }

        private void cmbTextAboveThumb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule for the box above the thumbnail.
            edtTextAboveThumbMACRO.Enabled = this.cmbTextAboveThumb.SelectedIndex == 5;
        }

        // Event hndler for show color dialog.
  private void OnColorButtonPressed(object sender, EventArgs e)
  {
            // The handler is attached to every colour button, so the sender is the button whose
            // colour is edited. Only red, green and blue are copied into the dialog, so it starts
            // fully opaque, and Cancel leaves the button colour unchanged.
            Button sourceButton = (Button)sender;

    // Assigns dialog color to current color property.
    colorDialog1.Color = Color.FromArgb(sourceButton.BackColor.R, sourceButton.BackColor.G, sourceButton.BackColor.B);

    // Opens color dialog.
    DialogResult result = colorDialog1.ShowDialog();

        // Asigns color to the button if ok button has been pressed.
    if (result == DialogResult.OK)
    {
      // Changes button's color.
      sourceButton.BackColor = colorDialog1.Color;
    }
  }



    /// <summary>
    /// Lets the user pick the next-page symbol image; the chosen path is only stored in the text
    /// box and is checked for existence at generation time.
    /// </summary>
    private void btnChoseNextPageStyleIMAGE_Click(object sender, EventArgs e)
  {
            // Stage number for the error message: 0 means dialog setup, 1 showing it, 2 storing
            // the path and 99 finished.
            int ixStadium = 0;
            try
            {
                //Sets options for open File dialog.
                openFileDialog1.Title = LangManager.GetInstance().GetText("Select image file");
                openFileDialog1.Multiselect = false;
                // Seeding the dialog with the current text opens it at the file already chosen.
                openFileDialog1.FileName = this.edtChoseNextPageStyleIMAGEpath.Text;
                // With both checks on, the dialog itself refuses a name for a file or folder that
                // does not exist.
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;
                openFileDialog1.DefaultExt = "*.jpg";
                // Four filter entries; FilterIndex below is 1-based, so 1 preselects the PNG
                // entry.
                openFileDialog1.Filter = LangManager.GetInstance().GetText("PNG Image") + " (*.png)|*.png|" +
                    LangManager.GetInstance().GetText("GIF Image") + " (*.gif)|*.gif|" +
                    LangManager.GetInstance().GetText("JPG Image") + " (*.jpg)|*.jpg|" +
                    LangManager.GetInstance().GetText("All files") + " (*.*)|*.*";
                openFileDialog1.FilterIndex = 1;
                // RestoreDirectory makes the dialog put the process's current directory back after
                // closing, so relative paths elsewhere in the program are not affected.
                openFileDialog1.RestoreDirectory = true;

                // Show open file dialog box
                ixStadium = 1;
                DialogResult result = openFileDialog1.ShowDialog();

                // Process open file dialog box results
                if (result == DialogResult.OK)
                {
                    ixStadium = 2;
                    // Only an OK result replaces the path; Cancel keeps the earlier one.
                    this.edtChoseNextPageStyleIMAGEpath.Text = openFileDialog1.FileName;
                }
                ixStadium = 99;
            } catch (Exception ex)
            {
                // The stage number in the message shows how far the dialog setup got before the
                // failure.
                frmMain.GetInstance().ShowExceptionMessage("ERROR btnChoseNextPageStyleIMAGE_Click Stadium=" + ixStadium.ToString(), ex);
            }
        }

        /// <summary>
        /// Writes one "SubFolders &lt;key&gt; &lt;value&gt;" line per setting. Keys are cut to a
        /// fixed width, and LoadLine must match the same spellings in upper case. Text values are
        /// written as they are, so a line break inside a value would split the entry.
        /// </summary>
        private bool SaveAs(StreamWriter writer)
        {
            // With no writer nothing is written and false tells the caller the block is missing.
            if (writer == null)
                return false;


            // The separator line is written before every key line of this panel's block.
            writer.WriteLine("Rem --------------------------------");
            // The first-page background key stores the colour of the heading-text button, and
            // loading restores it to the same button.
            writer.WriteLine("SubFolders FirstPageBckColor " + frmMain.GetColorToText(btnColorPageHeadText.BackColor));
          // Each key after the section word is 17 characters long, and LoadLine compares the same
          // spellings after upper-casing them, so renaming a key here needs the same change there.
          writer.WriteLine("SubFolders FirstPageHeadText " + edtPageHeadText.Text);
          writer.WriteLine("SubFolders FirstPageHeadAlig " + cmgPageHeadAlign.SelectedIndex.ToString());
          // NumericUpDown values hold whole numbers here, so the text is a plain integer such as
          // 2, which LoadLine reads with Int32.Parse.
          writer.WriteLine("SubFolders FirstPageImgInRow " + numRowsInFolder.Value.ToString());
          writer.WriteLine("SubFolders FirstPageRootText " + edtTextInsteadOfRoot.Text);
          // The root text is stored as typed; after a load the guessing step keeps it whenever it
          // is longer than one character.
          writer.WriteLine("SubFolders FirstPageFolderNa " + edtRootFolderNameTrimmed.Text);
          writer.WriteLine("SubFolders FirstPageThumbSiz " + numThumbSize.Value.ToString());
          // Combo settings are stored as their selected index, so the meaning of a saved number
          // depends on the item order that Init creates.
          writer.WriteLine("SubFolders FirstNextPagStInd " + cmbChoseNextPageStyle.SelectedIndex.ToString());
          writer.WriteLine("SubFolders FirstNextPagStyTX " + this.edtChoseNextPageStyleTEXT.Text);
          writer.WriteLine("SubFolders FirstNextPagStIMG " + this.edtChoseNextPageStyleIMAGEpath.Text);
          // Boolean.ToString gives True or False, and LoadLine accepts only TRUE after
          // upper-casing, so anything else loads as unchecked.
          writer.WriteLine("SubFolders FirstPageLinkAlwa " + this.chkGenNextPageLinkAlways.Checked.ToString());


            // From here on the keys hold the settings shared by the index page and the
            // second-level pages.
            writer.WriteLine("SubFolders AllPagesBackColor " + frmMain.GetColorToText(btnPageBackColor.BackColor));
          writer.WriteLine("SubFolders AllPFolderNaColor " + frmMain.GetColorToText(btnFolderNamesTextColor.BackColor));
          writer.WriteLine("SubFolders AllPFolderNaBColo " + frmMain.GetColorToText(btnFolderNamesBackColor.BackColor));
          writer.WriteLine("SubFolders AllPTxtUnderHeaCo " + frmMain.GetColorToText(btnColorTextUnderHead.BackColor));
          writer.WriteLine("SubFolders AllPaTxtEndPageCo " + frmMain.GetColorToText(btnColorTextEndOfPage.BackColor));
          writer.WriteLine("SubFolders AllPaTxtUnderHead " + edtTextUnderHead.Text);
          writer.WriteLine("SubFolders AllPagesTextOnEnd " + edtTextEndOfPage.Text);
          // The saved click action decides on load whether the single-picture group is enabled,
          // through the change handler of its list.
          writer.WriteLine("SubFolders AllPageClickThumb " + cmbClickOnThumbAction.SelectedIndex.ToString());
          writer.WriteLine("SubFolders AllPaTxtAboveThCo " + frmMain.GetColorToText(this.btnBoxesAboveUnderThumbBckColor.BackColor));
          writer.WriteLine("SubFolders AllPaTxtAboveThIn " + this.cmbTextAboveThumb.SelectedIndex.ToString());
          writer.WriteLine("SubFolders AllPaTxtUnderThIn " + this.cmbTextUnderThumb.SelectedIndex.ToString());
          writer.WriteLine("SubFolders AllPaTxtAboveThMa " + this.edtTextAboveThumbMACRO.Text);
          writer.WriteLine("SubFolders AllPaTxtUnderThMa " + this.edtTextUnderThumbMACRO.Text);
          writer.WriteLine("SubFolders AllPaTxUnderHeaAl " + this.cmbTextUnderHeadAlign.SelectedIndex.ToString());
          writer.WriteLine("SubFolders AllPaTxEndPageAli " + this.cmbTextEndOfPageAlign.SelectedIndex.ToString());

            // From here on the keys hold the settings of the single-picture pages.
            writer.WriteLine("SubFolders OneInfoExifTxtCoA " + frmMain.GetColorToText(btnOnePageAboveTxtColor.BackColor));
            writer.WriteLine("SubFolders OneInfoExifTxtCoU " + frmMain.GetColorToText(btnOnePageUnderTxtColor.BackColor));
            writer.WriteLine("SubFolders OneAboveImgTxtInd " + this.cmbOnePageTextAboveImageContains.SelectedIndex.ToString());
            writer.WriteLine("SubFolders OneUnderImgTxtInd " + this.cmbOnePageTextUnderImageContains.SelectedIndex.ToString());
            writer.WriteLine("SubFolders OneAboveImgTxtAli " + this.cmbOnePageInfoAndExifTextAlignmentAbove.SelectedIndex.ToString());
            writer.WriteLine("SubFolders OneUnderImgTxtAli " + this.cmbOnePageInfoAndExifTextAlignmentUnder.SelectedIndex.ToString());
            writer.WriteLine("SubFolders OnePageMacroAbove " + this.edtOnePageMacroTextAbove.Text);
            writer.WriteLine("SubFolders OnePageMacroUnder " + this.edtOnePageMacroTextUnder.Text);
            writer.WriteLine("SubFolders OnePageNoInfoText " + this.edtOnePageNoInfoText.Text);
            // Stored the same way as the other checkbox and restored with the same TRUE
            // comparison.
            writer.WriteLine("SubFolders OnePageCopyOrigIm " + this.chkOnePageCopyOriginalJPG.Checked.ToString());

            // The head and tail colours and alignments of the single-picture page are kept apart
            // from the gallery ones above.
            writer.WriteLine("SubFolders OnePaHeadTextColo " + frmMain.GetColorToText(btnColorTextUnderHeadONE.BackColor));
            writer.WriteLine("SubFolders OnePaTailTextColo " + frmMain.GetColorToText(btnColorTextEndOfPageONE.BackColor));
            writer.WriteLine("SubFolders OnePaHeadTextAlIn " + this.cmbTextUnderHeadAlignONE.SelectedIndex.ToString());
            writer.WriteLine("SubFolders OnePaTailTextAlIn " + this.cmbTextEndOfPageAlignONE.SelectedIndex.ToString());
            writer.WriteLine("SubFolders OnePageHeadMacTxt " + this.edtTextUnderHeadONE.Text);
            writer.WriteLine("SubFolders OnePageTailMacTxt " + this.edtTextEndOfPageONE.Text);

            // The empty line ends this panel's block in the project file.
            writer.WriteLine();
        // True is returned even when some control texts are empty, since an empty value is still
        // written as a key line.
        return true;
        }

        /// <summary>
        /// Receives a line with the section word already removed, for example "FirstPageBckColor
        /// 255,255,255". The key is compared in upper case, and the value is everything after the
        /// first space, trimmed.
        /// </summary>
        private bool LoadLine(string sLine)
        {
            //SubFolders FirstPageBckColor 255,255,255
            //SubFolders FirstPageHeadText 

            try
            {
                // A line with no space, or one that starts with a space, is rejected.
                if (sLine.IndexOf(" ") < 1)
                    return false;
                // The key is everything up to the first space; upper-casing with the invariant
                // culture makes the comparison independent of the user's locale.
                string sId = sLine.Substring(0, sLine.IndexOf(" ")).ToUpperInvariant();
                // Everything after the first space, trimmed. Example: "FirstPageHeadText  Hi there
                // " gives "Hi there", so leading and trailing spaces of a saved text are lost.
                string sPar = sLine.Substring(sLine.IndexOf(" ") + 1).Trim();

                // Each key is checked in turn and returns at its match; a key matches only its one
                // branch, so the order of the checks does not change the result.
                if (sId == "FIRSTPAGEBCKCOLOR")
                {
                    // The colour text is converted by frmMain.GetColorFromText, and the result
                    // replaces the button colour that the generators read.
                    btnColorPageHeadText.BackColor = frmMain.GetColorFromText(sPar);
                    return true;
                }

                if (sId == "FIRSTPAGEHEADTEXT")
                {
                    edtPageHeadText.Text = sPar;
                    return true;
                }

                if (sId == "FIRSTPAGEHEADALIG")
                {
                    // Int32.Parse throws on text that is not a number, and ComboBox rejects an
                    // index outside its items with ArgumentOutOfRangeException. Both are caught by
                    // the empty catch at the end, so the setting stays as it was.
                    cmgPageHeadAlign.SelectedIndex = Int32.Parse(sPar);
                    return true;
                }

                if (sId == "FIRSTPAGEIMGINROW")
                {
                    // NumericUpDown throws ArgumentOutOfRangeException for a value outside its
                    // Minimum and Maximum, such as 0 rows; the empty catch then leaves the old
                    // value.
                    numRowsInFolder.Value = Int32.Parse(sPar);
                    return true;
                }

                if (sId == "FIRSTPAGEROOTTEXT")
                {
                    edtTextInsteadOfRoot.Text = sPar;
                    return true;
                }

                if (sId == "FIRSTPAGEFOLDERNA")
                {
                    // A loaded root here makes the after-load guess skip itself, since that guess
                    // runs only when this box holds one character or less.
                    edtRootFolderNameTrimmed.Text = sPar;
                    return true;
                }

                if (sId == "FIRSTPAGETHUMBSIZ")
                {
                  // Same range rule as the rows: outside 32 to 640 the value is rejected and the
                  // old size stays.
                  numThumbSize.Value = Int32.Parse(sPar);
                    return true;
                }

            if (sId == "FIRSTNEXTPAGSTIND")
                {
                    // Setting the index raises the handler that enables either the link text box
                    // or the image path controls.
                    cmbChoseNextPageStyle.SelectedIndex = Int32.Parse(sPar);
                    return true;
                }

                if (sId == "FIRSTNEXTPAGSTYTX")
                {
                    edtChoseNextPageStyleTEXT.Text = sPar;
                    return true;
                }

                if (sId == "FIRSTNEXTPAGSTIMG")
                {
                    edtChoseNextPageStyleIMAGEpath.Text = sPar;
                    return true;
                }

                if (sId == "FIRSTPAGELINKALWA")
                {
                    // Only TRUE in any letter case checks the box; any other text unchecks it.
                    chkGenNextPageLinkAlways.Checked = sPar.ToUpperInvariant() == "TRUE";
                    return true;
                }



                if (sId == "ALLPAGESBACKCOLOR")
                {
                    btnPageBackColor.BackColor = frmMain.GetColorFromText(sPar);
                    return true;
                }

                if (sId == "ALLPFOLDERNACOLOR")
                {
                    btnFolderNamesTextColor.BackColor = frmMain.GetColorFromText(sPar);
                    return true;
                }

                if (sId == "ALLPFOLDERNABCOLO")
                {
                    btnFolderNamesBackColor.BackColor = frmMain.GetColorFromText(sPar);
                    return true;
                }

                if (sId == "ALLPTXTUNDERHEACO")
                {
                    btnColorTextUnderHead.BackColor = frmMain.GetColorFromText(sPar);
                    return true;
                }

                if (sId == "ALLPATXTENDPAGECO")
                {
                    btnColorTextEndOfPage.BackColor = frmMain.GetColorFromText(sPar);
                    return true;
                }

                if (sId == "ALLPATXTUNDERHEAD")
                {
                    edtTextUnderHead.Text = sPar;
                    return true;
                }


                if (sId == "ALLPAGESTEXTONEND")
                {
                    edtTextEndOfPage.Text = sPar;
                    return true;
                }

                if (sId == "ALLPAGECLICKTHUMB")
                {
                    // The change handler of this list also enables or disables the single-picture
                    // group, so the loaded value settles that group's state.
                    cmbClickOnThumbAction.SelectedIndex = Int32.Parse(sPar);
                    return true;
                }

                if (sId == "ALLPATXTABOVETHCO")
                {
                    btnBoxesAboveUnderThumbBckColor.BackColor = frmMain.GetColorFromText(sPar);
                    return true;
                }
                if (sId == "ALLPATXTABOVETHIN")
                {
                    // Setting this index raises its handler, which enables the macro box only for
                    // index 5.
                    cmbTextAboveThumb.SelectedIndex = Int32.Parse(sPar);
                    return true;
                }

                if (sId == "ALLPATXTUNDERTHIN")
                {
                    cmbTextUnderThumb.SelectedIndex = Int32.Parse(sPar);
                    return true;
                }
                if (sId == "ALLPATXTABOVETHMA")
                {
                    edtTextAboveThumbMACRO.Text = sPar;
                    return true;
                }
                if (sId == "ALLPATXTUNDERTHMA")
                {
                    edtTextUnderThumbMACRO.Text = sPar;
                    return true;
                }
                if (sId == "ALLPATXUNDERHEAAL")
                {
                    cmbTextUnderHeadAlign.SelectedIndex = Int32.Parse(sPar);
                    return true;
                }
                if (sId == "ALLPATXENDPAGEALI")
                {
                    cmbTextEndOfPageAlign.SelectedIndex = Int32.Parse(sPar);
                    return true;
                }

                if (sId == "ONEINFOEXIFTXTCOA")
                {
                    btnOnePageAboveTxtColor.BackColor = frmMain.GetColorFromText(sPar);
                    return true;
                }

                if (sId == "ONEINFOEXIFTXTCOU")
                {
                    btnOnePageUnderTxtColor.BackColor = frmMain.GetColorFromText(sPar);
                    return true;
                }

                if (sId == "ONEABOVEIMGTXTIND")
                {
                    // Setting this index raises the change handler, which updates the macro box,
                    // the alignment, the colour and the fallback box.
                    cmbOnePageTextAboveImageContains.SelectedIndex = Int32.Parse(sPar);
                    return true;
                }

                if (sId == "ONEUNDERIMGTXTIND")
                {
                    // Same for the under box; whichever of the two loads last decides the final
                    // state of the fallback box.
                    cmbOnePageTextUnderImageContains.SelectedIndex = Int32.Parse(sPar);
                    return true;
                }

                if (sId == "ONEABOVEIMGTXTALI")
                {
                    cmbOnePageInfoAndExifTextAlignmentAbove.SelectedIndex = Int32.Parse(sPar);
                    return true;
                }

                if (sId == "ONEUNDERIMGTXTALI")
                {
                    cmbOnePageInfoAndExifTextAlignmentUnder.SelectedIndex = Int32.Parse(sPar);
                    return true;
                }

                if (sId == "ONEPAGEMACROABOVE")
                {
                    edtOnePageMacroTextAbove.Text = sPar;
                    return true;
                }

                if (sId == "ONEPAGEMACROUNDER")
                {
                    edtOnePageMacroTextUnder.Text = sPar;
                    return true;
                }

                if (sId == "ONEPAGENOINFOTEXT")
                {
                    edtOnePageNoInfoText.Text = sPar;
                    return true;
                }

                if (sId == "ONEPAGECOPYORIGIM")
                {
                    // Decides on the single-picture pages whether the image links to a copy of the
                    // original.
                    chkOnePageCopyOriginalJPG.Checked = sPar.ToUpperInvariant() == "TRUE";
                    return true;
                }


                if (sId == "ONEPAHEADTEXTCOLO")
                {
                    btnColorTextUnderHeadONE.BackColor = frmMain.GetColorFromText(sPar);
                    return true;
                }

                if (sId == "ONEPATAILTEXTCOLO")
                {
                    btnColorTextEndOfPageONE.BackColor = frmMain.GetColorFromText(sPar);
                    return true;
                }

                if (sId == "ONEPAHEADTEXTALIN")
                {
                    cmbTextUnderHeadAlignONE.SelectedIndex = Int32.Parse(sPar);
                    return true;
                }
                if (sId == "ONEPATAILTEXTALIN")
                {
                    cmbTextEndOfPageAlignONE.SelectedIndex = Int32.Parse(sPar);
                    return true;
                }

                if (sId == "ONEPAGEHEADMACTXT")
                {
                    edtTextUnderHeadONE.Text = sPar;
                    return true;
                }
                if (sId == "ONEPAGETAILMACTXT")
                {
                    edtTextEndOfPageONE.Text = sPar;
                    return true;
                }

                // Unknown keys are collected so they can be reported later. They are not treated
                // as errors.
                frmMain.listUnsupportedOpuCommands.Add("SUBFOLDERS  " + sId + " " + sPar);

            } catch
            {
            }

            // Every line that reaches this point counts as handled, even unknown or malformed
            // ones.
            return true;
        }

        /// <summary>
        /// Returns the 1-based position of a picture in the whole list, compared by full path
        /// without regard to case. It returns -1 when the list is missing or the path is not found.
        /// This number feeds the gallery-counter macro.
        /// </summary>
        private int GetGalleryCouterFromImageName(ref ListViewEx lstvFiles, string sFileNameJPG)
        {
            // -1 signals that no position is known; it is passed on to macro substitution as it
            // is.
            if (lstvFiles == null)
                return -1;
            if (lstvFiles.Items == null)
                return -1;

            // The search compares upper-case strings, so C:\A.JPG and c:\a.jpg count as the same
            // picture.
            sFileNameJPG = sFileNameJPG.ToUpper();

            int iCounter = 0;
            foreach (ListViewItem item in lstvFiles.Items)
            {
                if (frmMain.mbApplClosed)
                    break;
                // The counter grows before the null check, so items without picture data still
                // take a position. Example: a match at the third list item returns 3 even if the
                // second item has no data.
                iCounter++;
                PictureListViewItem plvi = (PictureListViewItem)item.Tag;
                if (plvi == null)
                    continue;
                // The first match in list order wins, so a path listed twice always gets the
                // smaller number.
                if (sFileNameJPG == plvi.sFileNameWithFullPath.ToUpper())
                    return iCounter;
            }

            return -1;
        }

        /// <summary>
        /// The gallery size is the total number of list items, including items without picture
        /// data.
        /// </summary>
        private int GetGalleryCouterMAX(ref ListViewEx lstvFiles)
        {
            // Returns -1 on a missing list, the same signal as the position lookup.
            if (lstvFiles == null)
                return -1;
            if (lstvFiles.Items == null)
                return -1;

            // This total is the largest value the position lookup can return, which is why it is
            // passed as the gallery counter on pages that are not about one picture.
            return lstvFiles.Items.Count;
        }


        /// <summary>
        /// Writes index.htm into the output folder and, through the helpers, every second-level and
        /// single-picture page and image. It returns the index path, or an empty string when
        /// nothing was generated or the application is closing.
        /// </summary>
        private string GenerateWebPages(string sFolderNameHTML, ref ListViewEx lstvFiles)
        {
            // Stage number reported in the error message to show how far generation got; it only
            // grows as the method advances.
            int iStadium = 0;
            try
            {
                // An empty or missing list produces no index page and returns an empty string.
                if (lstvFiles == null)
                    return "";

                if (lstvFiles.Items == null)
                    return "";
                if (lstvFiles.Items.Count == 0)
                    return "";

                iStadium = 1;



                // The trimmed text is passed to the grouping step and to the root section as
                // typed; only its upper-case copy is used for prefix tests.
                string sRootAccordingToUser = edtRootFolderNameTrimmed.Text.Trim();
                string sRootAccordingToUserUPPER = sRootAccordingToUser.ToUpper();

                // With no root entered by the user, the folder of the first image serves as the
                // prefix that decides which folders count as "under the root".
                if (sRootAccordingToUserUPPER.Length < 1)
                {
                    // using actual path of first file
                    sRootAccordingToUserUPPER = frmMain.GetFolderNameOfFirstImage(ref lstvFiles).ToUpper();
                }


                // Past this point the prefix is either the user's root or the folder of the first
                // image.
                iStadium = 5;

                // With no root text and no usable first image there is nothing to group under, so
                // generation stops without writing a page.
                if (sRootAccordingToUserUPPER.Length < 1)
                    return "";


                // Make image for next page (small symbol to go to next page)
                msNextPageSymbolImagePath = "";


                // For image-style links, the symbol is copied once into the output folder under a
                // hashed name. Only that bare name is kept afterwards, so links stay relative to
                // the pages.
                if (cmbChoseNextPageStyle.SelectedIndex == 1)
                {
                    iStadium = 6;
                    // Surrounding spaces typed into the path box are removed before the existence
                    // check.
                    string sFNIMAGEpath = edtChoseNextPageStyleIMAGEpath.Text.Trim();
                    // A missing symbol image aborts the whole run before any page is written.
                    if (!File.Exists(sFNIMAGEpath))
                    {
                        // The message is built from a translated template with the path put in
                        // place of the dollar sign.
                        frmMain.GetInstance().ShowExceptionMessage(LangManager.GetInstance().GetText("Error: image file [$] does not exists!").Replace("$", sFNIMAGEpath), null, true);
                        return "";
                    }

                    // The copy gets the same kind of name as copied photos: tail of the file name,
                    // a hash of the full source path and the original extension.
                    string sFNIMAGEdst = GenerateWebPages_GetResultedImageFileName(sFNIMAGEpath);
                    // The full destination is used only for the copy below.
                    msNextPageSymbolImagePath = System.IO.Path.Combine(sFolderNameHTML, sFNIMAGEdst);
                    // A failed copy is ignored. The links then point at a name that may not exist.
                    try
                    {
                        // The third argument lets an earlier run's copy be overwritten.
                        File.Copy(sFNIMAGEpath, msNextPageSymbolImagePath, true);
                    }
                    catch
                    {
                    }
                    msNextPageSymbolImagePath = sFNIMAGEdst;
                }





                // Initial run to define all rows
                iStadium = 7;
                // The grouping step must run before mbRootDirDefinedByUserUsed is read below,
                // since it resets and then sets that flag.
                Hashtable htDirs = GenerateWebPagesGetHashtableWithFolders(ref lstvFiles, sRootAccordingToUser, sRootAccordingToUserUPPER);


                // A null table means grouping failed and already showed an error, so no page is
                // written.
                if (htDirs == null)
                    return "";


                // This name is passed to macro substitution on the index page; the grouping itself
                // uses the typed root.
                string sRootAccordingToUserNice = sRootAccordingToUser;
                // When the root was not matched during grouping, headings show the folder of the
                // first image instead of the entered root text.
                if (!mbRootDirDefinedByUserUsed)
                {
                    sRootAccordingToUserNice = frmMain.GetFolderNameOfFirstImage(ref lstvFiles);
                }


                iStadium = 9;

                // FileMode.Create below overwrites an existing index.htm in the output folder.
                string sFileNameWithPathHTML = System.IO.Path.Combine(sFolderNameHTML, "index.htm");
                // Reset before the index page so its numbering starts from zero.
                miPageCounter = 0;

                iStadium = 10;

                // The using blocks close the writer and the file even when a section throws, so a
                // partial page is left on disk.
                using (FileStream fs = new FileStream(sFileNameWithPathHTML, System.IO.FileMode.Create))
                {
                    iStadium = 12;
                    using (StreamWriter writer = new StreamWriter(fs))
                    {
                        iStadium = 13;
                        // The title passed to the header is the head text after macro
                        // substitution, with the total picture count as the gallery counter and
                        // the current page counter, 0 here.
                        frmMain.WriteHtmlFileHeader(
                            writer,
                            frmMain.SubstituteMacros(edtPageHeadText.Text.Trim(), sRootAccordingToUserNice, GetGalleryCouterMAX(ref lstvFiles), miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, "")
                            );
                        iStadium = 14;

                        // The page background comes from the shared background colour button, the
                        // same one used by the second-level and single-picture pages.
                        writer.WriteLine("<body style=\"background-color:" + frmMain.GetColorHtml(btnPageBackColor.BackColor) + "\">");
                        writer.WriteLine();
                        iStadium = 15;

                        // A blank head text writes no heading at all; the title passed to the
                        // header above is then empty too.
                        if (edtPageHeadText.Text.Trim().Length > 0)
                        {
                            iStadium = 16;
                            // Index 0, or any index other than 1 and 2, gives left alignment.
                            string sHeadAlign = "left";
                            if (cmgPageHeadAlign.SelectedIndex == 1)
                                sHeadAlign = "center";
                            else if (cmgPageHeadAlign.SelectedIndex == 2)
                                sHeadAlign = "right";

                            // The auto margins center the block, and the text alignment places the
                            // text inside it.
                            writer.WriteLine("<h1 style=\"text-align:" + sHeadAlign + ";margin-left:auto;margin-right:auto;\">");
                            writer.WriteLine("  <span style=\"color:" + frmMain.GetColorHtml(btnColorPageHeadText.BackColor) + "\">" + frmMain.SubstituteMacros(edtPageHeadText.Text.Trim(), sRootAccordingToUserNice, GetGalleryCouterMAX(ref lstvFiles), miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, "") + "</span></h1>");
                            writer.WriteLine("<p></p>");
                            writer.WriteLine();
                        }

                        iStadium = 20;

                        // The note under the heading is written only when it is not blank, with
                        // its own alignment and colour.
                        if (edtTextUnderHead.Text.Trim().Length > 0)
                        {
                            iStadium = 21;
                            string sHeadAlign = "left";
                            if (cmbTextUnderHeadAlign.SelectedIndex == 1)
                                sHeadAlign = "center";
                            else if (cmbTextUnderHeadAlign.SelectedIndex == 2)
                                sHeadAlign = "right";

                            writer.WriteLine("<p style=\"text-align: " + sHeadAlign + "\"><font color=\"" + frmMain.GetColorHtml(btnColorTextUnderHead.BackColor) + "\">");
                            writer.WriteLine(frmMain.SubstituteMacros(edtTextUnderHead.Text.Trim(), sRootAccordingToUserNice, GetGalleryCouterMAX(ref lstvFiles), miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, ""));
                            writer.WriteLine("</font></p>");
                            writer.WriteLine("<p></p>");
                            writer.WriteLine();
                        }

                        iStadium = 40;

                        // The root section comes first and is produced only when the root was
                        // matched during grouping.
                        if (mbRootDirDefinedByUserUsed)
                        {
                            // The typed root is passed as the section folder; the exact folder
                            // comparison in the helper then takes only pictures lying directly in
                            // the root.
                            GenerateWebPages_MainPageWithImages(writer, sFolderNameHTML, ref lstvFiles, sRootAccordingToUser, true);
                        }

                        iStadium = 50;

                        // The rest folders (just these who contain pictures)
                        List<string> asSortedDirs = new List<string>();
                        // Hashtable enumeration has no defined order, so the display paths are
                        // collected here and sorted below.
                        IDictionaryEnumerator enumerator = htDirs.GetEnumerator();

                        while (enumerator.MoveNext())
                        {
                            // Only the values are collected, which keep the first spelling of each
                            // folder as seen in the list.
                            asSortedDirs.Add((string)enumerator.Value);
                        }


                        iStadium = 51;

                        // Sorting the display paths fixes the order of the sections. Case affects
                        // the order because the plain default sort is used.
                        asSortedDirs.Sort();

                        iStadium = 53;

                        // First pass: folders under the root, in sorted order. The second pass
                        // below takes all the others, so sections under the root always come
                        // first.
                        foreach (string sOneDirWithImages in asSortedDirs)
                        {
                            iStadium = 54;
                            // Closing the application ends the section loop, and the page is
                            // finished with whatever sections were written.
                            if (frmMain.mbApplClosed)
                                break;
                            // The root itself also passes this test. Its own pictures are skipped
                            // inside the helper, because this call is not flagged as the root.
                            if (!sOneDirWithImages.ToUpper().StartsWith(sRootAccordingToUserUPPER))
                                continue; // first only root folder

                            iStadium = 55;
                            if (sOneDirWithImages == null)
                                continue;
                            if (sOneDirWithImages.Length < 1)
                                continue;

                            iStadium = 56;
                            // Each call scans the whole picture list for its folder, so a folder
                            // without matching pictures writes no table.
                            GenerateWebPages_MainPageWithImages(writer, sFolderNameHTML, ref lstvFiles, sOneDirWithImages, false);
                        }

                        iStadium = 63;
                        // Second pass over the same sorted list, taking only the folders outside
                        // the root.
                        foreach (string sOneDirWithImages in asSortedDirs)
                        {
                            iStadium = 64;
                            if (frmMain.mbApplClosed)
                                break;
                            // Folders under the root were written in the first pass, so skipping
                            // them here keeps every folder to one section.
                            if (sOneDirWithImages.ToUpper().StartsWith(sRootAccordingToUserUPPER))
                                continue;

                            iStadium = 65;
                            if (sOneDirWithImages == null)
                                continue;
                            if (sOneDirWithImages.Length < 1)
                                continue;

                            iStadium = 66;
                            // These sections are named by their full display path, because the
                            // root prefix cannot be cut from them.
                            GenerateWebPages_MainPageWithImages(writer, sFolderNameHTML, ref lstvFiles, sOneDirWithImages, false);
                        }

                        iStadium = 80;
                        // The closing text is written only when it is not blank.
                        if (edtTextEndOfPage.Text.Trim().Length > 0)
                        {
                            iStadium = 81;
                            string sAlig = "left";
                            if (cmbTextEndOfPageAlign.SelectedIndex == 1)
                                sAlig = "center";
                            else if (cmbTextEndOfPageAlign.SelectedIndex == 2)
                                sAlig = "right";
                            writer.WriteLine("<p></p>");
                            writer.WriteLine("<p style=\"text-align: " + sAlig + "\"><font color=\"" + frmMain.GetColorHtml(btnColorTextEndOfPage.BackColor) + "\">");
                            // By now miPageCounter holds the number of thumbnails written on the
                            // index page. Example: sections with 7, 7 and 2 thumbnails leave it at
                            // 16, because nested pages restore it when they finish.
                            writer.WriteLine(frmMain.SubstituteMacros(edtTextEndOfPage.Text.Trim(), sRootAccordingToUserNice, GetGalleryCouterMAX(ref lstvFiles), miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, ""));
                            writer.WriteLine("</font></p>");
                            writer.WriteLine();
                        }

                        iStadium = 96;
                        // The closing HTML comes from frmMain.WriteHtmlFileTail before the using
                        // blocks close the file.
                        frmMain.WriteHtmlFileTail(writer);
                        iStadium = 97;
                    }
                    iStadium = 98;
                }

                iStadium = 99;
                // The file was written, but the caller gets an empty string when the application
                // is closing.
                if (frmMain.mbApplClosed)
                    return "";

                // The success message is shown only on this path; any exception goes to the catch
                // below instead.
                frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Page has been successfully generated"));

                return sFileNameWithPathHTML;
            }
            catch (Exception ex)
            {
                // The stage number in the message shows the last step reached before the
                // exception.
                frmMain.GetInstance().ShowExceptionMessage("ERROR UCSubfolders.GenerateWebPages Stadium=" + iStadium.ToString(), ex);
                frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Error happened, page has NOT been generated"));
            }
            return "";
        }

        /// <summary>
        /// Groups all pictures by folder. The key is the upper-cased path, so folders that differ
        /// only in case are merged. The value keeps the first spelling seen and is used for
        /// display.
        /// </summary>
        private Hashtable GenerateWebPagesGetHashtableWithFolders(ref ListViewEx lstvFiles, string sRootAccordingToUser, string sRootAccordingToUserUPPER)
        {
            // Stage number for the error message of the grouping step.
            int iStadium = 0;
            // Keys are upper-case folder paths, values are the display spelling.
            Hashtable htDirs = new Hashtable();
            try
            {
                // Reset on every run. It becomes true only when a later picture falls into a
                // folder already in the table and that folder starts with the root text. The
                // callers use it to decide whether the root text or the folder of the first image
                // names the root.
                mbRootDirDefinedByUserUsed = false;

                // With an empty root nothing is entered in advance; the prefix then is the folder
                // of the first image, set by the caller.
                if (sRootAccordingToUser.Length > 0)
                {
                    // The root is entered first even when it holds no picture. Pictures lying in
                    // the root then find it present and mark the root as used.
                    htDirs[sRootAccordingToUserUPPER] = sRootAccordingToUser; // Always add root, even if it does not contain any picture
                }

                iStadium = 7;

                foreach (ListViewItem item in lstvFiles.Items)
                {
                    iStadium = 8;
                    // The item's Tag must hold a PictureListViewItem or be null; a null Tag skips
                    // the item.
                    PictureListViewItem plvi = (PictureListViewItem)item.Tag;
                    if (plvi == null)
                        continue;

                    iStadium = 9;
                    string sFileNameWithFullPath = plvi.sFileNameWithFullPath;
                    if (sFileNameWithFullPath == null)
                        continue;
                    if (sFileNameWithFullPath.Length < 1)
                        continue;

                    iStadium = 10;
                    // The folder part of the path; it keeps its original letter case for display.
                    string sDirName = System.IO.Path.GetDirectoryName(sFileNameWithFullPath);
                    string sDirNameUpper = sDirName.ToUpper();

                    // With the root entered in advance, the first picture lying in the root
                    // already sets the flag. Without it, a folder must be seen twice. Example:
                    // root empty, prefix C:\P, pictures C:\P\a.jpg and C:\P\b.jpg; the first adds
                    // C:\P, the second finds it and sets the flag.
                    if (htDirs.Contains(sDirNameUpper))
                    {
                        iStadium = 14;
                        // Once true, the flag stays true for the rest of the run.
                        if (!mbRootDirDefinedByUserUsed)
                            mbRootDirDefinedByUserUsed = sDirNameUpper.StartsWith(sRootAccordingToUserUPPER);

                        iStadium = 16;


                    }
                    else
                    {
                        // Add as new folder name
                        iStadium = 20;
                        // A new folder is stored here, and only a later picture in the same folder
                        // can set the flag.
                        htDirs[sDirNameUpper] = sDirName;
                    }
                }

            }
            catch (Exception ex)
            {
                // On any error a null table is returned. The caller treats this as "generate
                // nothing".
                frmMain.GetInstance().ShowExceptionMessage("ERROR UCSubfolders.GenerateWebPagesGetHashtableWithFolders Stadium=" + iStadium.ToString(), ex);
                // Returning null instead of a partial table keeps the caller from generating a
                // gallery from an incomplete grouping.
                return null;
            }

            return htDirs;
        }


        /// <summary>
        /// Builds the name of a folder's second-level page from the upper-cased folder path. The
        /// short readable tail of the path comes first, then the hash of the full path. Two folders
        /// whose last ten characters match therefore still get different pages.
        /// </summary>
        private string GenerateWebPages_GetHtmlFileNameFromImageDirName(string sDirNameJPGupper)
        {
            // The hash uses the whole upper-case path, so the readable tail below can be cut
            // without losing uniqueness.
            string sVal = RSHash(sDirNameJPGupper).ToString();
            // Path separators and the drive colon become '-' so the whole path can sit inside one
            // flat file name.
            string sWorkFNWithoutExt = RemoveDiacritics(sDirNameJPGupper).ToUpper().Replace("\\", "-").Replace("/", "-").Replace(":", "-");
            // Names of 11 characters or fewer are kept whole; anything longer is cut to its last
            // 10. Worked example: "C:\PHOTOS\TRIP 2" becomes "C--PHOTOS-TRIP 2" (16 characters),
            // which is cut to "TOS-TRIP 2" and then, after the space step, "TOS-TRIP-2". The page
            // is "index_TOS-TRIP-2-<hash>.htm".
            if (sWorkFNWithoutExt.Length > 11)
                sWorkFNWithoutExt = sWorkFNWithoutExt.Substring(sWorkFNWithoutExt.Length - 10);
            // Spaces and tabs become dashes one character at a time, so the page name has no
            // whitespace.
            if ((sWorkFNWithoutExt.Contains(" ")) || (sWorkFNWithoutExt.Contains("\t")))
            {
                StringBuilder sb = new StringBuilder();
                char[] chars = sWorkFNWithoutExt.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    if ((chars[i] == ' ') || (chars[i] == '\t'))
                        sb.Append('-');
                    else
                        sb.Append(chars[i]);
                }
                sWorkFNWithoutExt = sb.ToString();
            }
            // A single leading '-' left over from a separator is dropped, but never if it is the
            // only character.
            if (sWorkFNWithoutExt.StartsWith("-") && (sWorkFNWithoutExt.Length > 1))
                sWorkFNWithoutExt = sWorkFNWithoutExt.Substring(1);

            // The hash is joined with a dash; RSHash returns no minus sign, so that dash is the
            // only one before the digits.
            return "index_" + sWorkFNWithoutExt + "-" + sVal + ".htm";
        }

        /// <summary>
        /// Builds the output image name as the readable tail of the source file name, a '-', the
        /// hash of the full source path, and the original extension. The same photo always maps to
        /// the same name. Photos with equal names in different folders do not collide.
        /// </summary>
        private string GenerateWebPages_GetResultedImageFileName(string sFileNameWithPathJPG)
        {
            // The hash is taken from the full path before any change, so spaces and diacritics
            // still affect it.
            string sVal = RSHash(sFileNameWithPathJPG).ToString();

            // Only the file name without folder and extension is kept for the readable part; the
            // folder still affects the hash above.
            string sWorkFNWithoutExt = System.IO.Path.GetFileNameWithoutExtension(sFileNameWithPathJPG);
            if ((sWorkFNWithoutExt.Contains(" ")) || (sWorkFNWithoutExt.Contains("\t")))
            {
                // A single Replace already removes every space and tab. The loop stops as soon as
                // none are left, so it runs at most once in practice.
                for (int ix = 0; ix < 100; ix++)
                {
                    if ((!sWorkFNWithoutExt.Contains(" ")) && (!sWorkFNWithoutExt.Contains("\t")))
                        break;
                    sWorkFNWithoutExt = sWorkFNWithoutExt.Replace(" ", "-");
                    sWorkFNWithoutExt = sWorkFNWithoutExt.Replace("\t", "-");
                }
            }
            // Diacritics are dropped after the dash step, so the readable part holds only base
            // letters and dashes.
            sWorkFNWithoutExt = RemoveDiacritics(sWorkFNWithoutExt);
            // Same cut as for page names: more than 11 characters are reduced to the last 10.
            if (sWorkFNWithoutExt.Length > 11)
                sWorkFNWithoutExt = sWorkFNWithoutExt.Substring(sWorkFNWithoutExt.Length - 10);
            if (sWorkFNWithoutExt.StartsWith("-") && (sWorkFNWithoutExt.Length > 1))
                sWorkFNWithoutExt = sWorkFNWithoutExt.Substring(1);

            // Example: C:\Pics\My Photo.jpg gives My-Photo, which has 8 characters and is kept, so
            // the name is My-Photo-<hash>.jpg. Thumbnails and resized copies add th or rs in front
            // of it.
            return sWorkFNWithoutExt + "-" + sVal + System.IO.Path.GetExtension(sFileNameWithPathJPG);
        }


        /// <summary>
        /// Polynomial string hash used to make generated file names distinct. Both hash and the
        /// multiplier a run unchecked, so they wrap on overflow instead of throwing, and the result
        /// depends on every character and its position. Worked example: "A" (code 65) gives 0 *
        /// 63689 + 65 = 65.
        /// </summary>
        public static long RSHash(string str)
        {
            // The multiplier a is advanced after each character, so each position is multiplied by
            // a different value.
            int b = 378551;
            int a = 63689;
            long hash = 0;
            for (int i = 0; i < str.Length; i++)
            {
                // Worked example for AB: step one gives 65; a then becomes 63689 times 378551,
                // which wraps in int to -1660269137. Step two gives 65 times -1660269137 plus 66,
                // that is -107917493839, which is returned as 107917493839.
                hash = hash * a + (int)str[i];
                // The int product wraps around instead of growing, so a cycles through 32-bit
                // values.
                a *= b;
            }
            // The absolute value keeps the number free of a minus sign, since it is appended to
            // file names after a '-' separator.
            return System.Math.Abs(hash);
        }

        /// <summary>
        /// Splits accented letters into a base letter plus combining marks, then drops the marks.
        /// For example, "é" becomes "e". The generated HTML and image names then hold only base
        /// letters.
        /// </summary>
        public static string RemoveDiacritics(string s)
        {
            //Normalize to separate diacritic
            string normalizedString = s.Normalize(NormalizationForm.FormD);
            // The builder collects every character except the dropped marks, in their original
            // order.
            StringBuilder stringBuilder = new StringBuilder();

            //loop thought chars only keep notdiacritics
            for (int i = 0; i < normalizedString.Length; i++)
            {
                // Only non-spacing marks are removed. Spacing marks and other non-ASCII characters
                // stay in the result.
                if (CharUnicodeInfo.GetUnicodeCategory(normalizedString[i]) != UnicodeCategory.NonSpacingMark)
                    stringBuilder.Append(normalizedString[i]);
            }
            // The result keeps the decomposed form, so characters that decompose into something
            // other than a base letter plus non-spacing marks remain split.
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Writes one extra table row with the chosen content above or below a thumbnail. Index 0
        /// writes nothing, so the row count inside the cell depends on the choice.
        /// </summary>
        private void GenerateWebPages_BoxAboveAndUnderThumb(int iSelIndex, string sTextWithMacro, PictureListViewItem plvi, StreamWriter writer, int iGalleryCounter)
        {
            // The box row uses the same background colour button as the thumbnail cell, so box and
            // thumbnail form one coloured block.
            Color cBckColor = this.btnBoxesAboveUnderThumbBckColor.BackColor;

            string sContains = "";

            // The six indexes follow the order of the combo items: nothing, file name, EXIF, name
            // plus EXIF, info text, macro text. Any index above 4 is treated as macro text.
            if (iSelIndex == 0)
            { // Nothing - will not be created
                return;
            } else if (iSelIndex == 1)
            { // File name only
                // Only the file name is shown, without its folder.
                sContains = System.IO.Path.GetFileName(plvi.sFileNameWithFullPath);
            } else if (iSelIndex == 2)
            { // EXIF data only
                // EXIF text is escaped for HTML before the break is inserted; the other choices
                // are written without escaping.
                string sExifData = frmMain.ReplaceForbiddenCharsToHtmlFormat(frmMain.GetExifData(plvi.sFileNameWithFullPath));
                // Same break rule as on the single-picture page: over 122 characters, a break goes
                // after the first 120.
                if (sExifData.Length > 122)
                    sExifData = sExifData.Substring(0, 120) + "<br />" + sExifData.Substring(120);
                sContains = sExifData;
            } else if (iSelIndex == 3)
            { // File name and EXIF
                string sExifData = frmMain.ReplaceForbiddenCharsToHtmlFormat(frmMain.GetExifData(plvi.sFileNameWithFullPath));
                if (sExifData.Length > 122)
                    sExifData = sExifData.Substring(0, 120) + "<br />" + sExifData.Substring(120);
                // The file name and the EXIF text are joined by one break.
                sContains = System.IO.Path.GetFileName(plvi.sFileNameWithFullPath) + "<br />" + sExifData;
            } else if (iSelIndex == 4)
            { // Info text of each picture
                // Info text is itself passed through macro substitution, so it may contain macros.
                sContains = frmMain.SubstituteMacros(plvi.sPictureInfoText, plvi.sFileNameWithFullPath, iGalleryCounter, miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, plvi.sPictureInfoText);
            } else
            {
                // The macro text comes from the box belonging to the list that called, above or
                // under the thumbnail.
                sContains = frmMain.SubstituteMacros(sTextWithMacro, plvi.sFileNameWithFullPath, iGalleryCounter, miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, plvi.sPictureInfoText);
            }

            // The content goes inside one cell of the nested table that the caller opened for this
            // thumbnail.
            writer.WriteLine("     <tr><td style=\"background-color:" + frmMain.GetColorHtml(cBckColor) + "\" align=\"center\" valign=\"top\">" + sContains + "</td></tr>");
        }

        /// <summary>
        /// Writes one folder section of the index page. The root section is flagged so that
        /// pictures lying directly in the root are included and labelled with the replacement text.
        /// </summary>
        private void GenerateWebPages_MainPageWithImages(StreamWriter writer, string sFolderNameMainHTML, ref ListViewEx lstvFiles, string sCurrentPathWithImages, bool bThisIsRootFolder)
        {
            // Stage number for the error message; an error ends only this section, and
            // GenerateWebPages goes on with the next folder.
            int iStadium = 0;
            try
            {
                if (writer == null)
                    return;

                iStadium = 1;

                // Pictures are matched by exact upper-case folder path against this value, never
                // by prefix.
                string sCmprNameWithFullPathUpper = sCurrentPathWithImages.ToUpper();
                bool bAnythingInFolder = false;

                // Status text for the user while the section is built.
                frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Generating") + " [" + sCurrentPathWithImages + "]");

                iStadium = 2;
                // Counts thumbnails written in this section; it decides row breaks and when the
                // page is full.
                int iPicsOnPage = 0;
                // One page of a folder holds numRowsInFolder * 4 cells, and one cell is kept for the
                // next-page link. With the default of 2, seven thumbnails are written and the
                // eighth cell holds the link.
                int iHowManyPicsInPage = (((int)numRowsInFolder.Value) * 4) - 1;
                // Set once the overflow link has been made, so the always-link step below does not
                // make a second one.
                bool bNextPageGenerated = false;
                // Every section scans the whole picture list, so the work grows with the number of
                // folders times the number of pictures.
                foreach (ListViewItem item in lstvFiles.Items)
                {
                    if (frmMain.mbApplClosed)
                        break;
                    iStadium = 4;
                    PictureListViewItem plvi = (PictureListViewItem)item.Tag;
                    if (plvi == null)
                        continue;

                    iStadium = 5;
                    string sFileNameWithFullPath = plvi.sFileNameWithFullPath;
                    if (sFileNameWithFullPath == null)
                        continue;
                    if (sFileNameWithFullPath.Length < 1)
                        continue;

                    iStadium = 6;
                    // The folder keeps its letter case for the section heading, while the
                    // upper-case copy is used for matching.
                    string sDirName = System.IO.Path.GetDirectoryName(sFileNameWithFullPath);
                    string sDirNameUpper = sDirName.ToUpper();

                    // The root is read from the text box again for every picture, so it is the
                    // current text and not the trimmed value GenerateWebPages began with.
                    string sRootAccordingToUser = edtRootFolderNameTrimmed.Text.Trim();
                    string sRootAccordingToUserUpper = sRootAccordingToUser.ToUpper();

                    iStadium = 7;

                    // Only pictures lying directly in the folder being rendered are taken.
                    // Subfolders get their own sections.
                    if (sDirNameUpper != sCmprNameWithFullPathUpper)
                        continue;
                    // Pictures lying directly in the root are written only by the call made for
                    // the root. Other calls skip them, so they are not listed twice.
                    if ((!bThisIsRootFolder) && (sDirNameUpper == sRootAccordingToUserUpper))
                        continue;

                    iStadium = 8;

                    // The table header and the folder-name row are written lazily, when the first
                    // matching picture appears. A folder with no matching picture produces no
                    // table at all.
                    if (!bAnythingInFolder)
                    {
                        iStadium = 15;
                        // Table with one row part - first once file has been found
                        bAnythingInFolder = true;

                        // The heading starts as the full folder path and is shortened below when
                        // possible.
                        string sFolderNickName = sDirName;
                        // The root section shows the replacement text when it is set. Other
                        // folders show their path with the root prefix and any leading or trailing
                        // slashes removed. For example, root "C:\A" and folder "C:\A\B" show "B".
                        if (bThisIsRootFolder && (edtTextInsteadOfRoot.Text.Trim().Length > 0))
                            sFolderNickName = edtTextInsteadOfRoot.Text.Trim();
                        else if (sRootAccordingToUser.Length > 0)
                        {
                            if (sDirNameUpper.StartsWith(sRootAccordingToUserUpper))
                            {
                                // The cut length comes from the upper-cased root. This assumes
                                // upper-casing does not change the string length, so the prefix
                                // lengths match.
                                sFolderNickName = sFolderNickName.Substring(sRootAccordingToUserUpper.Length);
                                // Both slash kinds are trimmed, so a root typed with or without a
                                // trailing separator gives the same heading.
                                sFolderNickName = sFolderNickName.Trim(new char[] { '\\' });
                                sFolderNickName = sFolderNickName.Trim(new char[] { '/' });
                            }
                        }

                        iStadium = 18;
                        // The table declares five columns while each row holds four cells,
                        // matching the colspan of the heading row.
                        writer.WriteLine("<table border=\"0\">");
                        writer.WriteLine(" <col /><col /><col /><col /><col />");
                        writer.WriteLine(" <tbody>");
                        // The heading row spans all four thumbnail cells and uses the folder-name
                        // colours.
                        writer.WriteLine(" <tr bgcolor=\"" + frmMain.GetColorHtml(btnFolderNamesBackColor.BackColor) + "\">");
                        writer.WriteLine("   <td colspan=\"4\" style=\"background-color:" + frmMain.GetColorHtml(btnFolderNamesBackColor.BackColor) + "\" align=\"left\" valign=\"top\">");
                        writer.WriteLine("     <span style=\"color:" + frmMain.GetColorHtml(btnFolderNamesTextColor.BackColor) + "\"> " + sFolderNickName);
                        writer.WriteLine("   </td>");
                        writer.WriteLine(" </tr>");
                        // The first thumbnail row stays open, and cells are appended until a row
                        // break or the end of the section.
                        writer.WriteLine(" <tr bgcolor=\"" + frmMain.GetColorHtml(btnFolderNamesBackColor.BackColor) + "\">");
                    }

                    iStadium = 30;
                    frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Generating") + " [" + System.IO.Path.GetFileName(sFileNameWithFullPath) + "]");

                    // The output name depends only on the source path, so the same photo gets the
                    // same name on every page that shows it.
                    string sFNdstJPGwithoutDirectory = GenerateWebPages_GetResultedImageFileName(sFileNameWithFullPath);
                    // The thumbnail is saved with a th prefix in the output folder, and the img
                    // tag refers to it by name only, so pages and images must stay together.
                    string sFNdstJPG = System.IO.Path.Combine(sFolderNameMainHTML, "th" + sFNdstJPGwithoutDirectory);
                    iStadium = 31;
                    // The using block disposes the image from plvi.GetImage once the thumbnail is
                    // saved.
                    using (Image img = plvi.GetImage())
                    {
                        // The index page always writes the thumbnail, overwriting an earlier one;
                        // the second-level page reuses it when it exists.
                        frmMain.ResizeAndSaveImage(img, ((int)numThumbSize.Value), sFNdstJPG);
                    }

                    iStadium = 32;

                    // miPageCounter counts thumbnails written on the current page and feeds the
                    // page-number macro. The index page starts it at 0. Second-level pages reset
                    // it to 0 and restore it afterwards.
                    miPageCounter++;

                    // With both boxes off, the thumbnail sits directly in the cell without the
                    // nested table.
                    if (cmbTextAboveThumb.SelectedIndex == 0 && cmbTextUnderThumb.SelectedIndex == 0)
                    {
                        // Nothing above or under thumbnail
                        iStadium = 33;
                        writer.WriteLine("   <td style=\"background-color:" + frmMain.GetColorHtml(btnBoxesAboveUnderThumbBckColor.BackColor) + "\" align=\"center\" valign=\"center\">");

                        if (cmbClickOnThumbAction.SelectedIndex == 0)
                        {
                            // No action after click
                            writer.WriteLine("    <img src=\"" + System.IO.Path.GetFileName(sFNdstJPG) + "\" />");
                        } else
                        {
                            // For every choice other than 0, the helper writes the linked
                            // thumbnail and creates whatever the link points to.
                            GenerateWebPages_GenCodeAfterClickOnThumb(writer, sFolderNameMainHTML, ref plvi, sCurrentPathWithImages, sFNdstJPG, sFNdstJPGwithoutDirectory, sFileNameWithFullPath, ref lstvFiles);
                        }
                        writer.WriteLine("   </td>");
                    } else
                    {
                        iStadium = 34;
                        // The nested one-column table stacks the above box, the thumbnail and the
                        // under box inside one grid cell.
                        writer.WriteLine("   <td style=\"background-color:" + frmMain.GetColorHtml(btnBoxesAboveUnderThumbBckColor.BackColor) + "\" align=\"center\" valign=\"center\">");
                        writer.WriteLine("    <table border=\"0\"><col /><tbody>");

                        iStadium = 35;
                        // The position lookup scans the list from the start for every box, and its
                        // result feeds the gallery-counter macro.
                        GenerateWebPages_BoxAboveAndUnderThumb(cmbTextAboveThumb.SelectedIndex, edtTextAboveThumbMACRO.Text, plvi, writer, GetGalleryCouterFromImageName(ref lstvFiles, sFileNameWithFullPath));

                        iStadium = 36;
                        // The thumbnail row uses the same box colour, so all three rows share one
                        // background.
                        writer.WriteLine("     <tr><td style=\"background-color:" + frmMain.GetColorHtml(btnBoxesAboveUnderThumbBckColor.BackColor) + "\" align=\"center\" valign=\"center\">");
                        if (cmbClickOnThumbAction.SelectedIndex == 0)
                        {
                            // No action after click
                            writer.WriteLine("       <img src=\"" + System.IO.Path.GetFileName(sFNdstJPG) + "\" />");
                        }
                        else
                        {
                            GenerateWebPages_GenCodeAfterClickOnThumb(writer, sFolderNameMainHTML, ref plvi, sCurrentPathWithImages, sFNdstJPG, sFNdstJPGwithoutDirectory, sFileNameWithFullPath, ref lstvFiles);
                        }
                        writer.WriteLine("     </td></tr>");

                        iStadium = 38;
                        // The under box takes its own list index and macro text, and gets the same
                        // position as the above box.
                        GenerateWebPages_BoxAboveAndUnderThumb(cmbTextUnderThumb.SelectedIndex, edtTextUnderThumbMACRO.Text, plvi, writer, GetGalleryCouterFromImageName(ref lstvFiles, sFileNameWithFullPath));

                        iStadium = 39;
                        writer.WriteLine("     </tr></tbody>");
                        writer.WriteLine("    </table>");
                        writer.WriteLine("   </td>");
                    }

                    iStadium = 40;
                    // Counted after the cell is written, so the full-page test and the row break
                    // see the number of thumbnails so far.
                    iPicsOnPage++;

                    // When the page is full, the link cell is written, the rest of this folder
                    // goes to its own second-level page, and the loop stops. Later pictures in the
                    // folder appear only on that page.
                    if (iPicsOnPage >= iHowManyPicsInPage)
                    {
                        iStadium = 42;
                        // The page name comes from this folder's upper-case path, so the overflow
                        // link and the always link of the same folder point to the same page.
                        string sFNoneFolderHTML = GenerateWebPages_GetHtmlFileNameFromImageDirName(sDirNameUpper);
                        iStadium = 43;

                        if (cmbChoseNextPageStyle.SelectedIndex == 0)
                        {
                            iStadium = 44;
                            // The link text is macro-substituted with the position and info text
                            // of the last thumbnail written in this section.
                            string sLinkNextTEXT = frmMain.SubstituteMacros(edtChoseNextPageStyleTEXT.Text, sCurrentPathWithImages, GetGalleryCouterFromImageName(ref lstvFiles, sFileNameWithFullPath), miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, plvi.sPictureInfoText);
                            writer.WriteLine("      <td align=\"center\" valign=\"center\"><A href=\"" + sFNoneFolderHTML + "\">" + sLinkNextTEXT + "</A></td>");
                        } else
                        {
                            iStadium = 45;
                            // The img tag uses the bare name copied into the output folder by
                            // GenerateWebPages.
                            writer.WriteLine("      <td align=\"center\" valign=\"center\"><A href=\"" + sFNoneFolderHTML + "\"><img src=\"" + msNextPageSymbolImagePath + "\" /></A></td>");
                        }

                        iStadium = 50;
                        // The second-level page lists every picture of the folder, including the
                        // ones already shown on the index page.
                        GenerateWebPages_GenerateSecondLevelPage(sFolderNameMainHTML, ref lstvFiles, sCurrentPathWithImages, sFNoneFolderHTML, bThisIsRootFolder);
                        bNextPageGenerated = true;
                        iStadium = 59;
                        // Leaving the loop here skips the row-break test below, so the link cell
                        // ends the open row. Example with two rows: after 4 thumbnails the row
                        // breaks, and after the 7th the link fills the 8th cell.
                        break;
                    }

                    iStadium = 60;
                    // Rows have four cells, which matches the colspan of 4 in the folder-name row.
                    // After every fourth thumbnail the row is closed and a new one opened.
                    if ((iPicsOnPage % 4) == 0)
                    {
                        // Example: with one row per section, 3 thumbnails fill the page and the
                        // link takes the fourth cell before this test runs.
                        iStadium = 61;
                        writer.WriteLine(" </tr>");
                        writer.WriteLine(" <tr bgcolor=\"" + frmMain.GetColorHtml(btnFolderNamesBackColor.BackColor) + "\">");
                    }
                }


                iStadium = 70;
                // With the "always" option, a folder that did not fill its page still gets a link
                // and a second-level page. This happens only if at least one thumbnail was written
                // and no link has been made yet.
                if ((!bNextPageGenerated) && (chkGenNextPageLinkAlways.Checked) && (sCmprNameWithFullPathUpper.Length > 0) && (iPicsOnPage > 0))
                {
                    // Make always link to next page
                    iStadium = 71;
                    // Named from the section's own folder path; this path is not empty, since the
                    // condition above requires it.
                    string sFNoneFolderHTML = GenerateWebPages_GetHtmlFileNameFromImageDirName(sCmprNameWithFullPathUpper);
                    iStadium = 73;
                    if (cmbChoseNextPageStyle.SelectedIndex == 0)
                    {
                        iStadium = 74;
                        // An empty name never matches an item, so the gallery counter passed to
                        // the macros here is -1.
                        string sLinkNextTEXT = frmMain.SubstituteMacros(edtChoseNextPageStyleTEXT.Text, sCurrentPathWithImages, GetGalleryCouterFromImageName(ref lstvFiles, ""), miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, "");
                        writer.WriteLine("      <td align=\"center\" valign=\"center\"><A href=\"" + sFNoneFolderHTML + "\">" + sLinkNextTEXT + "</A></td>");
                    }
                    else
                    {
                        iStadium = 75;
                        writer.WriteLine("      <td align=\"center\" valign=\"center\"><A href=\"" + sFNoneFolderHTML + "\"><img src=\"" + msNextPageSymbolImagePath + "\" /></A></td>");
                    }

                    iStadium = 76;
                    // The page is written even though every picture of the folder is already on
                    // the index page.
                    GenerateWebPages_GenerateSecondLevelPage(sFolderNameMainHTML, ref lstvFiles, sCurrentPathWithImages, sFNoneFolderHTML, bThisIsRootFolder);
                }



                iStadium = 80;
                // A section that wrote no thumbnail has no table to close.
                if (bAnythingInFolder)
                {
                    iStadium = 97;
                    // Closes the open thumbnail row, the body and the table.
                    writer.WriteLine(" </tr></tbody>");
                    writer.WriteLine("</table>");
                    writer.WriteLine("<p></p>");
                    writer.WriteLine();
                }

                iStadium = 98;
                // A blank line is written after each section, even one that produced no table.
                writer.WriteLine();

                iStadium = 99;
            }
            catch (Exception ex)
            {
                // The stage tells how far this section got; the caller still finishes the page.
                frmMain.GetInstance().ShowExceptionMessage("ERROR UCSubfolders.GenerateWebPages_MainPageWithImages Stadium=" + iStadium.ToString(), ex);
            }
        }


        /// <summary>
        /// Writes the clickable thumbnail for the chosen click action and produces whatever the
        /// link points to: a copied original, or a resized image together with its own page.
        /// </summary>
        private void GenerateWebPages_GenCodeAfterClickOnThumb(StreamWriter writer, string sFolderNameMainHTML, ref PictureListViewItem plvi, string sCurrentPathWithImages, string sFileNameWithPathThumb, string sFileNameNoPathTargetJPG, string sFileNameWithPathOriginalJPG, ref ListViewEx lstvFiles)
        {
            // Index 0 needs no link, and the callers already write a plain img tag for that case.
            if (cmbClickOnThumbAction.SelectedIndex == 0)
                return; // No code

            // Pages made for a single picture always see a page counter of 1. The caller's value
            // is restored before returning, so the thumbnail numbering on the list page continues.
            int iPageCounterSAVED = miPageCounter;
            // Both branches below run with this value; the single-picture page and its macros see
            // 1.
            miPageCounter = 1; // equal value when generating web pages for one picture

            // Index 1 links the thumbnail straight to a copy of the original file. Copy errors are
            // ignored, so the link may point to a file that was not written.
            if (cmbClickOnThumbAction.SelectedIndex == 1)
            {
                // The thumbnail links to a copy of the original kept under the output name without
                // a prefix, while the thumbnail itself carries the th prefix.
                writer.WriteLine("        <A href=\"" + sFileNameNoPathTargetJPG + "\"><img src=\"" + System.IO.Path.GetFileName(sFileNameWithPathThumb) + "\" /></A>");
                // Copy original photo with only proper name
                try
                {
                    // The third argument allows an earlier copy to be overwritten.
                    System.IO.File.Copy(sFileNameWithPathOriginalJPG, System.IO.Path.Combine(sFolderNameMainHTML, sFileNameNoPathTargetJPG), true);
                }
                catch
                {
                }
            } else
            {
                // Indexes 2 to 8 map in order to 64, 120, 240, 480, 640, 800 and 1280 pixels for
                // the longer side. Any other index falls back to 64. The list in the combo box
                // must keep this order.
                int iImgSideSize = 64;
                // Example: index 5 gives 480, so the resized copy has a longer side of 480 pixels.
                if (cmbClickOnThumbAction.SelectedIndex == 3)
                    iImgSideSize = 120;
                else if (cmbClickOnThumbAction.SelectedIndex == 4)
                    iImgSideSize = 240;
                else if (cmbClickOnThumbAction.SelectedIndex == 5)
                    iImgSideSize = 480;
                else if (cmbClickOnThumbAction.SelectedIndex == 6)
                    iImgSideSize = 640;
                else if (cmbClickOnThumbAction.SelectedIndex == 7)
                    iImgSideSize = 800;
                else if (cmbClickOnThumbAction.SelectedIndex == 8)
                    iImgSideSize = 1280;

                // The single-picture page is named "one-" plus the output image name without
                // extension. It is therefore unique for each source path, as that name is.
                string sOneImageDedicatedHtmlPageNameNoPath = "one-" + System.IO.Path.GetFileNameWithoutExtension( sFileNameNoPathTargetJPG)+".htm"; 
                // The thumbnail links to the single-picture page, not to the image.
                writer.WriteLine("        <A href=\"" + sOneImageDedicatedHtmlPageNameNoPath + "\"><img src=\"" + System.IO.Path.GetFileName(sFileNameWithPathThumb) + "\" /></A>");
                // The resized copy gets the prefix "rs" and the thumbnail gets "th". Both can sit
                // in the same output folder next to the original copy without a clash.
                string sFNtargetJPG = System.IO.Path.Combine(sFolderNameMainHTML, "rs" + sFileNameNoPathTargetJPG);
                // A failed resize is ignored. The single-picture page is still written and refers
                // to the missing file.
                try
                {
                    // A new image is fetched from plvi.GetImage for this resize and disposed once
                    // it is saved.
                    using (Image img = plvi.GetImage())
                    {
                        frmMain.ResizeAndSaveImage(img, iImgSideSize, sFNtargetJPG);
                    }
                } catch
                {
                }

                // The position in the list is looked up again here and passed to the
                // single-picture page for its macros.
                GenerateWebPages_GenCodeAfterClickOnThumb_GenOneImageDedicatedHtml(sFileNameWithPathOriginalJPG, sFileNameNoPathTargetJPG, plvi.sPictureInfoText, sFolderNameMainHTML, sOneImageDedicatedHtmlPageNameNoPath, sFNtargetJPG, iImgSideSize, GetGalleryCouterFromImageName(ref lstvFiles, sFileNameWithPathOriginalJPG));
            }

            // Restoring lets the next thumbnail on the calling page continue from where the
            // counter stood.
            miPageCounter = iPageCounterSAVED;
        }

        /// <summary>
        /// Writes the page for a single picture: a heading, an optional note, the resized image
        /// between two optional boxes, and a closing text. Errors are reported with the last stage
        /// reached and do not stop the gallery run.
        /// </summary>
        private void GenerateWebPages_GenCodeAfterClickOnThumb_GenOneImageDedicatedHtml(string sFileNameWithPathOriginalJPG, string sFileNameNoPathTargetJPG, string sPictureInfoText, string sFolderNameMainHTML, string sOneImageDedicatedHtmlPageNameNoPath, string sFNtargetJPG, int iImgSideSize, int iGalleryCounter)
        {
            // Stage number for the error message of the single-picture page.
            int ixStadium = 0;
            try
            {
                // Shows both the page being written and the resized image it refers to.
                frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Generating") + " [" + sOneImageDedicatedHtmlPageNameNoPath + "] -> [" + System.IO.Path.GetFileName(sFNtargetJPG) + "]");
                ixStadium = 1;
                // The page is written into the output folder and replaces any earlier one of the
                // same name.
                using (FileStream fs = new FileStream(System.IO.Path.Combine(sFolderNameMainHTML, sOneImageDedicatedHtmlPageNameNoPath), System.IO.FileMode.Create))
                {
                    ixStadium = 2;
                    using (StreamWriter writer = new StreamWriter(fs))
                    {
                        ixStadium = 3;
                        // The macros here receive the picture's full path where the gallery pages
                        // pass a folder, and the page's own gallery counter.
                        frmMain.WriteHtmlFileHeader(
                            writer,
                            frmMain.SubstituteMacros(edtPageHeadText.Text.Trim(), sFileNameWithPathOriginalJPG, iGalleryCounter, miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, "")
                            );
                        ixStadium = 4;

                        // The page background is the shared one, so single-picture pages look like
                        // the gallery around them.
                        writer.WriteLine("<body style=\"background-color:" + frmMain.GetColorHtml(btnPageBackColor.BackColor) + "\">");
                        writer.WriteLine();
                        ixStadium = 5;

                        // The heading reuses the gallery's head text, colour and alignment; only
                        // the note and the closing text have separate settings.
                        if (edtPageHeadText.Text.Trim().Length > 0)
                        {
                            ixStadium = 6;
                            string sHeadAlign = "left";
                            if (cmgPageHeadAlign.SelectedIndex == 1)
                                sHeadAlign = "center";
                            else if (cmgPageHeadAlign.SelectedIndex == 2)
                                sHeadAlign = "right";

                            ixStadium = 7;
                            writer.WriteLine("<h1 style=\"text-align:" + sHeadAlign + ";margin-left:auto;margin-right:auto;\">");
                            writer.WriteLine("  <span style=\"color:" + frmMain.GetColorHtml(btnColorPageHeadText.BackColor) + "\">" + frmMain.SubstituteMacros(edtPageHeadText.Text.Trim(), sFileNameWithPathOriginalJPG, iGalleryCounter, miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, "") + "</span></h1>");
                            writer.WriteLine("<p></p>");
                            writer.WriteLine();
                        }

                        ixStadium = 8;

                        // The note uses the single-picture settings, not the gallery's note.
                        if (edtTextUnderHeadONE.Text.Trim().Length > 0)
                        {
                            ixStadium = 9;
                            string sHeadAlign = "left";
                            if (cmbTextUnderHeadAlignONE.SelectedIndex == 1)
                                sHeadAlign = "center";
                            else if (cmbTextUnderHeadAlignONE.SelectedIndex == 2)
                                sHeadAlign = "right";

                            writer.WriteLine("<p style=\"text-align: " + sHeadAlign + "\"><font color=\"" + frmMain.GetColorHtml(btnColorTextUnderHeadONE.BackColor) + "\">");
                            writer.WriteLine(frmMain.SubstituteMacros(edtTextUnderHeadONE.Text.Trim(), sFileNameWithPathOriginalJPG, iGalleryCounter, miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, ""));
                            writer.WriteLine("</font></p>");
                            writer.WriteLine("<p></p>");
                            writer.WriteLine();
                        }

                        ixStadium = 10;
                        // The table is 20 pixels wider than the longer image side, to leave room
                        // for the cell padding.
                        writer.WriteLine("<table border=\"0\" cellspacing=\"1\" cellpadding=\"4\" align=\"center\" width=\"" + (iImgSideSize + 20).ToString() + "\">");
                        writer.WriteLine(" <col />");
                        writer.WriteLine(" <tbody>");

                        ixStadium = 15;
                        // The box above the image uses the shared box background with the text
                        // colour, list, macro text and alignment of the above settings.
                        GenerateWebPages_GenCodeAfterClickOnThumb_GenOneImageDedicatedHtml_BOX(frmMain.GetColorHtml(btnBoxesAboveUnderThumbBckColor.BackColor), frmMain.GetColorHtml(btnOnePageAboveTxtColor.BackColor), cmbOnePageTextAboveImageContains.SelectedIndex, edtOnePageMacroTextAbove.Text, cmbOnePageInfoAndExifTextAlignmentAbove.SelectedIndex, sFileNameWithPathOriginalJPG, sPictureInfoText, writer, iGalleryCounter);

                        ixStadium = 17;

                        // The image row uses the same box background as the rows above and below.
                        writer.WriteLine("  <tr bgcolor=\"" + frmMain.GetColorHtml(btnBoxesAboveUnderThumbBckColor.BackColor) + "\">");
                        writer.WriteLine("   <td align=\"center\" valign=\"top\">");
                        // With the copy option on, the resized image links to a copy of the
                        // original under the name without a prefix.
                        if (chkOnePageCopyOriginalJPG.Checked)
                        {
                            // The resized copy is shown under its rs-prefixed name, without any
                            // folder.
                            writer.WriteLine("     <A href=\"" + sFileNameNoPathTargetJPG + "\"><img src=\"" + System.IO.Path.GetFileName(sFNtargetJPG) + "\" /></A>");
                        }
                        else
                        {
                            // Without the option, the resized copy is shown with no link.
                            writer.WriteLine("     <img src=\"" + System.IO.Path.GetFileName(sFNtargetJPG) + "\" />");
                        }
                        writer.WriteLine("  </td></tr>");

                        ixStadium = 20;
                        // The box under the image uses the under settings and the same background.
                        GenerateWebPages_GenCodeAfterClickOnThumb_GenOneImageDedicatedHtml_BOX(frmMain.GetColorHtml(btnBoxesAboveUnderThumbBckColor.BackColor), frmMain.GetColorHtml(btnOnePageUnderTxtColor.BackColor), cmbOnePageTextUnderImageContains.SelectedIndex, edtOnePageMacroTextUnder.Text, cmbOnePageInfoAndExifTextAlignmentUnder.SelectedIndex, sFileNameWithPathOriginalJPG, sPictureInfoText, writer, iGalleryCounter);

                        ixStadium = 23;

                        // Closes the table holding the boxes and the image.
                        writer.WriteLine("</tbody></table>");

                        ixStadium = 80;
                        // The closing text of this page uses its own text, colour and alignment.
                        if (edtTextEndOfPageONE.Text.Trim().Length > 0)
                        {
                            ixStadium = 81;
                            string sAlig = "left";
                            if (cmbTextEndOfPageAlignONE.SelectedIndex == 1)
                                sAlig = "center";
                            else if (cmbTextEndOfPageAlignONE.SelectedIndex == 2)
                                sAlig = "right";
                            writer.WriteLine("<p></p>");
                            writer.WriteLine("<p style=\"text-align: " + sAlig + "\"><font color=\"" + frmMain.GetColorHtml(btnColorTextEndOfPageONE.BackColor) + "\">");
                            writer.WriteLine(frmMain.SubstituteMacros(edtTextEndOfPageONE.Text.Trim(), sFileNameWithPathOriginalJPG, iGalleryCounter, miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, ""));
                            writer.WriteLine("</font></p>");
                            writer.WriteLine();
                        }

                        ixStadium = 90;
                        // The closing HTML is written before the original is copied.
                        frmMain.WriteHtmlFileTail(writer);
                        ixStadium = 91;

                        // The original is copied only when the page links to it. This keeps the
                        // output folder small otherwise.
                        if (chkOnePageCopyOriginalJPG.Checked)
                        {
                            // Copy original photo with only proper name
                            try
                            {
                                // The copy gets the same name as with the show-original click
                                // action, so both options write the same file.
                                System.IO.File.Copy(sFileNameWithPathOriginalJPG, System.IO.Path.Combine(sFolderNameMainHTML, sFileNameNoPathTargetJPG), true);
                            }
                            catch
                            {
                            }
                        }

                        ixStadium = 94;
                    }

                    ixStadium = 95;
                }

                ixStadium = 99;
            } catch (Exception ex)
            {
                frmMain.GetInstance().ShowExceptionMessage("ERROR UCSubfolders.GenerateWebPages_GenCodeAfterClickOnThumb_GenOneImageDedicatedHtml Stadium=" + ixStadium.ToString(), ex);
            }

        }

        /// <summary>
        /// Writes one table row with the chosen content, alignment and colours on the
        /// single-picture page; unlike the gallery boxes it can show the fallback text and an empty
        /// cell.
        /// </summary>
        private void GenerateWebPages_GenCodeAfterClickOnThumb_GenOneImageDedicatedHtml_BOX(string sColorBack, string sColorText, int iSelectedIndex, string sMacroText, int iTextAlignmentIndex, string sFileNameWithPathOriginalJPG, string sPictureInfoText, StreamWriter writer, int iGalleryCounter)
        {
            // Index 0 writes no row at all. The other indexes always write a row, and an empty
            // result is shown as a non-breaking space so the cell keeps its height.
            if (iSelectedIndex == 0)
                return;

            // Stays empty when the choice produces no text, which leads to the non-breaking space
            // below.
            string sContains = "";
            // Index 1 and any index other than 0 and 2 center the text.
            string sHeadAlign = "center";
            if (iTextAlignmentIndex == 0)
                sHeadAlign = "left";
            else if (iTextAlignmentIndex == 2)
                sHeadAlign = "right";


            // Filled only for the EXIF choices; it stays empty for the others.
            string sExifData = "";
            // EXIF text is escaped for HTML before the line break is inserted, so the inserted <br
            // /> itself is not escaped.
            if ((iSelectedIndex == 2) || (iSelectedIndex == 3))
            {
                sExifData = frmMain.ReplaceForbiddenCharsToHtmlFormat(frmMain.GetExifData(sFileNameWithPathOriginalJPG));
                // Text longer than 122 characters gets a break after 120.
                if (sExifData.Length > 122)
                    sExifData = sExifData.Substring(0, 120) + "<br />" + sExifData.Substring(120);
            }

            // The file name is shown without its folder.
            if (iSelectedIndex == 1)
            { // File name only
                sContains = System.IO.Path.GetFileName(sFileNameWithPathOriginalJPG);
            }
            else if (iSelectedIndex == 2)
            { // EXIF data only
                sContains = sExifData;
            }
            else if (iSelectedIndex == 3)
            { // File name and EXIF
                sContains = System.IO.Path.GetFileName(sFileNameWithPathOriginalJPG) + "<br />" + sExifData;
            }
            else if (iSelectedIndex == 4)
            { // Info text of each picture
                // The info text is passed both as the text and as its own info-text argument, so
                // any macros inside it are substituted.
                sContains = frmMain.SubstituteMacros(sPictureInfoText, sFileNameWithPathOriginalJPG, iGalleryCounter, miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, sPictureInfoText);
                // The fallback text is used only when the info text, after macro substitution, is
                // empty and a fallback is set.
                if ((sContains.Length < 1) && (this.edtOnePageNoInfoText.Text.Trim().Length > 0))
                    sContains = edtOnePageNoInfoText.Text.Trim();
            } else if (iSelectedIndex == 5)
            {
                // Index 5 uses the macro text of this box; an index above 5 leaves the cell empty.
                sContains = frmMain.SubstituteMacros(sMacroText, sFileNameWithPathOriginalJPG, iGalleryCounter, miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, sPictureInfoText);
            }

            // The row takes the shared box colour passed by the caller.
            writer.WriteLine("  <tr bgcolor=\"" + sColorBack + "\">");
            // The alignment and text colour apply to the cell's whole content.
            writer.WriteLine("   <td align=\"" + sHeadAlign + "\" valign=\"top\"><font color=\"" + sColorText + "\">");
            // Any non-empty content is written raw, so HTML in info or macro text is rendered.
            if (sContains.Length > 0)
            {
                writer.WriteLine("    " + sContains);
            } else
                writer.WriteLine("   &nbsp;");
            writer.WriteLine("   </font></td>");
            writer.WriteLine("  </tr>");
        }

        /// <summary>
        /// Writes the page holding all pictures of one folder, with no limit per page. The file is
        /// overwritten if it exists.
        /// </summary>
        private void GenerateWebPages_GenerateSecondLevelPage(string sFolderNameMainHTML, ref ListViewEx lstvFiles, string sCurrentPathWithImages, string sHtmlPageName, bool bThisIsRootFolder)
        {
            // Stage number for the error message; the header part uses negative values.
            int iStadium = 0;
            // The caller's page counter is saved here and restored at the end, even after an
            // error. The index page then continues its numbering once this nested page is written.
            int iPageCounterSAVED = miPageCounter;
            try
            {
                // A second-level page numbers its thumbnails from zero.
                miPageCounter = 0;

                // For the root, the heading macros receive the user's root text. If the root was
                // not matched during grouping, they receive the folder of the first image instead.
                string sRootAccordingToUser = sCurrentPathWithImages;
                // Only the root page changes its heading name; other folders use their own path.
                if (bThisIsRootFolder)
                {
                    sRootAccordingToUser = edtRootFolderNameTrimmed.Text.Trim();
                    if (!mbRootDirDefinedByUserUsed)
                        sRootAccordingToUser = frmMain.GetFolderNameOfFirstImage(ref lstvFiles);
                }

                iStadium = -10;

                // The page name comes from the folder path, so the same file is overwritten when
                // the same folder links to it again.
                using (FileStream fs = new FileStream(System.IO.Path.Combine(sFolderNameMainHTML, sHtmlPageName), System.IO.FileMode.Create))
                {
                    iStadium = -12;
                    using (StreamWriter writer = new StreamWriter(fs))
                    {
                        iStadium = -13;
                        // The title passed to the header uses the folder path, while the heading
                        // below uses the root name chosen above.
                        frmMain.WriteHtmlFileHeader(
                            writer,
                            frmMain.SubstituteMacros(edtPageHeadText.Text.Trim(), sCurrentPathWithImages, GetGalleryCouterMAX(ref lstvFiles), miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, "")
                            );
                        iStadium = -14;
                        writer.WriteLine("<body style=\"background-color:" + frmMain.GetColorHtml(btnPageBackColor.BackColor) + "\">");
                        writer.WriteLine();
                        iStadium = -15;

                        // The heading, the note and the closing text use the same settings as the
                        // index page.
                        if (edtPageHeadText.Text.Trim().Length > 0)
                        {
                            iStadium = -16;
                            string sHeadAlign = "left";
                            if (cmgPageHeadAlign.SelectedIndex == 1)
                                sHeadAlign = "center";
                            else if (cmgPageHeadAlign.SelectedIndex == 2)
                                sHeadAlign = "right";

                            writer.WriteLine("<h1 style=\"text-align:" + sHeadAlign + ";margin-left:auto;margin-right:auto;\">");
                            writer.WriteLine("  <span style=\"color:" + frmMain.GetColorHtml(btnColorPageHeadText.BackColor) + "\">" + frmMain.SubstituteMacros(edtPageHeadText.Text.Trim(), sRootAccordingToUser, GetGalleryCouterMAX(ref lstvFiles), miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, "") + "</span></h1>");
                            writer.WriteLine("<p></p>");
                            writer.WriteLine();
                        }

                        iStadium = -20;
                        if (edtTextUnderHead.Text.Trim().Length > 0)
                        {
                            iStadium = 21;
                            string sHeadAlign = "left";
                            if (cmbTextUnderHeadAlign.SelectedIndex == 1)
                                sHeadAlign = "center";
                            else if (cmbTextUnderHeadAlign.SelectedIndex == 2)
                                sHeadAlign = "right";

                            writer.WriteLine("<p style=\"text-align: " + sHeadAlign + "\"><font color=\"" + frmMain.GetColorHtml(btnColorTextUnderHead.BackColor) + "\">");
                            writer.WriteLine(frmMain.SubstituteMacros(edtTextUnderHead.Text.Trim(), sRootAccordingToUser, GetGalleryCouterMAX(ref lstvFiles), miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, ""));
                            writer.WriteLine("</font></p>");
                            writer.WriteLine("<p></p>");
                            writer.WriteLine();
                        }


                        iStadium = 1;

                        // As on the index page, only pictures lying directly in this folder are
                        // written.
                        string sCmprNameWithFullPathUpper = sCurrentPathWithImages.ToUpper();
                        bool bAnythingInFolder = false;

                        iStadium = 2;
                        int iPicsOnPage = 0;
                        // Unlike the index page, this loop has no page limit or link cell: every
                        // remaining picture of the folder is written here.
                        foreach (ListViewItem item in lstvFiles.Items)
                        {
                            if (frmMain.mbApplClosed)
                                break;
                            iStadium = 4;
                            PictureListViewItem plvi = (PictureListViewItem)item.Tag;
                            if (plvi == null)
                                continue;

                            iStadium = 5;
                            string sFileNameWithFullPath = plvi.sFileNameWithFullPath;
                            if (sFileNameWithFullPath == null)
                                continue;
                            if (sFileNameWithFullPath.Length < 1)
                                continue;

                            iStadium = 6;
                            string sDirName = System.IO.Path.GetDirectoryName(sFileNameWithFullPath);
                            string sDirNameUpper = sDirName.ToUpper();

                            // The root is read from the text box again for every picture, as on
                            // the index page.
                            string sRootAccordingToUser2 = edtRootFolderNameTrimmed.Text.Trim();
                            string sRootAccordingToUser2Upper = sRootAccordingToUser2.ToUpper();

                            iStadium = 7;

                            // Exact folder match only; subfolders are not shown here.
                            if (sDirNameUpper != sCmprNameWithFullPathUpper)
                                continue;
                            // Pictures lying directly in the root are kept only when this page is
                            // for the root itself.
                            if ((!bThisIsRootFolder) && (sDirNameUpper == sRootAccordingToUser2Upper))
                                continue;

                            iStadium = 8;

                            if (!bAnythingInFolder)
                            {
                                iStadium = 15;
                                // Table with one row part - first once file has been found
                                bAnythingInFolder = true;

                                // The heading is shortened with the same rules as on the index
                                // page.
                                string sFolderNickName = sDirName;
                                if (bThisIsRootFolder && (edtTextInsteadOfRoot.Text.Trim().Length > 0))
                                    sFolderNickName = edtTextInsteadOfRoot.Text.Trim();
                                else if (sRootAccordingToUser2.Length > 0)
                                {
                                    if (sDirNameUpper.StartsWith(sRootAccordingToUser2Upper))
                                    {
                                        sFolderNickName = sFolderNickName.Substring(sRootAccordingToUser2Upper.Length);
                                        sFolderNickName = sFolderNickName.Trim(new char[] { '\\' });
                                        sFolderNickName = sFolderNickName.Trim(new char[] { '/' });
                                    }
                                }

                                iStadium = 18;
                                writer.WriteLine("<table border=\"0\">");
                                writer.WriteLine(" <col /><col /><col /><col /><col />");
                                writer.WriteLine(" <tbody>");
                                writer.WriteLine(" <tr bgcolor=\"" + frmMain.GetColorHtml(btnFolderNamesBackColor.BackColor) + "\">");
                                writer.WriteLine("   <td colspan=\"4\" style=\"background-color:" + frmMain.GetColorHtml(btnFolderNamesBackColor.BackColor) + "\" align=\"left\" valign=\"top\">");
                                writer.WriteLine("     <span style=\"color:" + frmMain.GetColorHtml(btnFolderNamesTextColor.BackColor) + "\"> " + sFolderNickName);
                                writer.WriteLine("   </td>");
                                writer.WriteLine(" </tr>");
                                writer.WriteLine(" <tr bgcolor=\"" + frmMain.GetColorHtml(btnFolderNamesBackColor.BackColor) + "\">");
                            }

                            iStadium = 30;
                            frmMain.GetInstance().SetInfoText(LangManager.GetInstance().GetText("Generating") + " [" + System.IO.Path.GetFileName(sFileNameWithFullPath) + "]");

                            // The same name rule as on the index page, so the thumbnail made there
                            // is found here.
                            string sFNdstJPGwithoutDirectory = GenerateWebPages_GetResultedImageFileName(sFileNameWithFullPath);
                            string sFNdstJPG = System.IO.Path.Combine(sFolderNameMainHTML, "th" + sFNdstJPGwithoutDirectory);
                            iStadium = 31;
                            // Thumbnails already written by the index page are reused here and not
                            // resized again.
                            if (!System.IO.File.Exists(sFNdstJPG))
                            {
                                using (Image img = plvi.GetImage())
                                {
                                    // Only a missing thumbnail is created, at the current
                                    // thumbnail size.
                                    frmMain.ResizeAndSaveImage(img, ((int)numThumbSize.Value), sFNdstJPG);
                                }
                            }

                            iStadium = 32;

                            // Starts from 0, so the first thumbnail here sees 1 in its macros.
                            miPageCounter++;

                            if (cmbTextAboveThumb.SelectedIndex == 0 && cmbTextUnderThumb.SelectedIndex == 0)
                            {
                                // Nothing above or under thumbnail
                                iStadium = 33;
                                writer.WriteLine("   <td style=\"background-color:" + frmMain.GetColorHtml(btnBoxesAboveUnderThumbBckColor.BackColor) + "\" align=\"center\" valign=\"center\">");
                                if (cmbClickOnThumbAction.SelectedIndex == 0)
                                {
                                    // No action after click
                                    writer.WriteLine("    <img src=\"" + System.IO.Path.GetFileName(sFNdstJPG) + "\" />");
                                } else
                                {
                                    // The click action works as on the index page, and
                                    // single-picture pages already written are written again.
                                    GenerateWebPages_GenCodeAfterClickOnThumb(writer, sFolderNameMainHTML, ref plvi, sCurrentPathWithImages, sFNdstJPG, sFNdstJPGwithoutDirectory, sFileNameWithFullPath, ref lstvFiles);
                                }
                                writer.WriteLine("   </td>");
                            } else
                            {
                                iStadium = 34;
                                writer.WriteLine("   <td style=\"background-color:" + frmMain.GetColorHtml(btnBoxesAboveUnderThumbBckColor.BackColor) + "\" align=\"center\" valign=\"center\">");
                                writer.WriteLine("    <table border=\"0\"><col /><tbody>");

                                iStadium = 35;
                                GenerateWebPages_BoxAboveAndUnderThumb(cmbTextAboveThumb.SelectedIndex, edtTextAboveThumbMACRO.Text, plvi, writer, GetGalleryCouterFromImageName(ref lstvFiles, sFileNameWithFullPath));

                                iStadium = 36;
                                writer.WriteLine("     <tr><td style=\"background-color:" + frmMain.GetColorHtml(btnBoxesAboveUnderThumbBckColor.BackColor) + "\" align=\"center\" valign=\"center\">");
                                if (cmbClickOnThumbAction.SelectedIndex == 0)
                                {
                                    // No action after click
                                    writer.WriteLine("       <img src=\"" + System.IO.Path.GetFileName(sFNdstJPG) + "\" />");
                                }
                                else
                                {
                                    GenerateWebPages_GenCodeAfterClickOnThumb(writer, sFolderNameMainHTML, ref plvi, sCurrentPathWithImages, sFNdstJPG, sFNdstJPGwithoutDirectory, sFileNameWithFullPath, ref lstvFiles);
                                }
                                writer.WriteLine("     </td></tr>");

                                iStadium = 38;
                                GenerateWebPages_BoxAboveAndUnderThumb(cmbTextUnderThumb.SelectedIndex, edtTextUnderThumbMACRO.Text, plvi, writer, GetGalleryCouterFromImageName(ref lstvFiles, sFileNameWithFullPath));

                                iStadium = 39;
                                writer.WriteLine("     </tr></tbody>");
                                writer.WriteLine("    </table>");
                                writer.WriteLine("   </td>");
                            }

                            iStadium = 40;
                            iPicsOnPage++;

                            iStadium = 60;
                            // A new row after every fourth thumbnail; with no page limit, the rows
                            // go on to the end of the folder.
                            if ((iPicsOnPage % 4) == 0)
                            {
                                iStadium = 61;
                                writer.WriteLine(" </tr>");
                                writer.WriteLine(" <tr bgcolor=\"" + frmMain.GetColorHtml(btnFolderNamesBackColor.BackColor) + "\">");
                            }
                        }

                        iStadium = 70;
                        // The table is closed only if at least one thumbnail was written.
                        if (bAnythingInFolder)
                        {
                            iStadium = 71;
                            writer.WriteLine(" </tr></tbody>");
                            writer.WriteLine("</table>");
                            writer.WriteLine("<p></p>");
                            writer.WriteLine();
                        }

                        iStadium = 75;
                        writer.WriteLine();

                        iStadium = 80;
                        // The closing text uses the gallery settings, with the folder path for the
                        // macros.
                        if (edtTextEndOfPage.Text.Trim().Length > 0)
                        {
                            iStadium = 81;
                            string sAlig = "left";
                            if (cmbTextEndOfPageAlign.SelectedIndex == 1)
                                sAlig = "center";
                            else if (cmbTextEndOfPageAlign.SelectedIndex == 2)
                                sAlig = "right";
                            writer.WriteLine("<p></p>");
                            writer.WriteLine("<p style=\"text-align: " + sAlig + "\"><font color=\"" + frmMain.GetColorHtml(btnColorTextEndOfPage.BackColor) + "\">");
                            // The page counter here is the number of thumbnails on this page,
                            // since it was reset to 0 at the start.
                            writer.WriteLine(frmMain.SubstituteMacros(edtTextEndOfPage.Text.Trim(), sCurrentPathWithImages, GetGalleryCouterMAX(ref lstvFiles), miPageCounter, edtRootFolderNameTrimmed.Text, edtTextInsteadOfRoot.Text, ""));
                            writer.WriteLine("</font></p>");
                            writer.WriteLine();
                        }

                        iStadium = 96;
                        // The closing HTML ends the page before the using blocks close the file.
                        frmMain.WriteHtmlFileTail(writer);
                        iStadium = 97;
                    }
                    iStadium = 98;
                }

                iStadium = 99;
            }
            catch (Exception ex)
            {
                frmMain.GetInstance().ShowExceptionMessage("ERROR UCSubfolders.GenerateWebPages_GenerateSecondLevelPage Stadium=" + iStadium.ToString(), ex);
            }
            // Restored outside the try, so the caller's numbering survives a failed page.
            miPageCounter = iPageCounterSAVED;
        }

        /// <summary>
        /// Disposes the components container when there is one, then the base class releases the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: it creates the controls, their positions and defaults such as 2 rows and
        /// a thumbnail size of 120 with its range, wires every change and click handler, and fills
        /// the lists with untranslated items that Init replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.edtInfoAboutGeneratedMethod = new System.Windows.Forms.TextBox();
            this.grbAllPagesSetup = new System.Windows.Forms.GroupBox();
            this.chkGenNextPageLinkAlways = new System.Windows.Forms.CheckBox();
            this.lblGenNextPageLinkAlways = new System.Windows.Forms.Label();
            this.cmgPageHeadAlign = new System.Windows.Forms.ComboBox();
            this.btnColorPageHeadText = new System.Windows.Forms.Button();
            this.lblPageHeadText = new System.Windows.Forms.Label();
            this.edtPageHeadText = new System.Windows.Forms.TextBox();
            this.cmbTextEndOfPageAlign = new System.Windows.Forms.ComboBox();
            this.cmbTextUnderHeadAlign = new System.Windows.Forms.ComboBox();
            this.edtTextUnderThumbMACRO = new System.Windows.Forms.TextBox();
            this.edtTextAboveThumbMACRO = new System.Windows.Forms.TextBox();
            this.cmbTextUnderThumb = new System.Windows.Forms.ComboBox();
            this.lblTextUnderThumb = new System.Windows.Forms.Label();
            this.cmbTextAboveThumb = new System.Windows.Forms.ComboBox();
            this.btnBoxesAboveUnderThumbBckColor = new System.Windows.Forms.Button();
            this.lblTextAboveThumb = new System.Windows.Forms.Label();
            this.btnChoseNextPageStyleIMAGE = new System.Windows.Forms.Button();
            this.edtChoseNextPageStyleIMAGEpath = new System.Windows.Forms.TextBox();
            this.edtChoseNextPageStyleTEXT = new System.Windows.Forms.TextBox();
            this.cmbChoseNextPageStyle = new System.Windows.Forms.ComboBox();
            this.lblChoseNextPageStyle = new System.Windows.Forms.Label();
            this.btnHelpExifCodeEx = new System.Windows.Forms.Button();
            this.cmbClickOnThumbAction = new System.Windows.Forms.ComboBox();
            this.lblClickOnThumbOpensOriginalImage = new System.Windows.Forms.Label();
            this.btnFolderNamesBackColor = new System.Windows.Forms.Button();
            this.lblFolderNamesBackColor = new System.Windows.Forms.Label();
            this.btnFolderNamesTextColor = new System.Windows.Forms.Button();
            this.lblFolderNamesTextColor = new System.Windows.Forms.Label();
            this.btnColorTextEndOfPage = new System.Windows.Forms.Button();
            this.edtTextEndOfPage = new System.Windows.Forms.TextBox();
            this.lblTextEndOfPage = new System.Windows.Forms.Label();
            this.btnColorTextUnderHead = new System.Windows.Forms.Button();
            this.edtTextUnderHead = new System.Windows.Forms.TextBox();
            this.lblTextUnderHead = new System.Windows.Forms.Label();
            this.btnPageBackColor = new System.Windows.Forms.Button();
            this.lblPageBackColor = new System.Windows.Forms.Label();
            this.grbFirstPageSetup = new System.Windows.Forms.GroupBox();
            this.numThumbSize = new System.Windows.Forms.NumericUpDown();
            this.lblThumbSize = new System.Windows.Forms.Label();
            this.numRowsInFolder = new System.Windows.Forms.NumericUpDown();
            this.edtRootFolderNameTrimmed = new System.Windows.Forms.TextBox();
            this.lblRootFolderName = new System.Windows.Forms.Label();
            this.edtTextInsteadOfRoot = new System.Windows.Forms.TextBox();
            this.lblTextInsteadOfRoot = new System.Windows.Forms.Label();
            this.lblNumRowsInRoot = new System.Windows.Forms.Label();
            this.grbPageWithOneImageSetup = new System.Windows.Forms.GroupBox();
            this.cmbTextEndOfPageAlignONE = new System.Windows.Forms.ComboBox();
            this.cmbTextUnderHeadAlignONE = new System.Windows.Forms.ComboBox();
            this.btnColorTextEndOfPageONE = new System.Windows.Forms.Button();
            this.edtTextEndOfPageONE = new System.Windows.Forms.TextBox();
            this.lblTextEndOfPageONE = new System.Windows.Forms.Label();
            this.btnColorTextUnderHeadONE = new System.Windows.Forms.Button();
            this.edtTextUnderHeadONE = new System.Windows.Forms.TextBox();
            this.lblTextUnderHeadONE = new System.Windows.Forms.Label();
            this.lblOnePageCopyOriginalJPG = new System.Windows.Forms.Label();
            this.chkOnePageCopyOriginalJPG = new System.Windows.Forms.CheckBox();
            this.cmbOnePageInfoAndExifTextAlignmentUnder = new System.Windows.Forms.ComboBox();
            this.btnOnePageUnderTxtColor = new System.Windows.Forms.Button();
            this.lblOnePageInfoAndExifTextAlignmentUnder = new System.Windows.Forms.Label();
            this.edtOnePageMacroTextUnder = new System.Windows.Forms.TextBox();
            this.edtOnePageMacroTextAbove = new System.Windows.Forms.TextBox();
            this.btnHelpExifCode = new System.Windows.Forms.Button();
            this.cmbOnePageTextUnderImageContains = new System.Windows.Forms.ComboBox();
            this.lblOnePageTextUnderImage = new System.Windows.Forms.Label();
            this.cmbOnePageTextAboveImageContains = new System.Windows.Forms.ComboBox();
            this.lblOnePageTextAboveImage = new System.Windows.Forms.Label();
            this.cmbOnePageInfoAndExifTextAlignmentAbove = new System.Windows.Forms.ComboBox();
            this.btnOnePageAboveTxtColor = new System.Windows.Forms.Button();
            this.lblOnePageInfoAndExifTextAlignmentAbove = new System.Windows.Forms.Label();
            this.edtOnePageNoInfoText = new System.Windows.Forms.TextBox();
            this.lblOnePageNoInfoText = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.grbAllPagesSetup.SuspendLayout();
            this.grbFirstPageSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numThumbSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRowsInFolder)).BeginInit();
            this.grbPageWithOneImageSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // edtInfoAboutGeneratedMethod
            // 
            this.edtInfoAboutGeneratedMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtInfoAboutGeneratedMethod.ForeColor = System.Drawing.Color.Blue;
            this.edtInfoAboutGeneratedMethod.Location = new System.Drawing.Point(5, 3);
            this.edtInfoAboutGeneratedMethod.Name = "edtInfoAboutGeneratedMethod";
            this.edtInfoAboutGeneratedMethod.ReadOnly = true;
            this.edtInfoAboutGeneratedMethod.Size = new System.Drawing.Size(645, 20);
            this.edtInfoAboutGeneratedMethod.TabIndex = 14;
            this.edtInfoAboutGeneratedMethod.Text = "Will generate 1 html file with link to others";
            // 
            // grbAllPagesSetup
            // 
            this.grbAllPagesSetup.Controls.Add(this.cmgPageHeadAlign);
            this.grbAllPagesSetup.Controls.Add(this.btnColorPageHeadText);
            this.grbAllPagesSetup.Controls.Add(this.lblPageHeadText);
            this.grbAllPagesSetup.Controls.Add(this.edtPageHeadText);
            this.grbAllPagesSetup.Controls.Add(this.cmbTextEndOfPageAlign);
            this.grbAllPagesSetup.Controls.Add(this.cmbTextUnderHeadAlign);
            this.grbAllPagesSetup.Controls.Add(this.edtTextUnderThumbMACRO);
            this.grbAllPagesSetup.Controls.Add(this.edtTextAboveThumbMACRO);
            this.grbAllPagesSetup.Controls.Add(this.cmbTextUnderThumb);
            this.grbAllPagesSetup.Controls.Add(this.lblTextUnderThumb);
            this.grbAllPagesSetup.Controls.Add(this.cmbTextAboveThumb);
            this.grbAllPagesSetup.Controls.Add(this.btnBoxesAboveUnderThumbBckColor);
            this.grbAllPagesSetup.Controls.Add(this.lblTextAboveThumb);
            this.grbAllPagesSetup.Controls.Add(this.btnHelpExifCodeEx);
            this.grbAllPagesSetup.Controls.Add(this.cmbClickOnThumbAction);
            this.grbAllPagesSetup.Controls.Add(this.lblClickOnThumbOpensOriginalImage);
            this.grbAllPagesSetup.Controls.Add(this.btnFolderNamesBackColor);
            this.grbAllPagesSetup.Controls.Add(this.lblFolderNamesBackColor);
            this.grbAllPagesSetup.Controls.Add(this.btnFolderNamesTextColor);
            this.grbAllPagesSetup.Controls.Add(this.lblFolderNamesTextColor);
            this.grbAllPagesSetup.Controls.Add(this.btnColorTextEndOfPage);
            this.grbAllPagesSetup.Controls.Add(this.edtTextEndOfPage);
            this.grbAllPagesSetup.Controls.Add(this.lblTextEndOfPage);
            this.grbAllPagesSetup.Controls.Add(this.btnColorTextUnderHead);
            this.grbAllPagesSetup.Controls.Add(this.edtTextUnderHead);
            this.grbAllPagesSetup.Controls.Add(this.lblTextUnderHead);
            this.grbAllPagesSetup.Controls.Add(this.btnPageBackColor);
            this.grbAllPagesSetup.Controls.Add(this.lblPageBackColor);
            this.grbAllPagesSetup.Location = new System.Drawing.Point(5, 271);
            this.grbAllPagesSetup.Margin = new System.Windows.Forms.Padding(2);
            this.grbAllPagesSetup.Name = "grbAllPagesSetup";
            this.grbAllPagesSetup.Padding = new System.Windows.Forms.Padding(2);
            this.grbAllPagesSetup.Size = new System.Drawing.Size(637, 302);
            this.grbAllPagesSetup.TabIndex = 15;
            this.grbAllPagesSetup.TabStop = false;
            this.grbAllPagesSetup.Text = "All pages setup";
            // 
            // chkGenNextPageLinkAlways
            // 
            this.chkGenNextPageLinkAlways.AutoSize = true;
            this.chkGenNextPageLinkAlways.Location = new System.Drawing.Point(317, 208);
            this.chkGenNextPageLinkAlways.Margin = new System.Windows.Forms.Padding(2);
            this.chkGenNextPageLinkAlways.Name = "chkGenNextPageLinkAlways";
            this.chkGenNextPageLinkAlways.Size = new System.Drawing.Size(15, 14);
            this.chkGenNextPageLinkAlways.TabIndex = 115;
            this.chkGenNextPageLinkAlways.UseVisualStyleBackColor = true;
            // 
            // lblGenNextPageLinkAlways
            // 
            this.lblGenNextPageLinkAlways.AutoSize = true;
            this.lblGenNextPageLinkAlways.Location = new System.Drawing.Point(12, 208);
            this.lblGenNextPageLinkAlways.Name = "lblGenNextPageLinkAlways";
            this.lblGenNextPageLinkAlways.Size = new System.Drawing.Size(154, 13);
            this.lblGenNextPageLinkAlways.TabIndex = 114;
            this.lblGenNextPageLinkAlways.Text = "Always generate next page link";
            // 
            // cmgPageHeadAlign
            // 
            this.cmgPageHeadAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmgPageHeadAlign.FormattingEnabled = true;
            this.cmgPageHeadAlign.Items.AddRange(new object[] {
            "Left",
            "Center",
            "Right"});
            this.cmgPageHeadAlign.Location = new System.Drawing.Point(523, 45);
            this.cmgPageHeadAlign.Name = "cmgPageHeadAlign";
            this.cmgPageHeadAlign.Size = new System.Drawing.Size(103, 21);
            this.cmgPageHeadAlign.TabIndex = 98;
            // 
            // btnColorPageHeadText
            // 
            this.btnColorPageHeadText.BackColor = System.Drawing.Color.Blue;
            this.btnColorPageHeadText.Location = new System.Drawing.Point(260, 43);
            this.btnColorPageHeadText.Name = "btnColorPageHeadText";
            this.btnColorPageHeadText.Size = new System.Drawing.Size(17, 23);
            this.btnColorPageHeadText.TabIndex = 25;
            this.btnColorPageHeadText.UseVisualStyleBackColor = false;
            this.btnColorPageHeadText.Click += new System.EventHandler(this.OnColorButtonPressed);
            // 
            // lblPageHeadText
            // 
            this.lblPageHeadText.AutoSize = true;
            this.lblPageHeadText.Location = new System.Drawing.Point(13, 48);
            this.lblPageHeadText.Name = "lblPageHeadText";
            this.lblPageHeadText.Size = new System.Drawing.Size(79, 13);
            this.lblPageHeadText.TabIndex = 21;
            this.lblPageHeadText.Text = "Page head text";
            // 
            // edtPageHeadText
            // 
            this.edtPageHeadText.Location = new System.Drawing.Point(280, 44);
            this.edtPageHeadText.Name = "edtPageHeadText";
            this.edtPageHeadText.Size = new System.Drawing.Size(239, 20);
            this.edtPageHeadText.TabIndex = 22;
            // 
            // cmbTextEndOfPageAlign
            // 
            this.cmbTextEndOfPageAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTextEndOfPageAlign.FormattingEnabled = true;
            this.cmbTextEndOfPageAlign.Items.AddRange(new object[] {
            "Left",
            "Center",
            "Right"});
            this.cmbTextEndOfPageAlign.Location = new System.Drawing.Point(524, 98);
            this.cmbTextEndOfPageAlign.Name = "cmbTextEndOfPageAlign";
            this.cmbTextEndOfPageAlign.Size = new System.Drawing.Size(103, 21);
            this.cmbTextEndOfPageAlign.TabIndex = 113;
            // 
            // cmbTextUnderHeadAlign
            // 
            this.cmbTextUnderHeadAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTextUnderHeadAlign.FormattingEnabled = true;
            this.cmbTextUnderHeadAlign.Items.AddRange(new object[] {
            "Left",
            "Center",
            "Right"});
            this.cmbTextUnderHeadAlign.Location = new System.Drawing.Point(524, 72);
            this.cmbTextUnderHeadAlign.Name = "cmbTextUnderHeadAlign";
            this.cmbTextUnderHeadAlign.Size = new System.Drawing.Size(103, 21);
            this.cmbTextUnderHeadAlign.TabIndex = 112;
            // 
            // edtTextUnderThumbMACRO
            // 
            this.edtTextUnderThumbMACRO.Enabled = false;
            this.edtTextUnderThumbMACRO.Location = new System.Drawing.Point(533, 228);
            this.edtTextUnderThumbMACRO.Name = "edtTextUnderThumbMACRO";
            this.edtTextUnderThumbMACRO.Size = new System.Drawing.Size(95, 20);
            this.edtTextUnderThumbMACRO.TabIndex = 111;
            this.edtTextUnderThumbMACRO.Text = "ID: ^GALLERYIMAGECOUTER^";
            // 
            // edtTextAboveThumbMACRO
            // 
            this.edtTextAboveThumbMACRO.Enabled = false;
            this.edtTextAboveThumbMACRO.Location = new System.Drawing.Point(533, 205);
            this.edtTextAboveThumbMACRO.Name = "edtTextAboveThumbMACRO";
            this.edtTextAboveThumbMACRO.Size = new System.Drawing.Size(95, 20);
            this.edtTextAboveThumbMACRO.TabIndex = 110;
            this.edtTextAboveThumbMACRO.Text = "ID: ^GALLERYIMAGECOUTER^";
            // 
            // cmbTextUnderThumb
            // 
            this.cmbTextUnderThumb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTextUnderThumb.FormattingEnabled = true;
            this.cmbTextUnderThumb.Items.AddRange(new object[] {
            "Nothing - will not be created",
            "File name only",
            "EXIF data only",
            "File name and EXIF",
            "Info text of each picture",
            "Text with macros"});
            this.cmbTextUnderThumb.Location = new System.Drawing.Point(280, 228);
            this.cmbTextUnderThumb.Name = "cmbTextUnderThumb";
            this.cmbTextUnderThumb.Size = new System.Drawing.Size(250, 21);
            this.cmbTextUnderThumb.TabIndex = 109;
            this.cmbTextUnderThumb.SelectedIndexChanged += new System.EventHandler(this.cmbTextUnderThumb_SelectedIndexChanged);
            // 
            // lblTextUnderThumb
            // 
            this.lblTextUnderThumb.AutoSize = true;
            this.lblTextUnderThumb.Location = new System.Drawing.Point(13, 235);
            this.lblTextUnderThumb.Name = "lblTextUnderThumb";
            this.lblTextUnderThumb.Size = new System.Drawing.Size(158, 13);
            this.lblTextUnderThumb.TabIndex = 107;
            this.lblTextUnderThumb.Text = "Box under thumbnail will contain";
            // 
            // cmbTextAboveThumb
            // 
            this.cmbTextAboveThumb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTextAboveThumb.FormattingEnabled = true;
            this.cmbTextAboveThumb.Items.AddRange(new object[] {
            "Nothing - will not be created",
            "File name only",
            "EXIF data only",
            "File name and EXIF",
            "Info text of each picture",
            "Text with macros"});
            this.cmbTextAboveThumb.Location = new System.Drawing.Point(280, 204);
            this.cmbTextAboveThumb.Name = "cmbTextAboveThumb";
            this.cmbTextAboveThumb.Size = new System.Drawing.Size(250, 21);
            this.cmbTextAboveThumb.TabIndex = 106;
            this.cmbTextAboveThumb.SelectedIndexChanged += new System.EventHandler(this.cmbTextAboveThumb_SelectedIndexChanged);
            // 
            // btnBoxesAboveUnderThumbBckColor
            // 
            this.btnBoxesAboveUnderThumbBckColor.BackColor = System.Drawing.Color.Gray;
            this.btnBoxesAboveUnderThumbBckColor.Location = new System.Drawing.Point(260, 200);
            this.btnBoxesAboveUnderThumbBckColor.Name = "btnBoxesAboveUnderThumbBckColor";
            this.btnBoxesAboveUnderThumbBckColor.Size = new System.Drawing.Size(17, 47);
            this.btnBoxesAboveUnderThumbBckColor.TabIndex = 105;
            this.btnBoxesAboveUnderThumbBckColor.UseVisualStyleBackColor = false;
            this.btnBoxesAboveUnderThumbBckColor.Click += new System.EventHandler(this.OnColorButtonPressed);
            // 
            // lblTextAboveThumb
            // 
            this.lblTextAboveThumb.AutoSize = true;
            this.lblTextAboveThumb.Location = new System.Drawing.Point(13, 211);
            this.lblTextAboveThumb.Name = "lblTextAboveThumb";
            this.lblTextAboveThumb.Size = new System.Drawing.Size(161, 13);
            this.lblTextAboveThumb.TabIndex = 104;
            this.lblTextAboveThumb.Text = "Box above thumbnail will contain";
            // 
            // btnChoseNextPageStyleIMAGE
            // 
            this.btnChoseNextPageStyleIMAGE.Enabled = false;
            this.btnChoseNextPageStyleIMAGE.Location = new System.Drawing.Point(604, 179);
            this.btnChoseNextPageStyleIMAGE.Name = "btnChoseNextPageStyleIMAGE";
            this.btnChoseNextPageStyleIMAGE.Size = new System.Drawing.Size(23, 23);
            this.btnChoseNextPageStyleIMAGE.TabIndex = 103;
            this.btnChoseNextPageStyleIMAGE.Text = "...";
            this.btnChoseNextPageStyleIMAGE.UseVisualStyleBackColor = true;
            this.btnChoseNextPageStyleIMAGE.Click += new System.EventHandler(this.btnChoseNextPageStyleIMAGE_Click);
            // 
            // edtChoseNextPageStyleIMAGEpath
            // 
            this.edtChoseNextPageStyleIMAGEpath.Enabled = false;
            this.edtChoseNextPageStyleIMAGEpath.Location = new System.Drawing.Point(333, 181);
            this.edtChoseNextPageStyleIMAGEpath.Name = "edtChoseNextPageStyleIMAGEpath";
            this.edtChoseNextPageStyleIMAGEpath.Size = new System.Drawing.Size(266, 20);
            this.edtChoseNextPageStyleIMAGEpath.TabIndex = 102;
            this.edtChoseNextPageStyleIMAGEpath.Text = "C:\\\\abc.png";
            // 
            // edtChoseNextPageStyleTEXT
            // 
            this.edtChoseNextPageStyleTEXT.Location = new System.Drawing.Point(333, 155);
            this.edtChoseNextPageStyleTEXT.Name = "edtChoseNextPageStyleTEXT";
            this.edtChoseNextPageStyleTEXT.Size = new System.Drawing.Size(295, 20);
            this.edtChoseNextPageStyleTEXT.TabIndex = 101;
            this.edtChoseNextPageStyleTEXT.Text = "<h4>Open full gallery &gt;</h4>";
            // 
            // cmbChoseNextPageStyle
            // 
            this.cmbChoseNextPageStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChoseNextPageStyle.FormattingEnabled = true;
            this.cmbChoseNextPageStyle.Items.AddRange(new object[] {
            "Use text",
            "Use image file"});
            this.cmbChoseNextPageStyle.Location = new System.Drawing.Point(317, 128);
            this.cmbChoseNextPageStyle.Name = "cmbChoseNextPageStyle";
            this.cmbChoseNextPageStyle.Size = new System.Drawing.Size(311, 21);
            this.cmbChoseNextPageStyle.TabIndex = 100;
            this.cmbChoseNextPageStyle.SelectedIndexChanged += new System.EventHandler(this.cmbChoseNextPageStyle_SelectedIndexChanged);
            // 
            // lblChoseNextPageStyle
            // 
            this.lblChoseNextPageStyle.AutoSize = true;
            this.lblChoseNextPageStyle.Location = new System.Drawing.Point(12, 136);
            this.lblChoseNextPageStyle.Name = "lblChoseNextPageStyle";
            this.lblChoseNextPageStyle.Size = new System.Drawing.Size(171, 13);
            this.lblChoseNextPageStyle.TabIndex = 99;
            this.lblChoseNextPageStyle.Text = "What to use for going to next page";
            // 
            // btnHelpExifCodeEx
            // 
            this.btnHelpExifCodeEx.BackColor = System.Drawing.Color.Silver;
            this.btnHelpExifCodeEx.Location = new System.Drawing.Point(609, 14);
            this.btnHelpExifCodeEx.Name = "btnHelpExifCodeEx";
            this.btnHelpExifCodeEx.Size = new System.Drawing.Size(17, 23);
            this.btnHelpExifCodeEx.TabIndex = 98;
            this.btnHelpExifCodeEx.Text = "?";
            this.btnHelpExifCodeEx.UseVisualStyleBackColor = false;
            this.btnHelpExifCodeEx.Click += new System.EventHandler(this.BtnHelpExifCode_Click);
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
            "Show picture - longer side as 1280 pixels"});
            this.cmbClickOnThumbAction.Location = new System.Drawing.Point(262, 261);
            this.cmbClickOnThumbAction.Name = "cmbClickOnThumbAction";
            this.cmbClickOnThumbAction.Size = new System.Drawing.Size(366, 21);
            this.cmbClickOnThumbAction.TabIndex = 53;
            this.cmbClickOnThumbAction.SelectedIndexChanged += new System.EventHandler(this.CmbClickOnThumbAction_SelectedIndexChanged);
            // 
            // lblClickOnThumbOpensOriginalImage
            // 
            this.lblClickOnThumbOpensOriginalImage.AutoSize = true;
            this.lblClickOnThumbOpensOriginalImage.Location = new System.Drawing.Point(13, 271);
            this.lblClickOnThumbOpensOriginalImage.Name = "lblClickOnThumbOpensOriginalImage";
            this.lblClickOnThumbOpensOriginalImage.Size = new System.Drawing.Size(144, 13);
            this.lblClickOnThumbOpensOriginalImage.TabIndex = 52;
            this.lblClickOnThumbOpensOriginalImage.Text = "Mouse click on thumbnail will";
            // 
            // btnFolderNamesBackColor
            // 
            this.btnFolderNamesBackColor.BackColor = System.Drawing.Color.Silver;
            this.btnFolderNamesBackColor.Location = new System.Drawing.Point(260, 161);
            this.btnFolderNamesBackColor.Name = "btnFolderNamesBackColor";
            this.btnFolderNamesBackColor.Size = new System.Drawing.Size(17, 23);
            this.btnFolderNamesBackColor.TabIndex = 51;
            this.btnFolderNamesBackColor.UseVisualStyleBackColor = false;
            this.btnFolderNamesBackColor.Click += new System.EventHandler(this.OnColorButtonPressed);
            // 
            // lblFolderNamesBackColor
            // 
            this.lblFolderNamesBackColor.AutoSize = true;
            this.lblFolderNamesBackColor.Location = new System.Drawing.Point(13, 170);
            this.lblFolderNamesBackColor.Name = "lblFolderNamesBackColor";
            this.lblFolderNamesBackColor.Size = new System.Drawing.Size(156, 13);
            this.lblFolderNamesBackColor.TabIndex = 50;
            this.lblFolderNamesBackColor.Text = "Folder names background color";
            // 
            // btnFolderNamesTextColor
            // 
            this.btnFolderNamesTextColor.BackColor = System.Drawing.Color.Black;
            this.btnFolderNamesTextColor.Location = new System.Drawing.Point(260, 135);
            this.btnFolderNamesTextColor.Name = "btnFolderNamesTextColor";
            this.btnFolderNamesTextColor.Size = new System.Drawing.Size(17, 23);
            this.btnFolderNamesTextColor.TabIndex = 49;
            this.btnFolderNamesTextColor.UseVisualStyleBackColor = false;
            this.btnFolderNamesTextColor.Click += new System.EventHandler(this.OnColorButtonPressed);
            // 
            // lblFolderNamesTextColor
            // 
            this.lblFolderNamesTextColor.AutoSize = true;
            this.lblFolderNamesTextColor.Location = new System.Drawing.Point(13, 144);
            this.lblFolderNamesTextColor.Name = "lblFolderNamesTextColor";
            this.lblFolderNamesTextColor.Size = new System.Drawing.Size(116, 13);
            this.lblFolderNamesTextColor.TabIndex = 48;
            this.lblFolderNamesTextColor.Text = "Folder names text color";
            // 
            // btnColorTextEndOfPage
            // 
            this.btnColorTextEndOfPage.BackColor = System.Drawing.Color.Black;
            this.btnColorTextEndOfPage.Location = new System.Drawing.Point(260, 96);
            this.btnColorTextEndOfPage.Name = "btnColorTextEndOfPage";
            this.btnColorTextEndOfPage.Size = new System.Drawing.Size(17, 23);
            this.btnColorTextEndOfPage.TabIndex = 29;
            this.btnColorTextEndOfPage.UseVisualStyleBackColor = false;
            this.btnColorTextEndOfPage.Click += new System.EventHandler(this.OnColorButtonPressed);
            // 
            // edtTextEndOfPage
            // 
            this.edtTextEndOfPage.Location = new System.Drawing.Point(280, 98);
            this.edtTextEndOfPage.Name = "edtTextEndOfPage";
            this.edtTextEndOfPage.Size = new System.Drawing.Size(240, 20);
            this.edtTextEndOfPage.TabIndex = 28;
            this.edtTextEndOfPage.Text = "<br /><br />Foto <i>MY <b>NAME</b></i> - ^DATE^ ^TIME^";
            // 
            // lblTextEndOfPage
            // 
            this.lblTextEndOfPage.AutoSize = true;
            this.lblTextEndOfPage.Location = new System.Drawing.Point(13, 105);
            this.lblTextEndOfPage.Name = "lblTextEndOfPage";
            this.lblTextEndOfPage.Size = new System.Drawing.Size(118, 13);
            this.lblTextEndOfPage.TabIndex = 27;
            this.lblTextEndOfPage.Text = "Text at the end of page";
            // 
            // btnColorTextUnderHead
            // 
            this.btnColorTextUnderHead.BackColor = System.Drawing.Color.Black;
            this.btnColorTextUnderHead.Location = new System.Drawing.Point(260, 70);
            this.btnColorTextUnderHead.Name = "btnColorTextUnderHead";
            this.btnColorTextUnderHead.Size = new System.Drawing.Size(17, 23);
            this.btnColorTextUnderHead.TabIndex = 26;
            this.btnColorTextUnderHead.UseVisualStyleBackColor = false;
            this.btnColorTextUnderHead.Click += new System.EventHandler(this.OnColorButtonPressed);
            // 
            // edtTextUnderHead
            // 
            this.edtTextUnderHead.Location = new System.Drawing.Point(280, 72);
            this.edtTextUnderHead.Name = "edtTextUnderHead";
            this.edtTextUnderHead.Size = new System.Drawing.Size(240, 20);
            this.edtTextUnderHead.TabIndex = 24;
            this.edtTextUnderHead.Text = "Základní popis:^LOADTEXTFILE^ctimne.txt^tečka";
            // 
            // lblTextUnderHead
            // 
            this.lblTextUnderHead.AutoSize = true;
            this.lblTextUnderHead.Location = new System.Drawing.Point(13, 75);
            this.lblTextUnderHead.Name = "lblTextUnderHead";
            this.lblTextUnderHead.Size = new System.Drawing.Size(87, 13);
            this.lblTextUnderHead.TabIndex = 23;
            this.lblTextUnderHead.Text = "Note under head";
            // 
            // btnPageBackColor
            // 
            this.btnPageBackColor.BackColor = System.Drawing.Color.White;
            this.btnPageBackColor.Location = new System.Drawing.Point(260, 14);
            this.btnPageBackColor.Name = "btnPageBackColor";
            this.btnPageBackColor.Size = new System.Drawing.Size(17, 23);
            this.btnPageBackColor.TabIndex = 20;
            this.btnPageBackColor.UseVisualStyleBackColor = false;
            this.btnPageBackColor.Click += new System.EventHandler(this.OnColorButtonPressed);
            // 
            // lblPageBackColor
            // 
            this.lblPageBackColor.AutoSize = true;
            this.lblPageBackColor.Location = new System.Drawing.Point(13, 19);
            this.lblPageBackColor.Name = "lblPageBackColor";
            this.lblPageBackColor.Size = new System.Drawing.Size(118, 13);
            this.lblPageBackColor.TabIndex = 19;
            this.lblPageBackColor.Text = "Page background color";
            // 
            // grbFirstPageSetup
            // 
            this.grbFirstPageSetup.Controls.Add(this.chkGenNextPageLinkAlways);
            this.grbFirstPageSetup.Controls.Add(this.numThumbSize);
            this.grbFirstPageSetup.Controls.Add(this.lblGenNextPageLinkAlways);
            this.grbFirstPageSetup.Controls.Add(this.lblThumbSize);
            this.grbFirstPageSetup.Controls.Add(this.numRowsInFolder);
            this.grbFirstPageSetup.Controls.Add(this.edtRootFolderNameTrimmed);
            this.grbFirstPageSetup.Controls.Add(this.lblRootFolderName);
            this.grbFirstPageSetup.Controls.Add(this.edtTextInsteadOfRoot);
            this.grbFirstPageSetup.Controls.Add(this.lblTextInsteadOfRoot);
            this.grbFirstPageSetup.Controls.Add(this.lblNumRowsInRoot);
            this.grbFirstPageSetup.Controls.Add(this.lblChoseNextPageStyle);
            this.grbFirstPageSetup.Controls.Add(this.cmbChoseNextPageStyle);
            this.grbFirstPageSetup.Controls.Add(this.edtChoseNextPageStyleTEXT);
            this.grbFirstPageSetup.Controls.Add(this.edtChoseNextPageStyleIMAGEpath);
            this.grbFirstPageSetup.Controls.Add(this.btnChoseNextPageStyleIMAGE);
            this.grbFirstPageSetup.Location = new System.Drawing.Point(6, 25);
            this.grbFirstPageSetup.Margin = new System.Windows.Forms.Padding(2);
            this.grbFirstPageSetup.Name = "grbFirstPageSetup";
            this.grbFirstPageSetup.Padding = new System.Windows.Forms.Padding(2);
            this.grbFirstPageSetup.Size = new System.Drawing.Size(636, 232);
            this.grbFirstPageSetup.TabIndex = 17;
            this.grbFirstPageSetup.TabStop = false;
            this.grbFirstPageSetup.Text = "First page setup";
            // 
            // numThumbSize
            // 
            this.numThumbSize.Location = new System.Drawing.Point(317, 100);
            this.numThumbSize.Maximum = new decimal(new int[] {
            640,
            0,
            0,
            0});
            this.numThumbSize.Minimum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numThumbSize.Name = "numThumbSize";
            this.numThumbSize.Size = new System.Drawing.Size(81, 20);
            this.numThumbSize.TabIndex = 100;
            this.numThumbSize.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            // 
            // lblThumbSize
            // 
            this.lblThumbSize.AutoSize = true;
            this.lblThumbSize.Location = new System.Drawing.Point(11, 102);
            this.lblThumbSize.Name = "lblThumbSize";
            this.lblThumbSize.Size = new System.Drawing.Size(212, 13);
            this.lblThumbSize.TabIndex = 99;
            this.lblThumbSize.Text = "Thumbnail size - lenght of longer image side";
            // 
            // numRowsInFolder
            // 
            this.numRowsInFolder.Location = new System.Drawing.Point(317, 77);
            this.numRowsInFolder.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numRowsInFolder.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRowsInFolder.Name = "numRowsInFolder";
            this.numRowsInFolder.Size = new System.Drawing.Size(81, 20);
            this.numRowsInFolder.TabIndex = 97;
            this.numRowsInFolder.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // edtRootFolderNameTrimmed
            // 
            this.edtRootFolderNameTrimmed.Location = new System.Drawing.Point(317, 18);
            this.edtRootFolderNameTrimmed.Name = "edtRootFolderNameTrimmed";
            this.edtRootFolderNameTrimmed.Size = new System.Drawing.Size(309, 20);
            this.edtRootFolderNameTrimmed.TabIndex = 96;
            // 
            // lblRootFolderName
            // 
            this.lblRootFolderName.AutoSize = true;
            this.lblRootFolderName.Location = new System.Drawing.Point(11, 21);
            this.lblRootFolderName.Name = "lblRootFolderName";
            this.lblRootFolderName.Size = new System.Drawing.Size(232, 13);
            this.lblRootFolderName.TabIndex = 95;
            this.lblRootFolderName.Text = "Root folder name to be trimmed resp. not shown";
            // 
            // edtTextInsteadOfRoot
            // 
            this.edtTextInsteadOfRoot.Location = new System.Drawing.Point(317, 44);
            this.edtTextInsteadOfRoot.Name = "edtTextInsteadOfRoot";
            this.edtTextInsteadOfRoot.Size = new System.Drawing.Size(309, 20);
            this.edtTextInsteadOfRoot.TabIndex = 94;
            this.edtTextInsteadOfRoot.Text = "#";
            // 
            // lblTextInsteadOfRoot
            // 
            this.lblTextInsteadOfRoot.AutoSize = true;
            this.lblTextInsteadOfRoot.Location = new System.Drawing.Point(11, 48);
            this.lblTextInsteadOfRoot.Name = "lblTextInsteadOfRoot";
            this.lblTextInsteadOfRoot.Size = new System.Drawing.Size(308, 13);
            this.lblTextInsteadOfRoot.TabIndex = 93;
            this.lblTextInsteadOfRoot.Text = "Text instead of root folder name (shown if root contains pictures)";
            // 
            // lblNumRowsInRoot
            // 
            this.lblNumRowsInRoot.AutoSize = true;
            this.lblNumRowsInRoot.Location = new System.Drawing.Point(12, 79);
            this.lblNumRowsInRoot.Name = "lblNumRowsInRoot";
            this.lblNumRowsInRoot.Size = new System.Drawing.Size(241, 13);
            this.lblNumRowsInRoot.TabIndex = 91;
            this.lblNumRowsInRoot.Text = "Number of rows (with thumbnails) shown in folders";
            // 
            // grbPageWithOneImageSetup
            // 
            this.grbPageWithOneImageSetup.Controls.Add(this.cmbTextEndOfPageAlignONE);
            this.grbPageWithOneImageSetup.Controls.Add(this.cmbTextUnderHeadAlignONE);
            this.grbPageWithOneImageSetup.Controls.Add(this.btnColorTextEndOfPageONE);
            this.grbPageWithOneImageSetup.Controls.Add(this.edtTextEndOfPageONE);
            this.grbPageWithOneImageSetup.Controls.Add(this.lblTextEndOfPageONE);
            this.grbPageWithOneImageSetup.Controls.Add(this.btnColorTextUnderHeadONE);
            this.grbPageWithOneImageSetup.Controls.Add(this.edtTextUnderHeadONE);
            this.grbPageWithOneImageSetup.Controls.Add(this.lblTextUnderHeadONE);
            this.grbPageWithOneImageSetup.Controls.Add(this.lblOnePageCopyOriginalJPG);
            this.grbPageWithOneImageSetup.Controls.Add(this.chkOnePageCopyOriginalJPG);
            this.grbPageWithOneImageSetup.Controls.Add(this.cmbOnePageInfoAndExifTextAlignmentUnder);
            this.grbPageWithOneImageSetup.Controls.Add(this.btnOnePageUnderTxtColor);
            this.grbPageWithOneImageSetup.Controls.Add(this.lblOnePageInfoAndExifTextAlignmentUnder);
            this.grbPageWithOneImageSetup.Controls.Add(this.edtOnePageMacroTextUnder);
            this.grbPageWithOneImageSetup.Controls.Add(this.edtOnePageMacroTextAbove);
            this.grbPageWithOneImageSetup.Controls.Add(this.btnHelpExifCode);
            this.grbPageWithOneImageSetup.Controls.Add(this.cmbOnePageTextUnderImageContains);
            this.grbPageWithOneImageSetup.Controls.Add(this.lblOnePageTextUnderImage);
            this.grbPageWithOneImageSetup.Controls.Add(this.cmbOnePageTextAboveImageContains);
            this.grbPageWithOneImageSetup.Controls.Add(this.lblOnePageTextAboveImage);
            this.grbPageWithOneImageSetup.Controls.Add(this.cmbOnePageInfoAndExifTextAlignmentAbove);
            this.grbPageWithOneImageSetup.Controls.Add(this.btnOnePageAboveTxtColor);
            this.grbPageWithOneImageSetup.Controls.Add(this.lblOnePageInfoAndExifTextAlignmentAbove);
            this.grbPageWithOneImageSetup.Controls.Add(this.edtOnePageNoInfoText);
            this.grbPageWithOneImageSetup.Controls.Add(this.lblOnePageNoInfoText);
            this.grbPageWithOneImageSetup.Location = new System.Drawing.Point(5, 587);
            this.grbPageWithOneImageSetup.Margin = new System.Windows.Forms.Padding(2);
            this.grbPageWithOneImageSetup.Name = "grbPageWithOneImageSetup";
            this.grbPageWithOneImageSetup.Padding = new System.Windows.Forms.Padding(2);
            this.grbPageWithOneImageSetup.Size = new System.Drawing.Size(637, 226);
            this.grbPageWithOneImageSetup.TabIndex = 16;
            this.grbPageWithOneImageSetup.TabStop = false;
            this.grbPageWithOneImageSetup.Text = "Page with one picture";
            // 
            // cmbTextEndOfPageAlignONE
            // 
            this.cmbTextEndOfPageAlignONE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTextEndOfPageAlignONE.FormattingEnabled = true;
            this.cmbTextEndOfPageAlignONE.Items.AddRange(new object[] {
            "Left",
            "Center",
            "Right"});
            this.cmbTextEndOfPageAlignONE.Location = new System.Drawing.Point(524, 43);
            this.cmbTextEndOfPageAlignONE.Name = "cmbTextEndOfPageAlignONE";
            this.cmbTextEndOfPageAlignONE.Size = new System.Drawing.Size(103, 21);
            this.cmbTextEndOfPageAlignONE.TabIndex = 121;
            // 
            // cmbTextUnderHeadAlignONE
            // 
            this.cmbTextUnderHeadAlignONE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTextUnderHeadAlignONE.FormattingEnabled = true;
            this.cmbTextUnderHeadAlignONE.Items.AddRange(new object[] {
            "Left",
            "Center",
            "Right"});
            this.cmbTextUnderHeadAlignONE.Location = new System.Drawing.Point(524, 17);
            this.cmbTextUnderHeadAlignONE.Name = "cmbTextUnderHeadAlignONE";
            this.cmbTextUnderHeadAlignONE.Size = new System.Drawing.Size(103, 21);
            this.cmbTextUnderHeadAlignONE.TabIndex = 120;
            // 
            // btnColorTextEndOfPageONE
            // 
            this.btnColorTextEndOfPageONE.BackColor = System.Drawing.Color.Black;
            this.btnColorTextEndOfPageONE.Location = new System.Drawing.Point(260, 41);
            this.btnColorTextEndOfPageONE.Name = "btnColorTextEndOfPageONE";
            this.btnColorTextEndOfPageONE.Size = new System.Drawing.Size(17, 23);
            this.btnColorTextEndOfPageONE.TabIndex = 119;
            this.btnColorTextEndOfPageONE.UseVisualStyleBackColor = false;
            this.btnColorTextEndOfPageONE.Click += new System.EventHandler(this.OnColorButtonPressed);
            // 
            // edtTextEndOfPageONE
            // 
            this.edtTextEndOfPageONE.Location = new System.Drawing.Point(280, 43);
            this.edtTextEndOfPageONE.Name = "edtTextEndOfPageONE";
            this.edtTextEndOfPageONE.Size = new System.Drawing.Size(240, 20);
            this.edtTextEndOfPageONE.TabIndex = 118;
            this.edtTextEndOfPageONE.Text = "<br /><br />Foto <i>MY <b>NAME</b></i> - ^DATE^ ^TIME^";
            // 
            // lblTextEndOfPageONE
            // 
            this.lblTextEndOfPageONE.AutoSize = true;
            this.lblTextEndOfPageONE.Location = new System.Drawing.Point(13, 50);
            this.lblTextEndOfPageONE.Name = "lblTextEndOfPageONE";
            this.lblTextEndOfPageONE.Size = new System.Drawing.Size(118, 13);
            this.lblTextEndOfPageONE.TabIndex = 117;
            this.lblTextEndOfPageONE.Text = "Text at the end of page";
            // 
            // btnColorTextUnderHeadONE
            // 
            this.btnColorTextUnderHeadONE.BackColor = System.Drawing.Color.Black;
            this.btnColorTextUnderHeadONE.Location = new System.Drawing.Point(260, 15);
            this.btnColorTextUnderHeadONE.Name = "btnColorTextUnderHeadONE";
            this.btnColorTextUnderHeadONE.Size = new System.Drawing.Size(17, 23);
            this.btnColorTextUnderHeadONE.TabIndex = 116;
            this.btnColorTextUnderHeadONE.UseVisualStyleBackColor = false;
            this.btnColorTextUnderHeadONE.Click += new System.EventHandler(this.OnColorButtonPressed);
            // 
            // edtTextUnderHeadONE
            // 
            this.edtTextUnderHeadONE.Location = new System.Drawing.Point(280, 17);
            this.edtTextUnderHeadONE.Name = "edtTextUnderHeadONE";
            this.edtTextUnderHeadONE.Size = new System.Drawing.Size(240, 20);
            this.edtTextUnderHeadONE.TabIndex = 115;
            this.edtTextUnderHeadONE.Text = "^FILEPATH^ ... ^FILENAMEEX^";
            // 
            // lblTextUnderHeadONE
            // 
            this.lblTextUnderHeadONE.AutoSize = true;
            this.lblTextUnderHeadONE.Location = new System.Drawing.Point(13, 24);
            this.lblTextUnderHeadONE.Name = "lblTextUnderHeadONE";
            this.lblTextUnderHeadONE.Size = new System.Drawing.Size(87, 13);
            this.lblTextUnderHeadONE.TabIndex = 114;
            this.lblTextUnderHeadONE.Text = "Note under head";
            // 
            // lblOnePageCopyOriginalJPG
            // 
            this.lblOnePageCopyOriginalJPG.Location = new System.Drawing.Point(13, 198);
            this.lblOnePageCopyOriginalJPG.Name = "lblOnePageCopyOriginalJPG";
            this.lblOnePageCopyOriginalJPG.Size = new System.Drawing.Size(212, 18);
            this.lblOnePageCopyOriginalJPG.TabIndex = 104;
            this.lblOnePageCopyOriginalJPG.Text = "Show original image after click";
            // 
            // chkOnePageCopyOriginalJPG
            // 
            this.chkOnePageCopyOriginalJPG.AutoSize = true;
            this.chkOnePageCopyOriginalJPG.Location = new System.Drawing.Point(280, 198);
            this.chkOnePageCopyOriginalJPG.Name = "chkOnePageCopyOriginalJPG";
            this.chkOnePageCopyOriginalJPG.Size = new System.Drawing.Size(15, 14);
            this.chkOnePageCopyOriginalJPG.TabIndex = 103;
            this.chkOnePageCopyOriginalJPG.UseVisualStyleBackColor = true;
            // 
            // cmbOnePageInfoAndExifTextAlignmentUnder
            // 
            this.cmbOnePageInfoAndExifTextAlignmentUnder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOnePageInfoAndExifTextAlignmentUnder.FormattingEnabled = true;
            this.cmbOnePageInfoAndExifTextAlignmentUnder.Items.AddRange(new object[] {
            "Left side",
            "Center",
            "Right side"});
            this.cmbOnePageInfoAndExifTextAlignmentUnder.Location = new System.Drawing.Point(280, 147);
            this.cmbOnePageInfoAndExifTextAlignmentUnder.Name = "cmbOnePageInfoAndExifTextAlignmentUnder";
            this.cmbOnePageInfoAndExifTextAlignmentUnder.Size = new System.Drawing.Size(149, 21);
            this.cmbOnePageInfoAndExifTextAlignmentUnder.TabIndex = 102;
            // 
            // btnOnePageUnderTxtColor
            // 
            this.btnOnePageUnderTxtColor.BackColor = System.Drawing.Color.Black;
            this.btnOnePageUnderTxtColor.Location = new System.Drawing.Point(260, 145);
            this.btnOnePageUnderTxtColor.Name = "btnOnePageUnderTxtColor";
            this.btnOnePageUnderTxtColor.Size = new System.Drawing.Size(17, 23);
            this.btnOnePageUnderTxtColor.TabIndex = 101;
            this.btnOnePageUnderTxtColor.UseVisualStyleBackColor = false;
            this.btnOnePageUnderTxtColor.Click += new System.EventHandler(this.OnColorButtonPressed);
            // 
            // lblOnePageInfoAndExifTextAlignmentUnder
            // 
            this.lblOnePageInfoAndExifTextAlignmentUnder.AutoSize = true;
            this.lblOnePageInfoAndExifTextAlignmentUnder.Location = new System.Drawing.Point(12, 150);
            this.lblOnePageInfoAndExifTextAlignmentUnder.Name = "lblOnePageInfoAndExifTextAlignmentUnder";
            this.lblOnePageInfoAndExifTextAlignmentUnder.Size = new System.Drawing.Size(233, 13);
            this.lblOnePageInfoAndExifTextAlignmentUnder.TabIndex = 100;
            this.lblOnePageInfoAndExifTextAlignmentUnder.Text = "Text color in boxes with alignment - under image";
            // 
            // edtOnePageMacroTextUnder
            // 
            this.edtOnePageMacroTextUnder.Enabled = false;
            this.edtOnePageMacroTextUnder.Location = new System.Drawing.Point(435, 147);
            this.edtOnePageMacroTextUnder.Name = "edtOnePageMacroTextUnder";
            this.edtOnePageMacroTextUnder.Size = new System.Drawing.Size(195, 20);
            this.edtOnePageMacroTextUnder.TabIndex = 99;
            this.edtOnePageMacroTextUnder.Text = "ID: ^GALLERYIMAGECOUTER^";
            // 
            // edtOnePageMacroTextAbove
            // 
            this.edtOnePageMacroTextAbove.Enabled = false;
            this.edtOnePageMacroTextAbove.Location = new System.Drawing.Point(435, 121);
            this.edtOnePageMacroTextAbove.Name = "edtOnePageMacroTextAbove";
            this.edtOnePageMacroTextAbove.Size = new System.Drawing.Size(195, 20);
            this.edtOnePageMacroTextAbove.TabIndex = 98;
            this.edtOnePageMacroTextAbove.Text = "ID: ^GALLERYIMAGECOUTER^";
            // 
            // btnHelpExifCode
            // 
            this.btnHelpExifCode.BackColor = System.Drawing.Color.Silver;
            this.btnHelpExifCode.Location = new System.Drawing.Point(613, 96);
            this.btnHelpExifCode.Name = "btnHelpExifCode";
            this.btnHelpExifCode.Size = new System.Drawing.Size(17, 23);
            this.btnHelpExifCode.TabIndex = 97;
            this.btnHelpExifCode.Text = "?";
            this.btnHelpExifCode.UseVisualStyleBackColor = false;
            this.btnHelpExifCode.Click += new System.EventHandler(this.BtnHelpExifCode_Click);
            // 
            // cmbOnePageTextUnderImageContains
            // 
            this.cmbOnePageTextUnderImageContains.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOnePageTextUnderImageContains.FormattingEnabled = true;
            this.cmbOnePageTextUnderImageContains.Items.AddRange(new object[] {
            "Nothing - will not be created",
            "File name only",
            "EXIF data only",
            "File name and EXIF",
            "Info text of each picture",
            "Text with macros"});
            this.cmbOnePageTextUnderImageContains.Location = new System.Drawing.Point(280, 94);
            this.cmbOnePageTextUnderImageContains.Name = "cmbOnePageTextUnderImageContains";
            this.cmbOnePageTextUnderImageContains.Size = new System.Drawing.Size(327, 21);
            this.cmbOnePageTextUnderImageContains.TabIndex = 96;
            this.cmbOnePageTextUnderImageContains.SelectedIndexChanged += new System.EventHandler(this.CmbOnePageTextUnderImage_SelectedIndexChanged);
            // 
            // lblOnePageTextUnderImage
            // 
            this.lblOnePageTextUnderImage.AutoSize = true;
            this.lblOnePageTextUnderImage.Location = new System.Drawing.Point(13, 97);
            this.lblOnePageTextUnderImage.Name = "lblOnePageTextUnderImage";
            this.lblOnePageTextUnderImage.Size = new System.Drawing.Size(141, 13);
            this.lblOnePageTextUnderImage.TabIndex = 94;
            this.lblOnePageTextUnderImage.Text = "Box under image will contain";
            // 
            // cmbOnePageTextAboveImageContains
            // 
            this.cmbOnePageTextAboveImageContains.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOnePageTextAboveImageContains.FormattingEnabled = true;
            this.cmbOnePageTextAboveImageContains.Items.AddRange(new object[] {
            "Nothing - will not be created",
            "File name only",
            "EXIF data only",
            "File name and EXIF",
            "Info text of each picture",
            "Text with macros"});
            this.cmbOnePageTextAboveImageContains.Location = new System.Drawing.Point(280, 70);
            this.cmbOnePageTextAboveImageContains.Name = "cmbOnePageTextAboveImageContains";
            this.cmbOnePageTextAboveImageContains.Size = new System.Drawing.Size(327, 21);
            this.cmbOnePageTextAboveImageContains.TabIndex = 93;
            this.cmbOnePageTextAboveImageContains.SelectedIndexChanged += new System.EventHandler(this.CmbOnePageTextAboveImage_SelectedIndexChanged);
            // 
            // lblOnePageTextAboveImage
            // 
            this.lblOnePageTextAboveImage.AutoSize = true;
            this.lblOnePageTextAboveImage.Location = new System.Drawing.Point(13, 73);
            this.lblOnePageTextAboveImage.Name = "lblOnePageTextAboveImage";
            this.lblOnePageTextAboveImage.Size = new System.Drawing.Size(144, 13);
            this.lblOnePageTextAboveImage.TabIndex = 91;
            this.lblOnePageTextAboveImage.Text = "Box above image will contain";
            // 
            // cmbOnePageInfoAndExifTextAlignmentAbove
            // 
            this.cmbOnePageInfoAndExifTextAlignmentAbove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOnePageInfoAndExifTextAlignmentAbove.FormattingEnabled = true;
            this.cmbOnePageInfoAndExifTextAlignmentAbove.Items.AddRange(new object[] {
            "Left side",
            "Center",
            "Right side"});
            this.cmbOnePageInfoAndExifTextAlignmentAbove.Location = new System.Drawing.Point(280, 120);
            this.cmbOnePageInfoAndExifTextAlignmentAbove.Name = "cmbOnePageInfoAndExifTextAlignmentAbove";
            this.cmbOnePageInfoAndExifTextAlignmentAbove.Size = new System.Drawing.Size(149, 21);
            this.cmbOnePageInfoAndExifTextAlignmentAbove.TabIndex = 40;
            // 
            // btnOnePageAboveTxtColor
            // 
            this.btnOnePageAboveTxtColor.BackColor = System.Drawing.Color.Black;
            this.btnOnePageAboveTxtColor.Location = new System.Drawing.Point(260, 118);
            this.btnOnePageAboveTxtColor.Name = "btnOnePageAboveTxtColor";
            this.btnOnePageAboveTxtColor.Size = new System.Drawing.Size(17, 23);
            this.btnOnePageAboveTxtColor.TabIndex = 39;
            this.btnOnePageAboveTxtColor.UseVisualStyleBackColor = false;
            this.btnOnePageAboveTxtColor.Click += new System.EventHandler(this.OnColorButtonPressed);
            // 
            // lblOnePageInfoAndExifTextAlignmentAbove
            // 
            this.lblOnePageInfoAndExifTextAlignmentAbove.AutoSize = true;
            this.lblOnePageInfoAndExifTextAlignmentAbove.Location = new System.Drawing.Point(11, 124);
            this.lblOnePageInfoAndExifTextAlignmentAbove.Name = "lblOnePageInfoAndExifTextAlignmentAbove";
            this.lblOnePageInfoAndExifTextAlignmentAbove.Size = new System.Drawing.Size(236, 13);
            this.lblOnePageInfoAndExifTextAlignmentAbove.TabIndex = 38;
            this.lblOnePageInfoAndExifTextAlignmentAbove.Text = "Text color in boxes with alignment - above image";
            // 
            // edtOnePageNoInfoText
            // 
            this.edtOnePageNoInfoText.Location = new System.Drawing.Point(280, 174);
            this.edtOnePageNoInfoText.Name = "edtOnePageNoInfoText";
            this.edtOnePageNoInfoText.Size = new System.Drawing.Size(350, 20);
            this.edtOnePageNoInfoText.TabIndex = 37;
            this.edtOnePageNoInfoText.Text = "?";
            // 
            // lblOnePageNoInfoText
            // 
            this.lblOnePageNoInfoText.Location = new System.Drawing.Point(12, 177);
            this.lblOnePageNoInfoText.Name = "lblOnePageNoInfoText";
            this.lblOnePageNoInfoText.Size = new System.Drawing.Size(212, 18);
            this.lblOnePageNoInfoText.TabIndex = 36;
            this.lblOnePageNoInfoText.Text = "Text if picture has no Info text";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // UCSubfolders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.Controls.Add(this.grbFirstPageSetup);
            this.Controls.Add(this.grbPageWithOneImageSetup);
            this.Controls.Add(this.grbAllPagesSetup);
            this.Controls.Add(this.edtInfoAboutGeneratedMethod);
            this.Name = "UCSubfolders";
            this.Size = new System.Drawing.Size(654, 842);
            this.grbAllPagesSetup.ResumeLayout(false);
            this.grbAllPagesSetup.PerformLayout();
            this.grbFirstPageSetup.ResumeLayout(false);
            this.grbFirstPageSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numThumbSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRowsInFolder)).EndInit();
            this.grbPageWithOneImageSetup.ResumeLayout(false);
            this.grbPageWithOneImageSetup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
