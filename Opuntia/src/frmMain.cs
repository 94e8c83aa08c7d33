/*
 * Builds the main window and restores the user's saved settings before it is shown. The
 * constructor creates the controls and sets the nine preview picture boxes to zoom. It gives the
 * six ImageAttributes fields their starting color matrices, then reads stored strings through
 * ReadFromRegisterySTRING for the language, slider positions, filter check boxes, fading color and
 * width, JPEG quality and up to seven favorite folders. iPosition is raised as each stage starts,
 * so the catch block can report which stage failed. Any exception outside the two inner try blocks
 * skips every later stage, yet the form is still created. GetInstance hands out the instance that
 * the constructor stored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using Microsoft.Win32;
using System.Threading;
using System.Drawing.Printing;
using System.Drawing.Text;

namespace Opuntia
{
    public partial class frmMain : Form
    {
        internal string[] msInitFiles;
        public bool mbUserPressedStopButton;
        bool mbPhotoOrientationPorttraitPlus;
        bool mbPhotoOrientationPorttraitMinus;
        /// <summary>
        /// Starts as an empty string rather than null, so code can test its Length without a null
        /// check.
        /// </summary>
        internal string msInitFolder = "";
        /// <summary>
        /// Number of favorite slots filled during startup, which is also the index of the next free
        /// slot in maFavoritesCount and msFavoritesPath; for example, after two valid entries it is
        /// 2 and slot 2 is the next one written.
        /// </summary>
        int miFavoritesFirstEmptyItem;
        /// <summary>
        /// Starts at 64; the constructor never changes it.
        /// </summary>
        int miThumbSize = 64;

        /// <summary>
        /// Each constant names the filter for one preview slot, and the constructor pairs it with
        /// the ImageAttributes field of the same suffix. For example, eSelectedFilter2Up
        /// (Brightness) feeds imageAttributes2Up, and its strength is shown in lblValBright.
        /// </summary>
        const EMatrixType eSelectedFilter2Up = EMatrixType.Brightness;
        const EMatrixType eSelectedFilter3Up = EMatrixType.Contrast;
        const EMatrixType eSelectedFilter1Midd = EMatrixType.Grayscale;
        const EMatrixType eSelectedFilter2Midd = EMatrixType.RedBlueFilter;
        const EMatrixType eSelectedFilter1Down = EMatrixType.Sepia;
        const EMatrixType eSelectedFilter2Down = EMatrixType.InvertColors;

        List<String> asTempFileNames = new List<string>();
        Color colorInfoBoxRAM = Color.White;
        /// <summary>
        /// Parallel arrays with one entry per favorite slot: a count and a path at the same index.
        /// Their length of 7 matches popupFavorites1 to popupFavorites7 and the registry keys
        /// FavoriteFolder1 to FavoriteFolder7, so all three must change together.
        /// </summary>
        int [] maFavoritesCount = new int[7];
        string[] msFavoritesPath = new string[7];

        /// <summary>
        /// One attribute set per preview slot, each holding the color matrix built for that slot's
        /// filter in the constructor.
        /// </summary>
        ImageAttributes imageAttributes2Up = new ImageAttributes();
        ImageAttributes imageAttributes3Up = new ImageAttributes();
        ImageAttributes imageAttributes1Midd = new ImageAttributes();
        ImageAttributes imageAttributes2Midd = new ImageAttributes();
        ImageAttributes imageAttributes1Down = new ImageAttributes();
        ImageAttributes imageAttributes2Down = new ImageAttributes();

        /// <summary>
        /// Print defaults: landscape orientation, with output sent to a preview rather than
        /// straight to a printer.
        /// </summary>
        bool bPrintLandscape = true;
        PrintAction printAction = PrintAction.PrintToPreview;
        List<string> asLaterPrintFileNames = new List<string>();
        List<string> asLaterPrintFileNamesRAM = new List<string>();

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The controls below are created in InitializeComponent, so the constructor touches none
        /// of them before that call.
        /// </summary>
        private Panel pnlLeft;
        private ListView lstvFiles;
        private Panel pnlLeftUp;
        private Button btnAbout;
        private Splitter splitter1;
        private Panel pnlInfoUp;
        private Panel pnlInfoBottom;
        private TextBox txtInfoBottom;
        private Panel pnlCanvasParent;
        private Panel pnlCanvasBetween;
        private Splitter splitter2;
        private Panel pnlCanvasUp;
        private Splitter splitter6;
        private Panel pnl2Between;
        private Splitter splitter4;
        private Panel pnl1Between;
        private Splitter splitter5;
        private Panel pnl2Up;
        private Splitter splitter3;
        private Panel pnl1Up;
        private FolderBrowserDialog folderBrowserDialog1;
        private ImageList imageList1;
        private Panel pnl3Between;
        private PictureBox pict3Midd;
        private Panel panel2;
        private Panel pnl3Up;
        private PictureBox pict3Up;
        private Panel panel1;
        private PictureBox pict2Up;
        private Panel panel3;
        private PictureBox pict2Midd;
        private Panel panel4;
        private PictureBox pict1Midd;
        private Panel panel5;
        private PictureBox pict1Up;
        private Panel panel6;
        private Label lblOriginal;
        private HScrollBar scrlBlur;
        private HScrollBar scrlRedBlue;
        private CheckBox chkRedBlue;
        private HScrollBar scrlGrey;
        private CheckBox chkGrey;
        private HScrollBar scrlContrast;
        private CheckBox chkContast;
        private HScrollBar scrlBright;
        private CheckBox chkBright;
        private PictureBox pict1280;
        private ContextMenuStrip contextMenuStripFULL;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip1280;
        private ToolStripMenuItem openAs1280pxToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem1;
        private SaveFileDialog saveFileDialog1;
        private PictureBox pictTEMP;
        private Panel pnlCanvasDown;
        private Panel pnl3Down;
        private PictureBox pict3Down;
        private Panel panel9;
        private Splitter splitter7;
        private Panel pnl2Down;
        private PictureBox pict2Down;
        private Panel panel11;
        private HScrollBar scrlNegative;
        private CheckBox chkNegative;
        private Splitter splitter8;
        private Panel pnl1Down;
        private PictureBox pict1Down;
        private Panel panel13;
        private Splitter splitter9;
        private HScrollBar scrlSepia;
        private CheckBox chkSepia;
        private Label lblFading;
        private Button btnRegistration;
        private ComboBox cmbLang;
        private Label lblBlur;
        private ToolStripMenuItem printToolStripMenuItemPortraint;
        private ToolStripMenuItem printToolStripMenuItem1Portrait;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem printToolStripMenuItemLandscape;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem printToolStripMenu1Landscape;
        private Panel pnlLaterProcessing;
        private Splitter splitterLater;
        private Panel pnlRightUp;
        private Button btnLaterMenu;
        private Button btnLaterDel;
        private Button btnLaterHelp;
        private ListViewEx lstvLater;
        private ImageList imageListLater;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem addToListForLaterMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem addToListForLaterMenuItem1;
        private ContextMenuStrip menuStripLater;
        private ToolStripMenuItem printAllToolStripMenuItem;
        private ToolStripMenuItem printAllToolStripMenuItemLand;
        private ToolStripMenuItem printAllToolStripMenuItemPortra;
        private ToolStripMenuItem printSelectedToolStripMenuItem;
        private ToolStripMenuItem printSelectedToolStripMenuItemLand;
        private ToolStripMenuItem printSelectedToolStripMenuItemPortra;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem zipItCreateOneZIP;
        private ToolStripMenuItem zipItCreateOneZIPfromAllImagesToolStripMenuItem;
        private ToolStripMenuItem zipItCreateOneZIPfromSelectedImagesToolStripMenuItem;
        private ToolStripMenuItem addToListForLaterMenuItemTIF;
        private ToolStripMenuItem addToListForLaterMenuItem1TIF;
        private System.Windows.Forms.Timer timerCheckUpdate;
        private ToolStripMenuItem saveToolStripLaterSaveToFolderALL;
        private ToolStripMenuItem saveToolStripLaterSaveToFolderSELECTED;
        private ToolStripSeparator toolStripMenuItem6;
        private Button btnOpenColorDlg;
        private ColorDialog colorDialog1;
        private ContextMenuStrip contextMenuStrip1280grey;
        private ToolStripMenuItem toolStripMenuItemGreyOpen1280;
        private ToolStripMenuItem toolStripMenuItemGreySaveAs;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItemGreyPrintPortra;
        private ToolStripMenuItem toolStripMenuItemGreyPrintLandsc;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemGreyAdddLater;
        private ToolStripMenuItem toolStripMenuItemGreyAdddLaterTif;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripMenuItem toolStripMenuItemGreyConvertToBlackWhite;
        private Panel pnlLeftUpOPEN;
        private Button btnOpenFolder;
        private Panel pnlLeftUpABOUT;
        private Button btnOpenFiles;
        private OpenFileDialog openFileDialog1;
        private Button btnImageRotate;
        private Button btnImageFlipHoriz;
        private Button btnImageFlipVert;
        private Button btnStopOperation;
        private ToolTip toolTip1;
        private Label lblValBright;
        private Label lblValContrast;
        private Label lblValGrey;
        private Label lblValRedBlue;
        private Label lblValBlur;
        private Label lblValSepia;
        private Label lblValNegative;
        private ToolStripMenuItem createFrameToolStripMenuItemBlack;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem createFrameToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem createFrameToolStripMenuItemFULL;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem frameItToolStripMenuItemLATER;
        private ContextMenuStrip menuStripOpen;
        private ToolStripMenuItem openFolderToolStripMenuItem;
        private ToolStripMenuItem openFilesToolStripMenuItem;
        private Button btnImageResize;
        private ToolStripMenuItem resizeItToolStripMenuItem;
        private ToolStripMenuItem resizeImageToolStripMenuItem;
        private ToolStripMenuItem resizeImageToolStripMenuItem1;
        private ToolStripMenuItem resizeImageToolStripMenuItem2;
        private ToolStripMenuItem copyCtrlCToolStripMenuItem;
        private ToolStripMenuItem copyCtrlCToolStripMenuItem1;
        private ToolStripMenuItem copyCtrlCToolStripMenuItem2;
        private ToolStripMenuItem copyCtrlCToolStripMenuItemLATER;
        private Button btnUninstall;
        private Panel pnlGoldenFeatures;
        private CheckBox chkRuleOfThird;
        private ToolStripMenuItem generateHTMLWebPageToolStripMenuItem_ALL;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem generateHTMLWebPageImagesToolStripMenuItem_SELECTED;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripMenuItem addAllImagesToListForLaterProcessingToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem12;
        private ToolStripMenuItem changeFileNameF2MenuStrip;
        private TextBox edtF2;
        private ToolStripMenuItem renameFileF3MenuStrip;
        private ToolStripMenuItem sendByEmailMenuORIG;
        private ToolStripMenuItem sendByEmailMenuLATER;
        private ToolStripMenuItem sendByEmailMenu1280;
        private ToolStripMenuItem sendByEmailMenu1280grey;
        private ToolStripMenuItem sendByEmailMenuFULL;
        private Button btnQualityJPG;
        private PrintDialog printDialog1;
        private ToolStripSeparator toolStripMenuItem14;
        private ToolStripMenuItem openFrameWindowToolStripMenuItem;
        private ToolStripMenuItem openWebGeneratorWindowToolStripMenuItem;
        private Button btnLeftUpMenu;
        private ContextMenuStrip contextMenuStripFavorites;
        private Button btnFavorites;
        private ToolStripMenuItem popupFavorites1;
        private ToolStripMenuItem popupFavorites2;
        private ToolStripMenuItem popupFavorites3;
        private ToolStripMenuItem popupFavorites4;
        private ToolStripMenuItem popupFavorites5;
        private ToolStripMenuItem popupFavorites6;
        private ToolStripMenuItem popupFavorites7;
        private ToolStripMenuItem openColorFilterWindowToolStripMenuItem;
        private ToolStripMenuItem adaptColorsToolStripMenuItem;
        private ToolStripMenuItem adaptColorsToolStripMenuItem1;
        private ToolStripMenuItem adaptColorsToolStripMenuItem2;
        private ToolStripMenuItem adaptColorsToolStripMenuItem3;
        private ToolStripMenuItem copyCtrlCToolStripMenuItemFiles;
        private ToolStripMenuItem pasteCtrlVToolStripMenuItemFiles;
        private ToolStripMenuItem removeAllItemsFromListToolStripMenuItemLATER;
        private ToolStripSeparator toolStripMenuItem15;
        private ToolStripMenuItem removeSelectedItemsFromListToolStripMenuItem;
        private HScrollBar scrollFadingWidth;
        private Label lblFadingWidth;
        private Button btnColorFilter;
        private ToolStripMenuItem addSelectedImageToListForLaterProcessingToolStripMenuItem;
        private ToolStripMenuItem generateCSVFileFromEXIFDataORIG;
        private Button btnThumbSize;

        /// <summary>
        /// Returns the form stored in oFrmMain, which the constructor assigns right after
        /// InitializeComponent succeeds. If InitializeComponent throws, that assignment never
        /// happens.
        /// </summary>
        public static frmMain GetInstance()
        {
            return oFrmMain;
        }

        public frmMain()
        {
            // Stage marker that is raised before each block of startup work. The catch block
            // prints it, so a failure can be traced to the block that was running.
            int iPosition = 0;

            try
            {
                // Must run first, because every line below reads or writes controls that this call
                // creates.
                InitializeComponent();

                this.Text = msApplTitle;

                // Stored before any settings are loaded, so the instance stays reachable even if a
                // later stage throws.
                oFrmMain = this;

iPosition = -1;
                colorInfoBoxRAM = txtInfoBottom.BackColor;

iPosition = 1;
                // Zoom scales each image to fit its box while keeping the aspect ratio, so
                // previews of any size stay undistorted.
                pict1Up.SizeMode    = PictureBoxSizeMode.Zoom;
                pict1Midd.SizeMode  = PictureBoxSizeMode.Zoom;
                pict1Down.SizeMode  = PictureBoxSizeMode.Zoom;

                pict2Up.SizeMode    = PictureBoxSizeMode.Zoom;
                pict2Midd.SizeMode  = PictureBoxSizeMode.Zoom;
                pict2Down.SizeMode  = PictureBoxSizeMode.Zoom;

                pict3Up.SizeMode    = PictureBoxSizeMode.Zoom;
                pict3Midd.SizeMode  = PictureBoxSizeMode.Zoom;
                pict3Down.SizeMode  = PictureBoxSizeMode.Zoom;

// Each label shows the same number that is passed to GetMatrix on the next line, so the label and
// the matrix must be edited together. These starting matrices come from fixed numbers, not from
// the slider positions restored further down.
iPosition = 2;
                lblValBright.Text = "0.5";
                // ColorAdjustType.Bitmap limits the matrix to bitmap drawing, and
                // ColorMatrixFlag.Default applies it to every color, including grays.
                imageAttributes2Up.SetColorMatrix(new ColorMatrix(MatrixMaster.GetMatrix(eSelectedFilter2Up, 0.5f)), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                lblValContrast.Text = "0.3";
                imageAttributes3Up.SetColorMatrix(new ColorMatrix(MatrixMaster.GetMatrix(eSelectedFilter3Up, 0.3f)), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                lblValGrey.Text = "0.0";
                imageAttributes1Midd.SetColorMatrix(new ColorMatrix(MatrixMaster.GetMatrix(eSelectedFilter1Midd, 0.0f)), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                lblValRedBlue.Text = "0.0";
                imageAttributes2Midd.SetColorMatrix(new ColorMatrix(MatrixMaster.GetMatrix(eSelectedFilter2Midd, 0.0f)), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                lblValSepia.Text = "0.0";
                imageAttributes1Down.SetColorMatrix(new ColorMatrix(MatrixMaster.GetMatrix(eSelectedFilter1Down, 0.0f)), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                lblValNegative.Text = "1.0";
                imageAttributes2Down.SetColorMatrix(new ColorMatrix(MatrixMaster.GetMatrix(eSelectedFilter2Down, 1.0f)), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

iPosition = 4;
                // A stored language wins. Otherwise the first supported entry whose uppercased
                // text starts with the current two-letter code is chosen: a code of "EN" matches
                // "EN - English". Only the entry is uppercased, so szLang must already be in
                // uppercase to match. If nothing matches, English is used.
                msLanguage = ReadFromRegisterySTRING("Language");
                if (msLanguage.Length < 1)
                {
                    string szLang = LangManager.GetInstance().GetCurrentLanguageTwoLetterISO();
                    foreach (string szActual in LangManager.GetInstance().GetSupportedLanguages())
                    {
                        if (szActual.ToUpperInvariant().StartsWith(szLang))
                        {
                            msLanguage = szActual;
                            break;
                        }
                    }
                    if (msLanguage.Length < 1)
                    {
                        msLanguage = "EN - English";
                    }
                }

// Slider positions are stored as integer strings. An empty string means nothing was saved, and the
// slider keeps its designer value.
iPosition = 5;
                string sBright = ReadFromRegisterySTRING("Bright");
                string sContrast = ReadFromRegisterySTRING("Contrast");
                string sGrey = ReadFromRegisterySTRING("GreyCont");
                string sRedBlue = ReadFromRegisterySTRING("RedBlue");
                string sBlur = ReadFromRegisterySTRING("Blur");
                string sSepia = ReadFromRegisterySTRING("Sepia");
                string sNegative = ReadFromRegisterySTRING("Negative");

iPosition = 10;
                // Int32.Parse throws on text that is not a number, and setting ScrollBar.Value
                // outside Minimum..Maximum throws as well. Either one jumps to the outer catch and
                // skips every later stage, including favorites.
                if (sBright.Length > 0)
                {
                    scrlBright.Value = Int32.Parse(sBright);
                }
                if (sContrast.Length > 0)
                {
                    scrlContrast.Value = Int32.Parse(sContrast);
                }
                if(sGrey.Length > 0)
                {
                    scrlGrey.Value = Int32.Parse(sGrey);
                }
                if (sRedBlue.Length > 0)
                {
                    scrlRedBlue.Value = Int32.Parse(sRedBlue);
                }
                if ( sBlur.Length > 0)
                {
                    scrlBlur.Value = Int32.Parse(sBlur);
                }
                if (sSepia.Length > 0)
                {
                    scrlSepia.Value = Int32.Parse(sSepia);
                }
                if (sNegative.Length > 0)
                {
                    scrlNegative.Value = Int32.Parse(sNegative);
                }

// The same variables are reused for the check-box flags. Blur has no flag key, because it has no
// check box.
iPosition = 11;
                sBright   = ReadFromRegisterySTRING("bBright");
                sContrast = ReadFromRegisterySTRING("bContrast");
                sGrey     = ReadFromRegisterySTRING("bGreyCont");
                sRedBlue  = ReadFromRegisterySTRING("bRedBlue");
                sSepia    = ReadFromRegisterySTRING("bSepia");
                sNegative = ReadFromRegisterySTRING("bNegative");
iPosition = 12;
                // The comparison ignores case, so "True" and "true" both tick the box. Any other
                // text, or an empty string, leaves the box in its designer state rather than
                // clearing it.
                if (sBright.ToUpper() == "TRUE")
                {
                    chkBright.Checked = true;
                }
                if (sContrast.ToUpper() == "TRUE")
                {
                    chkContast.Checked = true;
                }
                if (sGrey.ToUpper() == "TRUE")
                {
                    chkGrey.Checked = true;
                }
                if (sRedBlue.ToUpper() == "TRUE")
                {
                    chkRedBlue.Checked = true;
                }
                if (sSepia.ToUpper() == "TRUE")
                {
                    chkSepia.Checked = true;
                }
                if (sNegative.ToUpper() == "TRUE")
                {
                    chkNegative.Checked = true;
                }

iPosition = 13;
                // The fading color is stored as three separate decimal components and is applied
                // only when all three are present.
                string sFadingR = ReadFromRegisterySTRING("fadingR");
                string sFadingG = ReadFromRegisterySTRING("fadingG");
                string sFadingB = ReadFromRegisterySTRING("fadingB");

iPosition = 14;
                if (sFadingR.Length > 0 && sFadingG.Length > 0 && sFadingB.Length > 0)
                {
                    // The inner catch swallows both a parse failure and Color.FromArgb's exception
                    // for a component outside 0..255. A bad stored color then keeps the button's
                    // default color and does not stop startup.
                    try
                    {
                        // The button's BackColor itself holds the fading color, so other code
                        // reads it from there.
                        btnOpenColorDlg.BackColor = Color.FromArgb(
                                                Int32.Parse(sFadingR), Int32.Parse(sFadingG), Int32.Parse(sFadingB));
                    }
                    catch
                    {
                    }
                }
                // Unlike the color, this parse has no inner try, so a malformed width aborts every
                // later stage.
                string sFadingWidth = ReadFromRegisterySTRING("fadingP");
                if (sFadingWidth.Length > 0)
                {
                    scrollFadingWidth.Value = Int32.Parse(sFadingWidth);
                }               

iPosition = 20;
                // The stored quality is clamped to 2..100, so "150" becomes 100 and "0" becomes 2.
                // Text that does not parse is ignored, and mlJpgQuality keeps its current value.
                string sJpgQuality = ReadFromRegisterySTRING("JpgQuality");
                if (sJpgQuality.Length > 0)
                {
                    try
                    {
                         // Int32.Parse produces an int, which widens to long for mlJpgQuality.
                         long lValue = Int32.Parse(sJpgQuality);
                        if (lValue < 2)
                        {
                            lValue = 2;
                        }
                        if (lValue > 100)
                        {
                            lValue = 100;
                        }
                        mlJpgQuality = lValue;
                    }
                    catch
                    {
                    }
                }

iPosition = 30;
                // The blur label shows the raw slider integer. The fading label shows the slider
                // value divided by 255.
                lblValBlur.Text = scrlBlur.Value.ToString();
                // For example, a width of 128 gives 128 / 255 ≈ 0.502, which is shown as "0.5".
                // Format "f1" uses the current culture, so the decimal separator can be a comma.
                float fFadingValue = scrollFadingWidth.Value / 255f;
                lblFadingWidth.Text = fFadingValue.ToString("f1");

iPosition = 31;
                // Paths are set to empty strings rather than left null, so later code can read any
                // slot's path safely.
                for (int i = 0; i < maFavoritesCount.Length; i++)
                {
                    maFavoritesCount[i] = 0;
                    msFavoritesPath[i]  = "";
                }

iPosition = 32;
                // Favorites are stored as "count*path", for example "3*C:\Photos", which gives
                // count 3 and path C:\Photos. The nesting stops at the first missing or malformed
                // key, so filled slots are always contiguous from index 0. A later key is not read
                // once an earlier one fails.
                miFavoritesFirstEmptyItem = 0;
                string sValue = ReadFromRegisterySTRING("FavoriteFolder1");
                // Requiring a '*' and a length above 1 rejects empty values and a lone "*".
                // IndexOf finds the first '*', so a path may itself contain further '*'
                // characters.
                if (sValue.Contains("*") && sValue.Length > 1)
                {
iPosition = 33;
                    // The count is parsed by ParseSafetyInt with 1 as its second argument. The
                    // path is all the text after the first '*'.
                    maFavoritesCount[miFavoritesFirstEmptyItem] = ParseSafetyInt(sValue.Substring(0, sValue.IndexOf("*")), 1);
                    msFavoritesPath[miFavoritesFirstEmptyItem] = sValue.Substring(sValue.IndexOf("*") + 1);
                    // The menu item shows the path and is enabled only when its slot holds a
                    // favorite, so disabled items mark the unused slots.
                    popupFavorites1.Text = msFavoritesPath[miFavoritesFirstEmptyItem];
                    popupFavorites1.Enabled = true;
                    miFavoritesFirstEmptyItem++;

iPosition = 34;
                    sValue = ReadFromRegisterySTRING("FavoriteFolder2");
                    if (sValue.Contains("*") && sValue.Length > 1)
                    {
iPosition = 35;
                        maFavoritesCount[miFavoritesFirstEmptyItem] = ParseSafetyInt(sValue.Substring(0, sValue.IndexOf("*")), 1);
                        msFavoritesPath[miFavoritesFirstEmptyItem] = sValue.Substring(sValue.IndexOf("*") + 1);
                        popupFavorites2.Text = msFavoritesPath[miFavoritesFirstEmptyItem];
                        popupFavorites2.Enabled = true;
                        miFavoritesFirstEmptyItem++;

iPosition = 36;
                        sValue = ReadFromRegisterySTRING("FavoriteFolder3");
                        if (sValue.Contains("*") && sValue.Length > 1)
                        {
iPosition = 37;
                            maFavoritesCount[miFavoritesFirstEmptyItem] = ParseSafetyInt(sValue.Substring(0, sValue.IndexOf("*")), 1);
                            msFavoritesPath[miFavoritesFirstEmptyItem] = sValue.Substring(sValue.IndexOf("*") + 1);
                            popupFavorites3.Text = msFavoritesPath[miFavoritesFirstEmptyItem];
                            popupFavorites3.Enabled = true;
                            miFavoritesFirstEmptyItem++;

iPosition = 38;
                            sValue = ReadFromRegisterySTRING("FavoriteFolder4");
                            if (sValue.Contains("*") && sValue.Length > 1)
                            {
iPosition = 39;
                                maFavoritesCount[miFavoritesFirstEmptyItem] = ParseSafetyInt(sValue.Substring(0, sValue.IndexOf("*")), 1);
                                msFavoritesPath[miFavoritesFirstEmptyItem] = sValue.Substring(sValue.IndexOf("*") + 1);
                                popupFavorites4.Text = msFavoritesPath[miFavoritesFirstEmptyItem];
                                popupFavorites4.Enabled = true;
                                miFavoritesFirstEmptyItem++;

iPosition = 40;
                                sValue = ReadFromRegisterySTRING("FavoriteFolder5");
                                if (sValue.Contains("*") && sValue.Length > 1)
                                {
iPosition = 41;
                                    maFavoritesCount[miFavoritesFirstEmptyItem] = ParseSafetyInt(sValue.Substring(0, sValue.IndexOf("*")), 1);
                                    msFavoritesPath[miFavoritesFirstEmptyItem] = sValue.Substring(sValue.IndexOf("*") + 1);
                                    popupFavorites5.Text = msFavoritesPath[miFavoritesFirstEmptyItem];
                                    popupFavorites5.Enabled = true;
                                    miFavoritesFirstEmptyItem++;

iPosition = 42;
                                    sValue = ReadFromRegisterySTRING("FavoriteFolder6");
                                    if (sValue.Contains("*") && sValue.Length > 1)
                                    {
iPosition = 43;
                                        maFavoritesCount[miFavoritesFirstEmptyItem] = ParseSafetyInt(sValue.Substring(0, sValue.IndexOf("*")), 1);
                                        msFavoritesPath[miFavoritesFirstEmptyItem] = sValue.Substring(sValue.IndexOf("*") + 1);
                                        popupFavorites6.Text = msFavoritesPath[miFavoritesFirstEmptyItem];
                                        popupFavorites6.Enabled = true;
                                        miFavoritesFirstEmptyItem++;

iPosition = 44;
                                        sValue = ReadFromRegisterySTRING("FavoriteFolder7");
                                        if (sValue.Contains("*") && sValue.Length > 1)
                                        {
iPosition = 45;
                                            maFavoritesCount[miFavoritesFirstEmptyItem] = ParseSafetyInt(sValue.Substring(0, sValue.IndexOf("*")), 1);
                                            msFavoritesPath[miFavoritesFirstEmptyItem] = sValue.Substring(sValue.IndexOf("*") + 1);
                                            popupFavorites7.Text = msFavoritesPath[miFavoritesFirstEmptyItem];
                                            popupFavorites7.Enabled = true;
                                            miFavoritesFirstEmptyItem++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

iPosition = 50;
                // The favorites button is usable only when at least one saved favorite was loaded.
                btnFavorites.Enabled = miFavoritesFirstEmptyItem > 0;

// A final value of 99 marks that every stage finished.
iPosition = 99;

            }
            catch (Exception oException)
            {
                // The exception is not rethrown, so the form still opens with whatever stages had
                // finished. The stage number and the full exception text go into the info box, and
                // the user sees only a generic message box.
                txtInfoBottom.Text = "ERROR STARTing Stadium=" + iPosition + " " + oException.ToString();
                System.Windows.Forms.MessageBox.Show("Error happened, we are sorry ...", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
