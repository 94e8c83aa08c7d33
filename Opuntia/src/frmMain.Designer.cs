using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Opuntia {
    public partial class frmMain : Form {
        /// <summary>
        /// Layout is suspended until every control is configured, so docking resolves once.
        /// </summary>
        private void InitializeComponent() {

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.lstvFiles = new System.Windows.Forms.ListView();
            this.menuStripOpen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.addSelectedImageToListForLaterProcessingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAllImagesToListForLaterProcessingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.changeFileNameF2MenuStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.sendByEmailMenuORIG = new System.Windows.Forms.ToolStripMenuItem();
            this.generateCSVFileFromEXIFDataORIG = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCtrlCToolStripMenuItemFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteCtrlVToolStripMenuItemFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.openFrameWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openWebGeneratorWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openColorFilterWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlGoldenFeatures = new System.Windows.Forms.Panel();
            this.btnThumbSize = new System.Windows.Forms.Button();
            this.btnQualityJPG = new System.Windows.Forms.Button();
            this.chkRuleOfThird = new System.Windows.Forms.CheckBox();
            this.pnlLeftUp = new System.Windows.Forms.Panel();
            this.pnlLeftUpOPEN = new System.Windows.Forms.Panel();
            this.btnLeftUpMenu = new System.Windows.Forms.Button();
            this.btnOpenFiles = new System.Windows.Forms.Button();
            this.btnOpenFolder = new System.Windows.Forms.Button();
            this.pnlLeftUpABOUT = new System.Windows.Forms.Panel();
            this.btnFavorites = new System.Windows.Forms.Button();
            this.btnRegistration = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.edtF2 = new System.Windows.Forms.TextBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlInfoUp = new System.Windows.Forms.Panel();
            this.pictTEMP = new System.Windows.Forms.PictureBox();
            this.pict1280 = new System.Windows.Forms.PictureBox();
            this.pnlInfoBottom = new System.Windows.Forms.Panel();
            this.txtInfoBottom = new System.Windows.Forms.TextBox();
            this.btnUninstall = new System.Windows.Forms.Button();
            this.btnStopOperation = new System.Windows.Forms.Button();
            this.cmbLang = new System.Windows.Forms.ComboBox();
            this.pnlCanvasParent = new System.Windows.Forms.Panel();
            this.pnlCanvasDown = new System.Windows.Forms.Panel();
            this.pnl3Down = new System.Windows.Forms.Panel();
            this.pict3Down = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1280 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openAs1280pxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCtrlCToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItemPortraint = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItemLandscape = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.addToListForLaterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToListForLaterMenuItemTIF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.createFrameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resizeImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adaptColorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendByEmailMenu1280 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel9 = new System.Windows.Forms.Panel();
            this.scrollFadingWidth = new System.Windows.Forms.HScrollBar();
            this.lblFadingWidth = new System.Windows.Forms.Label();
            this.lblFading = new System.Windows.Forms.Label();
            this.btnOpenColorDlg = new System.Windows.Forms.Button();
            this.splitter7 = new System.Windows.Forms.Splitter();
            this.pnl2Down = new System.Windows.Forms.Panel();
            this.pict2Down = new System.Windows.Forms.PictureBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.scrlNegative = new System.Windows.Forms.HScrollBar();
            this.lblValNegative = new System.Windows.Forms.Label();
            this.chkNegative = new System.Windows.Forms.CheckBox();
            this.splitter8 = new System.Windows.Forms.Splitter();
            this.pnl1Down = new System.Windows.Forms.Panel();
            this.pict1Down = new System.Windows.Forms.PictureBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.scrlSepia = new System.Windows.Forms.HScrollBar();
            this.lblValSepia = new System.Windows.Forms.Label();
            this.chkSepia = new System.Windows.Forms.CheckBox();
            this.splitter9 = new System.Windows.Forms.Splitter();
            this.pnlCanvasBetween = new System.Windows.Forms.Panel();
            this.pnl3Between = new System.Windows.Forms.Panel();
            this.pict3Midd = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.scrlBlur = new System.Windows.Forms.HScrollBar();
            this.lblValBlur = new System.Windows.Forms.Label();
            this.lblBlur = new System.Windows.Forms.Label();
            this.splitter6 = new System.Windows.Forms.Splitter();
            this.pnl2Between = new System.Windows.Forms.Panel();
            this.pict2Midd = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.scrlRedBlue = new System.Windows.Forms.HScrollBar();
            this.lblValRedBlue = new System.Windows.Forms.Label();
            this.chkRedBlue = new System.Windows.Forms.CheckBox();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.pnl1Between = new System.Windows.Forms.Panel();
            this.pict1Midd = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1280grey = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemGreyOpen1280 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGreySaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCtrlCToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemGreyPrintPortra = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGreyPrintLandsc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemGreyAdddLater = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGreyAdddLaterTif = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemGreyConvertToBlackWhite = new System.Windows.Forms.ToolStripMenuItem();
            this.createFrameToolStripMenuItemBlack = new System.Windows.Forms.ToolStripMenuItem();
            this.resizeImageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.adaptColorsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sendByEmailMenu1280grey = new System.Windows.Forms.ToolStripMenuItem();
            this.panel5 = new System.Windows.Forms.Panel();
            this.scrlGrey = new System.Windows.Forms.HScrollBar();
            this.lblValGrey = new System.Windows.Forms.Label();
            this.chkGrey = new System.Windows.Forms.CheckBox();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnlCanvasUp = new System.Windows.Forms.Panel();
            this.pnl3Up = new System.Windows.Forms.Panel();
            this.pict3Up = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.scrlContrast = new System.Windows.Forms.HScrollBar();
            this.lblValContrast = new System.Windows.Forms.Label();
            this.chkContast = new System.Windows.Forms.CheckBox();
            this.splitter5 = new System.Windows.Forms.Splitter();
            this.pnl2Up = new System.Windows.Forms.Panel();
            this.pict2Up = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.scrlBright = new System.Windows.Forms.HScrollBar();
            this.lblValBright = new System.Windows.Forms.Label();
            this.chkBright = new System.Windows.Forms.CheckBox();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.pnl1Up = new System.Windows.Forms.Panel();
            this.pict1Up = new System.Windows.Forms.PictureBox();
            this.contextMenuStripFULL = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCtrlCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem1Portrait = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenu1Landscape = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.addToListForLaterMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addToListForLaterMenuItem1TIF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.createFrameToolStripMenuItemFULL = new System.Windows.Forms.ToolStripMenuItem();
            this.resizeImageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.adaptColorsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.sendByEmailMenuFULL = new System.Windows.Forms.ToolStripMenuItem();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnColorFilter = new System.Windows.Forms.Button();
            this.btnImageResize = new System.Windows.Forms.Button();
            this.btnImageRotate = new System.Windows.Forms.Button();
            this.btnImageFlipHoriz = new System.Windows.Forms.Button();
            this.btnImageFlipVert = new System.Windows.Forms.Button();
            this.lblOriginal = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.pnlLaterProcessing = new System.Windows.Forms.Panel();
            this.lstvLater = new ListViewEx();
            this.menuStripLater = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeAllItemsFromListToolStripMenuItemLATER = new System.Windows.Forms.ToolStripMenuItem();
            this.removeSelectedItemsFromListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.printAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printAllToolStripMenuItemLand = new System.Windows.Forms.ToolStripMenuItem();
            this.printAllToolStripMenuItemPortra = new System.Windows.Forms.ToolStripMenuItem();
            this.printSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printSelectedToolStripMenuItemLand = new System.Windows.Forms.ToolStripMenuItem();
            this.printSelectedToolStripMenuItemPortra = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripLaterSaveToFolderALL = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripLaterSaveToFolderSELECTED = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.zipItCreateOneZIP = new System.Windows.Forms.ToolStripMenuItem();
            this.zipItCreateOneZIPfromAllImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zipItCreateOneZIPfromSelectedImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.generateHTMLWebPageToolStripMenuItem_ALL = new System.Windows.Forms.ToolStripMenuItem();
            this.generateHTMLWebPageImagesToolStripMenuItem_SELECTED = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.frameItToolStripMenuItemLATER = new System.Windows.Forms.ToolStripMenuItem();
            this.resizeItToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adaptColorsToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCtrlCToolStripMenuItemLATER = new System.Windows.Forms.ToolStripMenuItem();
            this.renameFileF3MenuStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.sendByEmailMenuLATER = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListLater = new System.Windows.Forms.ImageList(this.components);
            this.pnlRightUp = new System.Windows.Forms.Panel();
            this.btnLaterMenu = new System.Windows.Forms.Button();
            this.btnLaterDel = new System.Windows.Forms.Button();
            this.btnLaterHelp = new System.Windows.Forms.Button();
            this.splitterLater = new System.Windows.Forms.Splitter();
            this.timerCheckUpdate = new System.Windows.Forms.Timer(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.contextMenuStripFavorites = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.popupFavorites1 = new System.Windows.Forms.ToolStripMenuItem();
            this.popupFavorites2 = new System.Windows.Forms.ToolStripMenuItem();
            this.popupFavorites3 = new System.Windows.Forms.ToolStripMenuItem();
            this.popupFavorites4 = new System.Windows.Forms.ToolStripMenuItem();
            this.popupFavorites5 = new System.Windows.Forms.ToolStripMenuItem();
            this.popupFavorites6 = new System.Windows.Forms.ToolStripMenuItem();
            this.popupFavorites7 = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlLeft.SuspendLayout();
            this.menuStripOpen.SuspendLayout();
            this.pnlGoldenFeatures.SuspendLayout();
            this.pnlLeftUp.SuspendLayout();
            this.pnlLeftUpOPEN.SuspendLayout();
            this.pnlLeftUpABOUT.SuspendLayout();
            this.pnlInfoUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictTEMP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pict1280)).BeginInit();
            this.pnlInfoBottom.SuspendLayout();
            this.pnlCanvasParent.SuspendLayout();
            this.pnlCanvasDown.SuspendLayout();
            this.pnl3Down.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pict3Down)).BeginInit();
            this.contextMenuStrip1280.SuspendLayout();
            this.panel9.SuspendLayout();
            this.pnl2Down.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pict2Down)).BeginInit();
            this.panel11.SuspendLayout();
            this.pnl1Down.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pict1Down)).BeginInit();
            this.panel13.SuspendLayout();
            this.pnlCanvasBetween.SuspendLayout();
            this.pnl3Between.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pict3Midd)).BeginInit();
            this.panel2.SuspendLayout();
            this.pnl2Between.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pict2Midd)).BeginInit();
            this.panel4.SuspendLayout();
            this.pnl1Between.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pict1Midd)).BeginInit();
            this.contextMenuStrip1280grey.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlCanvasUp.SuspendLayout();
            this.pnl3Up.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pict3Up)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnl2Up.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pict2Up)).BeginInit();
            this.panel3.SuspendLayout();
            this.pnl1Up.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pict1Up)).BeginInit();
            this.contextMenuStripFULL.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnlLaterProcessing.SuspendLayout();
            this.menuStripLater.SuspendLayout();
            this.pnlRightUp.SuspendLayout();
            this.contextMenuStripFavorites.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.lstvFiles);
            this.pnlLeft.Controls.Add(this.pnlGoldenFeatures);
            this.pnlLeft.Controls.Add(this.pnlLeftUp);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(137, 517);
            this.pnlLeft.TabIndex = 0;
            // 
            // lstvFiles
            // 
            this.lstvFiles.AllowDrop = true;
            this.lstvFiles.ContextMenuStrip = this.menuStripOpen;
            this.lstvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstvFiles.FullRowSelect = true;
            this.lstvFiles.HideSelection = false;
            this.lstvFiles.Location = new System.Drawing.Point(0, 76);
            this.lstvFiles.MultiSelect = false;
            this.lstvFiles.Name = "lstvFiles";
            this.lstvFiles.Size = new System.Drawing.Size(137, 417);
            this.lstvFiles.TabIndex = 1;
            this.lstvFiles.UseCompatibleStateImageBehavior = false;
            this.lstvFiles.SelectedIndexChanged += new System.EventHandler(this.lstvFiles_SelectedIndexChanged);
            this.lstvFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstvFiles_DragDrop);
            this.lstvFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstvFiles_DragEnter);
            this.lstvFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstvFiles_KeyDown);
            this.lstvFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstvFiles_MouseDoubleClick);
            // 
            // menuStripOpen
            // 
            this.menuStripOpen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFolderToolStripMenuItem,
            this.openFilesToolStripMenuItem,
            this.toolStripMenuItem11,
            this.addSelectedImageToListForLaterProcessingToolStripMenuItem,
            this.addAllImagesToListForLaterProcessingToolStripMenuItem,
            this.toolStripMenuItem12,
            this.changeFileNameF2MenuStrip,
            this.sendByEmailMenuORIG,
            this.generateCSVFileFromEXIFDataORIG,
            this.copyCtrlCToolStripMenuItemFiles,
            this.pasteCtrlVToolStripMenuItemFiles,
            this.toolStripMenuItem14,
            this.openFrameWindowToolStripMenuItem,
            this.openWebGeneratorWindowToolStripMenuItem,
            this.openColorFilterWindowToolStripMenuItem});
            this.menuStripOpen.Name = "menuStripOpen";
            this.menuStripOpen.Size = new System.Drawing.Size(318, 286);
            this.menuStripOpen.Opening += new System.ComponentModel.CancelEventHandler(this.menuStripOpen_Opening);
            // 
            // openFolderToolStripMenuItem
            // 
            this.openFolderToolStripMenuItem.Name = "openFolderToolStripMenuItem";
            this.openFolderToolStripMenuItem.Size = new System.Drawing.Size(317, 22);
            this.openFolderToolStripMenuItem.Text = "Open folder ...";
            this.openFolderToolStripMenuItem.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // openFilesToolStripMenuItem
            // 
            this.openFilesToolStripMenuItem.Name = "openFilesToolStripMenuItem";
            this.openFilesToolStripMenuItem.Size = new System.Drawing.Size(317, 22);
            this.openFilesToolStripMenuItem.Text = "Open file(s) ...";
            this.openFilesToolStripMenuItem.Click += new System.EventHandler(this.btnOpenFiles_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(314, 6);
            // 
            // addSelectedImageToListForLaterProcessingToolStripMenuItem
            // 
            this.addSelectedImageToListForLaterProcessingToolStripMenuItem.Enabled = false;
            this.addSelectedImageToListForLaterProcessingToolStripMenuItem.Name = "addSelectedImageToListForLaterProcessingToolStripMenuItem";
            this.addSelectedImageToListForLaterProcessingToolStripMenuItem.Size = new System.Drawing.Size(317, 22);
            this.addSelectedImageToListForLaterProcessingToolStripMenuItem.Text = "Add selected image to List for later processing";
            this.addSelectedImageToListForLaterProcessingToolStripMenuItem.Click += new System.EventHandler(this.addSelectedImageToListForLaterProcessingToolStripMenuItem_Click);
            // 
            // addAllImagesToListForLaterProcessingToolStripMenuItem
            // 
            this.addAllImagesToListForLaterProcessingToolStripMenuItem.Enabled = false;
            this.addAllImagesToListForLaterProcessingToolStripMenuItem.Name = "addAllImagesToListForLaterProcessingToolStripMenuItem";
            this.addAllImagesToListForLaterProcessingToolStripMenuItem.Size = new System.Drawing.Size(317, 22);
            this.addAllImagesToListForLaterProcessingToolStripMenuItem.Text = "Add all images to List for later processing";
            this.addAllImagesToListForLaterProcessingToolStripMenuItem.Click += new System.EventHandler(this.addAllImagesToListForLaterProcessingToolStripMenuItem_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(314, 6);
            // 
            // changeFileNameF2MenuStrip
            // 
            this.changeFileNameF2MenuStrip.Enabled = false;
            this.changeFileNameF2MenuStrip.Name = "changeFileNameF2MenuStrip";
            this.changeFileNameF2MenuStrip.Size = new System.Drawing.Size(317, 22);
            this.changeFileNameF2MenuStrip.Text = "Rename file (F2)";
            this.changeFileNameF2MenuStrip.Click += new System.EventHandler(this.changeFileNameF2MenuStrip_Click);
            // 
            // sendByEmailMenuORIG
            // 
            this.sendByEmailMenuORIG.Enabled = false;
            this.sendByEmailMenuORIG.Name = "sendByEmailMenuORIG";
            this.sendByEmailMenuORIG.Size = new System.Drawing.Size(317, 22);
            this.sendByEmailMenuORIG.Text = "Send image by email";
            this.sendByEmailMenuORIG.Click += new System.EventHandler(this.sendByEmailMenuORIG_Click);
            // 
            // generateCSVFileFromEXIFDataORIG
            // 
            this.generateCSVFileFromEXIFDataORIG.Enabled = false;
            this.generateCSVFileFromEXIFDataORIG.Name = "generateCSVFileFromEXIFDataORIG";
            this.generateCSVFileFromEXIFDataORIG.Size = new System.Drawing.Size(317, 22);
            this.generateCSVFileFromEXIFDataORIG.Text = "Generate CSV file from EXIF data";
            this.generateCSVFileFromEXIFDataORIG.Click += new System.EventHandler(this.generateCSVFileFromEXIFDataORIG_Click);
            // 
            // copyCtrlCToolStripMenuItemFiles
            // 
            this.copyCtrlCToolStripMenuItemFiles.Enabled = false;
            this.copyCtrlCToolStripMenuItemFiles.Name = "copyCtrlCToolStripMenuItemFiles";
            this.copyCtrlCToolStripMenuItemFiles.Size = new System.Drawing.Size(317, 22);
            this.copyCtrlCToolStripMenuItemFiles.Text = "Copy (Ctrl+C)";
            this.copyCtrlCToolStripMenuItemFiles.Click += new System.EventHandler(this.copyCtrlCToolStripMenuItemFiles_Click);
            // 
            // pasteCtrlVToolStripMenuItemFiles
            // 
            this.pasteCtrlVToolStripMenuItemFiles.Name = "pasteCtrlVToolStripMenuItemFiles";
            this.pasteCtrlVToolStripMenuItemFiles.Size = new System.Drawing.Size(317, 22);
            this.pasteCtrlVToolStripMenuItemFiles.Text = "Paste (Ctrl+V)";
            this.pasteCtrlVToolStripMenuItemFiles.Click += new System.EventHandler(this.pasteCtrlVToolStripMenuItemFiles_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(314, 6);
            // 
            // openFrameWindowToolStripMenuItem
            // 
            this.openFrameWindowToolStripMenuItem.Name = "openFrameWindowToolStripMenuItem";
            this.openFrameWindowToolStripMenuItem.Size = new System.Drawing.Size(317, 22);
            this.openFrameWindowToolStripMenuItem.Text = "Open Frame window";
            this.openFrameWindowToolStripMenuItem.Click += new System.EventHandler(this.openFrameWindowToolStripMenuItem_Click);
            // 
            // openWebGeneratorWindowToolStripMenuItem
            // 
            this.openWebGeneratorWindowToolStripMenuItem.Name = "openWebGeneratorWindowToolStripMenuItem";
            this.openWebGeneratorWindowToolStripMenuItem.Size = new System.Drawing.Size(317, 22);
            this.openWebGeneratorWindowToolStripMenuItem.Text = "Open Web generator window";
            this.openWebGeneratorWindowToolStripMenuItem.Click += new System.EventHandler(this.openWebGeneratorWindowToolStripMenuItem_Click);
            // 
            // openColorFilterWindowToolStripMenuItem
            // 
            this.openColorFilterWindowToolStripMenuItem.Name = "openColorFilterWindowToolStripMenuItem";
            this.openColorFilterWindowToolStripMenuItem.Size = new System.Drawing.Size(317, 22);
            this.openColorFilterWindowToolStripMenuItem.Text = "Open Color Filter window";
            this.openColorFilterWindowToolStripMenuItem.Click += new System.EventHandler(this.openColorFilterWindowToolStripMenuItem_Click);
            // 
            // pnlGoldenFeatures
            // 
            this.pnlGoldenFeatures.Controls.Add(this.btnThumbSize);
            this.pnlGoldenFeatures.Controls.Add(this.btnQualityJPG);
            this.pnlGoldenFeatures.Controls.Add(this.chkRuleOfThird);
            this.pnlGoldenFeatures.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlGoldenFeatures.Location = new System.Drawing.Point(0, 493);
            this.pnlGoldenFeatures.Name = "pnlGoldenFeatures";
            this.pnlGoldenFeatures.Size = new System.Drawing.Size(137, 24);
            this.pnlGoldenFeatures.TabIndex = 2;
            // 
            // btnThumbSize
            // 
            this.btnThumbSize.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnThumbSize.Location = new System.Drawing.Point(65, 0);
            this.btnThumbSize.Name = "btnThumbSize";
            this.btnThumbSize.Size = new System.Drawing.Size(36, 24);
            this.btnThumbSize.TabIndex = 10;
            this.btnThumbSize.Text = "64";
            this.btnThumbSize.UseVisualStyleBackColor = true;
            this.btnThumbSize.Click += new System.EventHandler(this.btnThumbSize_Click);
            // 
            // btnQualityJPG
            // 
            this.btnQualityJPG.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnQualityJPG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQualityJPG.ForeColor = System.Drawing.Color.Transparent;
            this.btnQualityJPG.Image = global::Opuntia.Properties.Resources.Settings;
            this.btnQualityJPG.Location = new System.Drawing.Point(101, 0);
            this.btnQualityJPG.Name = "btnQualityJPG";
            this.btnQualityJPG.Size = new System.Drawing.Size(36, 24);
            this.btnQualityJPG.TabIndex = 1;
            this.btnQualityJPG.UseVisualStyleBackColor = true;
            this.btnQualityJPG.Click += new System.EventHandler(this.btnQualityJPG_Click);
            // 
            // chkRuleOfThird
            // 
            this.chkRuleOfThird.AutoSize = true;
            this.chkRuleOfThird.Enabled = false;
            this.chkRuleOfThird.Location = new System.Drawing.Point(3, 3);
            this.chkRuleOfThird.Name = "chkRuleOfThird";
            this.chkRuleOfThird.Size = new System.Drawing.Size(63, 17);
            this.chkRuleOfThird.TabIndex = 0;
            this.chkRuleOfThird.Text = "Show #";
            this.chkRuleOfThird.UseVisualStyleBackColor = true;
            this.chkRuleOfThird.CheckedChanged += new System.EventHandler(this.chkRuleOfThird_CheckedChanged);
            // 
            // pnlLeftUp
            // 
            this.pnlLeftUp.Controls.Add(this.pnlLeftUpOPEN);
            this.pnlLeftUp.Controls.Add(this.pnlLeftUpABOUT);
            this.pnlLeftUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLeftUp.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftUp.Name = "pnlLeftUp";
            this.pnlLeftUp.Size = new System.Drawing.Size(137, 76);
            this.pnlLeftUp.TabIndex = 0;
            // 
            // pnlLeftUpOPEN
            // 
            this.pnlLeftUpOPEN.Controls.Add(this.btnLeftUpMenu);
            this.pnlLeftUpOPEN.Controls.Add(this.btnOpenFiles);
            this.pnlLeftUpOPEN.Controls.Add(this.btnOpenFolder);
            this.pnlLeftUpOPEN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeftUpOPEN.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftUpOPEN.Name = "pnlLeftUpOPEN";
            this.pnlLeftUpOPEN.Size = new System.Drawing.Size(112, 76);
            this.pnlLeftUpOPEN.TabIndex = 4;
            // 
            // btnLeftUpMenu
            // 
            this.btnLeftUpMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftUpMenu.Location = new System.Drawing.Point(0, 52);
            this.btnLeftUpMenu.Name = "btnLeftUpMenu";
            this.btnLeftUpMenu.Size = new System.Drawing.Size(112, 24);
            this.btnLeftUpMenu.TabIndex = 4;
            this.btnLeftUpMenu.Text = "Menu";
            this.btnLeftUpMenu.UseVisualStyleBackColor = true;
            this.btnLeftUpMenu.Click += new System.EventHandler(this.btnLeftUpMenu_Click);
            // 
            // btnOpenFiles
            // 
            this.btnOpenFiles.BackColor = System.Drawing.Color.GreenYellow;
            this.btnOpenFiles.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnOpenFiles.Location = new System.Drawing.Point(0, 26);
            this.btnOpenFiles.Name = "btnOpenFiles";
            this.btnOpenFiles.Size = new System.Drawing.Size(112, 26);
            this.btnOpenFiles.TabIndex = 3;
            this.btnOpenFiles.Text = "Open file(s) ...";
            this.btnOpenFiles.UseVisualStyleBackColor = false;
            this.btnOpenFiles.Click += new System.EventHandler(this.btnOpenFiles_Click);
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.BackColor = System.Drawing.Color.GreenYellow;
            this.btnOpenFolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnOpenFolder.Location = new System.Drawing.Point(0, 0);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new System.Drawing.Size(112, 26);
            this.btnOpenFolder.TabIndex = 2;
            this.btnOpenFolder.Text = "Open folder ...";
            this.btnOpenFolder.UseVisualStyleBackColor = false;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // pnlLeftUpABOUT
            // 
            this.pnlLeftUpABOUT.Controls.Add(this.btnFavorites);
            this.pnlLeftUpABOUT.Controls.Add(this.btnRegistration);
            this.pnlLeftUpABOUT.Controls.Add(this.btnAbout);
            this.pnlLeftUpABOUT.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlLeftUpABOUT.Location = new System.Drawing.Point(112, 0);
            this.pnlLeftUpABOUT.Name = "pnlLeftUpABOUT";
            this.pnlLeftUpABOUT.Size = new System.Drawing.Size(25, 76);
            this.pnlLeftUpABOUT.TabIndex = 5;
            // 
            // btnFavorites
            // 
            this.btnFavorites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFavorites.Enabled = false;
            this.btnFavorites.Location = new System.Drawing.Point(0, 52);
            this.btnFavorites.Name = "btnFavorites";
            this.btnFavorites.Size = new System.Drawing.Size(25, 24);
            this.btnFavorites.TabIndex = 4;
            this.btnFavorites.Text = "*";
            this.btnFavorites.UseVisualStyleBackColor = true;
            this.btnFavorites.Click += new System.EventHandler(this.btnFavorites_Click);
            // 
            // btnRegistration
            // 
            this.btnRegistration.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRegistration.Location = new System.Drawing.Point(0, 26);
            this.btnRegistration.Name = "btnRegistration";
            this.btnRegistration.Size = new System.Drawing.Size(25, 26);
            this.btnRegistration.TabIndex = 3;
            this.btnRegistration.Text = "R";
            this.btnRegistration.UseVisualStyleBackColor = true;
            this.btnRegistration.Click += new System.EventHandler(this.btnRegistration_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAbout.Location = new System.Drawing.Point(0, 0);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(25, 26);
            this.btnAbout.TabIndex = 2;
            this.btnAbout.Text = "?";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // edtF2
            // 
            this.edtF2.BackColor = System.Drawing.Color.Yellow;
            this.edtF2.ForeColor = System.Drawing.Color.Red;
            this.edtF2.Location = new System.Drawing.Point(-139, 26);
            this.edtF2.Name = "edtF2";
            this.edtF2.Size = new System.Drawing.Size(329, 20);
            this.edtF2.TabIndex = 10;
            this.edtF2.Tag = "F0";
            this.edtF2.Visible = false;
            this.edtF2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.edtF2_KeyUp);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitter1.Location = new System.Drawing.Point(137, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(5, 517);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // pnlInfoUp
            // 
            this.pnlInfoUp.BackColor = System.Drawing.Color.Lime;
            this.pnlInfoUp.Controls.Add(this.pictTEMP);
            this.pnlInfoUp.Controls.Add(this.pict1280);
            this.pnlInfoUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInfoUp.Location = new System.Drawing.Point(142, 0);
            this.pnlInfoUp.Name = "pnlInfoUp";
            this.pnlInfoUp.Size = new System.Drawing.Size(634, 32);
            this.pnlInfoUp.TabIndex = 2;
            this.pnlInfoUp.Visible = false;
            // 
            // pictTEMP
            // 
            this.pictTEMP.Location = new System.Drawing.Point(452, 4);
            this.pictTEMP.Name = "pictTEMP";
            this.pictTEMP.Size = new System.Drawing.Size(85, 22);
            this.pictTEMP.TabIndex = 1;
            this.pictTEMP.TabStop = false;
            this.pictTEMP.Visible = false;
            // 
            // pict1280
            // 
            this.pict1280.Image = ((System.Drawing.Image)(resources.GetObject("pict1280.Image")));
            this.pict1280.Location = new System.Drawing.Point(543, 4);
            this.pict1280.Name = "pict1280";
            this.pict1280.Size = new System.Drawing.Size(85, 22);
            this.pict1280.TabIndex = 0;
            this.pict1280.TabStop = false;
            this.pict1280.Visible = false;
            // 
            // pnlInfoBottom
            // 
            this.pnlInfoBottom.Controls.Add(this.txtInfoBottom);
            this.pnlInfoBottom.Controls.Add(this.btnUninstall);
            this.pnlInfoBottom.Controls.Add(this.btnStopOperation);
            this.pnlInfoBottom.Controls.Add(this.cmbLang);
            this.pnlInfoBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlInfoBottom.Location = new System.Drawing.Point(142, 493);
            this.pnlInfoBottom.Name = "pnlInfoBottom";
            this.pnlInfoBottom.Size = new System.Drawing.Size(634, 24);
            this.pnlInfoBottom.TabIndex = 3;
            // 
            // txtInfoBottom
            // 
            this.txtInfoBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInfoBottom.Enabled = false;
            this.txtInfoBottom.Location = new System.Drawing.Point(156, 0);
            this.txtInfoBottom.Name = "txtInfoBottom";
            this.txtInfoBottom.ReadOnly = true;
            this.txtInfoBottom.Size = new System.Drawing.Size(336, 20);
            this.txtInfoBottom.TabIndex = 0;
            this.txtInfoBottom.Text = "--";
            // 
            // btnUninstall
            // 
            this.btnUninstall.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUninstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUninstall.ForeColor = System.Drawing.Color.Transparent;
            this.btnUninstall.Location = new System.Drawing.Point(492, 0);
            this.btnUninstall.Name = "btnUninstall";
            this.btnUninstall.Size = new System.Drawing.Size(10, 24);
            this.btnUninstall.TabIndex = 3;
            this.btnUninstall.UseVisualStyleBackColor = true;
            this.btnUninstall.Click += new System.EventHandler(this.btnUninstall_Click);
            // 
            // btnStopOperation
            // 
            this.btnStopOperation.BackColor = System.Drawing.Color.Red;
            this.btnStopOperation.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnStopOperation.Location = new System.Drawing.Point(0, 0);
            this.btnStopOperation.Name = "btnStopOperation";
            this.btnStopOperation.Size = new System.Drawing.Size(156, 24);
            this.btnStopOperation.TabIndex = 2;
            this.btnStopOperation.Text = "Stop loading!";
            this.btnStopOperation.UseVisualStyleBackColor = false;
            this.btnStopOperation.Visible = false;
            this.btnStopOperation.Click += new System.EventHandler(this.btnStopLoading_Click);
            // 
            // cmbLang
            // 
            this.cmbLang.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLang.FormattingEnabled = true;
            this.cmbLang.Location = new System.Drawing.Point(502, 0);
            this.cmbLang.Name = "cmbLang";
            this.cmbLang.Size = new System.Drawing.Size(132, 21);
            this.cmbLang.TabIndex = 1;
            this.cmbLang.SelectedIndexChanged += new System.EventHandler(this.cmbLang_SelectedIndexChanged);
            // 
            // pnlCanvasParent
            // 
            this.pnlCanvasParent.Controls.Add(this.pnlCanvasDown);
            this.pnlCanvasParent.Controls.Add(this.splitter9);
            this.pnlCanvasParent.Controls.Add(this.pnlCanvasBetween);
            this.pnlCanvasParent.Controls.Add(this.splitter2);
            this.pnlCanvasParent.Controls.Add(this.pnlCanvasUp);
            this.pnlCanvasParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCanvasParent.Location = new System.Drawing.Point(142, 32);
            this.pnlCanvasParent.Name = "pnlCanvasParent";
            this.pnlCanvasParent.Size = new System.Drawing.Size(634, 461);
            this.pnlCanvasParent.TabIndex = 4;
            this.pnlCanvasParent.Resize += new System.EventHandler(this.pnlCanvasParent_Resize);
            // 
            // pnlCanvasDown
            // 
            this.pnlCanvasDown.Controls.Add(this.pnl3Down);
            this.pnlCanvasDown.Controls.Add(this.splitter7);
            this.pnlCanvasDown.Controls.Add(this.pnl2Down);
            this.pnlCanvasDown.Controls.Add(this.splitter8);
            this.pnlCanvasDown.Controls.Add(this.pnl1Down);
            this.pnlCanvasDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCanvasDown.Location = new System.Drawing.Point(0, 321);
            this.pnlCanvasDown.Name = "pnlCanvasDown";
            this.pnlCanvasDown.Size = new System.Drawing.Size(634, 140);
            this.pnlCanvasDown.TabIndex = 3;
            // 
            // pnl3Down
            // 
            this.pnl3Down.Controls.Add(this.pict3Down);
            this.pnl3Down.Controls.Add(this.panel9);
            this.pnl3Down.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl3Down.Location = new System.Drawing.Point(408, 0);
            this.pnl3Down.Name = "pnl3Down";
            this.pnl3Down.Size = new System.Drawing.Size(226, 140);
            this.pnl3Down.TabIndex = 4;
            // 
            // pict3Down
            // 
            this.pict3Down.ContextMenuStrip = this.contextMenuStrip1280;
            this.pict3Down.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pict3Down.Location = new System.Drawing.Point(0, 29);
            this.pict3Down.Name = "pict3Down";
            this.pict3Down.Size = new System.Drawing.Size(226, 111);
            this.pict3Down.TabIndex = 1;
            this.pict3Down.TabStop = false;
            this.pict3Down.DoubleClick += new System.EventHandler(this.pict1Up_DoubleClick);
            // 
            // contextMenuStrip1280
            // 
            this.contextMenuStrip1280.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openAs1280pxToolStripMenuItem,
            this.saveAsToolStripMenuItem1,
            this.copyCtrlCToolStripMenuItem1,
            this.toolStripMenuItem2,
            this.printToolStripMenuItemPortraint,
            this.printToolStripMenuItemLandscape,
            this.toolStripMenuItem3,
            this.addToListForLaterMenuItem,
            this.addToListForLaterMenuItemTIF,
            this.toolStripMenuItem7,
            this.createFrameToolStripMenuItem,
            this.resizeImageToolStripMenuItem,
            this.adaptColorsToolStripMenuItem,
            this.sendByEmailMenu1280});
            this.contextMenuStrip1280.Name = "contextMenuStrip1280";
            this.contextMenuStrip1280.Size = new System.Drawing.Size(185, 264);
            // 
            // openAs1280pxToolStripMenuItem
            // 
            this.openAs1280pxToolStripMenuItem.Enabled = false;
            this.openAs1280pxToolStripMenuItem.Name = "openAs1280pxToolStripMenuItem";
            this.openAs1280pxToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.openAs1280pxToolStripMenuItem.Text = "Open as 1280px";
            this.openAs1280pxToolStripMenuItem.Click += new System.EventHandler(this.openAs1280pxToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem1
            // 
            this.saveAsToolStripMenuItem1.Enabled = false;
            this.saveAsToolStripMenuItem1.Name = "saveAsToolStripMenuItem1";
            this.saveAsToolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.saveAsToolStripMenuItem1.Text = "Save as ...";
            this.saveAsToolStripMenuItem1.Click += new System.EventHandler(this.saveAsToolStripMenuItem1_Click);
            // 
            // copyCtrlCToolStripMenuItem1
            // 
            this.copyCtrlCToolStripMenuItem1.Enabled = false;
            this.copyCtrlCToolStripMenuItem1.Name = "copyCtrlCToolStripMenuItem1";
            this.copyCtrlCToolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.copyCtrlCToolStripMenuItem1.Text = "Copy (Ctrl+C)";
            this.copyCtrlCToolStripMenuItem1.Click += new System.EventHandler(this.OnCopyPictureBoxToClipboart);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(181, 6);
            // 
            // printToolStripMenuItemPortraint
            // 
            this.printToolStripMenuItemPortraint.Enabled = false;
            this.printToolStripMenuItemPortraint.Name = "printToolStripMenuItemPortraint";
            this.printToolStripMenuItemPortraint.Size = new System.Drawing.Size(184, 22);
            this.printToolStripMenuItemPortraint.Text = "Print Portrait ...";
            this.printToolStripMenuItemPortraint.Click += new System.EventHandler(this.printToolStripMenuItemPortrait_Click);
            // 
            // printToolStripMenuItemLandscape
            // 
            this.printToolStripMenuItemLandscape.Enabled = false;
            this.printToolStripMenuItemLandscape.Name = "printToolStripMenuItemLandscape";
            this.printToolStripMenuItemLandscape.Size = new System.Drawing.Size(184, 22);
            this.printToolStripMenuItemLandscape.Text = "Print Landscape ...";
            this.printToolStripMenuItemLandscape.Click += new System.EventHandler(this.printLandscapeToolStripMenuItemLandscape_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(181, 6);
            // 
            // addToListForLaterMenuItem
            // 
            this.addToListForLaterMenuItem.Enabled = false;
            this.addToListForLaterMenuItem.Name = "addToListForLaterMenuItem";
            this.addToListForLaterMenuItem.Size = new System.Drawing.Size(184, 22);
            this.addToListForLaterMenuItem.Text = "Add to list for Later";
            this.addToListForLaterMenuItem.Click += new System.EventHandler(this.addToListForLaterMenuItem_Click);
            // 
            // addToListForLaterMenuItemTIF
            // 
            this.addToListForLaterMenuItemTIF.Enabled = false;
            this.addToListForLaterMenuItemTIF.Name = "addToListForLaterMenuItemTIF";
            this.addToListForLaterMenuItemTIF.Size = new System.Drawing.Size(184, 22);
            this.addToListForLaterMenuItemTIF.Text = "Add to list Later TIF";
            this.addToListForLaterMenuItemTIF.Click += new System.EventHandler(this.addToListForLaterMenuItemTIF_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(181, 6);
            // 
            // createFrameToolStripMenuItem
            // 
            this.createFrameToolStripMenuItem.Enabled = false;
            this.createFrameToolStripMenuItem.Name = "createFrameToolStripMenuItem";
            this.createFrameToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.createFrameToolStripMenuItem.Text = "Create frame ...";
            this.createFrameToolStripMenuItem.Click += new System.EventHandler(this.OnCreateFrame);
            // 
            // resizeImageToolStripMenuItem
            // 
            this.resizeImageToolStripMenuItem.Enabled = false;
            this.resizeImageToolStripMenuItem.Name = "resizeImageToolStripMenuItem";
            this.resizeImageToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.resizeImageToolStripMenuItem.Text = "Resize image ...";
            this.resizeImageToolStripMenuItem.Click += new System.EventHandler(this.OnResizeImage);
            // 
            // adaptColorsToolStripMenuItem
            // 
            this.adaptColorsToolStripMenuItem.Enabled = false;
            this.adaptColorsToolStripMenuItem.Name = "adaptColorsToolStripMenuItem";
            this.adaptColorsToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.adaptColorsToolStripMenuItem.Text = "Adapt colors ...";
            this.adaptColorsToolStripMenuItem.Click += new System.EventHandler(this.OnAdaptColors);
            // 
            // sendByEmailMenu1280
            // 
            this.sendByEmailMenu1280.Enabled = false;
            this.sendByEmailMenu1280.Name = "sendByEmailMenu1280";
            this.sendByEmailMenu1280.Size = new System.Drawing.Size(184, 22);
            this.sendByEmailMenu1280.Text = "Send image by email";
            this.sendByEmailMenu1280.Click += new System.EventHandler(this.OnSendImageFromPictView);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.scrollFadingWidth);
            this.panel9.Controls.Add(this.lblFadingWidth);
            this.panel9.Controls.Add(this.lblFading);
            this.panel9.Controls.Add(this.btnOpenColorDlg);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(226, 29);
            this.panel9.TabIndex = 0;
            // 
            // scrollFadingWidth
            // 
            this.scrollFadingWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollFadingWidth.Location = new System.Drawing.Point(61, 0);
            this.scrollFadingWidth.Maximum = 255;
            this.scrollFadingWidth.Name = "scrollFadingWidth";
            this.scrollFadingWidth.Size = new System.Drawing.Size(114, 29);
            this.scrollFadingWidth.TabIndex = 7;
            this.scrollFadingWidth.Value = 255;
            this.scrollFadingWidth.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollFadingWidth_Scroll);
            // 
            // lblFadingWidth
            // 
            this.lblFadingWidth.AutoSize = true;
            this.lblFadingWidth.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFadingWidth.Location = new System.Drawing.Point(39, 0);
            this.lblFadingWidth.Name = "lblFadingWidth";
            this.lblFadingWidth.Size = new System.Drawing.Size(22, 13);
            this.lblFadingWidth.TabIndex = 8;
            this.lblFadingWidth.Text = "0.0";
            // 
            // lblFading
            // 
            this.lblFading.AutoSize = true;
            this.lblFading.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFading.Location = new System.Drawing.Point(0, 0);
            this.lblFading.Name = "lblFading";
            this.lblFading.Size = new System.Drawing.Size(39, 13);
            this.lblFading.TabIndex = 1;
            this.lblFading.Text = "Fading";
            // 
            // btnOpenColorDlg
            // 
            this.btnOpenColorDlg.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOpenColorDlg.Location = new System.Drawing.Point(175, 0);
            this.btnOpenColorDlg.Name = "btnOpenColorDlg";
            this.btnOpenColorDlg.Size = new System.Drawing.Size(51, 29);
            this.btnOpenColorDlg.TabIndex = 6;
            this.btnOpenColorDlg.Text = "...";
            this.btnOpenColorDlg.UseVisualStyleBackColor = true;
            this.btnOpenColorDlg.Click += new System.EventHandler(this.btnOpenColorDlg_Click);
            // 
            // splitter7
            // 
            this.splitter7.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitter7.Location = new System.Drawing.Point(403, 0);
            this.splitter7.Name = "splitter7";
            this.splitter7.Size = new System.Drawing.Size(5, 140);
            this.splitter7.TabIndex = 3;
            this.splitter7.TabStop = false;
            // 
            // pnl2Down
            // 
            this.pnl2Down.Controls.Add(this.pict2Down);
            this.pnl2Down.Controls.Add(this.panel11);
            this.pnl2Down.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl2Down.Location = new System.Drawing.Point(198, 0);
            this.pnl2Down.Name = "pnl2Down";
            this.pnl2Down.Size = new System.Drawing.Size(205, 140);
            this.pnl2Down.TabIndex = 2;
            // 
            // pict2Down
            // 
            this.pict2Down.ContextMenuStrip = this.contextMenuStrip1280;
            this.pict2Down.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pict2Down.Location = new System.Drawing.Point(0, 29);
            this.pict2Down.Name = "pict2Down";
            this.pict2Down.Size = new System.Drawing.Size(205, 111);
            this.pict2Down.TabIndex = 1;
            this.pict2Down.TabStop = false;
            this.pict2Down.DoubleClick += new System.EventHandler(this.pict1Up_DoubleClick);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.scrlNegative);
            this.panel11.Controls.Add(this.lblValNegative);
            this.panel11.Controls.Add(this.chkNegative);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(205, 29);
            this.panel11.TabIndex = 0;
            // 
            // scrlNegative
            // 
            this.scrlNegative.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrlNegative.Enabled = false;
            this.scrlNegative.Location = new System.Drawing.Point(91, 0);
            this.scrlNegative.Minimum = -100;
            this.scrlNegative.Name = "scrlNegative";
            this.scrlNegative.Size = new System.Drawing.Size(114, 29);
            this.scrlNegative.TabIndex = 3;
            this.scrlNegative.Value = 100;
            this.scrlNegative.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrlNegative_Scroll);
            // 
            // lblValNegative
            // 
            this.lblValNegative.AutoSize = true;
            this.lblValNegative.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblValNegative.Location = new System.Drawing.Point(69, 0);
            this.lblValNegative.Name = "lblValNegative";
            this.lblValNegative.Size = new System.Drawing.Size(22, 13);
            this.lblValNegative.TabIndex = 4;
            this.lblValNegative.Text = "0.0";
            // 
            // chkNegative
            // 
            this.chkNegative.AutoSize = true;
            this.chkNegative.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkNegative.Location = new System.Drawing.Point(0, 0);
            this.chkNegative.Name = "chkNegative";
            this.chkNegative.Size = new System.Drawing.Size(69, 29);
            this.chkNegative.TabIndex = 2;
            this.chkNegative.Text = "Negative";
            this.chkNegative.UseVisualStyleBackColor = true;
            this.chkNegative.CheckedChanged += new System.EventHandler(this.chkNegative_CheckedChanged);
            // 
            // splitter8
            // 
            this.splitter8.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitter8.Location = new System.Drawing.Point(193, 0);
            this.splitter8.Name = "splitter8";
            this.splitter8.Size = new System.Drawing.Size(5, 140);
            this.splitter8.TabIndex = 1;
            this.splitter8.TabStop = false;
            // 
            // pnl1Down
            // 
            this.pnl1Down.Controls.Add(this.pict1Down);
            this.pnl1Down.Controls.Add(this.panel13);
            this.pnl1Down.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl1Down.Location = new System.Drawing.Point(0, 0);
            this.pnl1Down.Name = "pnl1Down";
            this.pnl1Down.Size = new System.Drawing.Size(193, 140);
            this.pnl1Down.TabIndex = 0;
            // 
            // pict1Down
            // 
            this.pict1Down.ContextMenuStrip = this.contextMenuStrip1280;
            this.pict1Down.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pict1Down.Location = new System.Drawing.Point(0, 29);
            this.pict1Down.Name = "pict1Down";
            this.pict1Down.Size = new System.Drawing.Size(193, 111);
            this.pict1Down.TabIndex = 1;
            this.pict1Down.TabStop = false;
            this.pict1Down.DoubleClick += new System.EventHandler(this.pict1Up_DoubleClick);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.scrlSepia);
            this.panel13.Controls.Add(this.lblValSepia);
            this.panel13.Controls.Add(this.chkSepia);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(193, 29);
            this.panel13.TabIndex = 0;
            // 
            // scrlSepia
            // 
            this.scrlSepia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrlSepia.Enabled = false;
            this.scrlSepia.Location = new System.Drawing.Point(75, 0);
            this.scrlSepia.Minimum = -100;
            this.scrlSepia.Name = "scrlSepia";
            this.scrlSepia.Size = new System.Drawing.Size(118, 29);
            this.scrlSepia.TabIndex = 7;
            this.scrlSepia.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrlSepia_Scroll);
            // 
            // lblValSepia
            // 
            this.lblValSepia.AutoSize = true;
            this.lblValSepia.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblValSepia.Location = new System.Drawing.Point(53, 0);
            this.lblValSepia.Name = "lblValSepia";
            this.lblValSepia.Size = new System.Drawing.Size(22, 13);
            this.lblValSepia.TabIndex = 8;
            this.lblValSepia.Text = "0.0";
            // 
            // chkSepia
            // 
            this.chkSepia.AutoSize = true;
            this.chkSepia.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkSepia.Location = new System.Drawing.Point(0, 0);
            this.chkSepia.Name = "chkSepia";
            this.chkSepia.Size = new System.Drawing.Size(53, 29);
            this.chkSepia.TabIndex = 6;
            this.chkSepia.Text = "Sepia";
            this.chkSepia.UseVisualStyleBackColor = true;
            this.chkSepia.CheckedChanged += new System.EventHandler(this.chkSepia_CheckedChanged);
            // 
            // splitter9
            // 
            this.splitter9.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitter9.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter9.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter9.Location = new System.Drawing.Point(0, 316);
            this.splitter9.Name = "splitter9";
            this.splitter9.Size = new System.Drawing.Size(634, 5);
            this.splitter9.TabIndex = 4;
            this.splitter9.TabStop = false;
            // 
            // pnlCanvasBetween
            // 
            this.pnlCanvasBetween.Controls.Add(this.pnl3Between);
            this.pnlCanvasBetween.Controls.Add(this.splitter6);
            this.pnlCanvasBetween.Controls.Add(this.pnl2Between);
            this.pnlCanvasBetween.Controls.Add(this.splitter4);
            this.pnlCanvasBetween.Controls.Add(this.pnl1Between);
            this.pnlCanvasBetween.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCanvasBetween.Location = new System.Drawing.Point(0, 151);
            this.pnlCanvasBetween.Name = "pnlCanvasBetween";
            this.pnlCanvasBetween.Size = new System.Drawing.Size(634, 165);
            this.pnlCanvasBetween.TabIndex = 2;
            // 
            // pnl3Between
            // 
            this.pnl3Between.Controls.Add(this.pict3Midd);
            this.pnl3Between.Controls.Add(this.panel2);
            this.pnl3Between.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl3Between.Location = new System.Drawing.Point(408, 0);
            this.pnl3Between.Name = "pnl3Between";
            this.pnl3Between.Size = new System.Drawing.Size(226, 165);
            this.pnl3Between.TabIndex = 4;
            // 
            // pict3Midd
            // 
            this.pict3Midd.ContextMenuStrip = this.contextMenuStrip1280;
            this.pict3Midd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pict3Midd.Location = new System.Drawing.Point(0, 29);
            this.pict3Midd.Name = "pict3Midd";
            this.pict3Midd.Size = new System.Drawing.Size(226, 136);
            this.pict3Midd.TabIndex = 2;
            this.pict3Midd.TabStop = false;
            this.pict3Midd.DoubleClick += new System.EventHandler(this.pict1Up_DoubleClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.scrlBlur);
            this.panel2.Controls.Add(this.lblValBlur);
            this.panel2.Controls.Add(this.lblBlur);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(226, 29);
            this.panel2.TabIndex = 1;
            // 
            // scrlBlur
            // 
            this.scrlBlur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrlBlur.Location = new System.Drawing.Point(47, 0);
            this.scrlBlur.Maximum = 70;
            this.scrlBlur.Name = "scrlBlur";
            this.scrlBlur.Size = new System.Drawing.Size(179, 29);
            this.scrlBlur.TabIndex = 5;
            this.scrlBlur.Value = 9;
            this.scrlBlur.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrlBlur_Scroll);
            // 
            // lblValBlur
            // 
            this.lblValBlur.AutoSize = true;
            this.lblValBlur.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblValBlur.Location = new System.Drawing.Point(25, 0);
            this.lblValBlur.Name = "lblValBlur";
            this.lblValBlur.Size = new System.Drawing.Size(22, 13);
            this.lblValBlur.TabIndex = 7;
            this.lblValBlur.Text = "0.0";
            // 
            // lblBlur
            // 
            this.lblBlur.AutoSize = true;
            this.lblBlur.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblBlur.Location = new System.Drawing.Point(0, 0);
            this.lblBlur.Name = "lblBlur";
            this.lblBlur.Size = new System.Drawing.Size(25, 13);
            this.lblBlur.TabIndex = 6;
            this.lblBlur.Text = "Blur";
            // 
            // splitter6
            // 
            this.splitter6.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitter6.Location = new System.Drawing.Point(403, 0);
            this.splitter6.Name = "splitter6";
            this.splitter6.Size = new System.Drawing.Size(5, 165);
            this.splitter6.TabIndex = 3;
            this.splitter6.TabStop = false;
            // 
            // pnl2Between
            // 
            this.pnl2Between.Controls.Add(this.pict2Midd);
            this.pnl2Between.Controls.Add(this.panel4);
            this.pnl2Between.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl2Between.Location = new System.Drawing.Point(198, 0);
            this.pnl2Between.Name = "pnl2Between";
            this.pnl2Between.Size = new System.Drawing.Size(205, 165);
            this.pnl2Between.TabIndex = 2;
            // 
            // pict2Midd
            // 
            this.pict2Midd.ContextMenuStrip = this.contextMenuStrip1280;
            this.pict2Midd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pict2Midd.Location = new System.Drawing.Point(0, 29);
            this.pict2Midd.Name = "pict2Midd";
            this.pict2Midd.Size = new System.Drawing.Size(205, 136);
            this.pict2Midd.TabIndex = 1;
            this.pict2Midd.TabStop = false;
            this.pict2Midd.DoubleClick += new System.EventHandler(this.pict1Up_DoubleClick);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.scrlRedBlue);
            this.panel4.Controls.Add(this.lblValRedBlue);
            this.panel4.Controls.Add(this.chkRedBlue);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(205, 29);
            this.panel4.TabIndex = 0;
            // 
            // scrlRedBlue
            // 
            this.scrlRedBlue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrlRedBlue.Enabled = false;
            this.scrlRedBlue.Location = new System.Drawing.Point(94, 0);
            this.scrlRedBlue.Minimum = -100;
            this.scrlRedBlue.Name = "scrlRedBlue";
            this.scrlRedBlue.Size = new System.Drawing.Size(111, 29);
            this.scrlRedBlue.TabIndex = 5;
            this.scrlRedBlue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrlRedBlue_Scroll);
            // 
            // lblValRedBlue
            // 
            this.lblValRedBlue.AutoSize = true;
            this.lblValRedBlue.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblValRedBlue.Location = new System.Drawing.Point(72, 0);
            this.lblValRedBlue.Name = "lblValRedBlue";
            this.lblValRedBlue.Size = new System.Drawing.Size(22, 13);
            this.lblValRedBlue.TabIndex = 6;
            this.lblValRedBlue.Text = "0.0";
            // 
            // chkRedBlue
            // 
            this.chkRedBlue.AutoSize = true;
            this.chkRedBlue.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkRedBlue.Location = new System.Drawing.Point(0, 0);
            this.chkRedBlue.Name = "chkRedBlue";
            this.chkRedBlue.Size = new System.Drawing.Size(72, 29);
            this.chkRedBlue.TabIndex = 4;
            this.chkRedBlue.Text = "Red/Blue";
            this.chkRedBlue.UseVisualStyleBackColor = true;
            this.chkRedBlue.CheckedChanged += new System.EventHandler(this.chkRedBlue_CheckedChanged);
            // 
            // splitter4
            // 
            this.splitter4.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitter4.Location = new System.Drawing.Point(193, 0);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(5, 165);
            this.splitter4.TabIndex = 1;
            this.splitter4.TabStop = false;
            // 
            // pnl1Between
            // 
            this.pnl1Between.Controls.Add(this.pict1Midd);
            this.pnl1Between.Controls.Add(this.panel5);
            this.pnl1Between.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl1Between.Location = new System.Drawing.Point(0, 0);
            this.pnl1Between.Name = "pnl1Between";
            this.pnl1Between.Size = new System.Drawing.Size(193, 165);
            this.pnl1Between.TabIndex = 0;
            // 
            // pict1Midd
            // 
            this.pict1Midd.ContextMenuStrip = this.contextMenuStrip1280grey;
            this.pict1Midd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pict1Midd.Location = new System.Drawing.Point(0, 29);
            this.pict1Midd.Name = "pict1Midd";
            this.pict1Midd.Size = new System.Drawing.Size(193, 136);
            this.pict1Midd.TabIndex = 1;
            this.pict1Midd.TabStop = false;
            this.pict1Midd.DoubleClick += new System.EventHandler(this.pict1Up_DoubleClick);
            // 
            // contextMenuStrip1280grey
            // 
            this.contextMenuStrip1280grey.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGreyOpen1280,
            this.toolStripMenuItemGreySaveAs,
            this.copyCtrlCToolStripMenuItem2,
            this.toolStripSeparator1,
            this.toolStripMenuItemGreyPrintPortra,
            this.toolStripMenuItemGreyPrintLandsc,
            this.toolStripSeparator2,
            this.toolStripMenuItemGreyAdddLater,
            this.toolStripMenuItemGreyAdddLaterTif,
            this.toolStripMenuItem13,
            this.toolStripMenuItemGreyConvertToBlackWhite,
            this.createFrameToolStripMenuItemBlack,
            this.resizeImageToolStripMenuItem1,
            this.adaptColorsToolStripMenuItem1,
            this.sendByEmailMenu1280grey});
            this.contextMenuStrip1280grey.Name = "contextMenuStrip1280grey";
            this.contextMenuStrip1280grey.Size = new System.Drawing.Size(231, 286);
            // 
            // toolStripMenuItemGreyOpen1280
            // 
            this.toolStripMenuItemGreyOpen1280.Enabled = false;
            this.toolStripMenuItemGreyOpen1280.Name = "toolStripMenuItemGreyOpen1280";
            this.toolStripMenuItemGreyOpen1280.Size = new System.Drawing.Size(230, 22);
            this.toolStripMenuItemGreyOpen1280.Text = "Open as 1280px";
            this.toolStripMenuItemGreyOpen1280.Click += new System.EventHandler(this.openAs1280pxToolStripMenuItem_Click);
            // 
            // toolStripMenuItemGreySaveAs
            // 
            this.toolStripMenuItemGreySaveAs.Enabled = false;
            this.toolStripMenuItemGreySaveAs.Name = "toolStripMenuItemGreySaveAs";
            this.toolStripMenuItemGreySaveAs.Size = new System.Drawing.Size(230, 22);
            this.toolStripMenuItemGreySaveAs.Text = "Save as ...";
            this.toolStripMenuItemGreySaveAs.Click += new System.EventHandler(this.saveAsToolStripMenuItem1_Click);
            // 
            // copyCtrlCToolStripMenuItem2
            // 
            this.copyCtrlCToolStripMenuItem2.Enabled = false;
            this.copyCtrlCToolStripMenuItem2.Name = "copyCtrlCToolStripMenuItem2";
            this.copyCtrlCToolStripMenuItem2.Size = new System.Drawing.Size(230, 22);
            this.copyCtrlCToolStripMenuItem2.Text = "Copy (Ctrl+C)";
            this.copyCtrlCToolStripMenuItem2.Click += new System.EventHandler(this.OnCopyPictureBoxToClipboart);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(227, 6);
            // 
            // toolStripMenuItemGreyPrintPortra
            // 
            this.toolStripMenuItemGreyPrintPortra.Enabled = false;
            this.toolStripMenuItemGreyPrintPortra.Name = "toolStripMenuItemGreyPrintPortra";
            this.toolStripMenuItemGreyPrintPortra.Size = new System.Drawing.Size(230, 22);
            this.toolStripMenuItemGreyPrintPortra.Text = "Print Portrait ...";
            this.toolStripMenuItemGreyPrintPortra.Click += new System.EventHandler(this.printToolStripMenuItemPortrait_Click);
            // 
            // toolStripMenuItemGreyPrintLandsc
            // 
            this.toolStripMenuItemGreyPrintLandsc.Enabled = false;
            this.toolStripMenuItemGreyPrintLandsc.Name = "toolStripMenuItemGreyPrintLandsc";
            this.toolStripMenuItemGreyPrintLandsc.Size = new System.Drawing.Size(230, 22);
            this.toolStripMenuItemGreyPrintLandsc.Text = "Print Landscape ...";
            this.toolStripMenuItemGreyPrintLandsc.Click += new System.EventHandler(this.printLandscapeToolStripMenuItemLandscape_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(227, 6);
            // 
            // toolStripMenuItemGreyAdddLater
            // 
            this.toolStripMenuItemGreyAdddLater.Enabled = false;
            this.toolStripMenuItemGreyAdddLater.Name = "toolStripMenuItemGreyAdddLater";
            this.toolStripMenuItemGreyAdddLater.Size = new System.Drawing.Size(230, 22);
            this.toolStripMenuItemGreyAdddLater.Text = "Add to list for Later";
            this.toolStripMenuItemGreyAdddLater.Click += new System.EventHandler(this.addToListForLaterMenuItem_Click);
            // 
            // toolStripMenuItemGreyAdddLaterTif
            // 
            this.toolStripMenuItemGreyAdddLaterTif.Enabled = false;
            this.toolStripMenuItemGreyAdddLaterTif.Name = "toolStripMenuItemGreyAdddLaterTif";
            this.toolStripMenuItemGreyAdddLaterTif.Size = new System.Drawing.Size(230, 22);
            this.toolStripMenuItemGreyAdddLaterTif.Text = "Add to list Later TIF";
            this.toolStripMenuItemGreyAdddLaterTif.Click += new System.EventHandler(this.addToListForLaterMenuItemTIF_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(227, 6);
            // 
            // toolStripMenuItemGreyConvertToBlackWhite
            // 
            this.toolStripMenuItemGreyConvertToBlackWhite.Enabled = false;
            this.toolStripMenuItemGreyConvertToBlackWhite.Name = "toolStripMenuItemGreyConvertToBlackWhite";
            this.toolStripMenuItemGreyConvertToBlackWhite.Size = new System.Drawing.Size(230, 22);
            this.toolStripMenuItemGreyConvertToBlackWhite.Text = "Convert to Black and White ...";
            this.toolStripMenuItemGreyConvertToBlackWhite.Click += new System.EventHandler(this.toolStripMenuItemGreyConvertToBlackWhite_Click);
            // 
            // createFrameToolStripMenuItemBlack
            // 
            this.createFrameToolStripMenuItemBlack.Enabled = false;
            this.createFrameToolStripMenuItemBlack.Name = "createFrameToolStripMenuItemBlack";
            this.createFrameToolStripMenuItemBlack.Size = new System.Drawing.Size(230, 22);
            this.createFrameToolStripMenuItemBlack.Text = "Create frame ...";
            this.createFrameToolStripMenuItemBlack.Click += new System.EventHandler(this.OnCreateFrame);
            // 
            // resizeImageToolStripMenuItem1
            // 
            this.resizeImageToolStripMenuItem1.Enabled = false;
            this.resizeImageToolStripMenuItem1.Name = "resizeImageToolStripMenuItem1";
            this.resizeImageToolStripMenuItem1.Size = new System.Drawing.Size(230, 22);
            this.resizeImageToolStripMenuItem1.Text = "Resize image ...";
            this.resizeImageToolStripMenuItem1.Click += new System.EventHandler(this.OnResizeImage);
            // 
            // adaptColorsToolStripMenuItem1
            // 
            this.adaptColorsToolStripMenuItem1.Enabled = false;
            this.adaptColorsToolStripMenuItem1.Name = "adaptColorsToolStripMenuItem1";
            this.adaptColorsToolStripMenuItem1.Size = new System.Drawing.Size(230, 22);
            this.adaptColorsToolStripMenuItem1.Text = "Adapt colors ...";
            this.adaptColorsToolStripMenuItem1.Click += new System.EventHandler(this.OnAdaptColors);
            // 
            // sendByEmailMenu1280grey
            // 
            this.sendByEmailMenu1280grey.Enabled = false;
            this.sendByEmailMenu1280grey.Name = "sendByEmailMenu1280grey";
            this.sendByEmailMenu1280grey.Size = new System.Drawing.Size(230, 22);
            this.sendByEmailMenu1280grey.Text = "Send image by email";
            this.sendByEmailMenu1280grey.Click += new System.EventHandler(this.OnSendImageFromPictView);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.scrlGrey);
            this.panel5.Controls.Add(this.lblValGrey);
            this.panel5.Controls.Add(this.chkGrey);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(193, 29);
            this.panel5.TabIndex = 0;
            // 
            // scrlGrey
            // 
            this.scrlGrey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrlGrey.Enabled = false;
            this.scrlGrey.Location = new System.Drawing.Point(70, 0);
            this.scrlGrey.Minimum = -100;
            this.scrlGrey.Name = "scrlGrey";
            this.scrlGrey.Size = new System.Drawing.Size(123, 29);
            this.scrlGrey.TabIndex = 5;
            this.scrlGrey.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrlGrey_Scroll);
            // 
            // lblValGrey
            // 
            this.lblValGrey.AutoSize = true;
            this.lblValGrey.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblValGrey.Location = new System.Drawing.Point(48, 0);
            this.lblValGrey.Name = "lblValGrey";
            this.lblValGrey.Size = new System.Drawing.Size(22, 13);
            this.lblValGrey.TabIndex = 6;
            this.lblValGrey.Text = "0.0";
            // 
            // chkGrey
            // 
            this.chkGrey.AutoSize = true;
            this.chkGrey.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkGrey.Location = new System.Drawing.Point(0, 0);
            this.chkGrey.Name = "chkGrey";
            this.chkGrey.Size = new System.Drawing.Size(48, 29);
            this.chkGrey.TabIndex = 4;
            this.chkGrey.Text = "Grey";
            this.chkGrey.UseVisualStyleBackColor = true;
            this.chkGrey.CheckedChanged += new System.EventHandler(this.chkGrey_CheckedChanged);
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitter2.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 146);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(634, 5);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            // 
            // pnlCanvasUp
            // 
            this.pnlCanvasUp.Controls.Add(this.pnl3Up);
            this.pnlCanvasUp.Controls.Add(this.splitter5);
            this.pnlCanvasUp.Controls.Add(this.pnl2Up);
            this.pnlCanvasUp.Controls.Add(this.splitter3);
            this.pnlCanvasUp.Controls.Add(this.pnl1Up);
            this.pnlCanvasUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCanvasUp.Location = new System.Drawing.Point(0, 0);
            this.pnlCanvasUp.Name = "pnlCanvasUp";
            this.pnlCanvasUp.Size = new System.Drawing.Size(634, 146);
            this.pnlCanvasUp.TabIndex = 0;
            // 
            // pnl3Up
            // 
            this.pnl3Up.Controls.Add(this.pict3Up);
            this.pnl3Up.Controls.Add(this.panel1);
            this.pnl3Up.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl3Up.Location = new System.Drawing.Point(408, 0);
            this.pnl3Up.Name = "pnl3Up";
            this.pnl3Up.Size = new System.Drawing.Size(226, 146);
            this.pnl3Up.TabIndex = 4;
            // 
            // pict3Up
            // 
            this.pict3Up.ContextMenuStrip = this.contextMenuStrip1280;
            this.pict3Up.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pict3Up.Location = new System.Drawing.Point(0, 29);
            this.pict3Up.Name = "pict3Up";
            this.pict3Up.Size = new System.Drawing.Size(226, 117);
            this.pict3Up.TabIndex = 1;
            this.pict3Up.TabStop = false;
            this.pict3Up.DoubleClick += new System.EventHandler(this.pict1Up_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.scrlContrast);
            this.panel1.Controls.Add(this.lblValContrast);
            this.panel1.Controls.Add(this.chkContast);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(226, 29);
            this.panel1.TabIndex = 0;
            // 
            // scrlContrast
            // 
            this.scrlContrast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrlContrast.Enabled = false;
            this.scrlContrast.Location = new System.Drawing.Point(87, 0);
            this.scrlContrast.Minimum = -100;
            this.scrlContrast.Name = "scrlContrast";
            this.scrlContrast.Size = new System.Drawing.Size(139, 29);
            this.scrlContrast.TabIndex = 5;
            this.scrlContrast.Value = 30;
            this.scrlContrast.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrlContrast_Scroll);
            // 
            // lblValContrast
            // 
            this.lblValContrast.AutoSize = true;
            this.lblValContrast.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblValContrast.Location = new System.Drawing.Point(65, 0);
            this.lblValContrast.Name = "lblValContrast";
            this.lblValContrast.Size = new System.Drawing.Size(22, 13);
            this.lblValContrast.TabIndex = 6;
            this.lblValContrast.Text = "0.0";
            // 
            // chkContast
            // 
            this.chkContast.AutoSize = true;
            this.chkContast.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkContast.Location = new System.Drawing.Point(0, 0);
            this.chkContast.Name = "chkContast";
            this.chkContast.Size = new System.Drawing.Size(65, 29);
            this.chkContast.TabIndex = 4;
            this.chkContast.Text = "Contrast";
            this.chkContast.UseVisualStyleBackColor = true;
            this.chkContast.CheckedChanged += new System.EventHandler(this.chkContast_CheckedChanged);
            // 
            // splitter5
            // 
            this.splitter5.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitter5.Location = new System.Drawing.Point(403, 0);
            this.splitter5.Name = "splitter5";
            this.splitter5.Size = new System.Drawing.Size(5, 146);
            this.splitter5.TabIndex = 3;
            this.splitter5.TabStop = false;
            // 
            // pnl2Up
            // 
            this.pnl2Up.Controls.Add(this.pict2Up);
            this.pnl2Up.Controls.Add(this.panel3);
            this.pnl2Up.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl2Up.Location = new System.Drawing.Point(198, 0);
            this.pnl2Up.Name = "pnl2Up";
            this.pnl2Up.Size = new System.Drawing.Size(205, 146);
            this.pnl2Up.TabIndex = 2;
            // 
            // pict2Up
            // 
            this.pict2Up.ContextMenuStrip = this.contextMenuStrip1280;
            this.pict2Up.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pict2Up.Location = new System.Drawing.Point(0, 29);
            this.pict2Up.Name = "pict2Up";
            this.pict2Up.Size = new System.Drawing.Size(205, 117);
            this.pict2Up.TabIndex = 1;
            this.pict2Up.TabStop = false;
            this.pict2Up.DoubleClick += new System.EventHandler(this.pict1Up_DoubleClick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.scrlBright);
            this.panel3.Controls.Add(this.lblValBright);
            this.panel3.Controls.Add(this.chkBright);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(205, 29);
            this.panel3.TabIndex = 0;
            // 
            // scrlBright
            // 
            this.scrlBright.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrlBright.Enabled = false;
            this.scrlBright.Location = new System.Drawing.Point(75, 0);
            this.scrlBright.Minimum = -100;
            this.scrlBright.Name = "scrlBright";
            this.scrlBright.Size = new System.Drawing.Size(130, 29);
            this.scrlBright.TabIndex = 3;
            this.scrlBright.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrlBright_Scroll);
            // 
            // lblValBright
            // 
            this.lblValBright.AutoSize = true;
            this.lblValBright.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblValBright.Location = new System.Drawing.Point(53, 0);
            this.lblValBright.Name = "lblValBright";
            this.lblValBright.Size = new System.Drawing.Size(22, 13);
            this.lblValBright.TabIndex = 4;
            this.lblValBright.Text = "0.0";
            // 
            // chkBright
            // 
            this.chkBright.AutoSize = true;
            this.chkBright.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkBright.Location = new System.Drawing.Point(0, 0);
            this.chkBright.Name = "chkBright";
            this.chkBright.Size = new System.Drawing.Size(53, 29);
            this.chkBright.TabIndex = 2;
            this.chkBright.Text = "Bright";
            this.chkBright.UseVisualStyleBackColor = true;
            this.chkBright.CheckedChanged += new System.EventHandler(this.chkBright_CheckedChanged);
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitter3.Location = new System.Drawing.Point(193, 0);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(5, 146);
            this.splitter3.TabIndex = 1;
            this.splitter3.TabStop = false;
            // 
            // pnl1Up
            // 
            this.pnl1Up.Controls.Add(this.pict1Up);
            this.pnl1Up.Controls.Add(this.panel6);
            this.pnl1Up.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl1Up.Location = new System.Drawing.Point(0, 0);
            this.pnl1Up.Name = "pnl1Up";
            this.pnl1Up.Size = new System.Drawing.Size(193, 146);
            this.pnl1Up.TabIndex = 0;
            // 
            // pict1Up
            // 
            this.pict1Up.ContextMenuStrip = this.contextMenuStripFULL;
            this.pict1Up.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pict1Up.Image = ((System.Drawing.Image)(resources.GetObject("pict1Up.Image")));
            this.pict1Up.Location = new System.Drawing.Point(0, 29);
            this.pict1Up.Name = "pict1Up";
            this.pict1Up.Size = new System.Drawing.Size(193, 117);
            this.pict1Up.TabIndex = 1;
            this.pict1Up.TabStop = false;
            this.pict1Up.DoubleClick += new System.EventHandler(this.pict1Up_DoubleClick);
            // 
            // contextMenuStripFULL
            // 
            this.contextMenuStripFULL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.copyCtrlCToolStripMenuItem,
            this.toolStripMenuItem1,
            this.printToolStripMenuItem1Portrait,
            this.printToolStripMenu1Landscape,
            this.toolStripMenuItem4,
            this.addToListForLaterMenuItem1,
            this.addToListForLaterMenuItem1TIF,
            this.toolStripMenuItem8,
            this.createFrameToolStripMenuItemFULL,
            this.resizeImageToolStripMenuItem2,
            this.adaptColorsToolStripMenuItem2,
            this.sendByEmailMenuFULL});
            this.contextMenuStripFULL.Name = "contextMenuStripFULL";
            this.contextMenuStripFULL.Size = new System.Drawing.Size(195, 264);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Enabled = false;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Enabled = false;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.saveAsToolStripMenuItem.Text = "Save as ...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // copyCtrlCToolStripMenuItem
            // 
            this.copyCtrlCToolStripMenuItem.Enabled = false;
            this.copyCtrlCToolStripMenuItem.Name = "copyCtrlCToolStripMenuItem";
            this.copyCtrlCToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.copyCtrlCToolStripMenuItem.Text = "Copy (Ctrl+C)";
            this.copyCtrlCToolStripMenuItem.Click += new System.EventHandler(this.OnCopyPictureBoxToClipboart);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(191, 6);
            // 
            // printToolStripMenuItem1Portrait
            // 
            this.printToolStripMenuItem1Portrait.Enabled = false;
            this.printToolStripMenuItem1Portrait.Name = "printToolStripMenuItem1Portrait";
            this.printToolStripMenuItem1Portrait.Size = new System.Drawing.Size(194, 22);
            this.printToolStripMenuItem1Portrait.Text = "Print Portrait ...";
            this.printToolStripMenuItem1Portrait.Click += new System.EventHandler(this.printToolStripMenuItemPortrait_Click);
            // 
            // printToolStripMenu1Landscape
            // 
            this.printToolStripMenu1Landscape.Enabled = false;
            this.printToolStripMenu1Landscape.Name = "printToolStripMenu1Landscape";
            this.printToolStripMenu1Landscape.Size = new System.Drawing.Size(194, 22);
            this.printToolStripMenu1Landscape.Text = "Print Landscape ...";
            this.printToolStripMenu1Landscape.Click += new System.EventHandler(this.printLandscapeToolStripMenuItemLandscape_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(191, 6);
            // 
            // addToListForLaterMenuItem1
            // 
            this.addToListForLaterMenuItem1.Enabled = false;
            this.addToListForLaterMenuItem1.Name = "addToListForLaterMenuItem1";
            this.addToListForLaterMenuItem1.Size = new System.Drawing.Size(194, 22);
            this.addToListForLaterMenuItem1.Text = "Add to list for Later";
            this.addToListForLaterMenuItem1.Click += new System.EventHandler(this.addToListForLaterMenuItem_Click);
            // 
            // addToListForLaterMenuItem1TIF
            // 
            this.addToListForLaterMenuItem1TIF.Enabled = false;
            this.addToListForLaterMenuItem1TIF.Name = "addToListForLaterMenuItem1TIF";
            this.addToListForLaterMenuItem1TIF.Size = new System.Drawing.Size(194, 22);
            this.addToListForLaterMenuItem1TIF.Text = "Add to list for Later TIF";
            this.addToListForLaterMenuItem1TIF.Click += new System.EventHandler(this.addToListForLaterMenuItemTIF_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(191, 6);
            // 
            // createFrameToolStripMenuItemFULL
            // 
            this.createFrameToolStripMenuItemFULL.Enabled = false;
            this.createFrameToolStripMenuItemFULL.Name = "createFrameToolStripMenuItemFULL";
            this.createFrameToolStripMenuItemFULL.Size = new System.Drawing.Size(194, 22);
            this.createFrameToolStripMenuItemFULL.Text = "Create frame ...";
            this.createFrameToolStripMenuItemFULL.Click += new System.EventHandler(this.OnCreateFrame);
            // 
            // resizeImageToolStripMenuItem2
            // 
            this.resizeImageToolStripMenuItem2.Enabled = false;
            this.resizeImageToolStripMenuItem2.Name = "resizeImageToolStripMenuItem2";
            this.resizeImageToolStripMenuItem2.Size = new System.Drawing.Size(194, 22);
            this.resizeImageToolStripMenuItem2.Text = "Resize image ...";
            this.resizeImageToolStripMenuItem2.Click += new System.EventHandler(this.OnResizeImage);
            // 
            // adaptColorsToolStripMenuItem2
            // 
            this.adaptColorsToolStripMenuItem2.Enabled = false;
            this.adaptColorsToolStripMenuItem2.Name = "adaptColorsToolStripMenuItem2";
            this.adaptColorsToolStripMenuItem2.Size = new System.Drawing.Size(194, 22);
            this.adaptColorsToolStripMenuItem2.Text = "Adapt colors ...";
            this.adaptColorsToolStripMenuItem2.Click += new System.EventHandler(this.OnAdaptColors);
            // 
            // sendByEmailMenuFULL
            // 
            this.sendByEmailMenuFULL.Enabled = false;
            this.sendByEmailMenuFULL.Name = "sendByEmailMenuFULL";
            this.sendByEmailMenuFULL.Size = new System.Drawing.Size(194, 22);
            this.sendByEmailMenuFULL.Text = "Send image by email";
            this.sendByEmailMenuFULL.Click += new System.EventHandler(this.OnSendImageFromPictView);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnColorFilter);
            this.panel6.Controls.Add(this.btnImageResize);
            this.panel6.Controls.Add(this.btnImageRotate);
            this.panel6.Controls.Add(this.btnImageFlipHoriz);
            this.panel6.Controls.Add(this.btnImageFlipVert);
            this.panel6.Controls.Add(this.lblOriginal);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(193, 29);
            this.panel6.TabIndex = 0;
            // 
            // btnColorFilter
            // 
            this.btnColorFilter.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnColorFilter.Enabled = false;
            this.btnColorFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnColorFilter.Image")));
            this.btnColorFilter.Location = new System.Drawing.Point(48, 0);
            this.btnColorFilter.Name = "btnColorFilter";
            this.btnColorFilter.Size = new System.Drawing.Size(29, 29);
            this.btnColorFilter.TabIndex = 5;
            this.btnColorFilter.UseVisualStyleBackColor = true;
            this.btnColorFilter.Click += new System.EventHandler(this.btnColorFilter_Click);
            // 
            // btnImageResize
            // 
            this.btnImageResize.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnImageResize.Enabled = false;
            this.btnImageResize.Image = ((System.Drawing.Image)(resources.GetObject("btnImageResize.Image")));
            this.btnImageResize.Location = new System.Drawing.Point(77, 0);
            this.btnImageResize.Name = "btnImageResize";
            this.btnImageResize.Size = new System.Drawing.Size(29, 29);
            this.btnImageResize.TabIndex = 4;
            this.btnImageResize.UseVisualStyleBackColor = true;
            this.btnImageResize.Click += new System.EventHandler(this.btnImageResize_Click);
            // 
            // btnImageRotate
            // 
            this.btnImageRotate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnImageRotate.Enabled = false;
            this.btnImageRotate.Image = ((System.Drawing.Image)(resources.GetObject("btnImageRotate.Image")));
            this.btnImageRotate.Location = new System.Drawing.Point(106, 0);
            this.btnImageRotate.Name = "btnImageRotate";
            this.btnImageRotate.Size = new System.Drawing.Size(29, 29);
            this.btnImageRotate.TabIndex = 3;
            this.btnImageRotate.UseVisualStyleBackColor = true;
            this.btnImageRotate.Click += new System.EventHandler(this.btnImageRotate_Click);
            // 
            // btnImageFlipHoriz
            // 
            this.btnImageFlipHoriz.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnImageFlipHoriz.Enabled = false;
            this.btnImageFlipHoriz.Image = ((System.Drawing.Image)(resources.GetObject("btnImageFlipHoriz.Image")));
            this.btnImageFlipHoriz.Location = new System.Drawing.Point(135, 0);
            this.btnImageFlipHoriz.Name = "btnImageFlipHoriz";
            this.btnImageFlipHoriz.Size = new System.Drawing.Size(29, 29);
            this.btnImageFlipHoriz.TabIndex = 2;
            this.btnImageFlipHoriz.UseVisualStyleBackColor = true;
            this.btnImageFlipHoriz.Click += new System.EventHandler(this.btnImageFlipHoriz_Click);
            // 
            // btnImageFlipVert
            // 
            this.btnImageFlipVert.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnImageFlipVert.Enabled = false;
            this.btnImageFlipVert.Image = ((System.Drawing.Image)(resources.GetObject("btnImageFlipVert.Image")));
            this.btnImageFlipVert.Location = new System.Drawing.Point(164, 0);
            this.btnImageFlipVert.Name = "btnImageFlipVert";
            this.btnImageFlipVert.Size = new System.Drawing.Size(29, 29);
            this.btnImageFlipVert.TabIndex = 1;
            this.btnImageFlipVert.UseVisualStyleBackColor = true;
            this.btnImageFlipVert.Click += new System.EventHandler(this.btnImageFlipVert_Click);
            // 
            // lblOriginal
            // 
            this.lblOriginal.AutoSize = true;
            this.lblOriginal.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOriginal.Location = new System.Drawing.Point(0, 0);
            this.lblOriginal.Name = "lblOriginal";
            this.lblOriginal.Size = new System.Drawing.Size(42, 13);
            this.lblOriginal.TabIndex = 0;
            this.lblOriginal.Text = "Original";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Folder";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "*JPG";
            this.saveFileDialog1.Title = "Save as";
            // 
            // pnlLaterProcessing
            // 
            this.pnlLaterProcessing.Controls.Add(this.lstvLater);
            this.pnlLaterProcessing.Controls.Add(this.pnlRightUp);
            this.pnlLaterProcessing.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlLaterProcessing.Location = new System.Drawing.Point(781, 0);
            this.pnlLaterProcessing.Name = "pnlLaterProcessing";
            this.pnlLaterProcessing.Size = new System.Drawing.Size(137, 517);
            this.pnlLaterProcessing.TabIndex = 2;
            this.pnlLaterProcessing.Visible = false;
            // 
            // lstvLater
            // 
            this.lstvLater.AllowDrop = true;
            this.lstvLater.AllowRowReorder = true;
            this.lstvLater.ContextMenuStrip = this.menuStripLater;
            this.lstvLater.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstvLater.FullRowSelect = true;
            this.lstvLater.HideSelection = false;
            this.lstvLater.LargeImageList = this.imageListLater;
            this.lstvLater.Location = new System.Drawing.Point(0, 32);
            this.lstvLater.Name = "lstvLater";
            this.lstvLater.ShowGroups = false;
            this.lstvLater.Size = new System.Drawing.Size(137, 485);
            this.lstvLater.TabIndex = 1;
            this.lstvLater.UseCompatibleStateImageBehavior = false;
            this.lstvLater.SelectedIndexChanged += new System.EventHandler(this.lstvLater_SelectedIndexChanged);
            this.lstvLater.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstvLater_KeyDown);
            this.lstvLater.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstvLater_MouseDoubleClick);
            // 
            // menuStripLater
            // 
            this.menuStripLater.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeAllItemsFromListToolStripMenuItemLATER,
            this.removeSelectedItemsFromListToolStripMenuItem,
            this.toolStripMenuItem15,
            this.printAllToolStripMenuItem,
            this.printSelectedToolStripMenuItem,
            this.toolStripMenuItem5,
            this.saveToolStripLaterSaveToFolderALL,
            this.saveToolStripLaterSaveToFolderSELECTED,
            this.toolStripMenuItem6,
            this.zipItCreateOneZIP,
            this.toolStripMenuItem9,
            this.generateHTMLWebPageToolStripMenuItem_ALL,
            this.generateHTMLWebPageImagesToolStripMenuItem_SELECTED,
            this.toolStripMenuItem10,
            this.frameItToolStripMenuItemLATER,
            this.resizeItToolStripMenuItem,
            this.adaptColorsToolStripMenuItem3,
            this.copyCtrlCToolStripMenuItemLATER,
            this.renameFileF3MenuStrip,
            this.sendByEmailMenuLATER});
            this.menuStripLater.Name = "menuStripLater";
            this.menuStripLater.Size = new System.Drawing.Size(311, 364);
            this.menuStripLater.Text = "Generate HTML web page - all images";
            // 
            // removeAllItemsFromListToolStripMenuItemLATER
            // 
            this.removeAllItemsFromListToolStripMenuItemLATER.Name = "removeAllItemsFromListToolStripMenuItemLATER";
            this.removeAllItemsFromListToolStripMenuItemLATER.Size = new System.Drawing.Size(310, 22);
            this.removeAllItemsFromListToolStripMenuItemLATER.Text = "Remove all items from list";
            this.removeAllItemsFromListToolStripMenuItemLATER.Click += new System.EventHandler(this.removeAllItemsFromListToolStripMenuItemLATER_Click);
            // 
            // removeSelectedItemsFromListToolStripMenuItem
            // 
            this.removeSelectedItemsFromListToolStripMenuItem.Name = "removeSelectedItemsFromListToolStripMenuItem";
            this.removeSelectedItemsFromListToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.removeSelectedItemsFromListToolStripMenuItem.Text = "Remove selected items from list";
            this.removeSelectedItemsFromListToolStripMenuItem.Click += new System.EventHandler(this.removeSelectedItemsFromListToolStripMenuItem_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(307, 6);
            // 
            // printAllToolStripMenuItem
            // 
            this.printAllToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printAllToolStripMenuItemLand,
            this.printAllToolStripMenuItemPortra});
            this.printAllToolStripMenuItem.Name = "printAllToolStripMenuItem";
            this.printAllToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.printAllToolStripMenuItem.Text = "Print all";
            // 
            // printAllToolStripMenuItemLand
            // 
            this.printAllToolStripMenuItemLand.Name = "printAllToolStripMenuItemLand";
            this.printAllToolStripMenuItemLand.Size = new System.Drawing.Size(130, 22);
            this.printAllToolStripMenuItemLand.Text = "Landscape";
            this.printAllToolStripMenuItemLand.Click += new System.EventHandler(this.printAllToolStripMenuItemLand_Click);
            // 
            // printAllToolStripMenuItemPortra
            // 
            this.printAllToolStripMenuItemPortra.Name = "printAllToolStripMenuItemPortra";
            this.printAllToolStripMenuItemPortra.Size = new System.Drawing.Size(130, 22);
            this.printAllToolStripMenuItemPortra.Text = "Portrait";
            this.printAllToolStripMenuItemPortra.Click += new System.EventHandler(this.printAllToolStripMenuItemPortra_Click);
            // 
            // printSelectedToolStripMenuItem
            // 
            this.printSelectedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printSelectedToolStripMenuItemLand,
            this.printSelectedToolStripMenuItemPortra});
            this.printSelectedToolStripMenuItem.Name = "printSelectedToolStripMenuItem";
            this.printSelectedToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.printSelectedToolStripMenuItem.Text = "Print selected";
            // 
            // printSelectedToolStripMenuItemLand
            // 
            this.printSelectedToolStripMenuItemLand.Name = "printSelectedToolStripMenuItemLand";
            this.printSelectedToolStripMenuItemLand.Size = new System.Drawing.Size(130, 22);
            this.printSelectedToolStripMenuItemLand.Text = "Landscape";
            this.printSelectedToolStripMenuItemLand.Click += new System.EventHandler(this.printSelectedToolStripMenuItemLand_Click);
            // 
            // printSelectedToolStripMenuItemPortra
            // 
            this.printSelectedToolStripMenuItemPortra.Name = "printSelectedToolStripMenuItemPortra";
            this.printSelectedToolStripMenuItemPortra.Size = new System.Drawing.Size(130, 22);
            this.printSelectedToolStripMenuItemPortra.Text = "Portait";
            this.printSelectedToolStripMenuItemPortra.Click += new System.EventHandler(this.printSelectedToolStripMenuItemPortra_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(307, 6);
            // 
            // saveToolStripLaterSaveToFolderALL
            // 
            this.saveToolStripLaterSaveToFolderALL.Name = "saveToolStripLaterSaveToFolderALL";
            this.saveToolStripLaterSaveToFolderALL.Size = new System.Drawing.Size(310, 22);
            this.saveToolStripLaterSaveToFolderALL.Text = "Save images to folder - all images";
            this.saveToolStripLaterSaveToFolderALL.Click += new System.EventHandler(this.saveToolStripLaterSaveToFolderALL_Click);
            // 
            // saveToolStripLaterSaveToFolderSELECTED
            // 
            this.saveToolStripLaterSaveToFolderSELECTED.Name = "saveToolStripLaterSaveToFolderSELECTED";
            this.saveToolStripLaterSaveToFolderSELECTED.Size = new System.Drawing.Size(310, 22);
            this.saveToolStripLaterSaveToFolderSELECTED.Text = "Save images to folder - selected images";
            this.saveToolStripLaterSaveToFolderSELECTED.Click += new System.EventHandler(this.saveToolStripLaterSaveToFolderSELECTED_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(307, 6);
            // 
            // zipItCreateOneZIP
            // 
            this.zipItCreateOneZIP.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zipItCreateOneZIPfromAllImagesToolStripMenuItem,
            this.zipItCreateOneZIPfromSelectedImagesToolStripMenuItem});
            this.zipItCreateOneZIP.Name = "zipItCreateOneZIP";
            this.zipItCreateOneZIP.Size = new System.Drawing.Size(310, 22);
            this.zipItCreateOneZIP.Text = "Zip it! - create one ZIP file containing images";
            // 
            // zipItCreateOneZIPfromAllImagesToolStripMenuItem
            // 
            this.zipItCreateOneZIPfromAllImagesToolStripMenuItem.Name = "zipItCreateOneZIPfromAllImagesToolStripMenuItem";
            this.zipItCreateOneZIPfromAllImagesToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.zipItCreateOneZIPfromAllImagesToolStripMenuItem.Text = "From All images";
            this.zipItCreateOneZIPfromAllImagesToolStripMenuItem.Click += new System.EventHandler(this.zipItCreateOneZIPfromAllImagesToolStripMenuItem_Click);
            // 
            // zipItCreateOneZIPfromSelectedImagesToolStripMenuItem
            // 
            this.zipItCreateOneZIPfromSelectedImagesToolStripMenuItem.Name = "zipItCreateOneZIPfromSelectedImagesToolStripMenuItem";
            this.zipItCreateOneZIPfromSelectedImagesToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.zipItCreateOneZIPfromSelectedImagesToolStripMenuItem.Text = "From selected images";
            this.zipItCreateOneZIPfromSelectedImagesToolStripMenuItem.Click += new System.EventHandler(this.zipItCreateOneZIPfromSelectedImagesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(307, 6);
            // 
            // generateHTMLWebPageToolStripMenuItem_ALL
            // 
            this.generateHTMLWebPageToolStripMenuItem_ALL.Name = "generateHTMLWebPageToolStripMenuItem_ALL";
            this.generateHTMLWebPageToolStripMenuItem_ALL.Size = new System.Drawing.Size(310, 22);
            this.generateHTMLWebPageToolStripMenuItem_ALL.Text = "Generate HTML web page - all images";
            this.generateHTMLWebPageToolStripMenuItem_ALL.Click += new System.EventHandler(this.generateHTMLWebPageToolStripMenuItem_ALL_Click);
            // 
            // generateHTMLWebPageImagesToolStripMenuItem_SELECTED
            // 
            this.generateHTMLWebPageImagesToolStripMenuItem_SELECTED.Name = "generateHTMLWebPageImagesToolStripMenuItem_SELECTED";
            this.generateHTMLWebPageImagesToolStripMenuItem_SELECTED.Size = new System.Drawing.Size(310, 22);
            this.generateHTMLWebPageImagesToolStripMenuItem_SELECTED.Text = "Generate HTML web page - selected images";
            this.generateHTMLWebPageImagesToolStripMenuItem_SELECTED.Click += new System.EventHandler(this.generateHTMLWebPageImagesToolStripMenuItem_SELECTED_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(307, 6);
            // 
            // frameItToolStripMenuItemLATER
            // 
            this.frameItToolStripMenuItemLATER.Name = "frameItToolStripMenuItemLATER";
            this.frameItToolStripMenuItemLATER.Size = new System.Drawing.Size(310, 22);
            this.frameItToolStripMenuItemLATER.Text = "Frame it ...";
            this.frameItToolStripMenuItemLATER.Click += new System.EventHandler(this.frameItToolStripMenuItemLATER_Click);
            // 
            // resizeItToolStripMenuItem
            // 
            this.resizeItToolStripMenuItem.Name = "resizeItToolStripMenuItem";
            this.resizeItToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.resizeItToolStripMenuItem.Text = "Resize it ...";
            this.resizeItToolStripMenuItem.Click += new System.EventHandler(this.resizeItToolStripMenuItem_Click);
            // 
            // adaptColorsToolStripMenuItem3
            // 
            this.adaptColorsToolStripMenuItem3.Name = "adaptColorsToolStripMenuItem3";
            this.adaptColorsToolStripMenuItem3.Size = new System.Drawing.Size(310, 22);
            this.adaptColorsToolStripMenuItem3.Text = "Adapt colors ...";
            this.adaptColorsToolStripMenuItem3.Click += new System.EventHandler(this.OnAdaptColorsLATER);
            // 
            // copyCtrlCToolStripMenuItemLATER
            // 
            this.copyCtrlCToolStripMenuItemLATER.Name = "copyCtrlCToolStripMenuItemLATER";
            this.copyCtrlCToolStripMenuItemLATER.Size = new System.Drawing.Size(310, 22);
            this.copyCtrlCToolStripMenuItemLATER.Text = "Copy (Ctrl+C)";
            this.copyCtrlCToolStripMenuItemLATER.Click += new System.EventHandler(this.copyCtrlCToolStripMenuItemLATER_Click);
            // 
            // renameFileF3MenuStrip
            // 
            this.renameFileF3MenuStrip.Name = "renameFileF3MenuStrip";
            this.renameFileF3MenuStrip.Size = new System.Drawing.Size(310, 22);
            this.renameFileF3MenuStrip.Text = "Rename file (F3)";
            this.renameFileF3MenuStrip.Click += new System.EventHandler(this.renameFileF3MenuStrip_Click);
            // 
            // sendByEmailMenuLATER
            // 
            this.sendByEmailMenuLATER.Name = "sendByEmailMenuLATER";
            this.sendByEmailMenuLATER.Size = new System.Drawing.Size(310, 22);
            this.sendByEmailMenuLATER.Text = "Send image by email";
            this.sendByEmailMenuLATER.Click += new System.EventHandler(this.sendByEmailMenuLATER_Click);
            // 
            // imageListLater
            // 
            this.imageListLater.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageListLater.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListLater.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlRightUp
            // 
            this.pnlRightUp.Controls.Add(this.btnLaterMenu);
            this.pnlRightUp.Controls.Add(this.btnLaterDel);
            this.pnlRightUp.Controls.Add(this.btnLaterHelp);
            this.pnlRightUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRightUp.Location = new System.Drawing.Point(0, 0);
            this.pnlRightUp.Name = "pnlRightUp";
            this.pnlRightUp.Size = new System.Drawing.Size(137, 32);
            this.pnlRightUp.TabIndex = 0;
            // 
            // btnLaterMenu
            // 
            this.btnLaterMenu.BackColor = System.Drawing.SystemColors.Control;
            this.btnLaterMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnLaterMenu.Location = new System.Drawing.Point(0, 0);
            this.btnLaterMenu.Name = "btnLaterMenu";
            this.btnLaterMenu.Size = new System.Drawing.Size(59, 32);
            this.btnLaterMenu.TabIndex = 4;
            this.btnLaterMenu.Text = "Menu";
            this.btnLaterMenu.UseVisualStyleBackColor = false;
            this.btnLaterMenu.Click += new System.EventHandler(this.btnLaterMenu_Click);
            // 
            // btnLaterDel
            // 
            this.btnLaterDel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnLaterDel.Location = new System.Drawing.Point(59, 0);
            this.btnLaterDel.Name = "btnLaterDel";
            this.btnLaterDel.Size = new System.Drawing.Size(58, 32);
            this.btnLaterDel.TabIndex = 6;
            this.btnLaterDel.Text = "Delete";
            this.btnLaterDel.UseVisualStyleBackColor = true;
            this.btnLaterDel.Click += new System.EventHandler(this.btnLaterDel_Click);
            // 
            // btnLaterHelp
            // 
            this.btnLaterHelp.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnLaterHelp.Location = new System.Drawing.Point(117, 0);
            this.btnLaterHelp.Name = "btnLaterHelp";
            this.btnLaterHelp.Size = new System.Drawing.Size(20, 32);
            this.btnLaterHelp.TabIndex = 5;
            this.btnLaterHelp.Text = "?";
            this.btnLaterHelp.UseVisualStyleBackColor = true;
            this.btnLaterHelp.Click += new System.EventHandler(this.btnLaterHelp_Click);
            // 
            // splitterLater
            // 
            this.splitterLater.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitterLater.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitterLater.Location = new System.Drawing.Point(776, 0);
            this.splitterLater.Name = "splitterLater";
            this.splitterLater.Size = new System.Drawing.Size(5, 517);
            this.splitterLater.TabIndex = 0;
            this.splitterLater.TabStop = false;
            this.splitterLater.Visible = false;
            // 
            // timerCheckUpdate
            // 
            this.timerCheckUpdate.Interval = 5000;
            this.timerCheckUpdate.Tick += new System.EventHandler(this.timerCheckUpdate_Tick);
            // 
            // colorDialog1
            // 
            this.colorDialog1.Color = System.Drawing.Color.White;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // contextMenuStripFavorites
            // 
            this.contextMenuStripFavorites.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.popupFavorites1,
            this.popupFavorites2,
            this.popupFavorites3,
            this.popupFavorites4,
            this.popupFavorites5,
            this.popupFavorites6,
            this.popupFavorites7});
            this.contextMenuStripFavorites.Name = "contextMenuStripFavorites";
            this.contextMenuStripFavorites.Size = new System.Drawing.Size(97, 158);
            // 
            // popupFavorites1
            // 
            this.popupFavorites1.Enabled = false;
            this.popupFavorites1.Name = "popupFavorites1";
            this.popupFavorites1.Size = new System.Drawing.Size(96, 22);
            this.popupFavorites1.Tag = "0";
            this.popupFavorites1.Text = "<1>";
            this.popupFavorites1.Click += new System.EventHandler(this.OnFavoritesPopupMenuClicked);
            // 
            // popupFavorites2
            // 
            this.popupFavorites2.Enabled = false;
            this.popupFavorites2.Name = "popupFavorites2";
            this.popupFavorites2.Size = new System.Drawing.Size(96, 22);
            this.popupFavorites2.Tag = "1";
            this.popupFavorites2.Text = "<2>";
            this.popupFavorites2.Click += new System.EventHandler(this.OnFavoritesPopupMenuClicked);
            // 
            // popupFavorites3
            // 
            this.popupFavorites3.Enabled = false;
            this.popupFavorites3.Name = "popupFavorites3";
            this.popupFavorites3.Size = new System.Drawing.Size(96, 22);
            this.popupFavorites3.Tag = "2";
            this.popupFavorites3.Text = "<3>";
            this.popupFavorites3.Click += new System.EventHandler(this.OnFavoritesPopupMenuClicked);
            // 
            // popupFavorites4
            // 
            this.popupFavorites4.Enabled = false;
            this.popupFavorites4.Name = "popupFavorites4";
            this.popupFavorites4.Size = new System.Drawing.Size(96, 22);
            this.popupFavorites4.Tag = "3";
            this.popupFavorites4.Text = "<4>";
            this.popupFavorites4.Click += new System.EventHandler(this.OnFavoritesPopupMenuClicked);
            // 
            // popupFavorites5
            // 
            this.popupFavorites5.Enabled = false;
            this.popupFavorites5.Name = "popupFavorites5";
            this.popupFavorites5.Size = new System.Drawing.Size(96, 22);
            this.popupFavorites5.Tag = "4";
            this.popupFavorites5.Text = "<5>";
            this.popupFavorites5.Click += new System.EventHandler(this.OnFavoritesPopupMenuClicked);
            // 
            // popupFavorites6
            // 
            this.popupFavorites6.Enabled = false;
            this.popupFavorites6.Name = "popupFavorites6";
            this.popupFavorites6.Size = new System.Drawing.Size(96, 22);
            this.popupFavorites6.Tag = "5";
            this.popupFavorites6.Text = "<6>";
            this.popupFavorites6.Click += new System.EventHandler(this.OnFavoritesPopupMenuClicked);
            // 
            // popupFavorites7
            // 
            this.popupFavorites7.Enabled = false;
            this.popupFavorites7.Name = "popupFavorites7";
            this.popupFavorites7.Size = new System.Drawing.Size(96, 22);
            this.popupFavorites7.Tag = "6";
            this.popupFavorites7.Text = "<7>";
            this.popupFavorites7.Click += new System.EventHandler(this.OnFavoritesPopupMenuClicked);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 517);
            this.Controls.Add(this.edtF2);
            this.Controls.Add(this.pnlCanvasParent);
            this.Controls.Add(this.pnlInfoBottom);
            this.Controls.Add(this.pnlInfoUp);
            this.Controls.Add(this.splitterLater);
            this.Controls.Add(this.pnlLaterProcessing);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlLeft);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmMain";
            this.Text = "Opuntia";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.pnlLeft.ResumeLayout(false);
            this.menuStripOpen.ResumeLayout(false);
            this.pnlGoldenFeatures.ResumeLayout(false);
            this.pnlGoldenFeatures.PerformLayout();
            this.pnlLeftUp.ResumeLayout(false);
            this.pnlLeftUpOPEN.ResumeLayout(false);
            this.pnlLeftUpABOUT.ResumeLayout(false);
            this.pnlInfoUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictTEMP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pict1280)).EndInit();
            this.pnlInfoBottom.ResumeLayout(false);
            this.pnlInfoBottom.PerformLayout();
            this.pnlCanvasParent.ResumeLayout(false);
            this.pnlCanvasDown.ResumeLayout(false);
            this.pnl3Down.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pict3Down)).EndInit();
            this.contextMenuStrip1280.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.pnl2Down.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pict2Down)).EndInit();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.pnl1Down.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pict1Down)).EndInit();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.pnlCanvasBetween.ResumeLayout(false);
            this.pnl3Between.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pict3Midd)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnl2Between.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pict2Midd)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnl1Between.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pict1Midd)).EndInit();
            this.contextMenuStrip1280grey.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnlCanvasUp.ResumeLayout(false);
            this.pnl3Up.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pict3Up)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnl2Up.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pict2Up)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnl1Up.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pict1Up)).EndInit();
            this.contextMenuStripFULL.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.pnlLaterProcessing.ResumeLayout(false);
            this.menuStripLater.ResumeLayout(false);
            this.pnlRightUp.ResumeLayout(false);
            this.contextMenuStripFavorites.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
