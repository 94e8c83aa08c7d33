/*
 * Builds the generator's window in code, keeps the ordered picture list with each picture's
 * rotation and caption, and shows the gallery panel chosen in the type combo while all four panels
 * stay alive. Projects are read line by line. A line whose first word is a section word goes to
 * the panel at that word's index in msSections and mPanels, and SaveProject writes the same layout
 * back. Generation hands the target folder and the list to the visible panel, then opens the index
 * page it returns. LangManager reaches the window through GetInstance, so the constructor stores
 * the instance before its first LangManager call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace OpuntiaWebGen
{
    /// <summary>
    /// Main window of the web gallery generator: the picture list, one gallery panel at a time,
    /// the language and the .opu project. The window is built in code.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Set when the window closes; the generation loops of the panels stop on it.
        /// </summary>
        public static bool mbApplClosed = false;

        /// <summary>
        /// Project lines nobody understood while loading; shown after the load.
        /// </summary>
        public static List<string> listUnsupportedOpuCommands = new List<string>();

        /// <summary>
        /// Set in the constructor; GetInstance returns null before the window is built.
        /// </summary>
        private static frmMain oFrmMain = null;

        /// <summary>
        /// Section word of each panel's project lines, in the order of mPanels and
        /// cmbGalleryType. The chosen type is saved as "Gallery-Type &lt;section word&gt;".
        /// </summary>
        private static readonly string[] msSections = { "OnePageFullSize", "OnePict1PageGallery", "ThumbsAndSeparate", "SubFolders" };
        /// <summary>
        /// Display texts, also used as GetText keys in ApplyTexts; index i names the same gallery
        /// type as msSections[i] and mPanels[i].
        /// </summary>
        private static readonly string[] msGalleryTypes = { "One page with pictures in full size", "One picture on one page", "Pages with thumbnails and one picture on one page", "Pictures by subfolders" };

        /// <summary>
        /// Created once in the constructor; the selected index of cmbGalleryType picks the visible
        /// and generating panel, while SaveProject writes all of them.
        /// </summary>
        private IWebGenPanel[] mPanels;
        /// <summary>
        /// Project given at start; empty means frmMain_Shown opens nothing.
        /// </summary>
        private string msInitFileName = "";
        /// <summary>
        /// Full path of the current project; it stays empty until a project is opened or saved, and
        /// while it is empty Save asks for a name.
        /// </summary>
        private string msProjectFileName = "";

        /// <summary>
        /// Each row's Tag is a PictureListViewItem; the row order is the picture order for saving
        /// and generating, and the list is handed by ref to the panels.
        /// </summary>
        private ListViewEx lstvFiles = new ListViewEx();
        private FlowLayoutPanel pnlTop = new FlowLayoutPanel();
        private FlowLayoutPanel pnlPicture = new FlowLayoutPanel();
        private Panel pnlGallery = new Panel();
        private TextBox edtPictureInfo = new TextBox();
        private ComboBox cmbRotate = new ComboBox();
        private ComboBox cmbGalleryType = new ComboBox();
        private ComboBox cmbLang = new ComboBox();
        private Label lblInfo = new Label();

        public static frmMain GetInstance()
        {
            return oFrmMain;
        }

        public frmMain()
        {
            // LangManager and the panels reach the window through GetInstance, so it is set first.
            oFrmMain = this;
            mbApplClosed = false;
            this.Text = "Opuntia Web generator";
            this.Size = new Size(1060, 720);

            // The flow panel places controls in the order they are added; the English texts double
            // as keys for ApplyTexts.
            AddControl(pnlTop, new Button(), "New project", btnNew_Click);
            AddControl(pnlTop, new Button(), "Open project", btnOpen_Click);
            AddControl(pnlTop, new Button(), "Save project", btnSave_Click);
            AddControl(pnlTop, new Button(), "Save project as", btnSaveAs_Click);
            AddControl(pnlTop, new Button(), "Add pictures", btnAddPictures_Click);
            AddControl(pnlTop, new Button(), "Remove pictures", btnRemovePictures_Click);
            AddControl(pnlTop, new Button(), "Generate web pages", btnGenerate_Click);
            AddControl(pnlTop, new Label(), "Gallery type", null);
            AddControl(pnlTop, cmbGalleryType, null, null);
            AddControl(pnlTop, new Label(), "Language", null);
            AddControl(pnlTop, cmbLang, null, null);
            cmbGalleryType.Width = 300;
            cmbGalleryType.Name = "cmbGalleryType";
            pnlTop.Dock = DockStyle.Top;
            pnlTop.AutoSize = true;

            lstvFiles.Name = "lstvFiles";
            lstvFiles.View = View.Details;
            lstvFiles.FullRowSelect = true;
            lstvFiles.HideSelection = false;
            lstvFiles.AllowRowReorder = true;
            lstvFiles.AllowDrop = true;
            lstvFiles.Dock = DockStyle.Fill;
            // Headers stay empty here; ApplyTexts fills them in the current language.
            lstvFiles.Columns.Add("", 180);
            lstvFiles.Columns.Add("", 50);
            lstvFiles.Columns.Add("", 150);
            lstvFiles.SelectedIndexChanged += lstvFiles_SelectedIndexChanged;

            AddControl(pnlPicture, new Label(), "Picture info text", null);
            AddControl(pnlPicture, edtPictureInfo, null, null);
            AddControl(pnlPicture, new Label(), "Rotation", null);
            AddControl(pnlPicture, cmbRotate, null, null);
            edtPictureInfo.Name = "edtPictureInfo";
            cmbRotate.Name = "cmbRotate";
            edtPictureInfo.Multiline = true;
            edtPictureInfo.Size = new Size(370, 40);
            edtPictureInfo.TextChanged += edtPictureInfo_TextChanged;
            // The four angles are kept as text; cmbRotate_SelectedIndexChanged parses the chosen
            // one back to an int.
            cmbRotate.Items.AddRange(new object[] { "0", "90", "180", "270" });
            cmbRotate.SelectedIndexChanged += cmbRotate_SelectedIndexChanged;
            pnlPicture.Dock = DockStyle.Bottom;
            pnlPicture.Height = 110;

            Panel pnlLeft = new Panel();
            pnlLeft.Dock = DockStyle.Left;
            pnlLeft.Width = 390;
            // The Fill list is added before the bottom panel because docking lays out controls
            // from the last added to the first, so pnlPicture takes its 110 pixels at the bottom
            // before the list fills the rest.
            pnlLeft.Controls.Add(lstvFiles);
            pnlLeft.Controls.Add(pnlPicture);

            pnlGallery.Dock = DockStyle.Fill;
            pnlGallery.AutoScroll = true;
            lblInfo.Dock = DockStyle.Bottom;
            lblInfo.Name = "lblInfo";
            // The same rule applies here: lblInfo, pnlTop and pnlLeft dock first, and pnlGallery,
            // added first, fills what is left.
            this.Controls.Add(pnlGallery);
            this.Controls.Add(pnlLeft);
            this.Controls.Add(pnlTop);
            this.Controls.Add(lblInfo);

            // Each panel is created and Init(-1)'ed once (ApplyTexts); only the chosen one is
            // visible, the others keep their settings for saving.
            mPanels = new IWebGenPanel[] { new UCOnePageFullSize(), new UCOnePictureOnePageGallery(), new UCThumbPagesAndOnePictureAsOnePage(), new UCSubfolders() };
            // All panels sit in pnlGallery at the same place, hidden until cmbGalleryType selects
            // one.
            foreach (IWebGenPanel oPanel in mPanels)
            {
                ((Control)oPanel).Visible = false;
                pnlGallery.Controls.Add((Control)oPanel);
            }

            // Attached before ApplyTexts changes SelectedIndex from -1 to 0, so that first call
            // makes the first panel visible.
            cmbGalleryType.SelectedIndexChanged += cmbGalleryType_SelectedIndexChanged;

            // Languages are the .lng files in ApplPath, as in the editor; the start language is
            // the system's one when such a file exists, else English.
            cmbLang.Items.AddRange(LangManager.GetInstance().GetSupportedLanguages());
            // With a German system culture the call looks for a name starting with "DE - "; if
            // none exists it returns false, and the default "EN - English" stays current for the
            // next line.
            LangManager.GetInstance().FindAndLoadLanguageFile(LangManager.GetInstance().GetCurrentLanguageTwoLetterISO());
            cmbLang.SelectedItem = LangManager.GetInstance().GetCurrentLanguageFull();
            ApplyTexts();
            // Attached only after the initial SelectedItem, so that selection does not reload the
            // language by index and run ApplyTexts a second time.
            cmbLang.SelectedIndexChanged += cmbLang_SelectedIndexChanged;

            this.Shown += frmMain_Shown;
            this.FormClosing += frmMain_FormClosing;
        }

        /// <summary>
        /// A control with a text key in Tag gets its text from LangManager in ApplyTexts.
        /// </summary>
        private void AddControl(FlowLayoutPanel pnlParent, Control oControl, string sTextKey, EventHandler onClick)
        {
            // Tag holds the key, or null for controls whose text is not translated, such as the
            // combos.
            oControl.Tag = sTextKey;
            if (sTextKey != null) oControl.Name = sTextKey;
            // The top padding lowers label text by six pixels so it sits beside the taller buttons
            // and combos.
            if (oControl is Label) { oControl.AutoSize = true; oControl.Padding = new Padding(0, 6, 0, 0); }
            if (oControl is Button) { oControl.AutoSize = true; }
            // DropDownList allows only listed items, which the int.Parse in
            // cmbRotate_SelectedIndexChanged and the index lookups rely on.
            if (oControl is ComboBox) { ((ComboBox)oControl).DropDownStyle = ComboBoxStyle.DropDownList; }
            if (onClick != null) { oControl.Click += onClick; }
            pnlParent.Controls.Add(oControl);
        }

        /// <summary>
        /// Puts every text in the loaded language. The panels are Init(-1)'ed, which also sets
        /// their defaults, then told the picture count.
        /// </summary>
        private void ApplyTexts()
        {
            foreach (Control oParent in new Control[] { pnlTop, pnlPicture })
            {
                foreach (Control oControl in oParent.Controls)
                {
                    // GetText normalises the key, so "Gallery type" is looked up as "GALLERY_TYPE"
                    // and shown unchanged when the table has no such entry.
                    if (oControl.Tag is string) { oControl.Text = LangManager.GetInstance().GetText((string)oControl.Tag); }
                }
            }

            lstvFiles.Columns[0].Text = LangManager.GetInstance().GetText("File");
            lstvFiles.Columns[1].Text = LangManager.GetInstance().GetText("Rotation");
            lstvFiles.Columns[2].Text = LangManager.GetInstance().GetText("Picture info text");

            // Items.Clear drops the selection, so the index is kept and restored; the -1 of the
            // first call becomes 0, the first gallery type.
            int iType = cmbGalleryType.SelectedIndex;
            cmbGalleryType.Items.Clear();
            foreach (string sType in msGalleryTypes)
            {
                cmbGalleryType.Items.Add(LangManager.GetInstance().GetText(sType));
            }
            cmbGalleryType.SelectedIndex = Math.Max(iType, 0);

            foreach (IWebGenPanel oPanel in mPanels)
            {
                oPanel.Init(-1);
            }
            // Init(-1) alone leaves the panels without the count; with a non-empty list it is
            // passed again here.
            UpdatePictureCount();
        }

        public string ApplPath
        {
            // The program's own folder, where LangManager looks for the .lng files.
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// Program.Main passes the .opu file here; it is opened once the window is shown.
        /// </summary>
        public void SetInitFileName(string sFileName)
        {
            msInitFileName = sFileName;
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            if (msInitFileName.Length > 0)
            {
                // Runs after the constructor, so a project given at start loads into a finished
                // window whose language and panels are already set.
                OpenProject(msInitFileName);
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btnGenerate_Click also checks this flag after generation, so no message is shown for
            // a window that is closing.
            mbApplClosed = true;
        }

        /// <summary>
        /// The status line. Generation runs on the UI thread, so the window is let repaint here.
        /// </summary>
        public void SetInfoText(string sText)
        {
            lblInfo.Text = sText;
            Application.DoEvents();
        }

        public void ShowExceptionMessage(string sText, Exception ex, bool bShowMessageBox = true)
        {
            // A null exception gives only the text; otherwise its message follows on a new line.
            string sMessage = ex == null ? sText : sText + "\r\n" + ex.Message;
            // The status label gets the message on one line, while the message box keeps the line
            // break.
            SetInfoText(sMessage.Replace("\r\n", " "));
            if (bShowMessageBox)
            {
                MessageBox.Show(sMessage, LangManager.GetInstance().GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists the ^...^ words that SubstituteMacros knows (the panels' "?" buttons).
        /// </summary>
        public void ShowMacroWordsHelp()
        {
            // The array holds pairs: each even entry is the macro text shown as it is, and the odd
            // entry after it is an English description used as a GetText key.
            string[] asWords = {
                "^DATE^  ^TIME^  ^DATETIME^", "Date and time of generating",
                "^DATELOCAL^  ^TIMELOCAL^  ^DATETIMELOCAL^", "Date and time of generating in local format",
                "^USER^", "Registered user",
                "^FILENAME^", "File name of the picture",
                "^FILENAMEEX^", "File name of the picture without extension",
                "^FILEPATH^", "Folder of the picture",
                "^FILEDATETIME^", "Date and time of the picture file",
                "^FILESIZE^  ^FILESIZEKB^  ^FILESIZEMB^", "Size of the picture file in bytes, KB, MB",
                "^EXIF^", "EXIF data of the picture",
                "^GALLERYIMAGECOUTER^", "Number of the picture in the gallery",
                "^PAGECOUNTER^", "Number of the picture on the page",
                "^INFOTEXT^", "Info text of the picture",
                "^LOADTEXTFILE^name^", "Content of the text file name in the folder of the picture" };
            StringBuilder sbHelp = new StringBuilder();
            // i steps by two over the pairs; the length is even, so i + 1 stays inside the array.
            for (int i = 0; i < asWords.Length; i += 2)
            {
                sbHelp.AppendLine(asWords[i] + "   " + LangManager.GetInstance().GetText(asWords[i + 1]));
            }
            MessageBox.Show(sbHelp.ToString(), LangManager.GetInstance().GetText("Macro words"));
        }

        private void cmbLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo holds the sorted array GetSupportedLanguages returned, in the same order,
            // so its index is valid for LoadLanguageFile(int).
            LangManager.GetInstance().LoadLanguageFile(cmbLang.SelectedIndex);
            // ApplyTexts runs even when loading failed; the texts then come from the previous
            // table or from an empty one.
            ApplyTexts();
        }

        private void cmbGalleryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the panel at the selected index becomes visible; an index of -1 hides all of
            // them.
            for (int i = 0; i < mPanels.Length; i++)
            {
                ((Control)mPanels[i]).Visible = i == cmbGalleryType.SelectedIndex;
            }
        }

        #region Pictures

        /// <summary>
        /// Adds a row with name, rotation and caption cells and returns it, so OpenProject can map
        /// a picture id to its row.
        /// </summary>
        private ListViewItem AddPicture(string sFileName)
        {
            PictureListViewItem oPicture = new PictureListViewItem();
            oPicture.sFileNameWithFullPath = sFileName;
            ListViewItem oItem = new ListViewItem(new string[] { Path.GetFileName(sFileName), "", "" });
            oItem.Tag = oPicture;
            lstvFiles.Items.Add(oItem);
            ShowPictureItem(oItem);
            return oItem;
        }

        /// <summary>
        /// Copies the item's rotation and caption into cells 1 and 2; it is called after every
        /// change to keep the row in step.
        /// </summary>
        private static void ShowPictureItem(ListViewItem oItem)
        {
            PictureListViewItem oPicture = (PictureListViewItem)oItem.Tag;
            oItem.SubItems[1].Text = oPicture.iRotateAngle.ToString();
            oItem.SubItems[2].Text = oPicture.sPictureInfoText;
        }

        /// <summary>
        /// The panels' info lines show the picture count.
        /// </summary>
        private void UpdatePictureCount()
        {
            // A count of zero or less would reset the panels to their defaults.
            if (lstvFiles.Items.Count <= 0) return;
            foreach (IWebGenPanel oPanel in mPanels)
            {
                // Every panel gets the count, not only the visible one, since each keeps its own
                // settings.
                oPanel.Init(lstvFiles.Items.Count);
            }
        }

        public void AddPictures(string[] asFileNames)
        {
            foreach (string sFileName in asFileNames)
            {
                // There is no duplicate check, so the same file added twice gives two rows.
                AddPicture(sFileName);
            }
            // The count is updated once after the whole batch, not once per picture.
            UpdatePictureCount();
        }

        private void btnAddPictures_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Multiselect = true;
                // Filter entries are description|pattern pairs: the translated "Pictures" with the
                // image extensions, then "*.*" for all files.
                dlg.Filter = LangManager.GetInstance().GetText("Pictures") + "|*.jpg;*.jpeg;*.png;*.gif;*.bmp;*.JPG;*.JPEG;*.PNG;*.GIF;*.BMP|*.*|*.*";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    AddPictures(dlg.FileNames);
                }
            }
        }

        private void btnRemovePictures_Click(object sender, EventArgs e)
        {
            // Removing item 0 until none is selected avoids changing the collection while
            // enumerating it.
            while (lstvFiles.SelectedItems.Count > 0)
            {
                lstvFiles.SelectedItems[0].Remove();
            }
            UpdatePictureCount();
        }

        private void lstvFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a single selection fills the editors; with several rows selected the editors
            // keep their text, and an edit then applies to all of them.
            if (lstvFiles.SelectedItems.Count == 1)
            {
                PictureListViewItem oPicture = (PictureListViewItem)lstvFiles.SelectedItems[0].Tag;
                // Setting the text raises edtPictureInfo_TextChanged, which writes the same text
                // back to this item.
                edtPictureInfo.Text = oPicture.sPictureInfoText;
                // IndexOf gives -1 for an angle other than 0, 90, 180 or 270, which leaves no
                // selection; cmbRotate_SelectedIndexChanged ignores that case.
                cmbRotate.SelectedIndex = cmbRotate.Items.IndexOf(oPicture.iRotateAngle.ToString());
            }
        }

        /// <summary>
        /// The caption and the rotation apply to the selected pictures.
        /// </summary>
        private void edtPictureInfo_TextChanged(object sender, EventArgs e)
        {
            // With nothing selected the loop does nothing, and the typed text is not stored.
            foreach (ListViewItem oItem in lstvFiles.SelectedItems)
            {
                ((PictureListViewItem)oItem.Tag).sPictureInfoText = edtPictureInfo.Text;
                ShowPictureItem(oItem);
            }
        }

        private void cmbRotate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbRotate.SelectedIndex < 0) return;
            foreach (ListViewItem oItem in lstvFiles.SelectedItems)
            {
                ((PictureListViewItem)oItem.Tag).iRotateAngle = int.Parse((string)cmbRotate.SelectedItem);
                ShowPictureItem(oItem);
            }
        }

        #endregion

        #region Project file

        private static int SectionIndex(string sWord)
        {
            // The match ignores case and surrounding spaces: "thumbsandseparate " gives 2, and an
            // unknown word gives -1.
            return Array.FindIndex(msSections, s => s.ToUpperInvariant() == sWord.Trim().ToUpperInvariant());
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Emptying the list and forgetting the file name makes the next Save ask for a name.
            lstvFiles.Items.Clear();
            msProjectFileName = "";
            this.Text = "Opuntia Web generator";
            // ApplyTexts calls Init(-1) on every panel, and the empty list keeps
            // UpdatePictureCount from passing a count.
            ApplyTexts();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Opuntia (*.opu)|*.opu";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    OpenProject(dlg.FileName);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (msProjectFileName.Length == 0)
            {
                btnSaveAs_Click(sender, e);
                return;
            }
            SaveProject(msProjectFileName);
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Opuntia (*.opu)|*.opu";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    SaveProject(dlg.FileName);
                }
            }
        }

        /// <summary>
        /// Reads a project written by the editor or by SaveProject: one "KEYWORD rest" a line.
        /// Picture lines go to PictureListViewItem, section lines to their panel (without the
        /// section word, end of line untrimmed), the rest is collected as unsupported.
        /// </summary>
        public void OpenProject(string sFileName)
        {
            try
            {
                // The full path gives the title an absolute name and gives picture names without a
                // path a folder to resolve against.
                sFileName = Path.GetFullPath(sFileName);
                string sFolder = Path.GetDirectoryName(sFileName);
                // Maps the id in "File-xxx <id>" lines to the row created by that id's File-Name
                // line.
                Dictionary<string, ListViewItem> dictPictures = new Dictionary<string, ListViewItem>();
                // Cleared first, so the warning after loading lists only this file's lines.
                listUnsupportedOpuCommands.Clear();
                lstvFiles.Items.Clear();
                foreach (IWebGenPanel oPanel in mPanels)
                {
                    // Called with false before any line is read, and with true after all of them.
                    oPanel.OnLoadingOpuFileEvent(sFileName, false, ref lstvFiles);
                }

                foreach (string sLine in File.ReadAllLines(sFileName, Encoding.UTF8))
                {
                    if (sLine.Trim().Length == 0) continue;
                    int iSpace = sLine.IndexOf(" ");
                    // Only the keyword is upper-cased; sRest keeps its case. "Gallery-Type
                    // SubFolders" gives the key "GALLERY-TYPE" and the rest "SubFolders".
                    string sKey = (iSpace < 0 ? sLine : sLine.Substring(0, iSpace)).ToUpperInvariant();
                    string sRest = iSpace < 0 ? "" : sLine.Substring(iSpace + 1);
                    // Picture lines: "File-xxx <id> <text>".
                    int iIdEnd = sRest.IndexOf(" ");
                    // For "File-Name 3 pic.jpg", sID is "3" and sText is "pic.jpg". A rest without
                    // a space gives the trimmed rest as id and an empty text.
                    string sID = iIdEnd < 0 ? sRest.Trim() : sRest.Substring(0, iIdEnd);
                    string sText = iIdEnd < 0 ? "" : sRest.Substring(iIdEnd + 1);
                    try
                    {
                        // Section words are checked before the switch, so they never reach its
                        // default case.
                        int iSection = SectionIndex(sKey);
                        if (iSection >= 0)
                        {
                            if (!mPanels[iSection].LoadLineFromFile(sRest)) listUnsupportedOpuCommands.Add(sLine);
                            continue;
                        }

                        switch (sKey)
                        {
                            case "REM":
                            case "VERSION":
                            case "USED-BY":
                            case "DATETIME":
                                break;
                            case "LANG":
                                // For "DE - Deutsch" only "DE" is searched. Selecting a different
                                // entry raises cmbLang_SelectedIndexChanged, which reloads the
                                // file and runs ApplyTexts; SaveProject writes Lang before any
                                // picture or panel line.
                                if (LangManager.GetInstance().FindAndLoadLanguageFile(sRest))
                                {
                                    cmbLang.SelectedItem = LangManager.GetInstance().GetCurrentLanguageFull();
                                }
                                break;
                            case "USER":
                                // The editor's SubstituteMacros shows it as ^USER^: only a user whom the
                                // editor's stored registration names and its key check accepts.
                                string sRegistration = Opuntia.frmMain.ReadFromRegisterySTRING("Registrated");
                                // A user counts as registered only when the key check passes and
                                // the registered name equals the given one; otherwise the name is
                                // cleared.
                                bool bRegistered = Opuntia.frmMain.RegistrKeyIsOK(sRegistration) && Opuntia.frmMain.RegisteredUserName(sRegistration) == sRest.Trim();
                                Opuntia.frmMain.msApplRegistredTo = bRegistered ? sRest.Trim() : "";
                                break;
                            case "GALLERY-TYPE":
                                // An unknown type word throws into the catch below, so the line is
                                // listed as unsupported and the selection stays as it was.
                                if (SectionIndex(sRest) < 0) throw new ArgumentException(sRest);
                                cmbGalleryType.SelectedIndex = SectionIndex(sRest);
                                break;
                            case "FILE-NAME":
                                // A bare name is a picture in the project's folder.
                                dictPictures[sID] = AddPicture(Path.Combine(sFolder, sText.Trim()));
                                break;
                            case "FILE-INFO":
                            case "FILE-INFOADD":
                            case "FILE-AFTER":
                            case "FILE-ROTA":
                                ((PictureListViewItem)dictPictures[sID].Tag).LoadStringFromFile(sKey, sText);
                                ShowPictureItem(dictPictures[sID]);
                                break;
                            default:
                                listUnsupportedOpuCommands.Add(sLine);
                                break;
                        }
                    }
                    catch
                    {
                        // A failure on one line only lists that line, and the rest of the file
                        // still loads.
                        listUnsupportedOpuCommands.Add(sLine);
                    }
                }

                foreach (IWebGenPanel oPanel in mPanels)
                {
                    oPanel.OnLoadingOpuFileEvent(sFileName, true, ref lstvFiles);
                }
                // Runs after OnLoadingOpuFileEvent(true), so the panels get the count of the
                // pictures just loaded.
                UpdatePictureCount();
                // An exception skips these lines, so the earlier project name and title remain.
                msProjectFileName = sFileName;
                this.Text = "Opuntia Web generator - " + sFileName;
                SetInfoText(LangManager.GetInstance().GetText("Project has been loaded") + " [" + sFileName + "]");
                if (listUnsupportedOpuCommands.Count > 0)
                {
                    MessageBox.Show(LangManager.GetInstance().GetText("Unsupported lines in the project file") + ":\r\n\r\n" + string.Join("\r\n", listUnsupportedOpuCommands), "Opuntia Web generator", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Covers failures outside the per-line catch, such as an unreadable file, after
                // the list has already been emptied.
                ShowExceptionMessage("ERROR OpenProject [" + sFileName + "]", ex);
            }
        }

        /// <summary>
        /// Writes the editor's header lines, the pictures in list order, the gallery type and the
        /// settings of every panel.
        /// </summary>
        public void SaveProject(string sFileName)
        {
            try
            {
                sFileName = Path.GetFullPath(sFileName);
                // StreamWriter writes UTF-8 by default, matching the UTF-8 read in OpenProject; an
                // existing file is overwritten.
                using (StreamWriter writer = new StreamWriter(sFileName))
                {
                    // OpenProject reads these header lines back through its REM, VERSION, LANG,
                    // USED-BY, USER and DATETIME cases.
                    writer.WriteLine("Version 1");
                    writer.WriteLine("Rem This is an Opuntia Web page generator file");
                    writer.WriteLine("Lang " + LangManager.GetInstance().GetCurrentLanguageFull());
                    writer.WriteLine("Used-By OpuntiaWebGen " + Opuntia.frmMain.msVersion);
                    // Empty when no registered user is known.
                    writer.WriteLine("User " + Opuntia.frmMain.msApplRegistredTo);
                    // This line has two spaces between date and time, and OpenProject ignores it
                    // when reading.
                    writer.WriteLine("DateTime " + DateTime.Now.ToString("yyyy-MM-dd  HH:mm:ss"));
                    writer.WriteLine("");
                    // Upper-cased, with backslashes, and handed to each picture's WriteToFile
                    // together with its number.
                    string sProjectFolder = Path.GetDirectoryName(sFileName).ToUpper().Replace("/", "\\");
                    // The number passed is i + 1, so the first picture in the list gets 1.
                    for (int i = 0; i < lstvFiles.Items.Count; i++)
                    {
                        ((PictureListViewItem)lstvFiles.Items[i].Tag).WriteToFile(writer, i + 1, sProjectFolder);
                    }
                    writer.WriteLine("");
                    // mPanels and the combo share msSections' order, so OpenProject's SectionIndex
                    // selects the same type again.
                    writer.WriteLine("Gallery-Type " + msSections[cmbGalleryType.SelectedIndex]);
                    foreach (IWebGenPanel oPanel in mPanels)
                    {
                        // Every panel saves its settings, not only the chosen one, so the other
                        // types keep theirs when the type is switched later.
                        oPanel.SaveToFile(writer);
                    }
                    // OpenProject reads this back as a REM line and ignores it.
                    writer.WriteLine("Rem EOF");
                }
                // Reached only when writing succeeded; an exception skips the name and title
                // update.
                msProjectFileName = sFileName;
                this.Text = "Opuntia Web generator - " + sFileName;
                SetInfoText(LangManager.GetInstance().GetText("Project has been saved") + " [" + sFileName + "]");
            }
            catch (Exception ex)
            {
                ShowExceptionMessage("ERROR SaveProject [" + sFileName + "]", ex);
            }
        }

        #endregion

        #region Generate

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog() != DialogResult.OK) return;
                string sIndexFile = GenerateToFolder(dlg.SelectedPath);
                // If the window closed during generation, no message is shown and no program is
                // opened.
                if (mbApplClosed) return;
                // An empty name is the panel's failure result.
                if (sIndexFile.Length == 0)
                {
                    MessageBox.Show(LangManager.GetInstance().GetText("Error happened, page has NOT been generated"), "Opuntia Web generator", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    // Opens the index page with the system's default program for its file type.
                    Opuntia.frmMain.OpenWithDefaultProgram(sIndexFile);
                }
                catch (Exception ex)
                {
                    ShowExceptionMessage(sIndexFile, ex);
                }
            }
        }

        /// <summary>
        /// The chosen panel writes its pages into sFolder; returns its index.htm or "" on failure.
        /// The buttons are off meanwhile, as the status line lets the window take clicks.
        /// </summary>
        public string GenerateToFolder(string sFolder)
        {
            // The top bar with the project and generate buttons is disabled before any DoEvents
            // call can run.
            pnlTop.Enabled = false;
            SetInfoText(LangManager.GetInstance().GetText("Generating") + " ...");
            // The generating panel is the one at the combo's index; the list is passed by ref, as
            // in the other panel calls.
            string sIndexFile = mPanels[cmbGalleryType.SelectedIndex].GenerateWebPagesToFolder(sFolder, ref lstvFiles);
            pnlTop.Enabled = true;
            return sIndexFile;
        }

        #endregion
    }
}
