using System;
using System.Collections.Generic;

namespace OpuntiaWebGen {
    partial class UCOnePageFullSize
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
            this.lblPageBackColor = new System.Windows.Forms.Label();
            this.btnPageBackColor = new System.Windows.Forms.Button();
            this.lblPageHeadText = new System.Windows.Forms.Label();
            this.edtPageHeadText = new System.Windows.Forms.TextBox();
            this.edtTextUnderHead = new System.Windows.Forms.TextBox();
            this.lblTextUnderHead = new System.Windows.Forms.Label();
            this.btnColorPageHeadText = new System.Windows.Forms.Button();
            this.btnColorTextUnderHead = new System.Windows.Forms.Button();
            this.btnColorTextEndOfPage = new System.Windows.Forms.Button();
            this.edtTextEndOfPage = new System.Windows.Forms.TextBox();
            this.lblTextEndOfPage = new System.Windows.Forms.Label();
            this.edtInfoAboutGeneratedMethod = new System.Windows.Forms.TextBox();
            this.lblWriteExifUnderEachPicture = new System.Windows.Forms.Label();
            this.chkWriteExifUnderEachPicture = new System.Windows.Forms.CheckBox();
            this.chkHorizontalLineUnderEachPicture = new System.Windows.Forms.CheckBox();
            this.lblHorizontalLineUnderEachPicture = new System.Windows.Forms.Label();
            this.chkWritePictureInfoText = new System.Windows.Forms.CheckBox();
            this.lblWritePictureInfoText = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.lblViewPictureSize = new System.Windows.Forms.Label();
            this.cmbViewPictureSize = new System.Windows.Forms.ComboBox();
            this.lblViewPictureSizeHINT = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPageBackColor
            // 
            this.lblPageBackColor.AutoSize = true;
            this.lblPageBackColor.Location = new System.Drawing.Point(3, 38);
            this.lblPageBackColor.Name = "lblPageBackColor";
            this.lblPageBackColor.Size = new System.Drawing.Size(118, 13);
            this.lblPageBackColor.TabIndex = 1;
            this.lblPageBackColor.Text = "Page background color";
            // 
            // btnPageBackColor
            // 
            this.btnPageBackColor.BackColor = System.Drawing.Color.White;
            this.btnPageBackColor.Location = new System.Drawing.Point(292, 33);
            this.btnPageBackColor.Name = "btnPageBackColor";
            this.btnPageBackColor.Size = new System.Drawing.Size(17, 23);
            this.btnPageBackColor.TabIndex = 2;
            this.btnPageBackColor.UseVisualStyleBackColor = false;
            this.btnPageBackColor.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // lblPageHeadText
            // 
            this.lblPageHeadText.AutoSize = true;
            this.lblPageHeadText.Location = new System.Drawing.Point(3, 65);
            this.lblPageHeadText.Name = "lblPageHeadText";
            this.lblPageHeadText.Size = new System.Drawing.Size(79, 13);
            this.lblPageHeadText.TabIndex = 3;
            this.lblPageHeadText.Text = "Page head text";
            // 
            // edtPageHeadText
            // 
            this.edtPageHeadText.Location = new System.Drawing.Point(312, 62);
            this.edtPageHeadText.Name = "edtPageHeadText";
            this.edtPageHeadText.Size = new System.Drawing.Size(315, 20);
            this.edtPageHeadText.TabIndex = 4;
            // 
            // edtTextUnderHead
            // 
            this.edtTextUnderHead.Location = new System.Drawing.Point(312, 88);
            this.edtTextUnderHead.Name = "edtTextUnderHead";
            this.edtTextUnderHead.Size = new System.Drawing.Size(315, 20);
            this.edtTextUnderHead.TabIndex = 6;
            // 
            // lblTextUnderHead
            // 
            this.lblTextUnderHead.AutoSize = true;
            this.lblTextUnderHead.Location = new System.Drawing.Point(3, 91);
            this.lblTextUnderHead.Name = "lblTextUnderHead";
            this.lblTextUnderHead.Size = new System.Drawing.Size(87, 13);
            this.lblTextUnderHead.TabIndex = 5;
            this.lblTextUnderHead.Text = "Note under head";
            // 
            // btnColorPageHeadText
            // 
            this.btnColorPageHeadText.BackColor = System.Drawing.Color.Blue;
            this.btnColorPageHeadText.Location = new System.Drawing.Point(292, 60);
            this.btnColorPageHeadText.Name = "btnColorPageHeadText";
            this.btnColorPageHeadText.Size = new System.Drawing.Size(17, 23);
            this.btnColorPageHeadText.TabIndex = 7;
            this.btnColorPageHeadText.UseVisualStyleBackColor = false;
            this.btnColorPageHeadText.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // btnColorTextUnderHead
            // 
            this.btnColorTextUnderHead.BackColor = System.Drawing.Color.Black;
            this.btnColorTextUnderHead.Location = new System.Drawing.Point(292, 86);
            this.btnColorTextUnderHead.Name = "btnColorTextUnderHead";
            this.btnColorTextUnderHead.Size = new System.Drawing.Size(17, 23);
            this.btnColorTextUnderHead.TabIndex = 8;
            this.btnColorTextUnderHead.UseVisualStyleBackColor = false;
            this.btnColorTextUnderHead.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // btnColorTextEndOfPage
            // 
            this.btnColorTextEndOfPage.BackColor = System.Drawing.Color.Black;
            this.btnColorTextEndOfPage.Location = new System.Drawing.Point(292, 112);
            this.btnColorTextEndOfPage.Name = "btnColorTextEndOfPage";
            this.btnColorTextEndOfPage.Size = new System.Drawing.Size(17, 23);
            this.btnColorTextEndOfPage.TabIndex = 11;
            this.btnColorTextEndOfPage.UseVisualStyleBackColor = false;
            this.btnColorTextEndOfPage.Click += new System.EventHandler(this.OnColorBottonPressed);
            // 
            // edtTextEndOfPage
            // 
            this.edtTextEndOfPage.Location = new System.Drawing.Point(312, 114);
            this.edtTextEndOfPage.Name = "edtTextEndOfPage";
            this.edtTextEndOfPage.Size = new System.Drawing.Size(315, 20);
            this.edtTextEndOfPage.TabIndex = 10;
            // 
            // lblTextEndOfPage
            // 
            this.lblTextEndOfPage.AutoSize = true;
            this.lblTextEndOfPage.Location = new System.Drawing.Point(3, 117);
            this.lblTextEndOfPage.Name = "lblTextEndOfPage";
            this.lblTextEndOfPage.Size = new System.Drawing.Size(118, 13);
            this.lblTextEndOfPage.TabIndex = 9;
            this.lblTextEndOfPage.Text = "Text at the end of page";
            // 
            // edtInfoAboutGeneratedMethod
            // 
            this.edtInfoAboutGeneratedMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edtInfoAboutGeneratedMethod.ForeColor = System.Drawing.Color.Blue;
            this.edtInfoAboutGeneratedMethod.Location = new System.Drawing.Point(5, 3);
            this.edtInfoAboutGeneratedMethod.Name = "edtInfoAboutGeneratedMethod";
            this.edtInfoAboutGeneratedMethod.ReadOnly = true;
            this.edtInfoAboutGeneratedMethod.Size = new System.Drawing.Size(622, 20);
            this.edtInfoAboutGeneratedMethod.TabIndex = 12;
            this.edtInfoAboutGeneratedMethod.Text = "Will generate 1 html file and 169 pictures in original size";
            // 
            // lblWriteExifUnderEachPicture
            // 
            this.lblWriteExifUnderEachPicture.AutoSize = true;
            this.lblWriteExifUnderEachPicture.Location = new System.Drawing.Point(3, 143);
            this.lblWriteExifUnderEachPicture.Name = "lblWriteExifUnderEachPicture";
            this.lblWriteExifUnderEachPicture.Size = new System.Drawing.Size(152, 13);
            this.lblWriteExifUnderEachPicture.TabIndex = 13;
            this.lblWriteExifUnderEachPicture.Text = "Write EXIF data under pictures";
            // 
            // chkWriteExifUnderEachPicture
            // 
            this.chkWriteExifUnderEachPicture.AutoSize = true;
            this.chkWriteExifUnderEachPicture.Checked = true;
            this.chkWriteExifUnderEachPicture.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWriteExifUnderEachPicture.Location = new System.Drawing.Point(294, 143);
            this.chkWriteExifUnderEachPicture.Name = "chkWriteExifUnderEachPicture";
            this.chkWriteExifUnderEachPicture.Size = new System.Drawing.Size(15, 14);
            this.chkWriteExifUnderEachPicture.TabIndex = 14;
            this.chkWriteExifUnderEachPicture.UseVisualStyleBackColor = true;
            // 
            // chkHorizontalLineUnderEachPicture
            // 
            this.chkHorizontalLineUnderEachPicture.AutoSize = true;
            this.chkHorizontalLineUnderEachPicture.Checked = true;
            this.chkHorizontalLineUnderEachPicture.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHorizontalLineUnderEachPicture.Location = new System.Drawing.Point(294, 194);
            this.chkHorizontalLineUnderEachPicture.Name = "chkHorizontalLineUnderEachPicture";
            this.chkHorizontalLineUnderEachPicture.Size = new System.Drawing.Size(15, 14);
            this.chkHorizontalLineUnderEachPicture.TabIndex = 16;
            this.chkHorizontalLineUnderEachPicture.UseVisualStyleBackColor = true;
            // 
            // lblHorizontalLineUnderEachPicture
            // 
            this.lblHorizontalLineUnderEachPicture.AutoSize = true;
            this.lblHorizontalLineUnderEachPicture.Location = new System.Drawing.Point(3, 194);
            this.lblHorizontalLineUnderEachPicture.Name = "lblHorizontalLineUnderEachPicture";
            this.lblHorizontalLineUnderEachPicture.Size = new System.Drawing.Size(165, 13);
            this.lblHorizontalLineUnderEachPicture.TabIndex = 15;
            this.lblHorizontalLineUnderEachPicture.Text = "Horizontal line under each picture";
            // 
            // chkWritePictureInfoText
            // 
            this.chkWritePictureInfoText.AutoSize = true;
            this.chkWritePictureInfoText.Checked = true;
            this.chkWritePictureInfoText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWritePictureInfoText.Location = new System.Drawing.Point(294, 169);
            this.chkWritePictureInfoText.Name = "chkWritePictureInfoText";
            this.chkWritePictureInfoText.Size = new System.Drawing.Size(15, 14);
            this.chkWritePictureInfoText.TabIndex = 18;
            this.chkWritePictureInfoText.UseVisualStyleBackColor = true;
            // 
            // lblWritePictureInfoText
            // 
            this.lblWritePictureInfoText.AutoSize = true;
            this.lblWritePictureInfoText.Location = new System.Drawing.Point(3, 169);
            this.lblWritePictureInfoText.Name = "lblWritePictureInfoText";
            this.lblWritePictureInfoText.Size = new System.Drawing.Size(199, 13);
            this.lblWritePictureInfoText.TabIndex = 17;
            this.lblWritePictureInfoText.Text = "Write picture info text under each picture";
            // 
            // lblViewPictureSize
            // 
            this.lblViewPictureSize.AutoSize = true;
            this.lblViewPictureSize.Location = new System.Drawing.Point(3, 220);
            this.lblViewPictureSize.Name = "lblViewPictureSize";
            this.lblViewPictureSize.Size = new System.Drawing.Size(106, 13);
            this.lblViewPictureSize.TabIndex = 19;
            this.lblViewPictureSize.Text = "Show pictures in size";
            // 
            // cmbViewPictureSize
            // 
            this.cmbViewPictureSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbViewPictureSize.FormattingEnabled = true;
            this.cmbViewPictureSize.Items.AddRange(new object[] {
            "Full image size",
            "View as 64 pixels",
            "View as 120 pixels",
            "View as 240 pixels",
            "View as 480 pixels",
            "View as 640 pixels",
            "View as 800 pixels",
            "View as 1280 pixels"});
            this.cmbViewPictureSize.Location = new System.Drawing.Point(294, 217);
            this.cmbViewPictureSize.Name = "cmbViewPictureSize";
            this.cmbViewPictureSize.Size = new System.Drawing.Size(167, 21);
            this.cmbViewPictureSize.TabIndex = 20;
            // 
            // lblViewPictureSizeHINT
            // 
            this.lblViewPictureSizeHINT.AutoSize = true;
            this.lblViewPictureSizeHINT.Location = new System.Drawing.Point(291, 241);
            this.lblViewPictureSizeHINT.Name = "lblViewPictureSizeHINT";
            this.lblViewPictureSizeHINT.Size = new System.Drawing.Size(189, 13);
            this.lblViewPictureSizeHINT.TabIndex = 21;
            this.lblViewPictureSizeHINT.Text = "Note: Picture image will not be resized.";
            // 
            // UCOnePageFullSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.Controls.Add(this.lblViewPictureSizeHINT);
            this.Controls.Add(this.cmbViewPictureSize);
            this.Controls.Add(this.lblViewPictureSize);
            this.Controls.Add(this.chkWritePictureInfoText);
            this.Controls.Add(this.lblWritePictureInfoText);
            this.Controls.Add(this.chkHorizontalLineUnderEachPicture);
            this.Controls.Add(this.lblHorizontalLineUnderEachPicture);
            this.Controls.Add(this.chkWriteExifUnderEachPicture);
            this.Controls.Add(this.lblWriteExifUnderEachPicture);
            this.Controls.Add(this.edtInfoAboutGeneratedMethod);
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
            this.Name = "UCOnePageFullSize";
            this.Size = new System.Drawing.Size(637, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPageBackColor;
        private System.Windows.Forms.Button btnPageBackColor;
        private System.Windows.Forms.Label lblPageHeadText;
        private System.Windows.Forms.TextBox edtPageHeadText;
        private System.Windows.Forms.TextBox edtTextUnderHead;
        private System.Windows.Forms.Label lblTextUnderHead;
        private System.Windows.Forms.Button btnColorPageHeadText;
        private System.Windows.Forms.Button btnColorTextUnderHead;
        private System.Windows.Forms.Button btnColorTextEndOfPage;
        private System.Windows.Forms.TextBox edtTextEndOfPage;
        private System.Windows.Forms.Label lblTextEndOfPage;
        private System.Windows.Forms.TextBox edtInfoAboutGeneratedMethod;
        private System.Windows.Forms.Label lblWriteExifUnderEachPicture;
        private System.Windows.Forms.CheckBox chkWriteExifUnderEachPicture;
        private System.Windows.Forms.CheckBox chkHorizontalLineUnderEachPicture;
        private System.Windows.Forms.Label lblHorizontalLineUnderEachPicture;
        private System.Windows.Forms.CheckBox chkWritePictureInfoText;
        private System.Windows.Forms.Label lblWritePictureInfoText;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label lblViewPictureSize;
        private System.Windows.Forms.ComboBox cmbViewPictureSize;
        private System.Windows.Forms.Label lblViewPictureSizeHINT;
    }
}
