using System.Windows.Forms;

namespace Opuntia
{
    partial class frmFrames
    {
        private System.ComponentModel.IContainer components = null;

        protected PictureBox pictPreview;
        protected Label lblColor;
        protected Button btnColor;
        protected Label lblValue;
        protected NumericUpDown numValue;
        protected Label lblCaption;
        protected TextBox txtCaption;
        private Button btnOpenFiles;
        private Panel pnlBottom;
        private Button btnSaveThisPictureToList;
        private Button btnStorno;
        private Button btnMoveToNextPicture;
        private Button btnSaveAllPictures;
        private Button btnSaveThisPictureAs;
        private SaveFileDialog saveFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;
        private OpenFileDialog openFileDialog1;
        private ColorDialog colorDialog1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows generated code

        private void InitializeComponent()
        {
            this.pictPreview = new System.Windows.Forms.PictureBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.btnColor = new System.Windows.Forms.Button();
            this.lblValue = new System.Windows.Forms.Label();
            this.numValue = new System.Windows.Forms.NumericUpDown();
            this.lblCaption = new System.Windows.Forms.Label();
            this.txtCaption = new System.Windows.Forms.TextBox();
            this.btnOpenFiles = new System.Windows.Forms.Button();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnSaveThisPictureToList = new System.Windows.Forms.Button();
            this.btnStorno = new System.Windows.Forms.Button();
            this.btnMoveToNextPicture = new System.Windows.Forms.Button();
            this.btnSaveAllPictures = new System.Windows.Forms.Button();
            this.btnSaveThisPictureAs = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValue)).BeginInit();
            this.SuspendLayout();
            // 
            // pictPreview
            // 
            this.pictPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictPreview.BackColor = System.Drawing.Color.Gray;
            this.pictPreview.Location = new System.Drawing.Point(12, 12);
            this.pictPreview.Name = "pictPreview";
            this.pictPreview.Size = new System.Drawing.Size(520, 360);
            this.pictPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictPreview.TabIndex = 0;
            this.pictPreview.TabStop = false;
            // 
            // lblColor
            // 
            this.lblColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblColor.Location = new System.Drawing.Point(546, 12);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(150, 23);
            this.lblColor.TabIndex = 1;
            this.lblColor.Text = "Colour";
            // 
            // btnColor
            // 
            this.btnColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnColor.BackColor = System.Drawing.Color.White;
            this.btnColor.Location = new System.Drawing.Point(702, 8);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(86, 23);
            this.btnColor.TabIndex = 2;
            this.btnColor.UseVisualStyleBackColor = false;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // lblValue
            // 
            this.lblValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValue.Location = new System.Drawing.Point(546, 44);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(150, 23);
            this.lblValue.TabIndex = 3;
            this.lblValue.Text = "Frame width (px)";
            // 
            // numValue
            // 
            this.numValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numValue.Location = new System.Drawing.Point(702, 42);
            this.numValue.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numValue.Name = "numValue";
            this.numValue.Size = new System.Drawing.Size(86, 20);
            this.numValue.TabIndex = 4;
            this.numValue.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numValue.ValueChanged += new System.EventHandler(this.OnOptionChanged);
            // 
            // lblCaption
            // 
            this.lblCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCaption.Location = new System.Drawing.Point(546, 76);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(242, 30);
            this.lblCaption.TabIndex = 5;
            this.lblCaption.Text = "Caption under the picture";
            // 
            // txtCaption
            // 
            this.txtCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCaption.Location = new System.Drawing.Point(546, 110);
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.Size = new System.Drawing.Size(242, 20);
            this.txtCaption.TabIndex = 6;
            this.txtCaption.TextChanged += new System.EventHandler(this.OnOptionChanged);
            // 
            // btnOpenFiles
            // 
            this.btnOpenFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenFiles.Location = new System.Drawing.Point(546, 349);
            this.btnOpenFiles.Name = "btnOpenFiles";
            this.btnOpenFiles.Size = new System.Drawing.Size(242, 23);
            this.btnOpenFiles.TabIndex = 7;
            this.btnOpenFiles.Text = "Open files ...";
            this.btnOpenFiles.UseVisualStyleBackColor = true;
            this.btnOpenFiles.Click += new System.EventHandler(this.btnOpenFiles_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnSaveThisPictureToList);
            this.pnlBottom.Controls.Add(this.btnStorno);
            this.pnlBottom.Controls.Add(this.btnMoveToNextPicture);
            this.pnlBottom.Controls.Add(this.btnSaveAllPictures);
            this.pnlBottom.Controls.Add(this.btnSaveThisPictureAs);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 382);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(800, 58);
            this.pnlBottom.TabIndex = 8;
            // 
            // btnSaveThisPictureToList
            // 
            this.btnSaveThisPictureToList.BackColor = System.Drawing.Color.GreenYellow;
            this.btnSaveThisPictureToList.Location = new System.Drawing.Point(235, 30);
            this.btnSaveThisPictureToList.Name = "btnSaveThisPictureToList";
            this.btnSaveThisPictureToList.Size = new System.Drawing.Size(305, 23);
            this.btnSaveThisPictureToList.TabIndex = 5;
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
            this.btnStorno.UseVisualStyleBackColor = false;
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // btnMoveToNextPicture
            // 
            this.btnMoveToNextPicture.Location = new System.Drawing.Point(546, 30);
            this.btnMoveToNextPicture.Name = "btnMoveToNextPicture";
            this.btnMoveToNextPicture.Size = new System.Drawing.Size(246, 23);
            this.btnMoveToNextPicture.TabIndex = 3;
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
            this.btnSaveThisPictureAs.UseVisualStyleBackColor = false;
            this.btnSaveThisPictureAs.Click += new System.EventHandler(this.btnSaveThisPictureAs_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "JPG (*.jpg)|*.jpg|PNG (*.png)|*.png|TIFF (*.tif)|*.tif";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Multiselect = true;
            // 
            // frmFrames
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 440);
            this.Controls.Add(this.pictPreview);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.numValue);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.txtCaption);
            this.Controls.Add(this.btnOpenFiles);
            this.Controls.Add(this.pnlBottom);
            this.Name = "frmFrames";
            this.Text = "Opuntia Frames";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFrames_FormClosed);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
