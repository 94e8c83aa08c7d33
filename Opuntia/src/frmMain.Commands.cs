/*
 * Menu, button and drag-and-drop handlers for the main window act on two thumbnail lists,
 * lstvFiles and lstvLater, and on the large picture pict1Up. Each list item keeps its full file
 * path in Tag, and most handlers collect those paths and pass them to a dialog form, an external
 * generator program, a mail helper or a CSV writer. Rotating or flipping pict1Up saves the result
 * to a new file and records it in sCurrentFileNameROTATED. The colour-filter and send handlers
 * then use that file in preference to sCurrentFileName. Most handlers raise an iStadium counter
 * step by step, so an error message shows how far the handler got before it failed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Windows.Forms;

namespace Opuntia
{
	public partial class frmMain : Form
	{

		/// <summary>
		/// Uses every item in lstvLater, not only the selected ones, and opens frmFrames starting
		/// in the last save folder.
		/// </summary>
		private void frameItToolStripMenuItemLATER_Click(System.Object sender, System.EventArgs e)
		{
			// Item Tag holds the full path, while the item text holds only the file name.
			List<string> lsFiles = new List<string>();
			foreach (ListViewItem oItem in this.lstvLater.Items) {
				lsFiles.Add((string)oItem.Tag);
			}
			if (lsFiles.Count < 1) {
				MessageBox.Show(LangManager.GetInstance().GetText("Nothing to frame. Looks no image has been selected."), LangManager.GetInstance().GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			frmFrames frmFrm = new frmFrames();
			frmFrm.Init(msLastPathSAVE, ref lsFiles);
		}

		/// <summary>
		/// Works like the frame handler but opens frmColorFilter on all lstvLater items.
		/// </summary>
		private void OnAdaptColorsLATER(System.Object sender, System.EventArgs e)
		{
			List<string> lsFiles = new List<string>();
			foreach (ListViewItem oItem in this.lstvLater.Items) {
				lsFiles.Add((string)oItem.Tag);
			}
			if (lsFiles.Count < 1) {
				MessageBox.Show(LangManager.GetInstance().GetText("Nothing to adapt. Looks no image has been selected."), LangManager.GetInstance().GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			frmColorFilter frmCF = new frmColorFilter();
			frmCF.Init(msLastPathSAVE, ref lsFiles);
		}

		/// <summary>
		/// Sends all lstvLater items to frmResize, with the same empty-list check as the frame and
		/// colour handlers.
		/// </summary>
		private void resizeItToolStripMenuItem_Click(System.Object sender, EventArgs e)
		{
			List<string> lsFiles = new List<string>();
			foreach (ListViewItem oItem in this.lstvLater.Items) {
				lsFiles.Add((string)oItem.Tag);
			}
			if (lsFiles.Count < 1) {
				MessageBox.Show(LangManager.GetInstance().GetText("Nothing to resize. Looks no image has been selected."), LangManager.GetInstance().GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			var Frm = new frmResize();
			Frm.Init(msLastPathSAVE, ref lsFiles);
		}

		/// <summary>
		/// Unlike the frame and resize handlers, copies only the selected lstvLater items.
		/// </summary>
		private void copyCtrlCToolStripMenuItemLATER_Click(System.Object sender, System.EventArgs e)
		{
			try {
				if (lstvLater.SelectedItems == null || lstvLater.SelectedItems.Count < 1) {
					MessageBox.Show(LangManager.GetInstance().GetText("Nothing to copy. Looks no image has been selected."), LangManager.GetInstance().GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				if (lstvLater.SelectedItems.Count > 0) {
					System.Collections.Specialized.StringCollection FilesWhichWillBeCopied = new System.Collections.Specialized.StringCollection();
					for (int n = 0; n < lstvLater.SelectedItems.Count; n++) {
						string sFile = (string)lstvLater.SelectedItems[n].Tag;
						// Paths whose files no longer exist are left out, so the clipboard holds
						// only existing files.
						if (File.Exists(sFile)) {
							FilesWhichWillBeCopied.Add(sFile);
						}
					}
					// Puts the files on the clipboard as a file-drop list, so a file manager can
					// paste the files themselves.
					Clipboard.SetFileDropList(FilesWhichWillBeCopied);
				}
			} catch (Exception ex) {
				ShowExceptionMessage("ERROR copyCtrlCToolStripMenuItemLATER_Click", ex);
			}
		}

		private void renameFileF3MenuStrip_Click(System.Object sender, System.EventArgs e)
		{
			RenameFileOrChangeDescriptionLATER();
		}

		/// <summary>
		/// Places the edtF2 box over the first selected lstvLater item and locks the rest of the
		/// window until editing ends.
		/// </summary>
		private void RenameFileOrChangeDescriptionLATER()
		{
			// Does nothing when the list is empty, nothing is selected, or the list is hidden.
			if (lstvLater.Items.Count <= 0 || lstvLater.SelectedItems.Count <= 0 || this.lstvLater.Visible == false) {
				return;
			}
			ListViewItem oLVI = lstvLater.SelectedItems[0];
			int iX = oLVI.Position.X + pnlLaterProcessing.Location.X;
			// Drops the box two thirds of the way down the thumbnail, for example 64 pixels for a
			// 96-pixel image list.
			int iY = oLVI.Position.Y + (int)(oLVI.ImageList.ImageSize.Height / 1.5);
			// Keeps the box inside the list when the item is scrolled below its visible height.
			if (iY > lstvLater.Height) {
				iY = lstvLater.Height - edtF2.Height;
			}
			// Pulls the box left so it stays inside the form, but never past the left edge.
			if (iX + edtF2.Width > this.Width) {
				iX = this.Width - edtF2.Width;
				if (iX < 0) {
					iX = 0;
				}
			}
			this.edtF2.Location = new Point(iX, iY);
			// The "LATER" tag marks the edit as belonging to lstvLater.
			this.edtF2.Tag = "LATER";
			this.edtF2.Text = Path.GetFileName((string)lstvLater.SelectedItems[0].Tag);
			this.edtF2.Enabled = true;
			this.edtF2.Visible = true;
			this.edtF2.BringToFront();
			this.edtF2.Focus();
			// Disabling every other panel, list and splitter leaves edtF2 as the only control that
			// takes input while a name is edited.
			this.lstvFiles.Enabled = false;
			this.lstvLater.Enabled = false;
			this.pnlLeft.Enabled = false;
			this.splitterLater.Enabled = false;
			this.pnlLaterProcessing.Enabled = false;
			this.cmbLang.Enabled = false;
			this.pnlCanvasParent.Enabled = false;
			this.splitter1.Enabled = false;
		}

		/// <summary>
		/// Uses all lstvLater items; the handler below uses only the selected ones.
		/// </summary>
		private void generateHTMLWebPageToolStripMenuItem_ALL_Click(System.Object sender, EventArgs e)
		{
			List<string> lsFiles = new List<string>();
			foreach (ListViewItem oItem in this.lstvLater.Items) {
				lsFiles.Add((string)oItem.Tag);
			}
			GenerateHtmlWebPages(ref lsFiles);
		}

		private void generateHTMLWebPageImagesToolStripMenuItem_SELECTED_Click(System.Object sender, System.EventArgs e)
		{
			List<string> lsFiles = new List<string>();
			foreach (ListViewItem oItem in this.lstvLater.SelectedItems) {
				lsFiles.Add((string)oItem.Tag);
			}
			GenerateHtmlWebPages(ref lsFiles);
		}

		/// <summary>
		/// Writes a plain-text job file listing the images, then starts OpuntiaWebGen.exe with that
		/// file's path as its only argument.
		/// </summary>
		private void GenerateHtmlWebPages(ref List<string> asLaterImageFileNames)
		{
			int iStadium = 0;
			try {
				if (asLaterImageFileNames.Count < 1) {
					iStadium = 1;
					MessageBox.Show(LangManager.GetInstance().GetText("Nothing to generate. Looks no image has been selected."), LangManager.GetInstance().GetText("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				iStadium = 5;
				// Job files go in a subfolder of the user's temp folder, which is created on first
				// use.
				string sTempFilePath = Path.Combine(Path.GetTempPath(), "Opuntia");
				if (Directory.Exists(sTempFilePath) == false) {
					Directory.CreateDirectory(sTempFilePath);
				}
				iStadium = 8;
				sTempFilePath = Path.Combine(sTempFilePath, "Opuntia-webgen");
				string sTempFilePathOrigBase = sTempFilePath;
				int iAttempts = 0;
				// Builds names from the current tick count until one is free, waiting 100 ms
				// between tries. The loop checks at most 501 names; if all of them exist, the last
				// one is used and FileMode.Create overwrites it.
				do {
					iStadium = 10;
					sTempFilePath = string.Concat(sTempFilePathOrigBase, "-tmp", DateTime.Now.Ticks, ".opu");
					if (!File.Exists(sTempFilePath)) {
						break;
					}
					System.Threading.Thread.Sleep(100);
					iStadium = 11;
					iAttempts++;
				} while (iAttempts <= 500);
				iStadium = 15;
				using (System.IO.FileStream fStream = new System.IO.FileStream(sTempFilePath, System.IO.FileMode.Create)) {
					iStadium = 16;
					using (System.IO.StreamWriter sWtrFile = new System.IO.StreamWriter(fStream)) {
						iStadium = 17;
						// Header lines name the format version, language, program version,
						// registered user and creation time; an empty line separates them from the
						// file list.
						sWtrFile.WriteLine("Version 1");
						sWtrFile.WriteLine("Rem This is an Opuntia Web page generator file");
						sWtrFile.WriteLine("Lang " + LangManager.GetInstance().GetCurrentLanguageFull());
						sWtrFile.WriteLine("Used-By Opuntia " + msVersion);
						sWtrFile.WriteLine("User " + msApplRegistredTo);
						sWtrFile.WriteLine("DateTime " + DateTime.Now.ToString("yyyy-MM-dd  HH:mm:ss"));
						sWtrFile.WriteLine("");
						iStadium = 20;
						int iFileID = 1;
						foreach (string sFileName in asLaterImageFileNames) {
							// Each image becomes a line "File-Name <n> <path>", numbered from 1 in
							// list order.
							sWtrFile.WriteLine("File-Name " + iFileID.ToString() + " " + sFileName);
							iFileID++;
						}
						iStadium = 22;
						sWtrFile.WriteLine("");
						sWtrFile.WriteLine("Rem EOF");
						iStadium = 50;
					}
					iStadium = 51;
				}
				iStadium = 52;
				string sExeGenerator = "OpuntiaWebGen.exe";
				// Looks for the generator first relative to the working directory, then in
				// ApplPath; if neither exists, nothing is started and no message is shown.
				if (File.Exists(sExeGenerator)) {
					// The path is quoted because temp folders can contain spaces.
					Process.Start(sExeGenerator, "\"" + sTempFilePath + "\"");
				} else {
					iStadium = 53;
					sExeGenerator = Path.Combine(ApplPath, "OpuntiaWebGen.exe");
					if (File.Exists(sExeGenerator)) {
						Process.Start(sExeGenerator, "\"" + sTempFilePath + "\"");
					}
				}
				iStadium = 99;
			} catch (Exception ex) {
				ShowExceptionMessage("ERROR GenerateHtmlWebPages Stadium=" + iStadium, ex);
			}
		}

		private void btnImageRotate_Click(System.Object sender, System.EventArgs e)
		{
			RotateOfFlipImage(RotateFlipType.Rotate90FlipNone);
		}

		private void btnImageFlipHoriz_Click(System.Object sender, System.EventArgs e)
		{
			RotateOfFlipImage(RotateFlipType.RotateNoneFlipX);
		}

		private void btnImageFlipVert_Click(System.Object sender, System.EventArgs e)
		{
			// Rotate180FlipX gives the same result as a flip around the horizontal axis, so this
			// turns the image upside down.
			RotateOfFlipImage(RotateFlipType.Rotate180FlipX);
		}

		/// <summary>
		/// Copies pict1Up into a new bitmap, rotates or flips the copy and shows it, then saves it
		/// to a new file and reloads that file. The original file name is kept, and the saved file
		/// becomes sCurrentFileNameROTATED.
		/// </summary>
		private void RotateOfFlipImage(RotateFlipType eRotType)
		{
			int iStadium = 0;
			// The status text, its colour and the cursor are saved so they can be restored after
			// the work or after an error.
			string sOrigTxt = txtInfoBottom.Text;
			Color clrOrigBackColor = txtInfoBottom.BackColor;
			Cursor crsOrig = this.Cursor;
			try {
				if (pict1Up.Image == null) {
					return;
				}
				iStadium = 1;
				txtInfoBottom.BackColor = Color.Yellow;
				txtInfoBottom.Text = LangManager.GetInstance().GetText("Rotating or Flipping image is running") + " ...";
				this.Cursor = Cursors.WaitCursor;
				// Lets the yellow status bar and the wait cursor paint before the slow work
				// starts.
				Application.DoEvents();
				iStadium = 2;
				Bitmap oNewBitmap = new Bitmap(pict1Up.Image.Width, pict1Up.Image.Height);
				iStadium = 3;
				string sFileName = "";
				using (Graphics graphics = Graphics.FromImage(oNewBitmap)) {
					iStadium = 4;
					// Drawing into a fresh bitmap of the same size makes a copy that does not
					// depend on the image currently shown.
					graphics.DrawImage(pict1Up.Image, new Rectangle(0, 0, pict1Up.Image.Width, pict1Up.Image.Height), 0, 0, pict1Up.Image.Width, pict1Up.Image.Height, GraphicsUnit.Pixel);
					iStadium = 5;
				}
				// libgdiplus (Mono) ignores the flip part of RotateFlip on a bitmap that a Graphics
				// has drawn into; its clone turns on both systems.
				using (Bitmap oDrawnBitmap = oNewBitmap) {
					oNewBitmap = (Bitmap)oDrawnBitmap.Clone();
				}
				iStadium = 6;
				ClearCanvas();
				iStadium = 9;
				oNewBitmap.RotateFlip(eRotType);
				iStadium = 10;
				// The old image is disposed only after pict1Up shows the new one, so the control
				// never holds a disposed image.
				Image img = pict1Up.Image;
				pict1Up.Image = oNewBitmap;
				img.Dispose();
				iStadium = 11;
				// SavePictureAs and LoadOneImageFile can change sCurrentFileName, so it is saved
				// here and put back afterwards.
				string sTmpOrigFileName = sCurrentFileName;
				sFileName = SavePictureAs(pict1Up, false, "");
				iStadium = 50;
				txtInfoBottom.Text = sOrigTxt;
				// The rule-of-thirds overlay is switched off and disabled for the new image.
				chkRuleOfThird.Checked = false;
				chkRuleOfThird.Enabled = false;
				if (File.Exists(sFileName)) {
					GetExifData(sFileName);
					LoadOneImageFile(sFileName);
				}
				iStadium = 51;
				sCurrentFileName = sTmpOrigFileName;
				sCurrentFileNameROTATED = sFileName;
				iStadium = 99;
			} catch (Exception ex) {
				ShowExceptionMessage("ERROR RotateOfFlipImage Stadium=" + iStadium.ToString(), ex);
			}
			// At stadium 50 or above the status text is already restored, so this only covers an
			// early return or a failure before that point.
			if (iStadium < 50) {
				txtInfoBottom.Text = sOrigTxt;
			}
			txtInfoBottom.BackColor = clrOrigBackColor;
			this.Cursor = crsOrig;
		}

		private void btnImageResize_Click(System.Object sender, System.EventArgs e)
		{
			if (pict1Up.Image == null) {
				return;
			}
			// Resizes the file on disk, not the picture on screen, so any rotation not yet saved
			// is not included.
			if (sCurrentFileName.Length > 0) {
				if (File.Exists(sCurrentFileName)) {
					List<string> asTEMP = new List<string>();
					asTEMP.Add(sCurrentFileName);
					var Frm = new frmResize();
					Frm.Init(msLastPathSAVE, ref asTEMP);
				}
			}
		}

		private void btnColorFilter_Click(System.Object sender, System.EventArgs e)
		{
			try {
				if (pict1Up.Image == null) {
					return;
				}
				string sFileName = "";
				// Prefers the rotated file, then the current file, and only as a last resort saves
				// what is on screen to a new file.
				if (sCurrentFileNameROTATED.Length > 0 && File.Exists(sCurrentFileNameROTATED)) {
					sFileName = sCurrentFileNameROTATED;
				} else if (sCurrentFileName.Length > 0 && File.Exists(sCurrentFileName)) {
					sFileName = sCurrentFileName;
				} else {
					sFileName = SavePictureAs(pict1Up, false, "");
				}
				List<string> asTEMP = new List<string>();
				asTEMP.Add(sFileName);
				frmColorFilter frmCF = new frmColorFilter();
				frmCF.Init(msLastPathSAVE, ref asTEMP);
			} catch (Exception ex) {
				ShowExceptionMessage("ERROR btnColorFilter_Click", ex);
			}
		}

		/// <summary>
		/// Accepts a drag only when it carries files, which makes the cursor show whether a drop is
		/// possible.
		/// </summary>
		private void lstvFiles_DragEnter(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				e.Effect = DragDropEffects.All;
			} else {
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Adds a thumbnail to lstvFiles for each dropped file that is not already listed, then
		/// selects the last item in the list.
		/// </summary>
		private void lstvFiles_DragDrop(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			int iStadium = 0;
			try {
				if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
					iStadium = 1;
					string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
					iStadium = 2;
					if ((files != null) && files.Length > 0) {
						iStadium = 3;
						lstvFiles.BeginUpdate();
						iStadium = 4;
						// Switches the list to imageList1 at the current thumbnail size if another
						// image list is in use.
						if (lstvFiles.LargeImageList != this.imageList1) {
							iStadium = 5;
							this.imageList1.ImageSize = new Size(miThumbSize, miThumbSize);
							lstvFiles.LargeImageList = imageList1;
						}
						iStadium = 7;
						Hashtable oFilesLoaded = new Hashtable();
						iStadium = 8;
						foreach (ListViewItem oLVI in lstvFiles.Items) {
							iStadium = 9;
							string sKey = (string)oLVI.Tag;
							// Keys are upper-cased, so paths that differ only in letter case count
							// as the same file.
							oFilesLoaded.Add(sKey.ToUpper(), "-");
						}
						iStadium = 10;
						foreach (string sFN in files) {
							iStadium = 11;
							// A dropped folder passes this test, but Image.FromFile then fails on
							// it and the empty catch skips it. Any file that cannot be read as an
							// image is skipped the same way.
							if (File.Exists(sFN) || Directory.Exists(sFN)) {
								if (mbApplClosed == true) {
									return;
								}
								// The stop button ends the loop, keeping the files added so far;
								// closing the application leaves the handler at once.
								if (mbUserPressedStopButton) {
									break;
								}
								iStadium = 12;
								string sTagValue = sFN.ToUpper();
								if (oFilesLoaded.ContainsKey(sTagValue) == false) {
									iStadium = 13;
									try {
										using (Image imgOrigWork = Image.FromFile(sFN)) {
											int iThubSizeW = this.miThumbSize;
											int iThubSizeH = this.miThumbSize;
											// Fits the long side to miThumbSize and scales the
											// short side to match. With a size of 100, a 4000x3000
											// image gives 100x75 and a 3000x4000 image gives
											// 75x100; a square image stays 100x100.
											if (imgOrigWork.Width > imgOrigWork.Height) {
												iStadium = 67;
												double dThumbRatioV = Convert.ToDouble(imgOrigWork.Height) / Convert.ToDouble(imgOrigWork.Width);
												iThubSizeH = (int)(this.miThumbSize * dThumbRatioV);
											} else if (imgOrigWork.Height > imgOrigWork.Width) {
												iStadium = 68;
												double dThumbRatioH = Convert.ToDouble(imgOrigWork.Width) / Convert.ToDouble(imgOrigWork.Height);
												iThubSizeW = (int)(this.miThumbSize * dThumbRatioH);
											}
											Image imgThumb = ResizeMyFotoAsThubnail(imgOrigWork, iThubSizeW, iThubSizeH, miThumbSize);
											// The thumbnail's hash code is used as its key, and
											// the key is then looked up to get the image index for
											// the item.
											string sHashOfPicture = imgThumb.GetHashCode().ToString();
											this.imageList1.Images.Add(sHashOfPicture, imgThumb);
											int iIndx = imageList1.Images.IndexOfKey(sHashOfPicture);
											var oNewLVItem = new ListViewItem();
											oNewLVItem.ImageIndex = iIndx;
											oNewLVItem.Text = Path.GetFileName(sFN);
											oNewLVItem.Tag = sFN;
											lstvFiles.Items.Add(oNewLVItem);
										}
									} catch {
									}
									iStadium = 19;
								}
							}
						}
						iStadium = 20;
						lstvFiles.EndUpdate();
						iStadium = 21;
						oFilesLoaded.Clear();
						oFilesLoaded = null;
						iStadium = 22;
						if (lstvFiles.Items.Count > 0) {
							iStadium = 23;
							// Selecting and focusing the last item makes the list show it.
							int iLastItem = lstvFiles.Items.Count - 1;
							lstvFiles.Items[iLastItem].Selected = true;
							lstvFiles.Items[iLastItem].Focused = true;
							lstvFiles.Select();
						}
					}
				}
				iStadium = 99;
			} catch (Exception ex) {
				ShowExceptionMessage("ERROR lstvFiles_DragDrop Stadium=" + iStadium.ToString(), ex);
			}
		}

		/// <summary>
		/// After two confirmations, starts hidden cmd.exe jobs that delete the executable and the
		/// web generator, then deletes shortcuts, the config file and the .lng and .txt files next
		/// to the program.
		/// </summary>
		private void btnUninstall_Click(System.Object sender, System.EventArgs e)
		{
			bool bUninstalled = true;
			int iStadium = 0;
			string sErrorMessage = "";
			try {
				if (MessageBox.Show(LangManager.GetInstance().GetText("Do you really want to uninstall (remove from this computer) this application?"), LangManager.GetInstance().GetText("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
					return;
				}
				iStadium = 1;
				if (MessageBox.Show(LangManager.GetInstance().GetText("Are you really sure you want to uninstall (remove from this computer) Opuntia application?"), LangManager.GetInstance().GetText("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
					return;
				}
				iStadium = 2;
				if (File.Exists(Application.ExecutablePath)) {
					iStadium = -3;
					// The ping with -n 1 -w 15000 makes cmd wait up to 15 seconds before Del runs,
					// giving this process time to exit and release its executable. Negative
					// stadium values mark the steps that start a process.
					Process.Start(new ProcessStartInfo() { Arguments = "/C ping 1.1.1.1 -n 1 -w 15000 > Nul & Del \"" + Application.ExecutablePath + "\"", WindowStyle = ProcessWindowStyle.Hidden, CreateNoWindow = true, FileName = "cmd.exe" });
				}
				iStadium = 3;
				string sExeGenerator = Path.GetDirectoryName(Application.ExecutablePath);
				sExeGenerator = Path.Combine(sExeGenerator, "OpuntiaWebGen.exe");
				if (File.Exists(sExeGenerator)) {
					iStadium = -4;
					Process.Start(new ProcessStartInfo() { Arguments = "/C ping 1.1.1.1 -n 1 -w 15000 > Nul & Del \"" + sExeGenerator + "\"", WindowStyle = ProcessWindowStyle.Hidden, CreateNoWindow = true, FileName = "cmd.exe" });
				}
				iStadium = 5;
				string sDesktopDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
				string sLnk1 = Path.Combine(sDesktopDir, "Opuntia.url");
				string sLnk2 = Path.Combine(sDesktopDir, "Opuntia.lnk");
				string sLnk5 = Path.Combine(sDesktopDir, "OpuntiaWebGen.url");
				string sLnk6 = Path.Combine(sDesktopDir, "OpuntiaWebGen.lnk");
				iStadium = 6;
				// Each shortcut is deleted on its own, and a failure is ignored so the other files
				// are still removed.
				if (File.Exists(sLnk1)) {
					try {
						File.Delete(sLnk1);
					} catch {
					}
				}
				iStadium = 7;
				if (File.Exists(sLnk2)) {
					try {
						File.Delete(sLnk2);
					} catch {
					}
				}
				iStadium = 8;
				if (File.Exists(sLnk5)) {
					try {
						File.Delete(sLnk5);
					} catch {
					}
				}
				iStadium = 9;
				if (File.Exists(sLnk6)) {
					try {
						File.Delete(sLnk6);
					} catch {
					}
				}
				iStadium = 10;
				// Repeats the same four shortcut names in the Start-menu Programs folder.
				string sProgramsDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Programs);
				sLnk1 = Path.Combine(sProgramsDir, "Opuntia.url");
				sLnk2 = Path.Combine(sProgramsDir, "Opuntia.lnk");
				sLnk5 = Path.Combine(sProgramsDir, "OpuntiaWebGen.url");
				sLnk6 = Path.Combine(sProgramsDir, "OpuntiaWebGen.lnk");
				iStadium = 11;
				if (File.Exists(sLnk1)) {
					try {
						File.Delete(sLnk1);
					} catch {
					}
				}
				iStadium = 12;
				if (File.Exists(sLnk2)) {
					try {
						File.Delete(sLnk2);
					} catch {
					}
				}
				iStadium = 13;
				if (File.Exists(sLnk5)) {
					try {
						File.Delete(sLnk5);
					} catch {
					}
				}
				iStadium = 14;
				if (File.Exists(sLnk6)) {
					try {
						File.Delete(sLnk6);
					} catch {
					}
				}
				iStadium = 20;
				string sConfigFile = Path.Combine(ApplPath, "Opuntia.exe.config");
				iStadium = 22;
				if (File.Exists(sConfigFile)) {
					try {
						File.Delete(sConfigFile);
					} catch {
					}
				}
				iStadium = 23;
				foreach (string sFile in Directory.GetFiles(ApplPath, "*.lng")) {
					try {
						File.Delete(sFile);
					} catch {
					}
				}
				iStadium = 24;
				foreach (string sFile in Directory.GetFiles(ApplPath, "*.txt")) {
					try {
						File.Delete(sFile);
					} catch {
					}
				}
				iStadium = 99;
				bUninstalled = true;
			} catch (Exception ex) {
				bUninstalled = false;
				sErrorMessage = ex.ToString();
			}
			if (bUninstalled) {
				// Shows the message for 7 seconds and waits at most (7+2)*(1000/100) = 90 loops of
				// 100 ms, about 9 seconds, before closing the form.
				int iTimeOutInSeconds = 7;
				frmShowXSeconds oShowMsg = new frmShowXSeconds(msApplTitle, LangManager.GetInstance().GetText("Application has been correctly uninstalled. Now will be closed."), iTimeOutInSeconds);
				int iRefresh = 100;
				int iTimeOut_100msec = (iTimeOutInSeconds + 2) * (1000 / iRefresh);
				int iWaitLoops = 0;
				while (oShowMsg.Visible) {
					System.Threading.Thread.Sleep(iRefresh);
					// Keeps the message form responsive while the handler waits for it to close.
					Application.DoEvents();
					iWaitLoops++;
					if (iWaitLoops > iTimeOut_100msec) {
						break;
					}
				}
				this.Close();
			} else {
				// The message includes the last stadium and the exception text to show where the
				// removal stopped.
				MessageBox.Show(LangManager.GetInstance().GetText("Application uninstalling failed. We are sorry. Please delete application files manualy.") + "\r\n\r\nStadium=" + iStadium.ToString() + " : " + sErrorMessage, msApplTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}


		public static void SendImageByEmail(string sFileNameWithPath)
		{
			SendImageByEmail(new List<string>() { sFileNameWithPath });
		}

		/// <summary>
		/// Static, so the error path gets the form through GetInstance() to show a message.
		/// </summary>
		public static void SendImageByEmail(List<string> asFiles)
		{
			int iStadium = 0;
			try {
				if (asFiles.Count < 1) {
					return;
				}
				iStadium = 1;
				MAPI oMapi = new MAPI();
				iStadium = 2;
				oMapi.mbDebugMode = mbDebugModeEnabled;
				iStadium = 3;
				int iAttachmentsCnt = 0;
				foreach (string sFileName in asFiles) {
					// Only files that exist become attachments; if none exist, no mail window
					// opens.
					if (File.Exists(sFileName)) {
						oMapi.AddAttachment(sFileName);
						iAttachmentsCnt++;
					}
				}
				iStadium = 5;
				if (iAttachmentsCnt > 0) {
					iStadium = 6;
					oMapi.AddRecipientTo("recipient@mail.example");
					iStadium = 10;
					// Opens the mail window so the user can edit the message before sending.
					oMapi.SendMailPopup("Opuntia", "Opuntia email");
				}
				iStadium = 99;
			} catch (Exception ex) {
				GetInstance().ShowExceptionMessage("ERROR SendImageByEmail Stadium=" + iStadium.ToString(), ex);
			}
		}

		/// <summary>
		/// Sends only the first selected item of lstvFiles, while the lstvLater handler below sends
		/// all selected items.
		/// </summary>
		private void sendByEmailMenuORIG_Click(System.Object sender, System.EventArgs e)
		{
			if (lstvFiles.SelectedItems.Count > 0) {
				SendImageByEmail((string)lstvFiles.SelectedItems[0].Tag);
			}
		}

		private void sendByEmailMenuLATER_Click(System.Object sender, System.EventArgs e)
		{
			if (lstvLater.SelectedItems.Count > 0) {
				List<string> lsFiles = new List<string>();
				foreach (ListViewItem oLVI in lstvLater.SelectedItems) {
					lsFiles.Add((string)oLVI.Tag);
				}
				SendImageByEmail(lsFiles);
			}
		}

		private void OnSendImageFromPictView(System.Object sender, EventArgs e)
		{
			// Finds the picture box that the clicked menu belongs to; returns if the source is not
			// a PictureBox.
			PictureBox pict = GetSourceControl(sender) as PictureBox;
			if (pict == null) {
				return;
			}
			if (pict == pict1Up) {
				// For the main picture, the saved rotated file is sent when one exists; other
				// picture boxes are first saved to a new file.
				if (sCurrentFileNameROTATED.Length > 0) {
					SendImageByEmail(sCurrentFileNameROTATED);
				} else {
					SendImageByEmail(sCurrentFileName);
				}
			} else {
				SendImageByEmail(SavePictureAs(pict, false, ""));
			}
		}

		/// <summary>
		/// Writes one CSV line for each lstvFiles item that has EXIF data, then opens the finished
		/// file in the default program for its type.
		/// </summary>
		private void generateCSVFileFromEXIFDataORIG_Click(object sender, EventArgs e)
		{
			Cursor crsOrig = Cursor.Current;
			string sOrigTxt = txtInfoBottom.Text;
			Color clrOrigBackColor = txtInfoBottom.BackColor;
			int iStadium = 0;
			try {
				if (lstvFiles.Items.Count > 0) {
					iStadium = 1;
					this.saveFileDialog1.Title = LangManager.GetInstance().GetText("Choose CSV file name");
					this.saveFileDialog1.InitialDirectory = msLastPathSAVE;
					this.saveFileDialog1.DefaultExt = "*.csv";
					this.saveFileDialog1.Filter = "CSV (*.csv)|*.csv|" + LangManager.GetInstance().GetText("All files") + " (*.*)|*.*";
					this.saveFileDialog1.FilterIndex = 0;
					this.saveFileDialog1.RestoreDirectory = true;
					iStadium = 2;
					if (saveFileDialog1.ShowDialog() != DialogResult.OK) {
						return;
					}
					txtInfoBottom.BackColor = Color.Yellow;
					// Sets the wait cursor only when the cursor saved at the start was not already
					// the wait cursor.
					if (crsOrig != Cursors.WaitCursor) {
						this.Cursor = Cursors.WaitCursor;
					}
					Application.DoEvents();
					iStadium = 5;
					using (System.IO.FileStream fStream = new System.IO.FileStream(saveFileDialog1.FileName, System.IO.FileMode.Create)) {
						iStadium = 6;
						using (System.IO.StreamWriter sWtrFile = new System.IO.StreamWriter(fStream)) {
							iStadium = 7;
							// Header columns: the file name first, the columns of the GetExifData
							// record in between, and the full path last.
							sWtrFile.WriteLine("File,Manufacturer,Model,ISO,Time,Focal,Orientation,Owner,Copyright,Date,Path");
							int iLastLoadingPC = -1;
							int iCntr = 0;
							iStadium = 10;
							foreach (ListViewItem oLVI in lstvFiles.Items) {
								iStadium = 11;
								// Percent done before this item, for example 3 of 8 gives 37. The
								// status line is updated only when the whole number changes, which
								// keeps repaint pauses to about one per percent.
								int iPC = (int)((iCntr / Convert.ToSingle(lstvFiles.Items.Count)) * 100d);
								if (iPC != iLastLoadingPC) {
									iLastLoadingPC = iPC;
									txtInfoBottom.Text = LangManager.GetInstance().GetText("Loading [" + iPC.ToString() + "%]");
									System.Threading.Thread.Sleep(10);
									Application.DoEvents();
								}
								iCntr++;
								iStadium = 14;
								string sFileNameWithPath = (string)oLVI.Tag;
								iStadium = 15;
								string sRecord = GetExifData(sFileNameWithPath, false, false, true);
								// Files with an empty EXIF record get no line in the CSV.
								if (sRecord.Length >= 1) {
									iStadium = 16;
									sWtrFile.WriteLine(CsvField(Path.GetFileName(sFileNameWithPath)) + "," + sRecord + "," + CsvField(sFileNameWithPath));
								}
							}
						}
					}
					iStadium = 30;
					OpenWithDefaultProgram(saveFileDialog1.FileName);
				}
				iStadium = 99;
			} catch (Exception ex) {
				ShowExceptionMessage("ERROR generateCSVFileFromEXIFDataORIG_Click Stadium=" + iStadium.ToString(), ex, false);
			} finally {
				// Runs on every exit path, including cancelling the dialog, so the cursor and
				// status line are always restored.
				this.Cursor = crsOrig;
				txtInfoBottom.Text = sOrigTxt;
				this.txtInfoBottom.BackColor = clrOrigBackColor;
			}
		}

		/// <summary>
		/// A CSV field, put in quotes when it holds a comma or a quote.
		/// </summary>
		private static string CsvField(string sField)
		{
			// For example, a,b"c becomes "a,b""c", so commas and quotes inside a value stay in one
			// field.
			if (sField.Contains(",") || sField.Contains("\"")) {
				return "\"" + sField.Replace("\"", "\"\"") + "\"";
			}
			return sField;
		}

		private void ExecuteDebugProcedure()
		{
		}

		/// <summary>
		/// Disposes the components container built by the form designer, then lets the base class
		/// release the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}
}
