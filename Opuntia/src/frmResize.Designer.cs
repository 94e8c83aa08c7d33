using System.Windows.Forms;

namespace Opuntia
{
    partial class frmResize
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private RadioButton radioLongerTo1280;
        private RadioButton radioLongerTo640;
        private RadioButton radioLongerTo480;
        private RadioButton radioShorterTo480;
        private RadioButton radioShorterTo640;
        private RadioButton radioShorterTo1280;
        private RadioButton radioPercent;
        private RadioButton radioShorterSizeToUSERDER;
        private RadioButton radioLongerSizeToUSERDER;
        private Panel pnlBottom;
        private Button btnSaveThisPictureToList;
        private Button btnStorno;
        private Button btnMoveToNextPicture;
        private Button btnSaveAllPictures;
        private Button btnSaveThisPictureAs;
        private PictureBox pictPreview;
        private NumericUpDown numLongerSizeToUSERDEF;
        private NumericUpDown numShorterSizeToUSERDEF;
        private Label lblLongerSizeToUSERDEF;
        private Label lblShorterSizeToUSERDEF;
        private NumericUpDown numPercent;
        private Label lblPercent;
        private Label lblTrafoWidth;
        private Label lblTrafoHeight;
        private Label lblDestFileType;
        private ComboBox cmbDestFileType;
        private SaveFileDialog saveFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;
        private TextBox txtPleaseWait;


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

        #region Windows generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmResize));
            this.radioLongerTo1280 = new System.Windows.Forms.RadioButton();
            this.radioLongerTo640 = new System.Windows.Forms.RadioButton();
            this.radioLongerTo480 = new System.Windows.Forms.RadioButton();
            this.radioShorterTo480 = new System.Windows.Forms.RadioButton();
            this.radioShorterTo640 = new System.Windows.Forms.RadioButton();
            this.radioShorterTo1280 = new System.Windows.Forms.RadioButton();
            this.radioPercent = new System.Windows.Forms.RadioButton();
            this.radioShorterSizeToUSERDER = new System.Windows.Forms.RadioButton();
            this.radioLongerSizeToUSERDER = new System.Windows.Forms.RadioButton();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnSaveThisPictureToList = new System.Windows.Forms.Button();
            this.btnStorno = new System.Windows.Forms.Button();
            this.btnMoveToNextPicture = new System.Windows.Forms.Button();
            this.btnSaveAllPictures = new System.Windows.Forms.Button();
            this.btnSaveThisPictureAs = new System.Windows.Forms.Button();
            this.pictPreview = new System.Windows.Forms.PictureBox();
            this.numLongerSizeToUSERDEF = new System.Windows.Forms.NumericUpDown();
            this.numShorterSizeToUSERDEF = new System.Windows.Forms.NumericUpDown();
            this.lblLongerSizeToUSERDEF = new System.Windows.Forms.Label();
            this.lblShorterSizeToUSERDEF = new System.Windows.Forms.Label();
            this.numPercent = new System.Windows.Forms.NumericUpDown();
            this.lblPercent = new System.Windows.Forms.Label();
            this.lblTrafoWidth = new System.Windows.Forms.Label();
            this.lblTrafoHeight = new System.Windows.Forms.Label();
            this.lblDestFileType = new System.Windows.Forms.Label();
            this.cmbDestFileType = new System.Windows.Forms.ComboBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.txtPleaseWait = new System.Windows.Forms.TextBox();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLongerSizeToUSERDEF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numShorterSizeToUSERDEF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPercent)).BeginInit();
            this.SuspendLayout();
            // 
            // radioLongerTo1280
            // 
            this.radioLongerTo1280.AutoSize = true;
            this.radioLongerTo1280.Checked = true;
            this.radioLongerTo1280.Location = new System.Drawing.Point(13, 13);
            this.radioLongerTo1280.Name = "radioLongerTo1280";
            this.radioLongerTo1280.Size = new System.Drawing.Size(258, 17);
            this.radioLongerTo1280.TabIndex = 0;
            this.radioLongerTo1280.TabStop = true;
            this.radioLongerTo1280.Text = "Longer size to 1280 pixels ... shorter will be ?? px.";
            this.radioLongerTo1280.UseVisualStyleBackColor = true;
            this.radioLongerTo1280.CheckedChanged += new System.EventHandler(this.OnRadioCheckedChanged);
            // 
            // radioLongerTo640
            // 
            this.radioLongerTo640.AutoSize = true;
            this.radioLongerTo640.Location = new System.Drawing.Point(13, 36);
            this.radioLongerTo640.Name = "radioLongerTo640";
            this.radioLongerTo640.Size = new System.Drawing.Size(252, 17);
            this.radioLongerTo640.TabIndex = 1;
            this.radioLongerTo640.Text = "Longer size to 640 pixels ... shorter will be ?? px.";
            this.radioLongerTo640.UseVisualStyleBackColor = true;
            this.radioLongerTo640.CheckedChanged += new System.EventHandler(this.OnRadioCheckedChanged);
            // 
            // radioLongerTo480
            // 
            this.radioLongerTo480.AutoSize = true;
            this.radioLongerTo480.Location = new System.Drawing.Point(13, 60);
            this.radioLongerTo480.Name = "radioLongerTo480";
            this.radioLongerTo480.Size = new System.Drawing.Size(252, 17);
            this.radioLongerTo480.TabIndex = 2;
            this.radioLongerTo480.Text = "Longer size to 480 pixels ... shorter will be ?? px.";
            this.radioLongerTo480.UseVisualStyleBackColor = true;
            this.radioLongerTo480.CheckedChanged += new System.EventHandler(this.OnRadioCheckedChanged);
            // 
            // radioShorterTo480
            // 
            this.radioShorterTo480.AutoSize = true;
            this.radioShorterTo480.Location = new System.Drawing.Point(13, 145);
            this.radioShorterTo480.Name = "radioShorterTo480";
            this.radioShorterTo480.Size = new System.Drawing.Size(250, 17);
            this.radioShorterTo480.TabIndex = 5;
            this.radioShorterTo480.Text = "Shorter size to 480 pixels ... longer will be ?? px.";
            this.radioShorterTo480.UseVisualStyleBackColor = true;
            this.radioShorterTo480.CheckedChanged += new System.EventHandler(this.OnRadioCheckedChanged);
            // 
            // radioShorterTo640
            // 
            this.radioShorterTo640.AutoSize = true;
            this.radioShorterTo640.Location = new System.Drawing.Point(13, 121);
            this.radioShorterTo640.Name = "radioShorterTo640";
            this.radioShorterTo640.Size = new System.Drawing.Size(250, 17);
            this.radioShorterTo640.TabIndex = 4;
            this.radioShorterTo640.Text = "Shorter size to 640 pixels ... longer will be ?? px.";
            this.radioShorterTo640.UseVisualStyleBackColor = true;
            this.radioShorterTo640.CheckedChanged += new System.EventHandler(this.OnRadioCheckedChanged);
            // 
            // radioShorterTo1280
            // 
            this.radioShorterTo1280.AutoSize = true;
            this.radioShorterTo1280.Location = new System.Drawing.Point(13, 98);
            this.radioShorterTo1280.Name = "radioShorterTo1280";
            this.radioShorterTo1280.Size = new System.Drawing.Size(256, 17);
            this.radioShorterTo1280.TabIndex = 3;
            this.radioShorterTo1280.Text = "Shorter size to 1280 pixels ... longer will be ?? px.";
            this.radioShorterTo1280.UseVisualStyleBackColor = true;
            this.radioShorterTo1280.CheckedChanged += new System.EventHandler(this.OnRadioCheckedChanged);
            // 
            // radioPercent
            // 
            this.radioPercent.AutoSize = true;
            this.radioPercent.Location = new System.Drawing.Point(13, 248);
            this.radioPercent.Name = "radioPercent";
            this.radioPercent.Size = new System.Drawing.Size(69, 17);
            this.radioPercent.TabIndex = 8;
            this.radioPercent.Text = "Resize to";
            this.radioPercent.UseVisualStyleBackColor = true;
            this.radioPercent.CheckedChanged += new System.EventHandler(this.OnRadioCheckedChanged);
            // 
            // radioShorterSizeToUSERDER
            // 
            this.radioShorterSizeToUSERDER.AutoSize = true;
            this.radioShorterSizeToUSERDER.Location = new System.Drawing.Point(13, 208);
            this.radioShorterSizeToUSERDER.Name = "radioShorterSizeToUSERDER";
            this.radioShorterSizeToUSERDER.Size = new System.Drawing.Size(92, 17);
            this.radioShorterSizeToUSERDER.TabIndex = 7;
            this.radioShorterSizeToUSERDER.Text = "Shorter size to";
            this.radioShorterSizeToUSERDER.UseVisualStyleBackColor = true;
            this.radioShorterSizeToUSERDER.CheckedChanged += new System.EventHandler(this.OnRadioCheckedChanged);
            // 
            // radioLongerSizeToUSERDER
            // 
            this.radioLongerSizeToUSERDER.AutoSize = true;
            this.radioLongerSizeToUSERDER.Location = new System.Drawing.Point(13, 185);
            this.radioLongerSizeToUSERDER.Name = "radioLongerSizeToUSERDER";
            this.radioLongerSizeToUSERDER.Size = new System.Drawing.Size(91, 17);
            this.radioLongerSizeToUSERDER.TabIndex = 6;
            this.radioLongerSizeToUSERDER.Text = "Longer size to";
            this.radioLongerSizeToUSERDER.UseVisualStyleBackColor = true;
            this.radioLongerSizeToUSERDER.CheckedChanged += new System.EventHandler(this.OnRadioCheckedChanged);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnSaveThisPictureToList);
            this.pnlBottom.Controls.Add(this.btnStorno);
            this.pnlBottom.Controls.Add(this.btnMoveToNextPicture);
            this.pnlBottom.Controls.Add(this.btnSaveAllPictures);
            this.pnlBottom.Controls.Add(this.btnSaveThisPictureAs);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 343);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(800, 58);
            this.pnlBottom.TabIndex = 9;
            // 
            // btnSaveThisPictureToList
            // 
            this.btnSaveThisPictureToList.BackColor = System.Drawing.Color.GreenYellow;
            this.btnSaveThisPictureToList.Location = new System.Drawing.Point(235, 30);
            this.btnSaveThisPictureToList.Name = "btnSaveThisPictureToList";
            this.btnSaveThisPictureToList.Size = new System.Drawing.Size(305, 23);
            this.btnSaveThisPictureToList.TabIndex = 5;
            this.btnSaveThisPictureToList.Text = "Save this picture to List for future processing";
            this.btnSaveThisPictureToList.UseVisualStyleBackColor = false;
            this.btnSaveThisPictureToList.Click += new System.EventHandler(this.btnSaveThisPictureToList_Click);
            // 
            // btnStorno
            // 
            this.btnStorno.BackColor = System.Drawing.Color.Red;
            this.btnStorno.Location = new System.Drawing.Point(3, 30);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(216, 23);
            this.btnStorno.TabIndex = 4;
            this.btnStorno.Text = "Storno framing all pictures";
            this.btnStorno.UseVisualStyleBackColor = false;
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // btnMoveToNextPicture
            // 
            this.btnMoveToNextPicture.Location = new System.Drawing.Point(546, 30);
            this.btnMoveToNextPicture.Name = "btnMoveToNextPicture";
            this.btnMoveToNextPicture.Size = new System.Drawing.Size(246, 23);
            this.btnMoveToNextPicture.TabIndex = 3;
            this.btnMoveToNextPicture.Text = "Move to next picture      >>";
            this.btnMoveToNextPicture.UseVisualStyleBackColor = true;
            this.btnMoveToNextPicture.Click += new System.EventHandler(this.btnMoveToNextPicture_Click);
            // 
            // btnSaveAllPictures
            // 
            this.btnSaveAllPictures.BackColor = System.Drawing.Color.GreenYellow;
            this.btnSaveAllPictures.Location = new System.Drawing.Point(546, 1);
            this.btnSaveAllPictures.Name = "btnSaveAllPictures";
            this.btnSaveAllPictures.Size = new System.Drawing.Size(246, 23);
            this.btnSaveAllPictures.TabIndex = 2;
            this.btnSaveAllPictures.Text = "Save this and all other pictures ...";
            this.btnSaveAllPictures.UseVisualStyleBackColor = false;
            this.btnSaveAllPictures.Click += new System.EventHandler(this.btnSaveAllPictures_Click);
            // 
            // btnSaveThisPictureAs
            // 
            this.btnSaveThisPictureAs.BackColor = System.Drawing.Color.GreenYellow;
            this.btnSaveThisPictureAs.Location = new System.Drawing.Point(235, 1);
            this.btnSaveThisPictureAs.Name = "btnSaveThisPictureAs";
            this.btnSaveThisPictureAs.Size = new System.Drawing.Size(305, 23);
            this.btnSaveThisPictureAs.TabIndex = 1;
            this.btnSaveThisPictureAs.Text = "Save this picture as ...";
            this.btnSaveThisPictureAs.UseVisualStyleBackColor = false;
            this.btnSaveThisPictureAs.Click += new System.EventHandler(this.btnSaveThisPictureAs_Click);
            // 
            // pictPreview
            // 
            this.pictPreview.Enabled = false;
            this.pictPreview.Location = new System.Drawing.Point(546, 13);
            this.pictPreview.Name = "pictPreview";
            this.pictPreview.Size = new System.Drawing.Size(246, 172);
            this.pictPreview.TabIndex = 10;
            this.pictPreview.TabStop = false;
            // 
            // numLongerSizeToUSERDEF
            // 
            this.numLongerSizeToUSERDEF.Enabled = false;
            this.numLongerSizeToUSERDEF.Location = new System.Drawing.Point(153, 185);
            this.numLongerSizeToUSERDEF.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numLongerSizeToUSERDEF.Name = "numLongerSizeToUSERDEF";
            this.numLongerSizeToUSERDEF.Size = new System.Drawing.Size(120, 20);
            this.numLongerSizeToUSERDEF.TabIndex = 11;
            this.numLongerSizeToUSERDEF.ValueChanged += new System.EventHandler(this.numLongerSizeToUSERDEF_ValueChanged);
            // 
            // numShorterSizeToUSERDEF
            // 
            this.numShorterSizeToUSERDEF.Enabled = false;
            this.numShorterSizeToUSERDEF.Location = new System.Drawing.Point(153, 208);
            this.numShorterSizeToUSERDEF.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numShorterSizeToUSERDEF.Name = "numShorterSizeToUSERDEF";
            this.numShorterSizeToUSERDEF.Size = new System.Drawing.Size(120, 20);
            this.numShorterSizeToUSERDEF.TabIndex = 12;
            this.numShorterSizeToUSERDEF.ValueChanged += new System.EventHandler(this.numShorterSizeToUSERDEF_ValueChanged);
            // 
            // lblLongerSizeToUSERDEF
            // 
            this.lblLongerSizeToUSERDEF.AutoSize = true;
            this.lblLongerSizeToUSERDEF.Location = new System.Drawing.Point(289, 187);
            this.lblLongerSizeToUSERDEF.Name = "lblLongerSizeToUSERDEF";
            this.lblLongerSizeToUSERDEF.Size = new System.Drawing.Size(118, 13);
            this.lblLongerSizeToUSERDEF.TabIndex = 13;
            this.lblLongerSizeToUSERDEF.Text = " ... shorter will be ?? px.";
            // 
            // lblShorterSizeToUSERDEF
            // 
            this.lblShorterSizeToUSERDEF.AutoSize = true;
            this.lblShorterSizeToUSERDEF.Location = new System.Drawing.Point(289, 210);
            this.lblShorterSizeToUSERDEF.Name = "lblShorterSizeToUSERDEF";
            this.lblShorterSizeToUSERDEF.Size = new System.Drawing.Size(115, 13);
            this.lblShorterSizeToUSERDEF.TabIndex = 14;
            this.lblShorterSizeToUSERDEF.Text = " ... longer will be ?? px.";
            // 
            // numPercent
            // 
            this.numPercent.Enabled = false;
            this.numPercent.Location = new System.Drawing.Point(153, 248);
            this.numPercent.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numPercent.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.numPercent.Name = "numPercent";
            this.numPercent.Size = new System.Drawing.Size(120, 20);
            this.numPercent.TabIndex = 15;
            this.numPercent.ValueChanged += new System.EventHandler(this.numPercent_ValueChanged);
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.Location = new System.Drawing.Point(279, 250);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(84, 13);
            this.lblPercent.TabIndex = 16;
            this.lblPercent.Text = "% .... ?? x ## px";
            // 
            // lblTrafoWidth
            // 
            this.lblTrafoWidth.AutoSize = true;
            this.lblTrafoWidth.Location = new System.Drawing.Point(630, 186);
            this.lblTrafoWidth.Name = "lblTrafoWidth";
            this.lblTrafoWidth.Size = new System.Drawing.Size(44, 13);
            this.lblTrafoWidth.TabIndex = 17;
            this.lblTrafoWidth.Text = "xx -> aa";
            // 
            // lblTrafoHeight
            // 
            this.lblTrafoHeight.Location = new System.Drawing.Point(332, 92);
            this.lblTrafoHeight.Name = "lblTrafoHeight";
            this.lblTrafoHeight.Size = new System.Drawing.Size(211, 23);
            this.lblTrafoHeight.TabIndex = 18;
            this.lblTrafoHeight.Text = "yy -> bb";
            this.lblTrafoHeight.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDestFileType
            // 
            this.lblDestFileType.AutoSize = true;
            this.lblDestFileType.Location = new System.Drawing.Point(543, 264);
            this.lblDestFileType.Name = "lblDestFileType";
            this.lblDestFileType.Size = new System.Drawing.Size(99, 13);
            this.lblDestFileType.TabIndex = 19;
            this.lblDestFileType.Text = "Destination file type";
            // 
            // cmbDestFileType
            // 
            this.cmbDestFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDestFileType.FormattingEnabled = true;
            this.cmbDestFileType.Items.AddRange(new object[] {
            "JPG",
            "TIF",
            "PNG",
            "GIF"});
            this.cmbDestFileType.Location = new System.Drawing.Point(546, 280);
            this.cmbDestFileType.Name = "cmbDestFileType";
            this.cmbDestFileType.Size = new System.Drawing.Size(181, 21);
            this.cmbDestFileType.TabIndex = 20;
            // 
            // txtPleaseWait
            // 
            this.txtPleaseWait.BackColor = System.Drawing.Color.Yellow;
            this.txtPleaseWait.Enabled = false;
            this.txtPleaseWait.ForeColor = System.Drawing.Color.Red;
            this.txtPleaseWait.Location = new System.Drawing.Point(3, 317);
            this.txtPleaseWait.Name = "txtPleaseWait";
            this.txtPleaseWait.ReadOnly = true;
            this.txtPleaseWait.Size = new System.Drawing.Size(789, 20);
            this.txtPleaseWait.TabIndex = 21;
            this.txtPleaseWait.Text = "Please wait ...";
            this.txtPleaseWait.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPleaseWait.Visible = false;
            // 
            // frmResize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 401);
            this.Controls.Add(this.txtPleaseWait);
            this.Controls.Add(this.cmbDestFileType);
            this.Controls.Add(this.lblDestFileType);
            this.Controls.Add(this.lblTrafoHeight);
            this.Controls.Add(this.lblTrafoWidth);
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.numPercent);
            this.Controls.Add(this.lblShorterSizeToUSERDEF);
            this.Controls.Add(this.lblLongerSizeToUSERDEF);
            this.Controls.Add(this.numShorterSizeToUSERDEF);
            this.Controls.Add(this.numLongerSizeToUSERDEF);
            this.Controls.Add(this.pictPreview);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.radioPercent);
            this.Controls.Add(this.radioShorterSizeToUSERDER);
            this.Controls.Add(this.radioLongerSizeToUSERDER);
            this.Controls.Add(this.radioShorterTo480);
            this.Controls.Add(this.radioShorterTo640);
            this.Controls.Add(this.radioShorterTo1280);
            this.Controls.Add(this.radioLongerTo480);
            this.Controls.Add(this.radioLongerTo640);
            this.Controls.Add(this.radioLongerTo1280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmResize";
            this.Text = "Opuntia Resizer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmResize_FormClosed);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLongerSizeToUSERDEF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numShorterSizeToUSERDEF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPercent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
