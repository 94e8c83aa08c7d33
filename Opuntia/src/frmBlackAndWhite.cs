/*
 * A WinForms window turns a greyscale image into pure black and white with a brightness threshold
 * set by a scroll bar, and can optionally swap the two colours. Init shows a reduced grey copy on
 * the left and keeps a reference to the full-size original picture box. Every scroll or checkbox
 * change re-renders the right-hand preview from a private clone through RedrawImage and
 * ProcessUsingLockbits. Saving, emailing and adding to the later list all go through
 * SaveResultToFile, which applies the same threshold and inversion to the full-size original. The
 * mbKillThisWindow flag, set on closing, stops any rendering still under way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;


namespace Opuntia
{
    public class frmBlackAndWhite : Form
    {
        /// <summary>
        /// False while the preview differs from the last save; FormClosing asks about saving only
        /// when this is false.
        /// </summary>
        private bool bChangesSaved = false;
        private string msLastPathSAVE = "";
        /// <summary>
        /// Private clone of the grey preview and the source of every RedrawImage pass; stays null
        /// until Init runs, so earlier redraws do nothing.
        /// </summary>
        private Bitmap tempBitmap=null;
        /// <summary>
        /// Set once the window is closing; checked by the rendering methods so they stop touching
        /// bitmaps that are about to be disposed.
        /// </summary>
        private bool mbKillThisWindow = false;
        /// <summary>
        /// Picture box whose Image is the full-size source for saved results, unlike the reduced
        /// preview shown in pictGrey.
        /// </summary>
        private PictureBox pictOriginal = null;
		
        public frmBlackAndWhite()
        {
            this.InitializeComponent();
            this.Visible = false;
			
			pictGrey.SizeMode = PictureBoxSizeMode.Zoom;
			pictBlackWhite.SizeMode = PictureBoxSizeMode.Zoom;
			this.Text = LangManager.GetInstance().GetText("Opuntia conversion to Black and White");
			chkInverze.Text = LangManager.GetInstance().GetText("Inversion");
			btnOpen1280.Text = LangManager.GetInstance().GetText("Open as 1280px");
			btnSaveAs.Text = LangManager.GetInstance().GetText("Save as") +" ...";
			btnCancel.Text = LangManager.GetInstance().GetText("Cancel");
			btnAddToListForLater.Text = LangManager.GetInstance().GetText("Add to list for Later processing");
			
			copyCtrlCToolStripMenuItem.Text = LangManager.GetInstance().GetText("Copy (Ctrl+C)");
			sendImageByEmailToolStripMenuItem.Text = LangManager.GetInstance().GetText("Send image by email");
			
			toolTip1.SetToolTip(chkInverze,LangManager.GetInstance().GetText("Change white and black colors"));
			toolTip1.SetToolTip(btnOpen1280,LangManager.GetInstance().GetText("Preview a resulted image in 1280 pixels"));
			toolTip1.SetToolTip(btnSaveAs,LangManager.GetInstance().GetText("Save result in original width and height"));
			toolTip1.SetToolTip(btnAddToListForLater,LangManager.GetInstance().GetText("Add result to list for later processing"));
			toolTip1.SetToolTip(btnCancel,LangManager.GetInstance().GetText("Cancel and hide this window"));
			toolTip1.SetToolTip(pictGrey,LangManager.GetInstance().GetText("Original image - degree of shadows"));
			toolTip1.SetToolTip(pictBlackWhite,LangManager.GetInstance().GetText("Resulted image - black and white"));
        }
        /// <summary>
        /// Must run before the user can interact, since RedrawImage does nothing while tempBitmap
        /// is null.
        /// </summary>
        public void Init(string sFileNameOrig,Bitmap bmpGrey1280, ref PictureBox pictOrig,string sLastPathS)
        {
            pictGrey.Image = bmpGrey1280;
			// The clone stays separate from the displayed image, so redraws keep reading the same
			// grey pixels whatever happens to pictGrey.
			tempBitmap = (Bitmap)pictGrey.Image.Clone();
            pictOriginal = pictOrig;
            msLastPathSAVE = sLastPathS;
			
            txtFileName.Text = sFileNameOrig;
			
			RedrawImage();
			
			// RedrawImage clears this flag, so it is set again here; the first automatic preview
			// does not count as an unsaved change.
			bChangesSaved = true;
			
			scrolTread.Select();
			scrolTread.Focus();
			this.BringToFront();
        }

        private void pnlMiddle_Resize(object sender, EventArgs e)
        {
            // Keeps the grey and black-and-white previews at equal widths; the right panel fills
            // whatever width remains.
            pnlImageLeft.Width = pnlMiddle.Width / 2;
        }

        private void frmBlackAndWhite_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.mbKillThisWindow = true;
            // The short pause lets a render loop that is already running notice the flag before
            // its bitmaps are disposed below.
            Thread.Sleep(100);
			if(pictGrey.Image != null){
			 Image imgg = pictGrey.Image;
			 pictGrey.Image = null;
			 imgg.Dispose();
			}
			if(pictBlackWhite.Image != null){
			 Image imgg = pictBlackWhite.Image;
			 pictBlackWhite.Image = null;
			 imgg.Dispose();
			}
			if(tempBitmap != null){
				tempBitmap.Dispose();
			}
			tempBitmap = null;
        }

        private void frmBlackAndWhite_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!bChangesSaved)
            {
                if (MessageBox.Show(LangManager.GetInstance().GetText("Do you want to save changes before closing this window?"), LangManager.GetInstance().GetText("Question"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Answering Yes cancels the close and leaves the window open; answering No
                    // lets it close and stops any rendering.
                    e.Cancel = true;
                    return;
                }
                else
                {
                    this.mbKillThisWindow = true;
                }
            }       
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void copyCtrlCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new Bitmap copy goes to the clipboard, so later disposal of the picture box image
            // does not affect what was copied.
            Clipboard.SetImage(new Bitmap((frmMain.GetSourceControl(sender) as PictureBox).Image));
        }
		
        private void sendImageByEmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
			string sFN="";
			PictureBox pc = frmMain.GetSourceControl(sender) as PictureBox;
			// The grey image is saved as shown, as a JPG; the result is rendered again at full
			// size into a temporary PNG.
			if(pc == pictGrey){
				sFN = frmMain.GetInstance().SaveFileForDoubleClickAndShowIt(pc,".jpg","",false);
			}else{
			sFN = SaveResultToFile("");
			}
			frmMain.SendImageByEmail(sFN);
        }

        private void scrolTread_Scroll(object sender, ScrollEventArgs e)
        {
			this.RedrawImage();
        }
        private void chkInverze_CheckedChanged(object sender, EventArgs e)
        {
			this.RedrawImage();
		}

        private void RedrawImage()
        {
			// Stage number reported in the error message; this method never changes it from zero.
			int iStadium=0;
			
			try
			{
				if (mbKillThisWindow || tempBitmap == null)
				{
					return;
				}
				
				
				bChangesSaved = false;
				// The previous result is disposed before it is replaced, so repeated scrolling
				// does not build up undisposed bitmaps.
				if (pictBlackWhite.Image != null)
				{
					Image img = pictBlackWhite.Image;
					pictBlackWhite.Image = null;
					img.Dispose();
				}

				// The scroll bar starts at 127, which gives a threshold of 227, so any pixel whose
				// channel average is below 227 turns black.
				int iThreshold = scrolTread.Value + 100;
				bool bInverze = chkInverze.Checked;

				// Drawing onto a new Bitmap(width, height) gives the default 32bpp ARGB format, so
				// ProcessUsingLockbits always sees at least three colour bytes per pixel, whatever
				// format the source had.
				Bitmap tempBitmap2 = new Bitmap(tempBitmap.Width, tempBitmap.Height);
				using (Graphics G = Graphics.FromImage(tempBitmap2))
				{
					G.DrawImage(tempBitmap, new Rectangle(0, 0, tempBitmap2.Width, tempBitmap2.Height), 
					0, 0, tempBitmap2.Width, tempBitmap2.Height, GraphicsUnit.Pixel);
				}
				
				ProcessUsingLockbits(tempBitmap2,iThreshold,bInverze);
				pictBlackWhite.Image = tempBitmap2;
			}catch(Exception Exc){
				
				frmMain.GetInstance().ShowExceptionMessage("ERROR BlackAndWhite.RedrawImage Stadium="+iStadium.ToString(),Exc);
			}
        }
		
		/// <summary>
		/// Works on a managed copy of the locked pixel bytes and writes them back in one block,
		/// instead of calling GetPixel and SetPixel for each pixel.
		/// </summary>
		private void ProcessUsingLockbits(Bitmap ProcessedBitmap,int iThreshold,bool bInverze)
		{
        if (mbKillThisWindow) return;
        // Lock the bitmap's bits.  
	  BitmapData bmpData = ProcessedBitmap.LockBits(new Rectangle(0, 0, ProcessedBitmap.Width, ProcessedBitmap.Height), ImageLockMode.ReadWrite, ProcessedBitmap.PixelFormat);

		// Get the address of the first line.
		int bytesPerPixel  = Image.GetPixelFormatSize(ProcessedBitmap.PixelFormat) / 8;
		IntPtr Scan0 = bmpData.Scan0;

		// Stride can be larger than width times bytes per pixel, so the buffer covers the row
		// padding as well.
		byte[] imageByteArray = new byte[bmpData.Stride * ProcessedBitmap.Height];
		
		
		// Copy the bytes from the bitmap to imageByteArray. 
		Marshal.Copy(Scan0, imageByteArray, 0, imageByteArray.Length);
		
		int heightInPixels = bmpData.Height;
        // The inner loop stops at this count, so padding bytes at the end of each stride row are
        // never read as pixels.
        int widthInBytes = bmpData.Width * bytesPerPixel;

		for (int y = 0; y < heightInPixels; y++)
		{
            int currentLine = y * bmpData.Stride;
            int x = 0;
            while (x < widthInBytes)
            {
                // The break leaves only the current row; each following row then stops at its
                // first pixel, and the bytes already changed are still written back.
                if (mbKillThisWindow || frmMain.mbApplClosed) break;
                int oldBlue = imageByteArray[currentLine + x];
                int oldGreen = imageByteArray[currentLine + x + 1];
                int oldRed = imageByteArray[currentLine + x + 2];
				// Float division then truncation: channels 10, 11 and 12 sum to 33 and give 11,
				// and channels 200, 210 and 220 give 210.
				int AVG = (int)((oldRed+oldGreen+oldBlue)/3f);
				
				// With a threshold of 227, an average of 210 is black, and it turns white when
				// inversion is on.
				bool bBlack = AVG < iThreshold;
				if(bInverze) bBlack = !bBlack;
                //Set pixel color
				if(bBlack){
				imageByteArray[currentLine + x] = 0;//blue
                imageByteArray[currentLine + x + 1] = 0;//green
				imageByteArray[currentLine + x + 2] = 0;//red
				}else{
				imageByteArray[currentLine + x] = 255;//blue
                imageByteArray[currentLine + x + 1] = 255;//green
				imageByteArray[currentLine + x + 2] = 255;//red
				}
				
                // Any fourth byte, the alpha channel in 32bpp data, is stepped over and left
                // unchanged.
                x += bytesPerPixel;
			}
		}
		
		
		// Copy the bytes from imageByteArray back to the bitmap.  
		Marshal.Copy(imageByteArray, 0, Scan0, imageByteArray.Length);  

		// Unlock the bits.  
		ProcessedBitmap.UnlockBits(bmpData);
	}

        private void btnOpen1280_Click(object sender, EventArgs e)
        {
			// The button reuses the double-click handler, so it saves and opens the
			// black-and-white preview as a PNG.
			OnPictDoubleClick(pictBlackWhite, e);
        }
		
        private void OnPictDoubleClick(object sender, EventArgs e)
        {
			int iStadium=0;
			
			try{
				// Both picture boxes and btnOpen1280 reach this handler, so sender is always taken
				// to be a picture box.
				PictureBox pic = (PictureBox)sender;
				iStadium=1;

				// Any failure is reported with the stage number that was reached.
				frmMain.GetInstance().SaveFileForDoubleClickAndShowIt(pic,".PNG");
				iStadium= 99;
				
			}catch(Exception Exc){
				
				frmMain.GetInstance().ShowExceptionMessage("ERROR BlackAndWhite.OnPictDoubleClick Stadium="+iStadium.ToString(),Exc);
			}
		}

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
			int iStadium=0;
			
			try{
				iStadium=3;

				saveFileDialog1.Title = LangManager.GetInstance().GetText("Save selected image/photo");
				saveFileDialog1.InitialDirectory = msLastPathSAVE;
				saveFileDialog1.DefaultExt = "*.png";
				saveFileDialog1.Filter = "JPG (*.jpg)|*.jpg|TIFF (*.tif)|*.tif|PNG (*.png)|*.png|GIF (*.gif)|*.gif|"+
				LangManager.GetInstance().GetText("All files") +" (*.*)|*.*";
				saveFileDialog1.FilterIndex = 3;
				saveFileDialog1.RestoreDirectory = true;
				iStadium=5;
			
				// After a first save the dialog still holds that file name, and its extension
				// picks the matching filter; on the first use the PNG filter, index 3, stays
				// selected.
				if (saveFileDialog1.FileName != null && saveFileDialog1.FileName.Length > 0)
				{
					iStadium=6;
					string sFileNameUP = saveFileDialog1.FileName.ToUpperInvariant();
					if (sFileNameUP.EndsWith(".TIF") || sFileNameUP.EndsWith(".TIFF"))
					{
						saveFileDialog1.DefaultExt = "*.tif";
						saveFileDialog1.FilterIndex = 2;
					}else if (sFileNameUP.EndsWith(".PNG"))
					{
						saveFileDialog1.DefaultExt = "*.png";
						saveFileDialog1.FilterIndex = 3;
					}
					else if (sFileNameUP.EndsWith(".GIF"))
					{
						saveFileDialog1.DefaultExt = "*.gif";
						saveFileDialog1.FilterIndex = 4;
					}
				}

				
				iStadium=10;
				if (saveFileDialog1.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				iStadium=11;
				// The existing file is moved aside before writing and put back if the save fails.
				bool bSaved = frmMain.SaveKeepingOldFile(saveFileDialog1.FileName, SaveResultToFile);
				
				// The folder is remembered and changes are marked saved only when this save
				// really wrote the file.
				if(bSaved && System.IO.File.Exists(saveFileDialog1.FileName)){
				msLastPathSAVE = System.IO.Path.GetDirectoryName(saveFileDialog1.FileName);
				this.bChangesSaved = true;
				//set folder in last browsing in frmMain
				frmMain.GetInstance().OnLaterCopyChangedByAnotherForm(msLastPathSAVE);
		
				try
				{
					// A failure to open the saved file is ignored, because the save itself has
					// already succeeded.
					frmMain.OpenWithDefaultProgram(saveFileDialog1.FileName);
				}catch { }
				}
				
			}catch(Exception Exc){
				
				frmMain.GetInstance().ShowExceptionMessage("ERROR BlackAndWhite.OnBtnSaveAsClick Stadium="+iStadium.ToString(),Exc);
			}
        }

        private void btnAddToListForLater_Click(object sender, EventArgs e)
        {
			// The result goes to a temporary PNG; if the save fails, the empty string that comes
			// back is passed on unchanged.
			string sFileName = this.SaveResultToFile("");
			frmMain.GetInstance().AddToListForLaterProcessing(null, sFileName);
        }
		
		/// <summary>
		/// An empty name means a temporary PNG; any other name is written in the format its
		/// extension selects. The result is always rendered again from the full-size original, and
		/// the method returns the path written, or "" after a failure.
		/// </summary>
		private string SaveResultToFile(string sFileName)
		{
			int iStadium=0;
			string sTxtBackup = txtFileName.Text;
			Color tbBcColBackup = txtFileName.BackColor;
			Cursor cBup = this.Cursor;
			string sFilenameOnly = sFileName;
			
			try{
				if(sFileName.Length <1){
				iStadium=20;
				string sTempFolder = Path.GetTempPath();
				if (!sTempFolder.EndsWith("\\") && !sTempFolder.EndsWith("/"))
                {
                    sTempFolder = sTempFolder + "\\";
                }
                // For example, with txtFileName ending in cactus.jpg, the path becomes the system
                // temp folder, then Opuntia, then cactus-tmp followed by the current tick count
                // and .PNG.
                sTempFolder = sTempFolder + "Opuntia\\";
                if (!Directory.Exists(sTempFolder))
                {
                    Directory.CreateDirectory(sTempFolder);
                }
				iStadium=21;
				sTempFolder = sTempFolder + System.IO.Path.GetFileNameWithoutExtension(txtFileName.Text);
				iStadium=22;
				string sTemp2 = sTempFolder;
				string sTemp3 = ".PNG";
				
				iStadium=25;
				sTempFolder = sTemp2 + "-tmp"+ System.DateTime.Now.Ticks + sTemp3;
				iStadium=26;
				int iTerm=0;
				// When the name already exists, it waits and takes a new tick value; after 501
				// tries it keeps the last name anyway.
				while(System.IO.File.Exists(sTempFolder)){
					iStadium=27;
					System.Threading.Thread.Sleep(100);
					sTempFolder = sTemp2 + "-tmp"+ System.DateTime.Now.Ticks + sTemp3;
					iStadium=28;
					iTerm++;
					if(iTerm > 500) break;
				}
				iStadium=30;
				sFileName = sTempFolder;
				sFilenameOnly = System.IO.Path.GetFileName(sFileName);
				}
				iStadium=40;
				string sFileNameUP = sFileName.ToUpperInvariant();
				// JPEG is the fallback for any extension other than PNG, TIF, TIFF or GIF, and
				// JPEG goes through frmMain.SaveJpgInQuality instead of Image.Save.
				System.Drawing.Imaging.ImageFormat imgFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
				if (sFileNameUP.EndsWith(".PNG"))
				{
					imgFormat = System.Drawing.Imaging.ImageFormat.Png;
				}
				else if (sFileNameUP.EndsWith(".TIF") || sFileNameUP.EndsWith(".TIFF"))
				{
					imgFormat = System.Drawing.Imaging.ImageFormat.Tiff;
				}
				else if (sFileNameUP.EndsWith(".GIF"))
				{
					imgFormat = System.Drawing.Imaging.ImageFormat.Gif;
				}
				iStadium=42;
				this.Cursor = Cursors.WaitCursor;
				txtFileName.BackColor = Color.Yellow;
				txtFileName.Text = LangManager.GetInstance().GetText("Saving image [") + sFilenameOnly + "] ...";
                // Processes pending messages so that the yellow status text and the wait cursor
                // appear before the long render starts.
                Application.DoEvents();


			iStadium=43;
			using(Bitmap bitmapOld = new Bitmap(pictOriginal.Image))
			{
			iStadium=44; 
			// Reads the same controls as RedrawImage, so the saved file matches the preview but at
			// the original size.
			int iThreshold = this.scrolTread.Value + 100;
            bool bInverze = chkInverze.Checked;

			Bitmap tempBitmap2;
			using (tempBitmap2 = new Bitmap(bitmapOld.Width, bitmapOld.Height))
			{
			iStadium=45; 
			using (Graphics G = Graphics.FromImage(tempBitmap2))
			{
			iStadium=46;
			G.DrawImage(bitmapOld, new Rectangle(0, 0, tempBitmap2.Width, tempBitmap2.Height), 
			0, 0, tempBitmap2.Width, tempBitmap2.Height, GraphicsUnit.Pixel);
			iStadium=47;
			}
			iStadium=48;
            ProcessUsingLockbits(tempBitmap2, iThreshold,bInverze);
			iStadium=49; 
			// This nested using disposes tempBitmap2 again; the outer using already owns it.
			using (Image image = tempBitmap2)
			{
		    iStadium=50; 
			if (imgFormat == System.Drawing.Imaging.ImageFormat.Jpeg)
					{
					    iStadium=51;
						frmMain.SaveJpgInQuality(image, sFileName);
					}
					else
					{
						image.Save(sFileName, imgFormat);
					}
			}
			iStadium=53; 
			}
			iStadium=54; 
			}
			iStadium=99;
				
			}catch(Exception Exc){
				sFileName="";
				frmMain.GetInstance().ShowExceptionMessage("ERROR BlackAndWhite.SaveResultToFile Stadium="+iStadium.ToString(),Exc);
			}
			
				// These lines come after the catch, so the cursor and the file-name box are
				// restored after both success and failure.
				this.Cursor = cBup;
				txtFileName.Text = sTxtBackup;
				txtFileName.BackColor = tbBcColBackup;
				return sFileName;
		}
		
protected override void Dispose(bool disposing)
{
    // components holds the context menu and the tooltip, which are created with this container.
    if (disposing && (this.components != null))
    {
        this.components.Dispose();
    }
    base.Dispose(disposing);
}
/// <summary>
/// Designer layout: the scroll bar runs from 0 to 255 and starts at 127, and both picture boxes
/// share one context menu and the double-click handler.
/// </summary>
private void InitializeComponent()
{
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBlackAndWhite));
        this.pnlUp = new System.Windows.Forms.Panel();
        this.txtFileName = new System.Windows.Forms.TextBox();
        this.pnlBottom = new System.Windows.Forms.Panel();
        this.btnAddToListForLater = new System.Windows.Forms.Button();
        this.btnSaveAs = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnOpen1280 = new System.Windows.Forms.Button();
        this.pnlMiddle = new System.Windows.Forms.Panel();
        this.pnlImageRight = new System.Windows.Forms.Panel();
        this.pictBlackWhite = new System.Windows.Forms.PictureBox();
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.copyCtrlCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sendImageByEmailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pnlImageLeft = new System.Windows.Forms.Panel();
        this.pictGrey = new System.Windows.Forms.PictureBox();
        this.pnlMiddleBOTTOM = new System.Windows.Forms.Panel();
        this.scrolTread = new System.Windows.Forms.HScrollBar();
        this.pnlForCheckBoxInverze = new System.Windows.Forms.Panel();
        this.chkInverze = new System.Windows.Forms.CheckBox();
        this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.pnlUp.SuspendLayout();
        this.pnlBottom.SuspendLayout();
        this.pnlMiddle.SuspendLayout();
        this.pnlImageRight.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictBlackWhite)).BeginInit();
        this.contextMenuStrip1.SuspendLayout();
        this.pnlImageLeft.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictGrey)).BeginInit();
        this.pnlMiddleBOTTOM.SuspendLayout();
        this.pnlForCheckBoxInverze.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlUp
        // 
        this.pnlUp.Controls.Add(this.txtFileName);
        this.pnlUp.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlUp.Location = new System.Drawing.Point(0, 0);
        this.pnlUp.Name = "pnlUp";
        this.pnlUp.Size = new System.Drawing.Size(814, 24);
        this.pnlUp.TabIndex = 0;
        // 
        // txtFileName
        // 
        this.txtFileName.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtFileName.Location = new System.Drawing.Point(0, 0);
        this.txtFileName.Name = "txtFileName";
        this.txtFileName.ReadOnly = true;
        this.txtFileName.Size = new System.Drawing.Size(814, 20);
        this.txtFileName.TabIndex = 0;
        // 
        // pnlBottom
        // 
        this.pnlBottom.Controls.Add(this.btnAddToListForLater);
        this.pnlBottom.Controls.Add(this.btnSaveAs);
        this.pnlBottom.Controls.Add(this.btnCancel);
        this.pnlBottom.Controls.Add(this.btnOpen1280);
        this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlBottom.Location = new System.Drawing.Point(0, 424);
        this.pnlBottom.Name = "pnlBottom";
        this.pnlBottom.Size = new System.Drawing.Size(814, 29);
        this.pnlBottom.TabIndex = 1;
        // 
        // btnAddToListForLater
        // 
        this.btnAddToListForLater.Dock = System.Windows.Forms.DockStyle.Left;
        this.btnAddToListForLater.Location = new System.Drawing.Point(259, 0);
        this.btnAddToListForLater.Name = "btnAddToListForLater";
        this.btnAddToListForLater.Size = new System.Drawing.Size(259, 29);
        this.btnAddToListForLater.TabIndex = 3;
        this.btnAddToListForLater.Text = "Add to list for Later";
        this.btnAddToListForLater.UseVisualStyleBackColor = true;
        this.btnAddToListForLater.Click += new System.EventHandler(this.btnAddToListForLater_Click);
        // 
        // btnSaveAs
        // 
        this.btnSaveAs.BackColor = System.Drawing.Color.GreenYellow;
        this.btnSaveAs.Dock = System.Windows.Forms.DockStyle.Right;
        this.btnSaveAs.Location = new System.Drawing.Point(538, 0);
        this.btnSaveAs.Name = "btnSaveAs";
        this.btnSaveAs.Size = new System.Drawing.Size(138, 29);
        this.btnSaveAs.TabIndex = 2;
        this.btnSaveAs.Text = "Save as ...";
        this.btnSaveAs.UseVisualStyleBackColor = false;
        this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
        this.btnCancel.Location = new System.Drawing.Point(676, 0);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(138, 29);
        this.btnCancel.TabIndex = 1;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // btnOpen1280
        // 
        this.btnOpen1280.Dock = System.Windows.Forms.DockStyle.Left;
        this.btnOpen1280.Location = new System.Drawing.Point(0, 0);
        this.btnOpen1280.Name = "btnOpen1280";
        this.btnOpen1280.Size = new System.Drawing.Size(259, 29);
        this.btnOpen1280.TabIndex = 0;
        this.btnOpen1280.Text = "Preview as 1280 px";
        this.btnOpen1280.UseVisualStyleBackColor = true;
        this.btnOpen1280.Click += new System.EventHandler(this.btnOpen1280_Click);
        // 
        // pnlMiddle
        // 
        this.pnlMiddle.Controls.Add(this.pnlImageRight);
        this.pnlMiddle.Controls.Add(this.pnlImageLeft);
        this.pnlMiddle.Controls.Add(this.pnlMiddleBOTTOM);
        this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlMiddle.Location = new System.Drawing.Point(0, 24);
        this.pnlMiddle.Name = "pnlMiddle";
        this.pnlMiddle.Size = new System.Drawing.Size(814, 400);
        this.pnlMiddle.TabIndex = 2;
        this.pnlMiddle.Resize += new System.EventHandler(this.pnlMiddle_Resize);
        // 
        // pnlImageRight
        // 
        this.pnlImageRight.Controls.Add(this.pictBlackWhite);
        this.pnlImageRight.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlImageRight.Location = new System.Drawing.Point(359, 0);
        this.pnlImageRight.Name = "pnlImageRight";
        this.pnlImageRight.Size = new System.Drawing.Size(455, 348);
        this.pnlImageRight.TabIndex = 3;
        // 
        // pictBlackWhite
        // 
        this.pictBlackWhite.ContextMenuStrip = this.contextMenuStrip1;
        this.pictBlackWhite.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pictBlackWhite.Location = new System.Drawing.Point(0, 0);
        this.pictBlackWhite.Name = "pictBlackWhite";
        this.pictBlackWhite.Size = new System.Drawing.Size(455, 348);
        this.pictBlackWhite.TabIndex = 0;
        this.pictBlackWhite.TabStop = false;
        this.pictBlackWhite.DoubleClick += new System.EventHandler(this.OnPictDoubleClick);
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyCtrlCToolStripMenuItem,
            this.sendImageByEmailToolStripMenuItem});
        this.contextMenuStrip1.Name = "contextMenuStrip1";
        this.contextMenuStrip1.Size = new System.Drawing.Size(185, 48);
        // 
        // copyCtrlCToolStripMenuItem
        // 
        this.copyCtrlCToolStripMenuItem.Name = "copyCtrlCToolStripMenuItem";
        this.copyCtrlCToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
        this.copyCtrlCToolStripMenuItem.Text = "Copy (Ctrl+C)";
        this.copyCtrlCToolStripMenuItem.Click += new System.EventHandler(this.copyCtrlCToolStripMenuItem_Click);
        // 
        // sendImageByEmailToolStripMenuItem
        // 
        this.sendImageByEmailToolStripMenuItem.Name = "sendImageByEmailToolStripMenuItem";
        this.sendImageByEmailToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
        this.sendImageByEmailToolStripMenuItem.Text = "Send image by email";
        this.sendImageByEmailToolStripMenuItem.Click += new System.EventHandler(this.sendImageByEmailToolStripMenuItem_Click);
        // 
        // pnlImageLeft
        // 
        this.pnlImageLeft.Controls.Add(this.pictGrey);
        this.pnlImageLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.pnlImageLeft.Location = new System.Drawing.Point(0, 0);
        this.pnlImageLeft.Name = "pnlImageLeft";
        this.pnlImageLeft.Size = new System.Drawing.Size(359, 348);
        this.pnlImageLeft.TabIndex = 2;
        // 
        // pictGrey
        // 
        this.pictGrey.ContextMenuStrip = this.contextMenuStrip1;
        this.pictGrey.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pictGrey.Location = new System.Drawing.Point(0, 0);
        this.pictGrey.Name = "pictGrey";
        this.pictGrey.Size = new System.Drawing.Size(359, 348);
        this.pictGrey.TabIndex = 0;
        this.pictGrey.TabStop = false;
        this.pictGrey.DoubleClick += new System.EventHandler(this.OnPictDoubleClick);
        // 
        // pnlMiddleBOTTOM
        // 
        this.pnlMiddleBOTTOM.Controls.Add(this.scrolTread);
        this.pnlMiddleBOTTOM.Controls.Add(this.pnlForCheckBoxInverze);
        this.pnlMiddleBOTTOM.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlMiddleBOTTOM.Location = new System.Drawing.Point(0, 348);
        this.pnlMiddleBOTTOM.Name = "pnlMiddleBOTTOM";
        this.pnlMiddleBOTTOM.Size = new System.Drawing.Size(814, 52);
        this.pnlMiddleBOTTOM.TabIndex = 1;
        // 
        // scrolTread
        // 
        this.scrolTread.Dock = System.Windows.Forms.DockStyle.Fill;
        this.scrolTread.Location = new System.Drawing.Point(0, 0);
        this.scrolTread.Maximum = 255;
        this.scrolTread.Name = "scrolTread";
        this.scrolTread.Size = new System.Drawing.Size(814, 29);
        this.scrolTread.TabIndex = 1;
        this.scrolTread.Value = 127;
        this.scrolTread.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrolTread_Scroll);
        // 
        // pnlForCheckBoxInverze
        // 
        this.pnlForCheckBoxInverze.Controls.Add(this.chkInverze);
        this.pnlForCheckBoxInverze.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlForCheckBoxInverze.Location = new System.Drawing.Point(0, 29);
        this.pnlForCheckBoxInverze.Name = "pnlForCheckBoxInverze";
        this.pnlForCheckBoxInverze.Size = new System.Drawing.Size(814, 23);
        this.pnlForCheckBoxInverze.TabIndex = 0;
        // 
        // chkInverze
        // 
        this.chkInverze.AutoSize = true;
        this.chkInverze.Dock = System.Windows.Forms.DockStyle.Right;
        this.chkInverze.Location = new System.Drawing.Point(745, 0);
        this.chkInverze.Name = "chkInverze";
        this.chkInverze.Size = new System.Drawing.Size(69, 23);
        this.chkInverze.TabIndex = 0;
        this.chkInverze.Text = "Inverzion";
        this.chkInverze.UseVisualStyleBackColor = true;
        this.chkInverze.CheckedChanged += new System.EventHandler(this.chkInverze_CheckedChanged);
        // 
        // frmBlackAndWhite
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(814, 453);
        this.Controls.Add(this.pnlMiddle);
        this.Controls.Add(this.pnlBottom);
        this.Controls.Add(this.pnlUp);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Name = "frmBlackAndWhite";
        this.Text = "Black and White";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBlackAndWhite_FormClosing);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBlackAndWhite_FormClosed);
        this.pnlUp.ResumeLayout(false);
        this.pnlUp.PerformLayout();
        this.pnlBottom.ResumeLayout(false);
        this.pnlMiddle.ResumeLayout(false);
        this.pnlImageRight.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictBlackWhite)).EndInit();
        this.contextMenuStrip1.ResumeLayout(false);
        this.pnlImageLeft.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictGrey)).EndInit();
        this.pnlMiddleBOTTOM.ResumeLayout(false);
        this.pnlForCheckBoxInverze.ResumeLayout(false);
        this.pnlForCheckBoxInverze.PerformLayout();
        this.ResumeLayout(false);

}
/// <summary>
/// Container that owns the non-control components disposed in Dispose.
/// </summary>
private IContainer components;
private Panel pnlUp;
private TextBox txtFileName;
private Panel pnlBottom;
private Panel pnlMiddle;
private Panel pnlImageLeft;
private Panel pnlMiddleBOTTOM;
private HScrollBar scrolTread;
private Panel pnlForCheckBoxInverze;
private CheckBox chkInverze;
private Panel pnlImageRight;
private PictureBox pictBlackWhite;
private PictureBox pictGrey;
private Button btnSaveAs;
private Button btnCancel;
private Button btnOpen1280;
private Button btnAddToListForLater;
private SaveFileDialog saveFileDialog1;
private ToolTip toolTip1;
private ContextMenuStrip contextMenuStrip1;
private ToolStripMenuItem copyCtrlCToolStripMenuItem;
private ToolStripMenuItem sendImageByEmailToolStripMenuItem;
}
}
