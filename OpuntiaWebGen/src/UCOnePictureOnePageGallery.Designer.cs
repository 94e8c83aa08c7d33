namespace OpuntiaWebGen
{
    partial class UCOnePictureOnePageGallery
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.edtInfoAboutGeneratedMethod = new System.Windows.Forms.TextBox();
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
            this.cmbBarWithArrowsAlign = new System.Windows.Forms.ComboBox();
            this.btnColorBarWithArrows = new System.Windows.Forms.Button();
            this.lblBarWithArrowsBackColor = new System.Windows.Forms.Label();
            this.btnImageBackColorDedicated = new System.Windows.Forms.Button();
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
            this.chkEnlargeThumbsByNavigationArrows = new System.Windows.Forms.CheckBox();
            this.lblEnlargeThumbsByNavigationArrows = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblClickOnThumbActionLINKr = new System.Windows.Forms.Label();
            this.lblClickOnThumbActionLINKl = new System.Windows.Forms.Label();
            this.edtClickOnThumbActionLINK = new System.Windows.Forms.TextBox();
            this.cmbClickOnThumbAction = new System.Windows.Forms.ComboBox();
            this.lblClickOnImageOpens = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.btnActiveThumbBackColor = new System.Windows.Forms.Button();
            this.lblActiveThumbBackColor = new System.Windows.Forms.Label();
            this.btnHelpExifCode = new System.Windows.Forms.Button();
            this.btnHelpExifCodeEx = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // edtInfoAboutGeneratedMethod
            // 
            this.edtInfoAboutGeneratedMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtInfoAboutGeneratedMethod.ForeColor = System.Drawing.Color.Blue;
            this.edtInfoAboutGeneratedMethod.Location = new System.Drawing.Point(5, 3);
            this.edtInfoAboutGeneratedMethod.Name = "edtInfoAboutGeneratedMethod";
            this.edtInfoAboutGeneratedMethod.ReadOnly = true;
            this.edtInfoAboutGeneratedMethod.Size = new System.Drawing.Size(657, 20);
            this.edtInfoAboutGeneratedMethod.TabIndex = 14;
            this.edtInfoAboutGeneratedMethod.Text = "Will generate $ html files and # resized pictures";
            // 
            // cmbAlignTextEndOfPage
            // 
            this.cmbAlignTextEndOfPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlignTextEndOfPage.FormattingEnabled = true;
            this.cmbAlignTextEndOfPage.Items.AddRange(new object[] {
            "Left",
            "Center",
            "Right"});
            this.cmbAlignTextEndOfPage.Location = new System.Drawing.Point(326, 111);
            this.cmbAlignTextEndOfPage.Name = "cmbAlignTextEndOfPage";
            this.cmbAlignTextEndOfPage.Size = new System.Drawing.Size(103, 21);
            this.cmbAlignTextEndOfPage.TabIndex = 72;
            // 
            // cmbAlignTextUnderHead
            // 
            this.cmbAlignTextUnderHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlignTextUnderHead.FormattingEnabled = true;
            this.cmbAlignTextUnderHead.Items.AddRange(new object[] {
            "Left",
            "Center",
            "Right"});
            this.cmbAlignTextUnderHead.Location = new System.Drawing.Point(326, 85);
            this.cmbAlignTextUnderHead.Name = "cmbAlignTextUnderHead";
            this.cmbAlignTextUnderHead.Size = new System.Drawing.Size(103, 21);
            this.cmbAlignTextUnderHead.TabIndex = 71;
            // 
            // cmbAlignTextHead
            // 
            this.cmbAlignTextHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlignTextHead.FormattingEnabled = true;
            this.cmbAlignTextHead.Items.AddRange(new object[] {
            "Left",
            "Center",
            "Right"});
            this.cmbAlignTextHead.Location = new System.Drawing.Point(326, 59);
            this.cmbAlignTextHead.Name = "cmbAlignTextHead";
            this.cmbAlignTextHead.Size = new System.Drawing.Size(103, 21);
            this.cmbAlignTextHead.TabIndex = 70;
            // 
            // btnColorTextEndOfPage
            // 
            this.btnColorTextEndOfPage.BackColor = System.Drawing.Color.Black;
            this.btnColorTextEndOfPage.Location = new System.Drawing.Point(306, 109);
            this.btnColorTextEndOfPage.Name = "btnColorTextEndOfPage";
            this.btnColorTextEndOfPage.Size = new System.Drawing.Size(17, 23);
            this.btnColorTextEndOfPage.TabIndex = 69;
            this.btnColorTextEndOfPage.UseVisualStyleBackColor = false;
            this.btnColorTextEndOfPage.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // edtTextEndOfPage
            // 
            this.edtTextEndOfPage.Location = new System.Drawing.Point(435, 111);
            this.edtTextEndOfPage.Name = "edtTextEndOfPage";
            this.edtTextEndOfPage.Size = new System.Drawing.Size(227, 20);
            this.edtTextEndOfPage.TabIndex = 68;
            this.edtTextEndOfPage.Text = "<br /><br />Foto <i>Jana <b>KOVAR</b></i> - ^DATE^ ^TIME^";
            // 
            // lblTextEndOfPage
            // 
            this.lblTextEndOfPage.AutoSize = true;
            this.lblTextEndOfPage.Location = new System.Drawing.Point(3, 114);
            this.lblTextEndOfPage.Name = "lblTextEndOfPage";
            this.lblTextEndOfPage.Size = new System.Drawing.Size(118, 13);
            this.lblTextEndOfPage.TabIndex = 67;
            this.lblTextEndOfPage.Text = "Text at the end of page";
            // 
            // btnColorTextUnderHead
            // 
            this.btnColorTextUnderHead.BackColor = System.Drawing.Color.Black;
            this.btnColorTextUnderHead.Location = new System.Drawing.Point(306, 83);
            this.btnColorTextUnderHead.Name = "btnColorTextUnderHead";
            this.btnColorTextUnderHead.Size = new System.Drawing.Size(17, 23);
            this.btnColorTextUnderHead.TabIndex = 66;
            this.btnColorTextUnderHead.UseVisualStyleBackColor = false;
            this.btnColorTextUnderHead.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // btnColorPageHeadText
            // 
            this.btnColorPageHeadText.BackColor = System.Drawing.Color.Blue;
            this.btnColorPageHeadText.Location = new System.Drawing.Point(306, 57);
            this.btnColorPageHeadText.Name = "btnColorPageHeadText";
            this.btnColorPageHeadText.Size = new System.Drawing.Size(17, 23);
            this.btnColorPageHeadText.TabIndex = 65;
            this.btnColorPageHeadText.UseVisualStyleBackColor = false;
            this.btnColorPageHeadText.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // edtTextUnderHead
            // 
            this.edtTextUnderHead.Location = new System.Drawing.Point(435, 85);
            this.edtTextUnderHead.Name = "edtTextUnderHead";
            this.edtTextUnderHead.Size = new System.Drawing.Size(227, 20);
            this.edtTextUnderHead.TabIndex = 64;
            // 
            // lblTextUnderHead
            // 
            this.lblTextUnderHead.AutoSize = true;
            this.lblTextUnderHead.Location = new System.Drawing.Point(3, 88);
            this.lblTextUnderHead.Name = "lblTextUnderHead";
            this.lblTextUnderHead.Size = new System.Drawing.Size(87, 13);
            this.lblTextUnderHead.TabIndex = 63;
            this.lblTextUnderHead.Text = "Note under head";
            // 
            // edtPageHeadText
            // 
            this.edtPageHeadText.Location = new System.Drawing.Point(435, 59);
            this.edtPageHeadText.Name = "edtPageHeadText";
            this.edtPageHeadText.Size = new System.Drawing.Size(227, 20);
            this.edtPageHeadText.TabIndex = 62;
            // 
            // lblPageHeadText
            // 
            this.lblPageHeadText.AutoSize = true;
            this.lblPageHeadText.Location = new System.Drawing.Point(3, 62);
            this.lblPageHeadText.Name = "lblPageHeadText";
            this.lblPageHeadText.Size = new System.Drawing.Size(79, 13);
            this.lblPageHeadText.TabIndex = 61;
            this.lblPageHeadText.Text = "Page head text";
            // 
            // btnPageBackColor
            // 
            this.btnPageBackColor.BackColor = System.Drawing.Color.White;
            this.btnPageBackColor.Location = new System.Drawing.Point(306, 30);
            this.btnPageBackColor.Name = "btnPageBackColor";
            this.btnPageBackColor.Size = new System.Drawing.Size(17, 23);
            this.btnPageBackColor.TabIndex = 60;
            this.btnPageBackColor.UseVisualStyleBackColor = false;
            this.btnPageBackColor.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // lblPageBackColor
            // 
            this.lblPageBackColor.AutoSize = true;
            this.lblPageBackColor.Location = new System.Drawing.Point(3, 37);
            this.lblPageBackColor.Name = "lblPageBackColor";
            this.lblPageBackColor.Size = new System.Drawing.Size(118, 13);
            this.lblPageBackColor.TabIndex = 59;
            this.lblPageBackColor.Text = "Page background color";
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
            this.cmbBarWithArrowsAlign.Location = new System.Drawing.Point(326, 159);
            this.cmbBarWithArrowsAlign.Name = "cmbBarWithArrowsAlign";
            this.cmbBarWithArrowsAlign.Size = new System.Drawing.Size(336, 21);
            this.cmbBarWithArrowsAlign.TabIndex = 75;
            // 
            // btnColorBarWithArrows
            // 
            this.btnColorBarWithArrows.BackColor = System.Drawing.Color.Gray;
            this.btnColorBarWithArrows.Location = new System.Drawing.Point(306, 157);
            this.btnColorBarWithArrows.Name = "btnColorBarWithArrows";
            this.btnColorBarWithArrows.Size = new System.Drawing.Size(17, 23);
            this.btnColorBarWithArrows.TabIndex = 74;
            this.btnColorBarWithArrows.UseVisualStyleBackColor = false;
            this.btnColorBarWithArrows.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // lblBarWithArrowsBackColor
            // 
            this.lblBarWithArrowsBackColor.AutoSize = true;
            this.lblBarWithArrowsBackColor.Location = new System.Drawing.Point(3, 164);
            this.lblBarWithArrowsBackColor.Name = "lblBarWithArrowsBackColor";
            this.lblBarWithArrowsBackColor.Size = new System.Drawing.Size(202, 13);
            this.lblBarWithArrowsBackColor.TabIndex = 73;
            this.lblBarWithArrowsBackColor.Text = "Background color of box with <<, <. >, >>";
            // 
            // btnImageBackColorDedicated
            // 
            this.btnImageBackColorDedicated.BackColor = System.Drawing.Color.Black;
            this.btnImageBackColorDedicated.Location = new System.Drawing.Point(283, 210);
            this.btnImageBackColorDedicated.Name = "btnImageBackColorDedicated";
            this.btnImageBackColorDedicated.Size = new System.Drawing.Size(17, 72);
            this.btnImageBackColorDedicated.TabIndex = 100;
            this.btnImageBackColorDedicated.UseVisualStyleBackColor = false;
            this.btnImageBackColorDedicated.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // chkWritePictureInfoText
            // 
            this.chkWritePictureInfoText.AutoSize = true;
            this.chkWritePictureInfoText.Location = new System.Drawing.Point(326, 291);
            this.chkWritePictureInfoText.Name = "chkWritePictureInfoText";
            this.chkWritePictureInfoText.Size = new System.Drawing.Size(15, 14);
            this.chkWritePictureInfoText.TabIndex = 99;
            this.chkWritePictureInfoText.UseVisualStyleBackColor = true;
            this.chkWritePictureInfoText.CheckedChanged += new System.EventHandler(this.chkWritePictureInfoText_CheckedChanged);
            // 
            // edtSubstituteInfoText
            // 
            this.edtSubstituteInfoText.Enabled = false;
            this.edtSubstituteInfoText.Location = new System.Drawing.Point(347, 288);
            this.edtSubstituteInfoText.Name = "edtSubstituteInfoText";
            this.edtSubstituteInfoText.Size = new System.Drawing.Size(296, 20);
            this.edtSubstituteInfoText.TabIndex = 98;
            this.edtSubstituteInfoText.Text = "To be undated by professional HTML editor";
            // 
            // lblSubstituteInfoText
            // 
            this.lblSubstituteInfoText.Location = new System.Drawing.Point(6, 291);
            this.lblSubstituteInfoText.Name = "lblSubstituteInfoText";
            this.lblSubstituteInfoText.Size = new System.Drawing.Size(317, 18);
            this.lblSubstituteInfoText.TabIndex = 97;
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
            "Thumbnails only",
            "Thumbnails, and File name bellow Thumbnails",
            "Thumbnails, and EXIF bellow Thumbnails",
            "Thumbnails, and File name and EXIF bellow Thumbnails",
            "Thumbnails, and Info text of each picture bellow Thumbnails",
            "File name, and Thumbnails bellow File name",
            "EXIF, and Thumbnails under EXIF",
            "File name and EXIF, and Thumbnails under FN and EXIF",
            "Info text of each picture, and Thumbnails under Info text",
            "File name, and Info text of each picture under the FN",
            "EXIF, and Info text of each picture under the EXIF",
            "File name and EXIF, and Info text of each picture under"});
            this.cmbBoxUnderPictureContains.Location = new System.Drawing.Point(326, 261);
            this.cmbBoxUnderPictureContains.Name = "cmbBoxUnderPictureContains";
            this.cmbBoxUnderPictureContains.Size = new System.Drawing.Size(336, 21);
            this.cmbBoxUnderPictureContains.TabIndex = 96;
            // 
            // btnBoxUnderPictureColor
            // 
            this.btnBoxUnderPictureColor.BackColor = System.Drawing.Color.Yellow;
            this.btnBoxUnderPictureColor.Location = new System.Drawing.Point(306, 259);
            this.btnBoxUnderPictureColor.Name = "btnBoxUnderPictureColor";
            this.btnBoxUnderPictureColor.Size = new System.Drawing.Size(17, 23);
            this.btnBoxUnderPictureColor.TabIndex = 95;
            this.btnBoxUnderPictureColor.UseVisualStyleBackColor = false;
            this.btnBoxUnderPictureColor.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // lblBoxUnderPicture
            // 
            this.lblBoxUnderPicture.AutoSize = true;
            this.lblBoxUnderPicture.Location = new System.Drawing.Point(3, 264);
            this.lblBoxUnderPicture.Name = "lblBoxUnderPicture";
            this.lblBoxUnderPicture.Size = new System.Drawing.Size(141, 13);
            this.lblBoxUnderPicture.TabIndex = 94;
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
            "Thumbnails only",
            "Thumbnails, and File name bellow Thumbnails",
            "Thumbnails, and EXIF bellow Thumbnails",
            "Thumbnails, and File name and EXIF bellow Thumbnails",
            "Thumbnails, and Info text of each picture bellow Thumbnails",
            "File name, and Thumbnails bellow File name",
            "EXIF, and Thumbnails under EXIF",
            "File name and EXIF, and Thumbnails under FN and EXIF",
            "Info text of each picture, and Thumbnails under Info text",
            "File name, and Info text of each picture under the FN",
            "EXIF, and Info text of each picture under the EXIF",
            "File name and EXIF, and Info text of each picture under"});
            this.cmbBoxAbovePictureContains.Location = new System.Drawing.Point(326, 236);
            this.cmbBoxAbovePictureContains.Name = "cmbBoxAbovePictureContains";
            this.cmbBoxAbovePictureContains.Size = new System.Drawing.Size(336, 21);
            this.cmbBoxAbovePictureContains.TabIndex = 93;
            // 
            // btnBoxAbovePictureColor
            // 
            this.btnBoxAbovePictureColor.BackColor = System.Drawing.Color.Yellow;
            this.btnBoxAbovePictureColor.Location = new System.Drawing.Point(306, 234);
            this.btnBoxAbovePictureColor.Name = "btnBoxAbovePictureColor";
            this.btnBoxAbovePictureColor.Size = new System.Drawing.Size(17, 23);
            this.btnBoxAbovePictureColor.TabIndex = 92;
            this.btnBoxAbovePictureColor.UseVisualStyleBackColor = false;
            this.btnBoxAbovePictureColor.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // lblBoxAbovePicture
            // 
            this.lblBoxAbovePicture.AutoSize = true;
            this.lblBoxAbovePicture.Location = new System.Drawing.Point(3, 239);
            this.lblBoxAbovePicture.Name = "lblBoxAbovePicture";
            this.lblBoxAbovePicture.Size = new System.Drawing.Size(144, 13);
            this.lblBoxAbovePicture.TabIndex = 91;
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
            this.cmbImageSize.Location = new System.Drawing.Point(326, 212);
            this.cmbImageSize.Name = "cmbImageSize";
            this.cmbImageSize.Size = new System.Drawing.Size(103, 21);
            this.cmbImageSize.TabIndex = 90;
            // 
            // lblImageSize
            // 
            this.lblImageSize.AutoSize = true;
            this.lblImageSize.Location = new System.Drawing.Point(3, 215);
            this.lblImageSize.Name = "lblImageSize";
            this.lblImageSize.Size = new System.Drawing.Size(192, 13);
            this.lblImageSize.TabIndex = 89;
            this.lblImageSize.Text = "Image size - longer picture side in pixels";
            // 
            // chkEnlargeThumbsByNavigationArrows
            // 
            this.chkEnlargeThumbsByNavigationArrows.AutoSize = true;
            this.chkEnlargeThumbsByNavigationArrows.Checked = true;
            this.chkEnlargeThumbsByNavigationArrows.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnlargeThumbsByNavigationArrows.Location = new System.Drawing.Point(326, 323);
            this.chkEnlargeThumbsByNavigationArrows.Name = "chkEnlargeThumbsByNavigationArrows";
            this.chkEnlargeThumbsByNavigationArrows.Size = new System.Drawing.Size(15, 14);
            this.chkEnlargeThumbsByNavigationArrows.TabIndex = 101;
            this.chkEnlargeThumbsByNavigationArrows.UseVisualStyleBackColor = true;
            // 
            // lblEnlargeThumbsByNavigationArrows
            // 
            this.lblEnlargeThumbsByNavigationArrows.AutoSize = true;
            this.lblEnlargeThumbsByNavigationArrows.Location = new System.Drawing.Point(3, 323);
            this.lblEnlargeThumbsByNavigationArrows.Name = "lblEnlargeThumbsByNavigationArrows";
            this.lblEnlargeThumbsByNavigationArrows.Size = new System.Drawing.Size(277, 13);
            this.lblEnlargeThumbsByNavigationArrows.TabIndex = 102;
            this.lblEnlargeThumbsByNavigationArrows.Text = "Navigation arrows <,> on left and right side of Thumbnails";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.RoyalBlue;
            this.panel2.Location = new System.Drawing.Point(13, 381);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(635, 5);
            this.panel2.TabIndex = 108;
            // 
            // lblClickOnThumbActionLINKr
            // 
            this.lblClickOnThumbActionLINKr.AutoSize = true;
            this.lblClickOnThumbActionLINKr.Location = new System.Drawing.Point(625, 425);
            this.lblClickOnThumbActionLINKr.Name = "lblClickOnThumbActionLINKr";
            this.lblClickOnThumbActionLINKr.Size = new System.Drawing.Size(18, 13);
            this.lblClickOnThumbActionLINKr.TabIndex = 107;
            this.lblClickOnThumbActionLINKr.Text = "\">";
            // 
            // lblClickOnThumbActionLINKl
            // 
            this.lblClickOnThumbActionLINKl.Enabled = false;
            this.lblClickOnThumbActionLINKl.Location = new System.Drawing.Point(265, 426);
            this.lblClickOnThumbActionLINKl.Name = "lblClickOnThumbActionLINKl";
            this.lblClickOnThumbActionLINKl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblClickOnThumbActionLINKl.Size = new System.Drawing.Size(100, 16);
            this.lblClickOnThumbActionLINKl.TabIndex = 106;
            this.lblClickOnThumbActionLINKl.Text = "<a href=\"";
            this.lblClickOnThumbActionLINKl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edtClickOnThumbActionLINK
            // 
            this.edtClickOnThumbActionLINK.Enabled = false;
            this.edtClickOnThumbActionLINK.Location = new System.Drawing.Point(366, 422);
            this.edtClickOnThumbActionLINK.Name = "edtClickOnThumbActionLINK";
            this.edtClickOnThumbActionLINK.Size = new System.Drawing.Size(256, 20);
            this.edtClickOnThumbActionLINK.TabIndex = 105;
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
            this.cmbClickOnThumbAction.Location = new System.Drawing.Point(313, 395);
            this.cmbClickOnThumbAction.Name = "cmbClickOnThumbAction";
            this.cmbClickOnThumbAction.Size = new System.Drawing.Size(349, 21);
            this.cmbClickOnThumbAction.TabIndex = 104;
            this.cmbClickOnThumbAction.SelectedIndexChanged += new System.EventHandler(this.cmbClickOnThumbAction_SelectedIndexChanged);
            // 
            // lblClickOnImageOpens
            // 
            this.lblClickOnImageOpens.AutoSize = true;
            this.lblClickOnImageOpens.Location = new System.Drawing.Point(8, 399);
            this.lblClickOnImageOpens.Name = "lblClickOnImageOpens";
            this.lblClickOnImageOpens.Size = new System.Drawing.Size(127, 13);
            this.lblClickOnImageOpens.TabIndex = 103;
            this.lblClickOnImageOpens.Text = "Mouse click on image will";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.RoyalBlue;
            this.panel1.Location = new System.Drawing.Point(18, 192);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(635, 5);
            this.panel1.TabIndex = 109;
            // 
            // btnActiveThumbBackColor
            // 
            this.btnActiveThumbBackColor.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnActiveThumbBackColor.Location = new System.Drawing.Point(306, 348);
            this.btnActiveThumbBackColor.Name = "btnActiveThumbBackColor";
            this.btnActiveThumbBackColor.Size = new System.Drawing.Size(17, 23);
            this.btnActiveThumbBackColor.TabIndex = 111;
            this.btnActiveThumbBackColor.UseVisualStyleBackColor = false;
            this.btnActiveThumbBackColor.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // lblActiveThumbBackColor
            // 
            this.lblActiveThumbBackColor.AutoSize = true;
            this.lblActiveThumbBackColor.Location = new System.Drawing.Point(3, 355);
            this.lblActiveThumbBackColor.Name = "lblActiveThumbBackColor";
            this.lblActiveThumbBackColor.Size = new System.Drawing.Size(183, 13);
            this.lblActiveThumbBackColor.TabIndex = 110;
            this.lblActiveThumbBackColor.Text = "Background color of active thumbnail";
            // 
            // btnHelpExifCode
            // 
            this.btnHelpExifCode.Location = new System.Drawing.Point(644, 421);
            this.btnHelpExifCode.Name = "btnHelpExifCode";
            this.btnHelpExifCode.Size = new System.Drawing.Size(18, 23);
            this.btnHelpExifCode.TabIndex = 112;
            this.btnHelpExifCode.Text = "?";
            this.btnHelpExifCode.UseVisualStyleBackColor = true;
            this.btnHelpExifCode.Click += new System.EventHandler(this.BtnHelpExifCode_Click);
            // 
            // btnHelpExifCodeEx
            // 
            this.btnHelpExifCodeEx.Location = new System.Drawing.Point(644, 286);
            this.btnHelpExifCodeEx.Name = "btnHelpExifCodeEx";
            this.btnHelpExifCodeEx.Size = new System.Drawing.Size(18, 23);
            this.btnHelpExifCodeEx.TabIndex = 113;
            this.btnHelpExifCodeEx.Text = "?";
            this.btnHelpExifCodeEx.UseVisualStyleBackColor = true;
            this.btnHelpExifCodeEx.Click += new System.EventHandler(this.BtnHelpExifCode_Click);
            // 
            // UCOnePictureOnePageGallery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.Controls.Add(this.btnHelpExifCodeEx);
            this.Controls.Add(this.btnHelpExifCode);
            this.Controls.Add(this.btnActiveThumbBackColor);
            this.Controls.Add(this.lblActiveThumbBackColor);
            this.Controls.Add(this.chkEnlargeThumbsByNavigationArrows);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblClickOnThumbActionLINKr);
            this.Controls.Add(this.lblClickOnThumbActionLINKl);
            this.Controls.Add(this.edtClickOnThumbActionLINK);
            this.Controls.Add(this.cmbClickOnThumbAction);
            this.Controls.Add(this.lblClickOnImageOpens);
            this.Controls.Add(this.lblEnlargeThumbsByNavigationArrows);
            this.Controls.Add(this.btnImageBackColorDedicated);
            this.Controls.Add(this.chkWritePictureInfoText);
            this.Controls.Add(this.edtSubstituteInfoText);
            this.Controls.Add(this.lblSubstituteInfoText);
            this.Controls.Add(this.cmbBoxUnderPictureContains);
            this.Controls.Add(this.btnBoxUnderPictureColor);
            this.Controls.Add(this.lblBoxUnderPicture);
            this.Controls.Add(this.cmbBoxAbovePictureContains);
            this.Controls.Add(this.btnBoxAbovePictureColor);
            this.Controls.Add(this.lblBoxAbovePicture);
            this.Controls.Add(this.cmbImageSize);
            this.Controls.Add(this.lblImageSize);
            this.Controls.Add(this.cmbBarWithArrowsAlign);
            this.Controls.Add(this.btnColorBarWithArrows);
            this.Controls.Add(this.lblBarWithArrowsBackColor);
            this.Controls.Add(this.cmbAlignTextEndOfPage);
            this.Controls.Add(this.cmbAlignTextUnderHead);
            this.Controls.Add(this.cmbAlignTextHead);
            this.Controls.Add(this.btnColorTextEndOfPage);
            this.Controls.Add(this.edtTextEndOfPage);
            this.Controls.Add(this.lblTextEndOfPage);
            this.Controls.Add(this.btnColorTextUnderHead);
            this.Controls.Add(this.btnColorPageHeadText);
            this.Controls.Add(this.edtTextUnderHead);
            this.Controls.Add(this.lblTextUnderHead);
            this.Controls.Add(this.edtPageHeadText);
            this.Controls.Add(this.lblPageHeadText);
            this.Controls.Add(this.btnPageBackColor);
            this.Controls.Add(this.lblPageBackColor);
            this.Controls.Add(this.edtInfoAboutGeneratedMethod);
            this.Name = "UCOnePictureOnePageGallery";
            this.Size = new System.Drawing.Size(665, 458);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox edtInfoAboutGeneratedMethod;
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
        private System.Windows.Forms.ComboBox cmbBarWithArrowsAlign;
        private System.Windows.Forms.Button btnColorBarWithArrows;
        private System.Windows.Forms.Label lblBarWithArrowsBackColor;
        private System.Windows.Forms.Button btnImageBackColorDedicated;
        private System.Windows.Forms.CheckBox chkWritePictureInfoText;
        private System.Windows.Forms.TextBox edtSubstituteInfoText;
        private System.Windows.Forms.Label lblSubstituteInfoText;
        private System.Windows.Forms.ComboBox cmbBoxUnderPictureContains;
        private System.Windows.Forms.Button btnBoxUnderPictureColor;
        private System.Windows.Forms.Label lblBoxUnderPicture;
        private System.Windows.Forms.ComboBox cmbBoxAbovePictureContains;
        private System.Windows.Forms.Button btnBoxAbovePictureColor;
        private System.Windows.Forms.Label lblBoxAbovePicture;
        private System.Windows.Forms.ComboBox cmbImageSize;
        private System.Windows.Forms.Label lblImageSize;
        private System.Windows.Forms.CheckBox chkEnlargeThumbsByNavigationArrows;
        private System.Windows.Forms.Label lblEnlargeThumbsByNavigationArrows;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblClickOnThumbActionLINKr;
        private System.Windows.Forms.Label lblClickOnThumbActionLINKl;
        private System.Windows.Forms.TextBox edtClickOnThumbActionLINK;
        private System.Windows.Forms.ComboBox cmbClickOnThumbAction;
        private System.Windows.Forms.Label lblClickOnImageOpens;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Button btnActiveThumbBackColor;
        private System.Windows.Forms.Label lblActiveThumbBackColor;
        private System.Windows.Forms.Button btnHelpExifCode;
        private System.Windows.Forms.Button btnHelpExifCodeEx;
    }
}
