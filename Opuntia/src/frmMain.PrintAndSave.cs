/*
 * Handles the effect previews, printing, saving, and the hand-off of pictures to other dialogs for
 * the main window's grid of picture boxes. The scroll handlers rebuild the fade preview in
 * pict3Down and the blur preview in pict3Midd from pict1280's image. The rule-of-thirds check box
 * paints guide lines straight into the box bitmaps. Context-menu handlers find the clicked box
 * through GetSourceControl and then print it, copy it, or pass it to SavePictureAs, which redoes
 * that box's effect on pict1Up's full image, writes the result to a chosen or temp file and
 * returns the path. The longer methods keep a stage counter, iMyStadium, that is written into the
 * error message when something throws.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Media;

namespace Opuntia
{
	public partial class frmMain : System.Windows.Forms.Form
    {
        #region EVENTS
        /// <summary>
        /// Rebuilds the fade preview on every scroll. pict1280's image is cloned and redrawn into a
        /// fresh bitmap, then covered with a horizontal gradient in btnOpenColorDlg's color. The
        /// gradient's alpha runs from 0 at the left edge to the scroll value at the right edge. The
        /// previous pict3Down image is disposed before the new one is built, and the intermediate
        /// clone after, so only the finished bitmap stays alive.
        /// </summary>
        private void scrollFadingWidth_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // Stage marker: each step sets it so the error message names the last step reached; 99
            // means the method ran to its end.
            int iMyStadium = 0;

            try
            {
                //during constructor
                if (bConstructorFinished == false)
                {
                    return;
                }

                //sonst bitmap null exceptions wenn man scroller ohne picture betätigt
                if (pict1280.Image == null || pict1Up.Image == null)
                {
                    return;
                }

                iMyStadium = 2;

                //delete old image to save memory
                if (pict3Down.Image != null)
                {
                    // The old image is detached from the box before it is disposed, so the box
                    // never paints a disposed bitmap.
                    iMyStadium = 3;
                    Image img = pict3Down.Image;
                    pict3Down.Image = null;
                    img.Dispose();
                }

                iMyStadium = 5;

                //create new image needed for color fading
                pict3Down.Image = (Image)pict1280.Image.Clone();
                iMyStadium = 6;
                // bmpOrgTool only supplies the width and height of the new bitmap and is disposed
                // near the end.
                Bitmap bmpOrgTool = (Bitmap)pict3Down.Image.Clone();
                iMyStadium = 7;
                Bitmap bmpOrgNEW = new Bitmap(bmpOrgTool.Width, bmpOrgTool.Height);

                iMyStadium = 8;
                // Drawing with explicit source and destination rectangles in pixels copies the
                // clone 1:1 into bmpOrgNEW, whatever resolution the source image carries.
                using (Graphics g = Graphics.FromImage(bmpOrgNEW))
                {
                    iMyStadium = 9;
                    g.DrawImage(pict3Down.Image,
                        new Rectangle(0, 0, bmpOrgNEW.Width, bmpOrgNEW.Height),
                        0, 0, bmpOrgNEW.Width, bmpOrgNEW.Height, GraphicsUnit.Pixel);	//the good one

                    iMyStadium = 10;
                    Rectangle myRectangle = new Rectangle(0, 0, pict3Down.Image.Width, pict3Down.Image.Height);

                    iMyStadium = 11;
                    // Angle 0 makes the gradient run left to right. Color.FromArgb accepts only 0
                    // to 255 for each component, so a scroll value outside that range throws here
                    // and the error reports stage 11.
                    using (LinearGradientBrush brush = new LinearGradientBrush(myRectangle, Color.FromArgb(0, 0, 0, 0), Color.FromArgb(scrollFadingWidth.Value, btnOpenColorDlg.BackColor.R, btnOpenColorDlg.BackColor.G, btnOpenColorDlg.BackColor.B), 0.0F, false))
                    {
                        iMyStadium = 12;
                        g.FillRectangle(brush, myRectangle);
                    }

                    iMyStadium = 15;
                }

                iMyStadium = 16;

                //delete current image to save memory
                if (pict3Down.Image != null)
                {
                    iMyStadium = 17;
                    Image img = pict3Down.Image;
                    pict3Down.Image = null;
                    img.Dispose();
                }
                iMyStadium = 20;

                // pict3Down now owns bmpOrgNEW, so it is not disposed here; it is freed when a
                // later scroll replaces it.
                pict3Down.Image = bmpOrgNEW; //bmpPreview has 2 options: stretch or normal size

                iMyStadium = 22;

                bmpOrgTool.Dispose();


                iMyStadium = 25;

                // Shows the fade strength as a fraction of full opacity with one decimal. For
                // example, 128 / 255 = 0.502, shown as 0.5 with the current culture's decimal
                // separator.
                float fPercent = scrollFadingWidth.Value / 255.00f;
                lblFadingWidth.Text = fPercent.ToString("f1");

                //---------------------------
                //normal end
                iMyStadium = 99;
                //ormal end
                //---------------------------

            }
            catch (System.Exception ex)
            {
                ShowExceptionMessage("ERROR scrollFadingWidth_Scroll Stadium=" + iMyStadium.ToString(), ex);
            }
        }

        /// <summary>
        /// http://homepages.inf.ed.ac.uk/rbf/HIPR2/gsmooth.htm
        /// http://luca.ntop.org/Teaching/Appunti/vol4/4.2.3.html
        /// https://de.wikipedia.org/wiki/Gau%C3%9Fscher_Weichzeichner
        /// sigma 0.8 yields essentially the same results as the 5 by 5 mask 
        /// sigma 1.4 the same as the 9 by 9 mask.
        /// </summary>
        private void scrlBlur_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // Rebuilds the blur preview in pict3Midd from pict1280's image each time the scroll
            // bar moves. The label is updated before the null check, so it follows the scroll bar
            // even with no picture loaded. The redrawn copy goes to GaussianBlur, and the result
            // of Process becomes the new pict3Midd image.
            int iMyStadium = 0;

            try
            {
                //zu wenig rel groß
                lblValBlur.Text = scrlBlur.Value.ToString();

                //sonst bitmap null exceptions wenn man scroller ohne picture betätigt
                if (pict1Up.Image == null)
                {
                    return;
                }

                //delete old image to save memory
                if (pict3Midd.Image != null)
                {
                    iMyStadium = 1;
                    Image img = pict3Midd.Image;
                    pict3Midd.Image = null;
                    img.Dispose();
                }

                iMyStadium = 2;

                //create new image needed for color fading
                pict3Midd.Image = (Image)pict1280.Image.Clone();
                iMyStadium = 3;
                Bitmap bmpOrgTool = (Bitmap)pict3Midd.Image.Clone();
                iMyStadium = 4;
                Bitmap bmpOrgNEW = new Bitmap(bmpOrgTool.Width, bmpOrgTool.Height);

                iMyStadium = 5;
                using (Graphics g = Graphics.FromImage(bmpOrgNEW))
                {
                    iMyStadium = 6;
                    g.DrawImage(pict3Midd.Image,
                        new Rectangle(0, 0, bmpOrgNEW.Width, bmpOrgNEW.Height),
                        0, 0, bmpOrgNEW.Width, bmpOrgNEW.Height, GraphicsUnit.Pixel);	//the good one
                    iMyStadium = 7;
                }

                iMyStadium = 10;

                // The scroll value is passed straight to Process. SavePictureAs passes the same
                // value when pict3Midd is saved, so the file uses the preview's setting.
                GaussianBlur gs = new GaussianBlur(bmpOrgNEW);
                iMyStadium = 13;
                Image bmpUpdate = gs.Process(scrlBlur.Value);
                iMyStadium = 14;

                //delete current image to save memory
                if (pict3Midd.Image != null)
                {
                    iMyStadium = 15;
                    Image img = pict3Midd.Image;
                    pict3Midd.Image = null;
                    img.Dispose();
                }
                iMyStadium = 17;

                pict3Midd.Image = bmpUpdate; //bmpPreview has 2 options: stretch or normal size
                iMyStadium = 18;

                bmpOrgNEW.Dispose();


                iMyStadium = 19;
                bmpOrgTool.Dispose();

                //---------------------------
                //normal end
                iMyStadium = 99;
                //ormal end
                //---------------------------
            }
            catch (System.Exception ex)
            {
                ShowExceptionMessage("ERROR RedrawBlur Stadium=" + iMyStadium.ToString(), ex);
            }
        }

        /// <summary>
        /// http://de.wikipedia.org/wiki/Drittelregel
        /// </summary>
        private void chkRuleOfThird_CheckedChanged(object sender, System.EventArgs e)
        {
            //sonst bitmap null exceptions wenn man scroller ohne picture betätigt
            if (pict1Up.Image == null || pict1280.Image == null)
            {
                return;
            }

            // The lines are painted into the bitmaps themselves, so turning the guides off reloads
            // the picture from disk to get line-free images back. The rotated file is preferred
            // over the original; with neither name set, the lines stay.
            if (chkRuleOfThird.Checked == false)
            {
                //unnötig zu redrawn das blur feld, geht ja auf toggle immer neu.
                //vorteil, kann weiter blurren ohne index change.


                if (sCurrentFileNameROTATED.Length > 0)
                {
                    this.lstvFiles_SelectedIndexChanged_LoadFile(sCurrentFileNameROTATED);
                }
                else if (sCurrentFileName.Length > 0)
                {
                    this.lstvFiles_SelectedIndexChanged_LoadFile(sCurrentFileName);
                }
                return;
            }
            else
            { ShowRuleOfThirds(); }
        }

        /// <summary>
        /// Computes the guide positions and pen width once from pict1280's image and paints them
        /// into the eight effect boxes, leaving pict1Up alone. Example: a 1280 x 853 image gives
        /// thirds of 426 and 284, so lines fall at x = 426 and 852 and at y = 284 and 568. The
        /// stroke is 1280 * 0.005 = 6.4, truncated to 6.
        /// </summary>
        private void ShowRuleOfThirds()
        {
            int iThirdW = 0;
            int iThirdH = 0;
            int iStroke = 0;

            iThirdW = pict1280.Image.Width / 3;
            iThirdH = pict1280.Image.Height / 3;          
            // An image narrower or shorter than 3 pixels gives a zero third, and no lines are
            // drawn.
            if (iThirdW < 1 || iThirdH < 1) { return; }

            // The stroke scales with the longer side at 0.5 percent of it, with a floor of 1 pixel
            // for small images.
            iStroke = pict1280.Image.Width > pict1280.Image.Height ? pict1280.Image.Width : pict1280.Image.Height;
            iStroke = (int)((float)iStroke * 0.005f);
            if (iStroke < 1) { iStroke = 1; }
           
            DrawRuleOfThirdLines(pict2Up, iThirdW, iThirdH, iStroke);
            DrawRuleOfThirdLines(pict3Up, iThirdW, iThirdH, iStroke);
            DrawRuleOfThirdLines(pict1Midd, iThirdW, iThirdH, iStroke);
            DrawRuleOfThirdLines(pict2Midd, iThirdW, iThirdH, iStroke);
            DrawRuleOfThirdLines(pict3Midd, iThirdW, iThirdH, iStroke);
            DrawRuleOfThirdLines(pict1Down, iThirdW, iThirdH, iStroke);
            DrawRuleOfThirdLines(pict2Down, iThirdW, iThirdH, iStroke);
            DrawRuleOfThirdLines(pict3Down, iThirdW, iThirdH, iStroke);
        }
        /// <summary>
        /// Draws two dotted red vertical lines and two horizontal lines across the whole of the
        /// box's image at the given offsets, then refreshes the box so the change shows. The
        /// offsets are absolute pixels taken from pict1280's size, so they fall on the thirds only
        /// when the box image has that same size.
        /// </summary>
        private void DrawRuleOfThirdLines(PictureBox pb, int iW, int iH, int iS)
        {
            if (pb == null || pb.Image == null) { return; }
            using (Graphics g = Graphics.FromImage(pb.Image))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                using (Pen pen = new Pen(Color.Red, (float)(iS)))
                {
                    pen.DashStyle = DashStyle.Dot;

                    g.DrawLine(pen, iW, 0, iW, pb.Image.Height);
                    g.DrawLine(pen, iW + iW, 0, iW + iW, pb.Image.Height);

                    g.DrawLine(pen, 0, iH, pb.Image.Width, iH);
                    g.DrawLine(pen, 0, iH + iH, pb.Image.Width, iH + iH);
                }
            }

            pb.Refresh();

        }

        /// <summary>
        /// Both open entries forward to the double-click handler with the clicked box as sender, so
        /// opening behaves like double-clicking that box.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            PictureBox pb = GetSourceControl(sender) as PictureBox;
            pict1Up_DoubleClick(pb, e);
        }
        private void openAs1280pxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PictureBox pb = GetSourceControl(sender) as PictureBox;
            pict1Up_DoubleClick(pb, e);
        }
        /// <summary>
        /// The orientation is kept in bPrintLandscape, which PrintPicture reads when it sets up the
        /// page, so it must be set before the call.
        /// </summary>
        private void printLandscapeToolStripMenuItemLandscape_Click(object sender, EventArgs e)
        {
            PictureBox pb = GetSourceControl(sender) as PictureBox;
            bPrintLandscape = true;
            PrintPicture(pb);
        }
        private void printToolStripMenuItemPortrait_Click(object sender, System.EventArgs e) //PORTRAIT
        {
            PictureBox pb = GetSourceControl(sender) as PictureBox;
            bPrintLandscape = false;
            PrintPicture(pb);
        }

        /// <summary>
        /// Prints the box's image fitted to a single page. A new PrintDocument is wired to
        /// PrintPageBegin and PrintPage, shown in the print dialog, and printed only on OK.
        /// mImagePrint holds a reference to the box's own image, not a copy, and PrintPage reads
        /// it, so that image must stay alive until printing ends.
        /// </summary>
        private void PrintPicture(PictureBox pb)
        {
            int iMyStadium = 0;
            try
            {
                mImagePrint = pb.Image;
                // A box without an image ends here, before any dialog is shown.
                if (mImagePrint == null) { return; }
                iMyStadium = 1;
                using (PrintDocument pd = new PrintDocument())
                {
                    pd.PrintPage += new PrintPageEventHandler(PrintPage);
                    pd.BeginPrint += new PrintEventHandler(PrintPageBegin);
                    pd.DefaultPageSettings.Landscape = bPrintLandscape;
                    pd.DocumentName = "Opuntia " + Path.GetFileName(sCurrentFileName);
                    // With the origin at the margins, PrintPage draws at (0, 0) relative to the
                    // top-left margin and sizes the picture from MarginBounds.
                    pd.OriginAtMargins = true;
                    iMyStadium = 5;
                    printDialog1.Document = pd;

                    iMyStadium = 7;
                    if (printDialog1.ShowDialog() == DialogResult.OK)
                    {
                        iMyStadium = 8;
                        // Both portrait print entries are turned off while the job runs; PrintPage
                        // turns them back on after drawing its page.
                        printToolStripMenuItemPortraint.Enabled = false;
                        printToolStripMenuItem1Portrait.Enabled = false;
                        iMyStadium = 9;
                        // Print raises BeginPrint and then PrintPage. PrintPage never sets
                        // HasMorePages, so exactly one page is printed.
                        pd.Print();
                    }
                    iMyStadium = 16;
                }
                iMyStadium = 99;
            }
            catch (System.Exception ex)
            {
                ShowExceptionMessage("ERROR PrintPicture Stadium=" + iMyStadium.ToString(), ex, false);
                // A failure before any page was drawn skips PrintPage, which turns them on again.
                printToolStripMenuItemPortraint.Enabled = true;
                printToolStripMenuItem1Portrait.Enabled = true;
            }
        }
        /// <summary>
        /// Runs before any page is drawn and records whether the job goes to a printer, a file or a
        /// preview; PrintPage uses this to decide on its offset.
        /// </summary>
        private void PrintPageBegin(object sender, PrintEventArgs e)
        {
            printAction = e.PrintAction;
        }
        /// <summary>
        /// Scales mImagePrint to the largest size that fits the page while keeping its aspect
        /// ratio, anchored at the top-left corner. The print menu entries are turned back on
        /// afterwards, whether or not drawing succeeded.
        /// </summary>
        private void PrintPage(Object sender, PrintPageEventArgs e)
        {
            int iMyStadium = 0;
            try
            {
                System.Drawing.Graphics graph = e.Graphics;
                iMyStadium = 1;
                PrintDocument pd = (PrintDocument)sender;
                iMyStadium = 2;
                System.Drawing.RectangleF marginBounds = e.MarginBounds;
                iMyStadium = 3;
                System.Drawing.RectangleF printableArea = e.PageSettings.PrintableArea;
                iMyStadium = 4;
                // Only a preview job shifts the drawing by the printable area's top-left offset;
                // printer jobs draw without it.
                if (printAction == PrintAction.PrintToPreview)  //2015930 printer print preview client not working, so preview printer tool required
                {
                    graph.TranslateTransform(printableArea.X, printableArea.Y); //this is necessary to draw preview correctly
                }

                iMyStadium = 5;
                int iWidth_forced = 0;
                int iHeight_forced = 0;
                // PrintPicture always sets OriginAtMargins, so its documents take the margin size.
                // The printable-area arms, which swap width and height for landscape, apply only
                // to documents without that flag.
                iWidth_forced = (int)(Math.Floor((double)(pd.OriginAtMargins ? marginBounds.Width : e.PageSettings.Landscape ? printableArea.Height : printableArea.Width)));
                iHeight_forced = (int)(Math.Floor((double)(pd.OriginAtMargins ? marginBounds.Height : e.PageSettings.Landscape ? printableArea.Width : printableArea.Height)));
                iMyStadium = 7;

                iMyStadium = 20;

                System.Drawing.Rectangle rectDest = new System.Drawing.Rectangle(0, 0, iWidth_forced - 1, iHeight_forced - 1);
                iMyStadium = 21; //forced or orginal pic size
                // Compares width-to-height ratios: a picture relatively wider than the area keeps
                // the full width and gets a reduced height, otherwise it keeps the full height and
                // gets a reduced width. Example: a 4000 x 3000 picture in a 649 x 899 area
                // (hundredths of an inch) has a ratio of 1.33 against 0.72. The height therefore
                // becomes 3000 / 4000 * 649 = 486.75, truncated to 486.
                if ((((double)mImagePrint.Width) / ((double)(mImagePrint.Height))) > ((double)(rectDest.Width) / (double)(rectDest.Height)))
                {
                    iMyStadium = 22;
                    rectDest.Height = (int)((((double)(mImagePrint.Height)) / ((double)(mImagePrint.Width)) * rectDest.Width));
                }
                else
                {
                    iMyStadium = 23;
                    rectDest.Width = (int)((((double)(mImagePrint.Width)) / ((double)(mImagePrint.Height)) * rectDest.Height));
                }
                iMyStadium = 24;
                e.Graphics.DrawImage(mImagePrint, rectDest);

                iMyStadium = 99;
            }
            catch (System.Exception ex)
            {
                ShowExceptionMessage("ERROR PrintPage Stadium=" + iMyStadium.ToString(), ex, false);
            }

            // These lines run after the catch as well, so a drawing error does not leave the
            // entries disabled.
            printToolStripMenuItemPortraint.Enabled = true;
            printToolStripMenuItem1Portrait.Enabled = true;
        }


        private void toolStripMenuItemGreyConvertToBlackWhite_Click(object sender, EventArgs e)
        {
            // Before any picture is loaded there is no grey preview to convert.
            if (pict1Midd.Image == null)
            {
                return;
            }
            // The dialog gets its own clone of the grey preview, so its work does not touch
            // pict1Midd's bitmap. pict1Up is passed by reference, together with the current file
            // name and the last save folder.
            frmBlackAndWhite frm = new frmBlackAndWhite();
            frm.Init(sCurrentFileName, (Bitmap)pict1Midd.Image.Clone(), ref pict1Up, msLastPathSAVE);
            frm.Visible = true;
        }

        /// <summary>
        /// Gives the frame dialog a file to start from. For pict1Up the rotated file on disk is
        /// preferred, then the original file, and only when neither exists is the image written to
        /// a temp file. Any other box is always saved to a temp file by SavePictureAs, so its
        /// effect is baked in. A failed save yields an empty path, which is still put in the list.
        /// </summary>
        private void OnCreateFrame(object sender, EventArgs e)
        {
            PictureBox pb = GetSourceControl(sender) as PictureBox;
            String sFirstFileOpen = "";
            if (pb == pict1Up)
            {
                if (sCurrentFileNameROTATED.Length > 0 && File.Exists(sCurrentFileNameROTATED))
                {
                    sFirstFileOpen = sCurrentFileNameROTATED;
                }
                else if (sCurrentFileName.Length > 0 && File.Exists(sCurrentFileName))
                {
                    sFirstFileOpen = sCurrentFileName;
                }
                else
                {
                    sFirstFileOpen = SavePictureAs(pict1Up, false, "");
                }
            }
            else
            {
                sFirstFileOpen = SavePictureAs(pb, false, "");
            }

            List<String> ar = new List<String>();
            ar.Add(sFirstFileOpen);
            frmFrames frm = new frmFrames();
            frm.Init(msLastPathSAVE, ref ar);
        }
        /// <summary>
        /// Chooses the start file as OnCreateFrame does, except for pict3Down. There the unfaded
        /// full image from pict1Up is saved, and the fade color and scroll value go to the dialog
        /// through InitFading after Init. The file therefore carries no fade, and the dialog
        /// receives the fade settings separately.
        /// </summary>
        private void OnAdaptColors(object sender, EventArgs e)
        {
            PictureBox pb = GetSourceControl(sender) as PictureBox;
            String sFirstFileOpen = "";
            if (pb == pict3Down)
            {
                sFirstFileOpen = SavePictureAs(pict1Up, false, "");
            }
            else if (pb == pict1Up)
            {
                if (sCurrentFileNameROTATED.Length > 0 && File.Exists(sCurrentFileNameROTATED))
                {
                    sFirstFileOpen = sCurrentFileNameROTATED;
                }
                else if (sCurrentFileName.Length > 0 && File.Exists(sCurrentFileName))
                {
                    sFirstFileOpen = sCurrentFileName;
                }
                else
                {
                    sFirstFileOpen = SavePictureAs(pict1Up, false, "");
                }
            }
            else
            {
                sFirstFileOpen = SavePictureAs(pb, false, "");
            }

            List<String> ar = new List<String>();
            ar.Add(sFirstFileOpen);
            frmColorFilter frm = new frmColorFilter();
            frm.Init(msLastPathSAVE, ref ar);

            if (pb == pict3Down)
            {
                frm.InitFading(btnOpenColorDlg.BackColor, scrollFadingWidth.Value);
            }
        }

        /// <summary>
        /// Unlike the two handlers above, this one also saves pict1Up to a temp file rather than
        /// reusing the file on disk.
        /// </summary>
        private void OnResizeImage(object sender, EventArgs e)
        {
            PictureBox pb = GetSourceControl(sender) as PictureBox;
            String sFirstFileOpen = SavePictureAs(pb,false, "");

            List<String> ar = new List<String>();
            ar.Add(sFirstFileOpen);
            frmResize frm = new frmResize();
            frm.Init(msLastPathSAVE, ref ar);
        }


        

        /// <summary>
        /// Places a new Bitmap made from the clicked box's image on the clipboard.
        /// </summary>
        private void OnCopyPictureBoxToClipboart(object sender, EventArgs e)
        {
            PictureBox pb = GetSourceControl(sender) as PictureBox;
            System.Windows.Forms.Clipboard.SetImage(new Bitmap(pb.Image));
        }



        /// <summary>
        /// Both save entries ask for a file name through the dialog, and after saving, the file is
        /// opened in the default program.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PictureBox pb = GetSourceControl(sender) as PictureBox;
            SavePictureAs(pb, true,"");
        }
        private void saveAsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            PictureBox pb = GetSourceControl(sender) as PictureBox;
            SavePictureAs(pb, true, "");
        }



        /// <summary>
        /// lediglich die picture boxes 3Up, 3Midd, 3Down sind noch wirkliche bitmaps Graphics
        /// Wird direkt zum dateisystem gepaichert their attribute are not used in screen,
        /// nur in picture box pict3Up, in 2Up und in pict2Midd und in pict2Down! 
        /// </summary>
        /// <returns>The pathed and full filename of the saved image, "" when user canceled</returns>
        private string SavePictureAs(PictureBox pb, bool bUseSaveAsDialog, String sExtensionIfNoDialogUsed)
        {
            // Writes the picture a box shows, with that box's effect redone on pict1Up's full-size
            // image, to a file picked in the save dialog or to a temp file. Returns the path, or
            // "" on cancel, on an unlisted box or on an error. The status bar text, its color and
            // the cursor are captured first and restored in finally on every exit, including early
            // returns.
            string sPathedAndFullFileNameToReturn = "";
            string sFileNameSave = "";
            int iMyStadium = 0;
         
            string sTitleOrg = this.txtInfoBottom.Text;
            Color clrColorOrg = this.txtInfoBottom.BackColor;
            Cursor currentCursor = Cursor.Current;


            try
            {

                if (bUseSaveAsDialog)
                {//----------------------------------------
                    iMyStadium = 1;

                    // The last save folder comes from the field, then from the registry value
                    // LastFolderSave, and finally falls back to the root of drive C.
                    if (msLastPathSAVE.Length < 1)
                    {
                        iMyStadium = 2;
                        msLastPathSAVE = ReadFromRegisterySTRING("LastFolderSave");

                        if (msLastPathSAVE.Length < 1)
                        {
                            msLastPathSAVE = "C:\\";
                        }
                    }

                    iMyStadium = 3;

                    saveFileDialog1.Title = LangManager.GetInstance().GetText("Save selected image/photo"); //4
                    saveFileDialog1.InitialDirectory = msLastPathSAVE;
                    saveFileDialog1.DefaultExt = "*.jpg";
                    saveFileDialog1.Filter = "JPG (*.jpg)|*.jpg|TIFF (*.tif)|*.tif|PNG (*.png)|*.png|GIF (*.gif)|*.gif|" + LangManager.GetInstance().GetText("All files") + " (*.*)|*.*";

                    saveFileDialog1.FilterIndex = 1;
                    saveFileDialog1.RestoreDirectory = true;
                    iMyStadium = 5;

                    // Preselects a name built from the current picture; current names of two
                    // characters or fewer leave the dialog's name as it is. If the dialog's
                    // previous base name starts with the current base name, that previous name is
                    // kept with the current extension: IMG_01-edit.jpg and current IMG_01.tif give
                    // IMG_01-edit.tif. If the current base name starts with the previous one, IMG
                    // and IMG_01.tif give IMG_01.tif. Otherwise the current file name is used
                    // unchanged.
                    if (sCurrentFileName.Length > 2)
                    {
                        if (saveFileDialog1.FileName.Length < 1)
                        {
                            saveFileDialog1.FileName = Path.GetFileName(sCurrentFileName);
                        }
                        else
                        {
                            iMyStadium = -5;
                            string sTestFileNameOnlyBefore = Path.GetFileNameWithoutExtension(saveFileDialog1.FileName);
                            string sTestFileNameOnlyNew = Path.GetFileNameWithoutExtension(sCurrentFileName);
                            if (sTestFileNameOnlyBefore == sTestFileNameOnlyNew || sTestFileNameOnlyBefore.StartsWith(sTestFileNameOnlyNew)) //2015 03 21 startswith
                            {
                                //dlg use current name, with the picture's own extension
                                saveFileDialog1.FileName = sTestFileNameOnlyBefore + Path.GetExtension(sCurrentFileName);
                            }
                            else if (sTestFileNameOnlyNew.StartsWith(sTestFileNameOnlyBefore)) //2015 03 24 startswith reverse
                            {
                                //dlg use current name
                                saveFileDialog1.FileName = sTestFileNameOnlyNew + Path.GetExtension(sCurrentFileName);
                            }
                            else
                            {
                                //00211018 this way we always save as current picture, older version was wrong with dlg default name when viewing multiple pics
                                saveFileDialog1.FileName = Path.GetFileName(sCurrentFileName);
                            }
                        }
                    }

                    // Picks the filter matching the preselected extension so the dialog opens on
                    // that type; JPG and any other extension keep filter 1.
                    if (saveFileDialog1.FileName != null && saveFileDialog1.FileName.Length > 0)
                    {
                        iMyStadium = 6;
                        string sExt = saveFileDialog1.FileName.ToUpperInvariant();
                        if (sExt.EndsWith(".TIF") || sExt.EndsWith(".TIFF"))
                        {
                            saveFileDialog1.DefaultExt = "*.tif";
                            saveFileDialog1.FilterIndex = 2; //formatFilter: required to preset in title bar
                        }
                        else if (sExt.EndsWith(".PNG"))
                        {
                            saveFileDialog1.DefaultExt = "*.png";
                            saveFileDialog1.FilterIndex = 3; //formatFilter: required to preset in title bar
                        }
                        else if (sExt.EndsWith(".GIF"))
                        {
                            saveFileDialog1.DefaultExt = "*.gif";
                            saveFileDialog1.FilterIndex = 4; //formatFilter: required to preset in title bar
                        }
                    }

                    iMyStadium = 10;
                    // Cancelling returns "" before anything is written. The UI has not changed
                    // yet, so finally only restores the same values.
                    if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                    {
                        return "";
                    }
                    iMyStadium = 11;

                    sPathedAndFullFileNameToReturn = saveFileDialog1.FileName;
                    sFileNameSave = saveFileDialog1.FileName;

                    iMyStadium = 12;

                    // The chosen folder is remembered in the field, in the registry and in the
                    // favorites menu, so the next dialog opens there.
                    msLastPathSAVE = Path.GetDirectoryName(sPathedAndFullFileNameToReturn);
                    WriteToRegisterySTRING("LastFolderSave", msLastPathSAVE);
                    AddFolderToMenuFavorites(msLastPathSAVE);
                }
                else
                {//----------------------------------------
                    // no save as dialog
                    iMyStadium = 20;
                    // preview printer tool or copy to clipboard

                    string sUserTemp = System.IO.Path.GetTempPath();
                    // Builds the temp folder path: the user temp folder plus an Opuntia subfolder,
                    // created on first use.
                    if (!(sUserTemp.EndsWith("\\") || sUserTemp.EndsWith("/"))) { sUserTemp += "\\"; } //normal case append
                    sUserTemp = sUserTemp + "Opuntia" + "\\";
                    if (!Directory.Exists(sUserTemp)) //first time ever
                    {
                        Directory.CreateDirectory(sUserTemp);
                    }

                    iMyStadium = 21;

                    sUserTemp = sUserTemp + Path.GetFileNameWithoutExtension(sCurrentFileName);


                    iMyStadium = 22;

                    string sFilenamePathedBeginn = sUserTemp;
                    string sOtherExt = Path.GetExtension(sCurrentFileName);


                    iMyStadium = 23;
                    // The requested extension replaces only a JPG or JPEG one; other source
                    // extensions are kept. Example: current photo.jpg with ".png" gives
                    // photo-tmp.png, while scan.tif keeps .tif.
                    if (sExtensionIfNoDialogUsed.Length > 0)
                    {
                        iMyStadium = 24;
                        string sExt = sOtherExt.ToUpperInvariant();
                        if (sExt == ".JPG" || sExt == ".JPEG")
                        {
                            sOtherExt = sExtensionIfNoDialogUsed;
                        }
                    }


                    iMyStadium = 25;

                    // First tries photo-tmp.jpg. If that exists, the current second is appended,
                    // as in photo-tmp07.jpg. If that also exists, the loop waits 100 ms and tries
                    // the current tick count, for up to 501 attempts, after which the last name is
                    // used whether it exists or not.
                    sUserTemp = sFilenamePathedBeginn + "-tmp" + sOtherExt;
                    if (File.Exists(sUserTemp))
                    {
                        sUserTemp = sFilenamePathedBeginn + "-tmp" + DateTime.Now.Second.ToString("D2") + sOtherExt;
                    }
                    iMyStadium = 26;
                    //if still exists
                    int counter = 0;
                    while (File.Exists(sUserTemp))
                    {
                        iMyStadium = 27;
                        System.Threading.Thread.Sleep(100);
                        sUserTemp = sFilenamePathedBeginn + "-tmp" + DateTime.Now.Ticks + sOtherExt;
                        iMyStadium = 28; counter++;
                        if (counter > 500) { break; }
                    }
                    iMyStadium = 30;
                    sPathedAndFullFileNameToReturn = sUserTemp;
                    sFileNameSave = Path.GetFileName(sUserTemp);
                }
                //----------------------------------------
                iMyStadium = 40;
                // The output format follows the final extension: PNG, TIF/TIFF and GIF map to
                // their formats, and everything else, including names without an extension, is
                // written as JPEG.
                string sExtOut = sPathedAndFullFileNameToReturn.ToUpperInvariant();
                //http://dotnet-handbuch.de/dotnet-framework/klassenbibliothek/system-drawing-namespace/imaging/imageformat-member-list/
                System.Drawing.Imaging.ImageFormat formatToSafedAs = System.Drawing.Imaging.ImageFormat.Jpeg;
                if (sExtOut.EndsWith(".PNG")) { formatToSafedAs = System.Drawing.Imaging.ImageFormat.Png; }
                else if (sExtOut.EndsWith(".TIF") || sExtOut.EndsWith(".TIFF")) { formatToSafedAs = System.Drawing.Imaging.ImageFormat.Tiff; }
                else if (sExtOut.EndsWith(".GIF")) { formatToSafedAs = System.Drawing.Imaging.ImageFormat.Gif; }

                iMyStadium = 42;

                // DoEvents lets the yellow status text paint before the save blocks the UI thread.
                this.Cursor = Cursors.WaitCursor;
                this.txtInfoBottom.BackColor = Color.Yellow;
                this.txtInfoBottom.Text = LangManager.GetInstance().GetText("Saving image [") + sFileNameSave + "] ...";
                Application.DoEvents();

                iMyStadium = 43;

                //convert display to final size image
                if (pb == pict1Up)// SPECIALCASE NO EFFECTS
                {
                    // pict1Up carries no effect, so its image is copied into a new Bitmap and
                    // written as it is, with JPEG going through SaveJpgInQuality at the stored
                    // quality.
                    iMyStadium = 44;
                    //do not save the attributes (to display them differently) for ImageFormat.Jpeg like rotated, zoomed etc
                    using (Bitmap bmpProcess = new Bitmap(pict1Up.Image))
                    {
                        iMyStadium = 45;

                        //read evtl false attributed and reset to original by SAVE wanted attributes
                        using (Image imgProcess = bmpProcess)
                        {
                            if (formatToSafedAs == System.Drawing.Imaging.ImageFormat.Jpeg)
                            {
                                iMyStadium = 46;
                                SaveJpgInQuality(imgProcess, sPathedAndFullFileNameToReturn);
                            }
                            else
                            {
                                imgProcess.Save(sPathedAndFullFileNameToReturn, formatToSafedAs);
                            }
                            iMyStadium = 46;
                        }

                        iMyStadium = 47;
                    }
                }
                else if (pb == pict3Midd)
                {
                    // Redoes the blur with the preview's scroll value on pict1Up's image, not on
                    // pict1280's image that the preview used. pictTEMP is the shared scratch
                    // holder for this branch and the ones below.
                    iMyStadium = 60;
                    //read effects base only from pict 1
                    if (pictTEMP.Image != null)
                    {
                        iMyStadium = 61;
                        Image imgDel = pictTEMP.Image;
                        pictTEMP.Image = null;
                        imgDel.Dispose();
                    }
                    iMyStadium = 62;
                    pictTEMP.Image = (Image)pict1Up.Image.Clone();  //realSizedBitmap
                    iMyStadium = 63;
                    Bitmap bmpOrgTool = (Bitmap)pictTEMP.Image.Clone();
                    iMyStadium = 64;
                    Bitmap bmpOrgNEW = new Bitmap(bmpOrgTool.Width, bmpOrgTool.Height);
                    iMyStadium = 65;
                    using (Graphics g = Graphics.FromImage(bmpOrgNEW))
                    {
                        iMyStadium = 66;
                        g.DrawImage(pictTEMP.Image,
                            new Rectangle(0, 0, bmpOrgNEW.Width, bmpOrgNEW.Height),
                            0, 0, bmpOrgNEW.Width, bmpOrgNEW.Height, GraphicsUnit.Pixel);	//the good one
                        iMyStadium = 67;
                    }

                    iMyStadium = 68;
                    //delete currentor orginal image to save memory
                    if (pictTEMP.Image != null)
                    {
                        iMyStadium = 69;
                        Image imgDel = pictTEMP.Image;
                        pictTEMP.Image = null;
                        iMyStadium = -47;
                        imgDel.Dispose();
                    }
                    iMyStadium = 70;

                    bmpOrgTool.Dispose();
                    bmpOrgTool = null;

                    iMyStadium = 72;
                    GaussianBlur gs = new GaussianBlur(bmpOrgNEW);
                    iMyStadium = 73;
                    Bitmap bmpUpdate = gs.Process(scrlBlur.Value);

                    if (bmpUpdate != null)
                    {
                        iMyStadium = 74;
                        //OHNE COMPRES FÜR PRINT PREVIEW0
                        pictTEMP.Image = bmpUpdate;
                        iMyStadium = 75;
                        // CopyExifDataFrom1UpToTEMP is called once pictTEMP holds the finished
                        // bitmap and before the save, so it works on the image that is written.
                        CopyExifDataFrom1UpToTEMP();

                        iMyStadium = 76;
                        if (formatToSafedAs == System.Drawing.Imaging.ImageFormat.Jpeg)
                        {
                            SaveJpgInQuality(pictTEMP.Image, sPathedAndFullFileNameToReturn);
                        }
                        else
                        {
                            pictTEMP.Image.Save(sPathedAndFullFileNameToReturn, formatToSafedAs);
                        }
                    }
                    iMyStadium = 77;
                    bmpOrgNEW.Dispose();
                }
                else if (pb == pict3Down)
                {
                    // Redoes the fade on pict1Up's image with the current color and scroll value,
                    // using the same gradient as the preview but at full size.
                    iMyStadium = 80;
                    //delete old image to save memory
                    if (pictTEMP.Image != null)
                    {
                        iMyStadium = 81;
                        pictTEMP.Image.Dispose();
                    }
                    iMyStadium = 82;
                    pictTEMP.Image = (Image)pict1Up.Image.Clone();
                    iMyStadium = 83;
                    Bitmap bmpOrgTool = (Bitmap)pictTEMP.Image.Clone();
                    iMyStadium = 84;
                    Bitmap bmpOrgNEW = new Bitmap(bmpOrgTool.Width, bmpOrgTool.Height);

                    iMyStadium = 85;
                    using (Graphics g = Graphics.FromImage(bmpOrgNEW))
                    {
                        iMyStadium = 86;
                        g.DrawImage(pictTEMP.Image,
                            new Rectangle(0, 0, bmpOrgNEW.Width, bmpOrgNEW.Height),
                            0, 0, bmpOrgNEW.Width, bmpOrgNEW.Height, GraphicsUnit.Pixel);	//the good one

                        iMyStadium = 87;
                        Rectangle myRectangle = new Rectangle(0, 0, pictTEMP.Image.Width, pictTEMP.Image.Height);

                        iMyStadium = 88;
                        using (LinearGradientBrush brush = new LinearGradientBrush(myRectangle, Color.FromArgb(0, 0, 0, 0), Color.FromArgb(scrollFadingWidth.Value, btnOpenColorDlg.BackColor.R, btnOpenColorDlg.BackColor.G, btnOpenColorDlg.BackColor.B), 0.0F, false))
                        {
                            iMyStadium = 89;
                            g.FillRectangle(brush, myRectangle);
                        }

                        iMyStadium = 90;
                    }

                    iMyStadium = 91;
                    //delete  image to save memory
                    if (pictTEMP.Image != null)
                    {
                        iMyStadium = 92;
                        pictTEMP.Image.Dispose();
                    }
                    iMyStadium = 93;

                    pictTEMP.Image = bmpOrgNEW; //bmpPreview has 2 options: stretch or normal size
                    iMyStadium = 94;
                    CopyExifDataFrom1UpToTEMP();

                    iMyStadium = 95;

                    if (formatToSafedAs == System.Drawing.Imaging.ImageFormat.Jpeg)
                    {
                        iMyStadium = 51;
                        SaveJpgInQuality(pictTEMP.Image, sPathedAndFullFileNameToReturn);
                    }
                    else
                    {
                        pictTEMP.Image.Save(sPathedAndFullFileNameToReturn, formatToSafedAs);
                    }
                    iMyStadium = 96;
                    bmpOrgTool.Dispose();
                }
                else
                {//----------------------------------
                    //save effects based on pictureBox both using the SAME bitmap  pictTEMP
                    //new drawing works to save real real size
                    iMyStadium = 110;
                    // The remaining boxes each have an ImageAttributes field for their effect, and
                    // pict1Up's image is drawn through it into a new bitmap of the same size. Any
                    // box not listed here, including null, gets no attributes and returns ""
                    // without writing.
                    System.Drawing.Imaging.ImageAttributes myImageAttributes = null;

                    if (pb == this.pict2Up)
                    {
                        myImageAttributes = imageAttributes2Up;
                    }
                    else if (pb == this.pict3Up)
                    {
                        myImageAttributes = imageAttributes3Up;
                    }
                    else if (pb == this.pict1Midd)
                    {
                        myImageAttributes = imageAttributes1Midd;
                    }
                    else if (pb == this.pict2Midd)
                    {
                        myImageAttributes = imageAttributes2Midd;
                    }
                    else if (pb == this.pict1Down)
                    {
                        myImageAttributes = imageAttributes1Down;
                    }
                    else if (pb == this.pict2Down)
                    {
                        myImageAttributes = imageAttributes2Down;
                    }

                    iMyStadium = 111;
                    if (myImageAttributes == null) { return ""; }

                    iMyStadium = 113;
                    //delete old image to save memory
                    if (pictTEMP.Image != null)
                    {
                        iMyStadium = 113;
                        Image imgDel = pictTEMP.Image;
                        pictTEMP.Image = null;
                        imgDel.Dispose();
                    }
                    iMyStadium = 114;
                    pictTEMP.Image = (Image)pict1Up.Image.Clone();

                    iMyStadium = 115;
                    // org is a plain copy of pict1Up's image; pictTEMP's clone is used only for
                    // its size.
                    Bitmap org = new Bitmap(pictTEMP.Image.Width, pictTEMP.Image.Height);
                    using (Graphics g2 = Graphics.FromImage(org))
                    {
                        iMyStadium = 116;
                        g2.DrawImage(this.pict1Up.Image,
                            new Rectangle(0, 0, pictTEMP.Image.Width, pictTEMP.Image.Height),
                            0, 0, pictTEMP.Image.Width, pictTEMP.Image.Height, GraphicsUnit.Pixel);	//the good one
                        iMyStadium = 117;
                    }
                    iMyStadium = 118;
                    Bitmap dst = new Bitmap(pictTEMP.Image.Width, pictTEMP.Image.Height);
                    iMyStadium = 119;
                    using (Graphics g = Graphics.FromImage(dst))
                    {
                        iMyStadium = 120;
                        // This draw applies the box's attributes to every pixel of org while
                        // copying it into dst.
                        g.DrawImage(org,
                            new Rectangle(0, 0, dst.Width, dst.Height),
                            0, 0, dst.Width, dst.Height, GraphicsUnit.Pixel, myImageAttributes);
                        iMyStadium = 121;
                    }
                    iMyStadium = 122;
                    //delete old image to save memory
                    if (pictTEMP.Image != null)
                    {
                        iMyStadium = 123;
                        Image imgDel = pictTEMP.Image;
                        pictTEMP.Image = null;
                        imgDel.Dispose();
                    }
                    iMyStadium = 125;


                    // dst stays in pictTEMP after the save and is disposed by the next save that
                    // reuses pictTEMP.
                    pictTEMP.Image = dst;
                    iMyStadium = 126;
                    org.Dispose();
                    iMyStadium = 127;
                    //system lost records
                    CopyExifDataFrom1UpToTEMP();
                    iMyStadium = 128;
                    if (formatToSafedAs == System.Drawing.Imaging.ImageFormat.Jpeg)
                    {
                        iMyStadium = 129;
                        SaveJpgInQuality(pictTEMP.Image, sPathedAndFullFileNameToReturn);
                    }
                    else
                    {
                        pictTEMP.Image.Save(sPathedAndFullFileNameToReturn, formatToSafedAs);
                    }
                }
                //----------------------------------
                iMyStadium = 140;
                // Only dialog saves are opened in the default program; temp saves are left to the
                // caller, which uses the returned path.
                if (bUseSaveAsDialog)
                {
                    OpenWithDefaultProgram(sPathedAndFullFileNameToReturn);
                }
                iMyStadium = 999;
            }
            catch (System.Exception ex)
            {
                // On any error the returned path is cleared, so callers get "" just as they do on
                // cancel.
                sPathedAndFullFileNameToReturn = "";
                ShowExceptionMessage("ERROR SavePictureAs Stadium=" + iMyStadium.ToString() + " pb=[" + (pb.Name) + "] ", ex);
            }
            finally
            {
                this.Cursor = currentCursor;
                this.txtInfoBottom.Text = sTitleOrg;
                this.txtInfoBottom.BackColor = clrColorOrg;
            }

            return sPathedAndFullFileNameToReturn;
        }

        /// <summary>
        /// http://www.switchonthecode.com/tutorials/csharp-tutorial-saving-jpegs-at-a-specific-encoder-level
        /// </summary>
        public static void SaveJpgInQuality(Image img, string sFileNameWithPath)
        {
            // Uses the quality held in mlJpgQuality, which btnQualityJPG_Click sets.
            SaveJpgInQuality(img, sFileNameWithPath, mlJpgQuality); //reads global variable for default
        }
        /// <summary>
        /// http://www.switchonthecode.com/tutorials/csharp-tutorial-saving-jpegs-at-a-specific-encoder-level
        /// </summary>
        /// <param name="img">Reference to image object</param>
        /// <param name="lPercent">Percent compression</param>
        public static void SaveJpgInQuality(Image img, string sFileNameWithPath, long lPercent)
        {
            // A single quality parameter is passed to the JPEG encoder found by MIME type. GDI+
            // reads it on a 0 to 100 scale, where higher means better quality and larger files.
            System.Drawing.Imaging.EncoderParameters myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
            myEncoderParameters.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, lPercent);
            System.Drawing.Imaging.ImageCodecInfo myImageCodecInfo = GetEncoderInfo("image/jpeg");
            img.Save(sFileNameWithPath, myImageCodecInfo, myEncoderParameters); //sFileName
        }
        /// <summary>
        /// Linear search over the installed GDI+ encoders for an exact MIME type match; returns
        /// null when none matches.
        /// </summary>
        private static System.Drawing.Imaging.ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            int j;
            System.Drawing.Imaging.ImageCodecInfo[] encoders;
            encoders = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }



        /// <summary>
        /// Asks for a new JPEG quality, clamps it to 2 through 100, and stores it in mlJpgQuality
        /// and the registry value JpgQuality. Example: 150 becomes 100 and 0 becomes 2. Input that
        /// int.Parse rejects throws, the empty catch swallows it, and the old quality stays.
        /// </summary>
        private void btnQualityJPG_Click(object sender, EventArgs e)
        {
            try
            {
                VerySimpleInputDialog dlg = new VerySimpleInputDialog(LangManager.GetInstance().GetText("JPG data quality in percent used for image saving. Recommended value is 95."), mlJpgQuality.ToString(), "Opuntia");
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    int lNEW = int.Parse(dlg.UserInput.Trim());
                    if (lNEW < 2) { lNEW = 2; }
                    if (lNEW > 100) { lNEW = 100; }
                    mlJpgQuality = lNEW;
                    WriteToRegisterySTRING("JpgQuality", mlJpgQuality.ToString());
                }
            }
            catch
            { //nvm
            }
        }



        /// <summary>
        /// returns the current parent control for the event senders
        /// http://www.codegenes.net/question/context-menu-event-doesn-t-trigger-dynamic-list-is-created/
        /// </summary>
        public static object GetSourceControl(object Sender)
        {
            // If it's a ContextMenuStrip then simply return its source control
            if (Sender is ContextMenuStrip)
            { return (Sender as ContextMenuStrip).SourceControl; }

            // Handlers shared by several picture boxes use this to find the box the menu was
            // opened on. A menu item is walked up through OwnerItem to its top-level item, whose
            // Owner is the ContextMenuStrip. For example, Landscape under a Print submenu climbs
            // to Print, and the strip's SourceControl is the box. Returns null when the top item
            // does not sit on a context menu.
            ToolStripItem item = Sender as ToolStripItem;

            // Get the top ToolStrip
            while (item.OwnerItem != null)
            {
                item = item.OwnerItem;
            }

            ContextMenuStrip owner = item.Owner as ContextMenuStrip;
            if (owner != null)
            { return owner.SourceControl; }

            return null;
        }
        #endregion
    }
}
