/*
 * Builds and refreshes a grid of effect previews from one photo. LoadOneImageFile loads the photo
 * into pict1Up and puts a working copy in pict1280, scaled to fit 1280x1280 when larger and
 * rotated if an orientation flag is set. It then clones pict1280 into eight preview boxes and
 * renders each one through its own ImageAttributes colour matrix, a Gaussian blur or a gradient
 * overlay. The checkbox and scroll-bar handlers rebuild one box's colour matrix through
 * MatrixMaster.GetMatrix and call RedrawImage, which clones pict1280 again and redraws that box
 * through the matrix. pict1280 is the shared source for every preview, and ClearCanvas replaces
 * the images of eleven boxes with same-size white bitmaps.
 */
namespace Opuntia
{
    /// <summary>
    /// frmMain
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// ClearCanvas
        /// </summary>
        private void ClearCanvas()
        {
            // iStadium records which box is being handled (1 to 11, then 99 when all are done),
            // and the catch block puts this number in the error message.
            int iStadium = 0;
            // One try block covers all the boxes, so an exception while handling any box skips
            // every box after it.
            try
            {
                iStadium = 1;
                // Only boxes that already show an image are touched, so an empty box stays empty
                // and a filled one keeps its size. For example, a 1280x853 image becomes a
                // 1280x853 white bitmap.
                if (this.pict1Up != null && this.pict1Up.Image != null)
                {
                    // Make a clone of the image to work with :
                    System.Drawing.Bitmap bmpOR = (System.Drawing.Bitmap)(this.pict1Up.Image.Clone());

                    // Create a new Bitmap of the same size
                    System.Drawing.Bitmap bmpFINAL = new System.Drawing.Bitmap(bmpOR.Width, bmpOR.Height);

                    // Use Graphics to change Bitmap:
                    using (System.Drawing.Graphics gp1 = System.Drawing.Graphics.FromImage(bmpFINAL))
                    {
                        // FIRST : Clear the canvas :
                        gp1.Clear(System.Drawing.Color.White);
                    }

                    // The old image is taken out of the box before it is disposed, so the
                    // PictureBox never holds a disposed image between these two steps.
                    System.Drawing.Image im = this.pict1Up.Image;
                    this.pict1Up.Image = null;
                    im.Dispose();

                    // Then : Finally draw the changed image :
                    this.pict1Up.Image = bmpFINAL;

                    // The clone only supplies the width and height for the white bitmap, so it is
                    // disposed once the new image is in place.
                    bmpOR.Dispose();
                }

                iStadium = 2;
                // This is the same replace-with-white sequence, for pict2Up (stage 2).
                if (this.pict2Up != null && this.pict2Up.Image != null)
                {
                    // Make a clone of the image to work with :
                    System.Drawing.Bitmap bmpOR = (System.Drawing.Bitmap)(this.pict2Up.Image.Clone());

                    // Create a new Bitmap of the same size
                    System.Drawing.Bitmap bmpFINAL = new System.Drawing.Bitmap(bmpOR.Width, bmpOR.Height);

                    // Use Graphics to change Bitmap:
                    using (System.Drawing.Graphics gp1 = System.Drawing.Graphics.FromImage(bmpFINAL))
                    {
                        // FIRST : Clear the canvas :
                        gp1.Clear(System.Drawing.Color.White);
                    }

                    System.Drawing.Image im = this.pict2Up.Image;
                    this.pict2Up.Image = null;
                    im.Dispose();

                    // Then : Finally draw the changed image :
                    this.pict2Up.Image = bmpFINAL;

                    bmpOR.Dispose();
                }

                iStadium = 3;
                // This is the same sequence for pict3Up (stage 3).
                if (this.pict3Up != null && this.pict3Up.Image != null)
                {
                    // Make a clone of the image to work with :
                    System.Drawing.Bitmap bmpOR = (System.Drawing.Bitmap)(this.pict3Up.Image.Clone());

                    // Create a new Bitmap of the same size
                    System.Drawing.Bitmap bmpFINAL = new System.Drawing.Bitmap(bmpOR.Width, bmpOR.Height);

                    // Use Graphics to change Bitmap:
                    using (System.Drawing.Graphics gp1 = System.Drawing.Graphics.FromImage(bmpFINAL))
                    {
                        // FIRST : Clear the canvas :
                        gp1.Clear(System.Drawing.Color.White);
                    }

                    System.Drawing.Image im = this.pict3Up.Image;
                    this.pict3Up.Image = null;
                    im.Dispose();

                    // Then : Finally draw the changed image :
                    this.pict3Up.Image = bmpFINAL;

                    bmpOR.Dispose();
                }

                iStadium = 4;
                // This is the same sequence for pict1Midd (stage 4).
                if (this.pict1Midd != null && this.pict1Midd.Image != null)
                {
                    // Make a clone of the image to work with :
                    System.Drawing.Bitmap bmpOR = (System.Drawing.Bitmap)(this.pict1Midd.Image.Clone());

                    // Create a new Bitmap of the same size
                    System.Drawing.Bitmap bmpFINAL = new System.Drawing.Bitmap(bmpOR.Width, bmpOR.Height);

                    // Use Graphics to change Bitmap:
                    using (System.Drawing.Graphics gp1 = System.Drawing.Graphics.FromImage(bmpFINAL))
                    {
                        // FIRST : Clear the canvas :
                        gp1.Clear(System.Drawing.Color.White);
                    }

                    System.Drawing.Image im = this.pict1Midd.Image;
                    this.pict1Midd.Image = null;
                    im.Dispose();

                    // Then : Finally draw the changed image :
                    this.pict1Midd.Image = bmpFINAL;

                    bmpOR.Dispose();
                }

                iStadium = 5;
                // This is the same sequence for pict2Midd (stage 5).
                if (this.pict2Midd != null && this.pict2Midd.Image != null)
                {
                    // Make a clone of the image to work with :
                    System.Drawing.Bitmap bmpOR = (System.Drawing.Bitmap)(this.pict2Midd.Image.Clone());

                    // Create a new Bitmap of the same size
                    System.Drawing.Bitmap bmpFINAL = new System.Drawing.Bitmap(bmpOR.Width, bmpOR.Height);

                    // Use Graphics to change Bitmap:
                    using (System.Drawing.Graphics gp1 = System.Drawing.Graphics.FromImage(bmpFINAL))
                    {
                        // FIRST : Clear the canvas :
                        gp1.Clear(System.Drawing.Color.White);
                    }

                    System.Drawing.Image im = this.pict2Midd.Image;
                    this.pict2Midd.Image = null;
                    im.Dispose();

                    // Then : Finally draw the changed image :
                    this.pict2Midd.Image = bmpFINAL;

                    bmpOR.Dispose();
                }

                iStadium = 6;
                // This is the same sequence for pict3Midd (stage 6).
                if (this.pict3Midd != null && this.pict3Midd.Image != null)
                {
                    // Make a clone of the image to work with :
                    System.Drawing.Bitmap bmpOR = (System.Drawing.Bitmap)(this.pict3Midd.Image.Clone());

                    // Create a new Bitmap of the same size
                    System.Drawing.Bitmap bmpFINAL = new System.Drawing.Bitmap(bmpOR.Width, bmpOR.Height);

                    // Use Graphics to change Bitmap:
                    using (System.Drawing.Graphics gp1 = System.Drawing.Graphics.FromImage(bmpFINAL))
                    {
                        // FIRST : Clear the canvas :
                        gp1.Clear(System.Drawing.Color.White);
                    }

                    System.Drawing.Image im = this.pict3Midd.Image;
                    this.pict3Midd.Image = null;
                    im.Dispose();

                    // Then : Finally draw the changed image :
                    this.pict3Midd.Image = bmpFINAL;

                    bmpOR.Dispose();
                }

                iStadium = 7;
                // This is the same sequence for pict1Down (stage 7).
                if (this.pict1Down != null && this.pict1Down.Image != null)
                {
                    // Make a clone of the image to work with :
                    System.Drawing.Bitmap bmpOR = (System.Drawing.Bitmap)(this.pict1Down.Image.Clone());

                    // Create a new Bitmap of the same size
                    System.Drawing.Bitmap bmpFINAL = new System.Drawing.Bitmap(bmpOR.Width, bmpOR.Height);

                    // Use Graphics to change Bitmap:
                    using (System.Drawing.Graphics gp1 = System.Drawing.Graphics.FromImage(bmpFINAL))
                    {
                        // FIRST : Clear the canvas :
                        gp1.Clear(System.Drawing.Color.White);
                    }

                    System.Drawing.Image im = this.pict1Down.Image;
                    this.pict1Down.Image = null;
                    im.Dispose();

                    // Then : Finally draw the changed image :
                    this.pict1Down.Image = bmpFINAL;

                    bmpOR.Dispose();
                }

                iStadium = 8;
                // This is the same sequence for pict2Down (stage 8).
                if (this.pict2Down != null && this.pict2Down.Image != null)
                {
                    // Make a clone of the image to work with :
                    System.Drawing.Bitmap bmpOR = (System.Drawing.Bitmap)(this.pict2Down.Image.Clone());

                    // Create a new Bitmap of the same size
                    System.Drawing.Bitmap bmpFINAL = new System.Drawing.Bitmap(bmpOR.Width, bmpOR.Height);

                    // Use Graphics to change Bitmap:
                    using (System.Drawing.Graphics gp1 = System.Drawing.Graphics.FromImage(bmpFINAL))
                    {
                        // FIRST : Clear the canvas :
                        gp1.Clear(System.Drawing.Color.White);
                    }

                    System.Drawing.Image im = this.pict2Down.Image;
                    this.pict2Down.Image = null;
                    im.Dispose();

                    // Then : Finally draw the changed image :
                    this.pict2Down.Image = bmpFINAL;

                    bmpOR.Dispose();
                }

                iStadium = 9;
                // This is the same sequence for pict3Down (stage 9).
                if (this.pict3Down != null && this.pict3Down.Image != null)
                {
                    // Make a clone of the image to work with :
                    System.Drawing.Bitmap bmpOR = (System.Drawing.Bitmap)(this.pict3Down.Image.Clone());

                    // Create a new Bitmap of the same size
                    System.Drawing.Bitmap bmpFINAL = new System.Drawing.Bitmap(bmpOR.Width, bmpOR.Height);

                    // Use Graphics to change Bitmap:
                    using (System.Drawing.Graphics gp1 = System.Drawing.Graphics.FromImage(bmpFINAL))
                    {
                        // FIRST : Clear the canvas :
                        gp1.Clear(System.Drawing.Color.White);
                    }

                    System.Drawing.Image im = this.pict3Down.Image;
                    this.pict3Down.Image = null;
                    im.Dispose();

                    // Then : Finally draw the changed image :
                    this.pict3Down.Image = bmpFINAL;

                    bmpOR.Dispose();
                }

                iStadium = 10;
                // This is the same sequence for pictTEMP (stage 10).
                if (this.pictTEMP != null && this.pictTEMP.Image != null)
                {
                    // Make a clone of the image to work with :
                    System.Drawing.Bitmap bmpOR = (System.Drawing.Bitmap)(this.pictTEMP.Image.Clone());

                    // Create a new Bitmap of the same size
                    System.Drawing.Bitmap bmpFINAL = new System.Drawing.Bitmap(bmpOR.Width, bmpOR.Height);

                    // Use Graphics to change Bitmap:
                    using (System.Drawing.Graphics gp1 = System.Drawing.Graphics.FromImage(bmpFINAL))
                    {
                        // FIRST : Clear the canvas :
                        gp1.Clear(System.Drawing.Color.White);
                    }

                    System.Drawing.Image im = this.pictTEMP.Image;
                    this.pictTEMP.Image = null;
                    im.Dispose();

                    // Then : Finally draw the changed image :
                    this.pictTEMP.Image = bmpFINAL;

                    bmpOR.Dispose();
                }

                iStadium = 11;
                // pict1280 is whitened last. RedrawImage clones its previews from this box, so a
                // slider moved after clearing produces a filtered white image rather than the
                // photo.
                if (this.pict1280 != null && this.pict1280.Image != null)
                {
                    // Make a clone of the image to work with :
                    System.Drawing.Bitmap bmpOR = (System.Drawing.Bitmap)(this.pict1280.Image.Clone());

                    // Create a new Bitmap of the same size
                    System.Drawing.Bitmap bmpFINAL = new System.Drawing.Bitmap(bmpOR.Width, bmpOR.Height);

                    // Use Graphics to change Bitmap:
                    using (System.Drawing.Graphics gp1 = System.Drawing.Graphics.FromImage(bmpFINAL))
                    {
                        // FIRST : Clear the canvas :
                        gp1.Clear(System.Drawing.Color.White);
                    }

                    System.Drawing.Image im = this.pict1280.Image;
                    this.pict1280.Image = null;
                    im.Dispose();

                    // Then : Finally draw the changed image :
                    this.pict1280.Image = bmpFINAL;

                    bmpOR.Dispose();
                }

                // Stage 99 marks that all eleven boxes were handled without an exception.
                iStadium = 99;
            }
            catch (System.Exception Ex)
            {
                // The exception is reported and not rethrown, so the caller carries on with
                // whatever boxes were already whitened.
                ShowExceptionMessage("ERROR ClearCanvas Stadium=" + iStadium.ToString(), Ex);
            }
        }

        /// <summary>
        /// LoadOneImageFile
        /// </summary>
        /// <param name="sFN"></param>
        private void LoadOneImageFile(string sFN)
        {
            // iStadium is a progress marker for the error message. A null sFN throws at the first
            // Length check and is reported with stage 0.
            int iStadium = 0;
            // An empty file name means reset: the previews are rebuilt from the image already
            // shown, without loading anything.
            try
            {
                // if the file name string is empty, we want to "CLEAR" the picture boxes content.
                if (sFN.Length > 0)
                {
                    // We don't want any other kind of file than an existing image file :
                    if (!((sFN.ToUpperInvariant().EndsWith(".JPG") || sFN.ToUpperInvariant().EndsWith(".JPEG") || sFN.ToUpperInvariant().EndsWith(".TIF") || sFN.ToUpperInvariant().EndsWith(".TIFF") || sFN.ToUpperInvariant().EndsWith(".PNG") || sFN.ToUpperInvariant().EndsWith(".GIF")) && System.IO.File.Exists(sFN)))
                    {
                        // The extension test is case-insensitive through ToUpperInvariant, and the
                        // file must also exist. Any other name returns without touching a single
                        // box or showing a message.
                        return;
                    }

                    // pict1Up and pict1280 are emptied only when a new file is loaded. On reset
                    // they keep their images, and those images are the source for the rebuild
                    // below.
                    iStadium = 1;

                    // pict1Up
                    if (this.pict1Up.Image != null)
                    {
                        System.Drawing.Image im = this.pict1Up.Image;
                        this.pict1Up.Image = null;
                        im.Dispose();
                    }
                    // pict1280
                    if (this.pict1280.Image != null)
                    {
                        System.Drawing.Image im = this.pict1280.Image;
                        this.pict1280.Image = null;
                        im.Dispose();
                    }
                }
                else
                {
                    // We are using the Reset icon of the pictureBox; before any picture is loaded
                    // there is nothing to reset.
                    if (this.pict1Up.Image == null)
                    {
                        // A reset before any photo is loaded returns here, because every step
                        // below reads pict1Up.Image.
                        return;
                    }
                    // Both orientation flags are cleared on reset, so the rotation block below is
                    // skipped for the rebuilt previews.
                    this.mbPhotoOrientationPorttraitPlus = false;
                    this.mbPhotoOrientationPorttraitMinus = false;
                    // and keep going
                }

                // Stage 5: the eight preview boxes are emptied on both paths. They are refilled
                // from pict1280 starting at stage 30.
                iStadium = 5;

                // pict2Up
                if (this.pict2Up.Image != null)
                {
                    // The image is detached from the box before it is disposed, as in ClearCanvas.
                    System.Drawing.Image im = this.pict2Up.Image;
                    this.pict2Up.Image = null;
                    im.Dispose();
                }

                // pict3Up
                if (this.pict3Up.Image != null)
                {
                    System.Drawing.Image im = this.pict3Up.Image;
                    this.pict3Up.Image = null;
                    im.Dispose();
                }

                // pict1Midd
                if (this.pict1Midd.Image != null)
                {
                    System.Drawing.Image im = this.pict1Midd.Image;
                    this.pict1Midd.Image = null;
                    im.Dispose();
                }

                // pict2Midd
                if (this.pict2Midd.Image != null)
                {
                    System.Drawing.Image im = this.pict2Midd.Image;
                    this.pict2Midd.Image = null;
                    im.Dispose();
                }

                // pict3Midd
                if (this.pict3Midd.Image != null)
                {
                    System.Drawing.Image im = this.pict3Midd.Image;
                    this.pict3Midd.Image = null;
                    im.Dispose();
                }

                // pict1Down
                if (this.pict1Down.Image != null)
                {
                    System.Drawing.Image im = this.pict1Down.Image;
                    this.pict1Down.Image = null;
                    im.Dispose();
                }

                // pict2Down
                if (this.pict2Down.Image != null)
                {
                    System.Drawing.Image im = this.pict2Down.Image;
                    this.pict2Down.Image = null;
                    im.Dispose();
                }

                // pict3Down
                if (this.pict3Down.Image != null)
                {
                    System.Drawing.Image im = this.pict3Down.Image;
                    this.pict3Down.Image = null;
                    im.Dispose();
                }

                iStadium = 10;

                // PictureBox.Load reads the file at once and sets pict1Up.Image. On reset, pict1Up
                // keeps its current image.
                if (sFN.Length > 0)
                {
                    this.pict1Up.Load(sFN);
                }

                iStadium = 11;

                // A photo is scaled down when either side exceeds 1280. For example, 4000x3000 is
                // resized, while 1024x768 or exactly 1280x1280 goes to the else branch at full
                // size.
                if (this.pict1Up.Image.Width > 1280 || this.pict1Up.Image.Height > 1280)
                {
                    iStadium = 12;

                    // This is the bounding square that ResizeImage fits the longer side into.
                    System.Drawing.RectangleF rcPictSize = new System.Drawing.RectangleF(0, 0, 1280f, 1280f);
                    // ResizeImage draws from a clone of the shown image. The clone is disposed at
                    // stage 17 once the resized result exists.
                    System.Drawing.Bitmap bmp1 = (System.Drawing.Bitmap)this.pict1Up.Image.Clone();

                    iStadium = 13;

                    // ResizeImage returns a new image, and pict1280 takes ownership of it below.
                    System.Drawing.Image im = ResizeImage(bmp1, rcPictSize);

                    iStadium = 14;

                    // pict1280
                    if (this.pict1280.Image != null)
                    {
                        // Any earlier image in pict1280 is disposed before the resized one
                        // replaces it. On reset this is the previous working copy.
                        iStadium = 15;
                        System.Drawing.Image im1 = this.pict1280.Image;
                        this.pict1280.Image = null;
                        im1.Dispose();
                    }

                    iStadium = 19;
                    // From here on pict1280 holds the resized copy, and every preview is cloned
                    // from it.
                    this.pict1280.Image = im;

                    iStadium = 17;
                    bmp1.Dispose();

                    iStadium = 18;
                }
                else
                {
                    // The photo already fits, so pict1280 loads the same file. On reset it keeps
                    // its existing image.
                    iStadium = 20;

                    if (sFN.Length > 0)
                    {
                        this.pict1280.Load(sFN);
                    }

                    iStadium = 21;

                    // The loaded image is copied pixel for pixel into a new bitmap of the same
                    // size. Both branches therefore leave pict1280 holding a bitmap created here,
                    // in Bitmap's default 32bpp ARGB format.
                    System.Drawing.Bitmap bmpBefore = (System.Drawing.Bitmap)this.pict1280.Image.Clone();
                    System.Drawing.Bitmap bmpFinal = new System.Drawing.Bitmap(bmpBefore.Width, bmpBefore.Height);

                    iStadium = 22;

                    // Use Graphics to change Bitmap:
                    using (System.Drawing.Graphics gp1 = System.Drawing.Graphics.FromImage(bmpFinal))
                    {
                        iStadium = 23;
                        // The source and destination rectangles are both the full bitmap size, so
                        // this is a 1:1 copy with no scaling.
                        gp1.DrawImage(this.pict1280.Image, new System.Drawing.Rectangle(0, 0, bmpFinal.Width, bmpFinal.Height), 0, 0, bmpFinal.Width, bmpFinal.Height, System.Drawing.GraphicsUnit.Pixel);
                    }

                    iStadium = 24;
                    // The image that Load produced is detached and disposed, and the redrawn copy
                    // takes its place.
                    System.Drawing.Image im = this.pict1280.Image;
                    this.pict1280.Image = null;
                    im.Dispose();

                    iStadium = 25;

                    this.pict1280.Image = bmpFinal;

                    // bmpBefore was only used for its dimensions.
                    bmpBefore.Dispose();

                    iStadium = 26;
                }

                iStadium = 27;

                // Rotation is applied in place to both pict1Up and pict1280 before the previews
                // are cloned, so every preview comes out rotated. RotateFlip swaps width and
                // height, e.g. 1280x960 becomes 960x1280. If both flags are set, only the Plus
                // rotation (90 degrees clockwise) runs.
                if (this.mbPhotoOrientationPorttraitPlus)
                {
                    if (this.pict1Up.Image != null)
                    {
                        this.pict1Up.Image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                    }

                    iStadium = 28;

                    if (this.pict1280.Image != null)
                    {
                        this.pict1280.Image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                    }
                }
                else
                {
                    // Minus rotates by 270 degrees clockwise, which is a quarter turn the other
                    // way.
                    if (this.mbPhotoOrientationPorttraitMinus)
                    {
                        if (this.pict1Up.Image != null)
                        {
                            this.pict1Up.Image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                        }

                        iStadium = 28;

                        if (this.pict1280.Image != null)
                        {
                            this.pict1280.Image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                        }
                    }
                }

                iStadium = 30;
                // Stages 30 to 37 give each preview box its own clone of pict1280, so each box can
                // later be disposed and replaced without affecting the others or the source.
                this.pict2Up.Image = (System.Drawing.Image)this.pict1280.Image.Clone();

                iStadium = 31;
                this.pict3Up.Image = (System.Drawing.Image)this.pict1280.Image.Clone();

                iStadium = 32;
                this.pict1Midd.Image = (System.Drawing.Image)this.pict1280.Image.Clone();

                iStadium = 33;
                this.pict2Midd.Image = (System.Drawing.Image)this.pict1280.Image.Clone();

                iStadium = 34;
                this.pict3Midd.Image = (System.Drawing.Image)this.pict1280.Image.Clone();

                iStadium = 35;
                this.pict1Down.Image = (System.Drawing.Image)this.pict1280.Image.Clone();

                iStadium = 36;
                this.pict2Down.Image = (System.Drawing.Image)this.pict1280.Image.Clone();

                iStadium = 37;
                this.pict3Down.Image = (System.Drawing.Image)this.pict1280.Image.Clone();

                iStadium = 40;
                // Each filter preview follows the same steps. It creates a blank bitmap of the
                // same size, draws the box's image into it through that box's ImageAttributes,
                // then swaps the new bitmap in and disposes the old one. The matrices set by the
                // handlers below are applied here, so the current slider settings carry over to a
                // newly loaded photo.
                System.Drawing.Bitmap bmpUp2 = (System.Drawing.Bitmap)this.pict2Up.Image.Clone();
                System.Drawing.Bitmap bmpUp2Finaly = new System.Drawing.Bitmap(bmpUp2.Width, bmpUp2.Height);

                iStadium = 41;
                using (System.Drawing.Graphics gp2 = System.Drawing.Graphics.FromImage(bmpUp2Finaly))
                {
                    iStadium = 42;
                    // For pict2Up the draw reads from the clone bmpUp2 and uses the brightness
                    // attributes.
                    gp2.DrawImage(bmpUp2, new System.Drawing.Rectangle(0, 0, bmpUp2Finaly.Width, bmpUp2Finaly.Height), 0, 0, bmpUp2Finaly.Width, bmpUp2Finaly.Height, System.Drawing.GraphicsUnit.Pixel, this.imageAttributes2Up);
                    iStadium = 43;
                }

                iStadium = 44;
                // The box's old image is disposed and replaced at once by the filtered bitmap.
                this.pict2Up.Image.Dispose();
                iStadium = 45;
                this.pict2Up.Image = bmpUp2Finaly;

                bmpUp2.Dispose();

                iStadium = 50;
                // pict3Up is drawn through the contrast attributes.
                System.Drawing.Bitmap bmpUp3 = (System.Drawing.Bitmap)this.pict3Up.Image.Clone();
                System.Drawing.Bitmap bmpUp3Finaly = new System.Drawing.Bitmap(bmpUp3.Width, bmpUp3.Height);

                iStadium = 51;
                using (System.Drawing.Graphics gp3 = System.Drawing.Graphics.FromImage(bmpUp3Finaly))
                {
                    iStadium = 52;
                    gp3.DrawImage(this.pict3Up.Image, new System.Drawing.Rectangle(0, 0, bmpUp3Finaly.Width, bmpUp3Finaly.Height), 0, 0, bmpUp3Finaly.Width, bmpUp3Finaly.Height, System.Drawing.GraphicsUnit.Pixel, this.imageAttributes3Up);
                    iStadium = 53;
                }

                iStadium = 55;
                this.pict3Up.Image.Dispose();
                iStadium = 56;
                this.pict3Up.Image = bmpUp3Finaly;

                bmpUp3.Dispose();


                //////////////////////////////////////////////////////////////////////////////////7
                iStadium = 60;
                // pict1Midd is drawn through the grayscale attributes.
                System.Drawing.Bitmap bmpMidd1 = (System.Drawing.Bitmap)this.pict1Midd.Image.Clone();
                System.Drawing.Bitmap bmpMidd1Finaly = new System.Drawing.Bitmap(bmpMidd1.Width, bmpMidd1.Height);

                // Use Graphics to change Bitmap:
                iStadium = 61;
                using (System.Drawing.Graphics gp1ud = System.Drawing.Graphics.FromImage(bmpMidd1Finaly))
                {
                    iStadium = 62;
                    gp1ud.DrawImage(this.pict1Midd.Image, new System.Drawing.Rectangle(0, 0, bmpMidd1Finaly.Width, bmpMidd1Finaly.Height), 0, 0, bmpMidd1Finaly.Width, bmpMidd1Finaly.Height, System.Drawing.GraphicsUnit.Pixel, this.imageAttributes1Midd);
                    iStadium = 63;
                }

                iStadium = 64;
                this.pict1Midd.Image.Dispose();
                iStadium = 65;
                this.pict1Midd.Image = bmpMidd1Finaly;

                bmpMidd1.Dispose();
                ///////////////////////////////////////////////////////////////////////////////////////

                iStadium = 70;
                // pict2Midd is drawn through the red/blue filter attributes.
                System.Drawing.Bitmap bmpMidd2 = (System.Drawing.Bitmap)this.pict2Midd.Image.Clone();
                System.Drawing.Bitmap bmpMidd2Finaly = new System.Drawing.Bitmap(bmpMidd2.Width, bmpMidd2.Height);

                // Use Graphics to change Bitmap:
                iStadium = 71;
                using (System.Drawing.Graphics gp2ud = System.Drawing.Graphics.FromImage(bmpMidd2Finaly))
                {
                    iStadium = 72;
                    gp2ud.DrawImage(this.pict2Midd.Image, new System.Drawing.Rectangle(0, 0, bmpMidd2Finaly.Width, bmpMidd2Finaly.Height), 0, 0, bmpMidd2Finaly.Width, bmpMidd2Finaly.Height, System.Drawing.GraphicsUnit.Pixel, this.imageAttributes2Midd);
                    iStadium = 73;
                }

                iStadium = 74;
                this.pict2Midd.Image.Dispose();
                iStadium = 75;
                this.pict2Midd.Image = bmpMidd2Finaly;

                bmpMidd2.Dispose();

                ////////////////////////////////////
                iStadium = 80;
                // pict3Midd gets a plain copy with no ImageAttributes, and the blur is applied
                // afterwards.
                System.Drawing.Bitmap bmpMidd3 = (System.Drawing.Bitmap)this.pict3Midd.Image.Clone();
                System.Drawing.Bitmap bmpMidd3Finaly = new System.Drawing.Bitmap(bmpMidd3.Width, bmpMidd3.Height);

                // Use Graphics to change Bitmap:
                iStadium = 81;
                using (System.Drawing.Graphics gp1ud = System.Drawing.Graphics.FromImage(bmpMidd3Finaly))
                {
                    iStadium = 80;
                    gp1ud.DrawImage(this.pict3Midd.Image, new System.Drawing.Rectangle(0, 0, bmpMidd3Finaly.Width, bmpMidd3Finaly.Height), 0, 0, bmpMidd3Finaly.Width, bmpMidd3Finaly.Height, System.Drawing.GraphicsUnit.Pixel);
                    iStadium = 81;
                }

                // Then apply the GaussianBlur ->
                iStadium = 82;
                GaussianBlur GB = new GaussianBlur(bmpMidd3Finaly);
                // The blur strength comes from scrlBlur.Value. The bitmap returned by Process
                // becomes the box's image, and the intermediate copy is disposed at stage 85.
                System.Drawing.Bitmap bmpGaussian = GB.Process(this.scrlBlur.Value);

                iStadium = 83;
                this.pict3Midd.Image.Dispose();
                iStadium = 84;
                this.pict3Midd.Image = bmpGaussian;

                iStadium = 85;
                bmpMidd3Finaly.Dispose();
                bmpMidd3.Dispose();

                /////////////////////////////////////
                iStadium = 90;
                // pict1Down is drawn through the sepia attributes.
                System.Drawing.Bitmap bmpDown1 = (System.Drawing.Bitmap)this.pict1Down.Image.Clone();
                System.Drawing.Bitmap bmpDown1Finaly = new System.Drawing.Bitmap(bmpDown1.Width, bmpDown1.Height);

                iStadium = 91;
                using (System.Drawing.Graphics gp1 = System.Drawing.Graphics.FromImage(bmpDown1Finaly))
                {
                    iStadium = 92;
                    gp1.DrawImage(this.pict1Down.Image, new System.Drawing.Rectangle(0, 0, bmpDown1Finaly.Width, bmpDown1Finaly.Height), 0, 0, bmpDown1Finaly.Width, bmpDown1Finaly.Height, System.Drawing.GraphicsUnit.Pixel, this.imageAttributes1Down);
                    iStadium = 93;
                }

                iStadium = 94;
                this.pict1Down.Image.Dispose();
                iStadium = 95;
                this.pict1Down.Image = bmpDown1Finaly;

                bmpDown1.Dispose();

                iStadium = 100;
                // pict2Down is drawn through the colour-inversion attributes.
                System.Drawing.Bitmap bmpDown2 = (System.Drawing.Bitmap)this.pict2Down.Image.Clone();
                System.Drawing.Bitmap bmpDown2Finaly = new System.Drawing.Bitmap(bmpDown2.Width, bmpDown2.Height);

                // Use Graphics to change Bitmap:
                iStadium = 101;
                using (System.Drawing.Graphics gp2 = System.Drawing.Graphics.FromImage(bmpDown2Finaly))
                {
                    iStadium = 102;
                    gp2.DrawImage(this.pict2Down.Image, new System.Drawing.Rectangle(0, 0, bmpDown2Finaly.Width, bmpDown2Finaly.Height), 0, 0, bmpDown2Finaly.Width, bmpDown2Finaly.Height, System.Drawing.GraphicsUnit.Pixel, this.imageAttributes2Down);
                    iStadium = 103;
                }

                iStadium = 104;
                this.pict2Down.Image.Dispose();
                iStadium = 105;
                this.pict2Down.Image = bmpDown2Finaly;

                bmpDown2.Dispose();

                iStadium = 110;
                // pict3Down gets a plain copy, and then a gradient is painted over it.
                System.Drawing.Bitmap bmpDown3 = (System.Drawing.Bitmap)this.pict3Down.Image.Clone();
                System.Drawing.Bitmap bmpDown3Finaly = new System.Drawing.Bitmap(bmpDown3.Width, bmpDown3.Height);

                // Use Graphics to change Bitmap:
                iStadium = 111;
                using (System.Drawing.Graphics gp3 = System.Drawing.Graphics.FromImage(bmpDown3Finaly))
                {
                    iStadium = 112;
                    // First : Make a clone of it
                    gp3.DrawImage(this.pict3Down.Image, new System.Drawing.Rectangle(0, 0, bmpDown3Finaly.Width, bmpDown3Finaly.Height), 0, 0, bmpDown3Finaly.Width, bmpDown3Finaly.Height, System.Drawing.GraphicsUnit.Pixel);

                    iStadium = 113;
                    // Second create a trasparent gradient with also background color we need :
                    System.Drawing.Rectangle rcRect = new System.Drawing.Rectangle(0, 0, bmpDown3Finaly.Width, bmpDown3Finaly.Height);

                    iStadium = 114;
                    // An angle of 0 makes the gradient run from left to right. It starts as fully
                    // transparent black at the left edge and ends in btnOpenColorDlg's BackColor
                    // at the right edge, with alpha set to scrollFadingWidth.Value. For example, a
                    // value of 200 with white leaves the left edge unchanged and turns the right
                    // edge almost white. FromArgb accepts alpha only from 0 to 255, and a value
                    // outside that range throws and is reported as stage 114.
                    System.Drawing.Drawing2D.LinearGradientBrush myBr = new System.Drawing.Drawing2D.LinearGradientBrush(rcRect, System.Drawing.Color.FromArgb(0, 0, 0, 0), System.Drawing.Color.FromArgb(this.scrollFadingWidth.Value, this.btnOpenColorDlg.BackColor.R, this.btnOpenColorDlg.BackColor.G, this.btnOpenColorDlg.BackColor.B), 0.0F, false);

                    iStadium = 115;
                    // Third fill the rectangle :
                    gp3.FillRectangle(myBr, rcRect);
                    myBr.Dispose();

                    iStadium = 116;
                }

                iStadium = 117;
                this.pict3Down.Image.Dispose();
                iStadium = 118;
                this.pict3Down.Image = bmpDown3Finaly;

                bmpDown3.Dispose();

                iStadium = 130;
                // The rule-of-thirds overlay is applied only after every preview image exists, and
                // only when the checkbox is ticked.
                if (this.chkRuleOfThird.Checked)
                {
                    ShowRuleOfThirds(); // It means simply draw lines :-)
                }

                iStadium = 999;

                if (sFN.Length > 0)
                {
                    // After a successful load the title shows the file name. On reset the title
                    // shows msLastPath, and sCurrentFileName keeps its previous value.
                    sCurrentFileName = sFN;
                    this.Text = msApplTitle + " : " + sCurrentFileName;
                }
                else
                {
                    this.Text = msApplTitle + " : " + msLastPath;
                }

                // The rotated-file name is cleared after both a load and a reset.
                sCurrentFileNameROTATED = "";
            }
            catch (System.Exception Ex)
            {
                // The stage number shows how far the load got. Boxes handled before the failure
                // keep whatever state they reached.
                ShowExceptionMessage("ERROR LoadOneImageFile Stadium=" + iStadium.ToString(), Ex);
            }
        }

        /// <summary>
        /// ResizeImage
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destinationBounds"></param>
        /// <returns></returns>
        public static System.Drawing.Image ResizeImage(System.Drawing.Image source, System.Drawing.RectangleF destinationBounds)
        {
            // Check whether our image is landscape, square, or portrait
            // Landscape images will have the width of the image resize to the 
            // width of the destination size, and the height resized to maintain
            // aspect;  Portrait images will have the height of the image resize to 
            // the height of the destination size, with the width resized to maintain aspect;
            // square images are simply resized to the height and width of the destination.
            System.Drawing.RectangleF sourceBounds = new System.Drawing.RectangleF(0, 0, source.Width, source.Height);

            System.Drawing.Image imgDest = null;

            float fRatio;
            float fWidth, fHeight;

            // A width-to-height ratio of 1 or more (landscape or square) fits the width to the
            // bounds, and anything smaller fits the height. For example, 2000x2000 with 1280x1280
            // bounds becomes 1280x1280.
            if ((float)source.Width / (float)source.Height >= 1f)
            {
                // For example, a 4000x3000 source with 1280x1280 bounds gives a ratio of 0.32 and
                // a height of 960, so the result is 1280x960.
                fRatio = destinationBounds.Width / sourceBounds.Width;

                fWidth = destinationBounds.Width;
                fHeight = sourceBounds.Height * fRatio;

                // The cast to int drops the fraction, so a computed height of 853.33 gives an
                // 853-pixel bitmap, and the image is drawn at 853.33 into it.
                imgDest = new System.Drawing.Bitmap((int)destinationBounds.Width, (int)fHeight);

                using (System.Drawing.Graphics gp1 = System.Drawing.Graphics.FromImage(imgDest))
                {
                    // High-quality bicubic interpolation is used for the scaled DrawImage below.
                    gp1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    gp1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    gp1.DrawImage(source, 0, 0, destinationBounds.Width, fHeight);
                }
            }
            else
            {
                // For a portrait source, e.g. 3000x4000 fitted to 1280x1280, the ratio is 0.32, so
                // the width is 960 and the result is 960x1280.
                fRatio = destinationBounds.Height / sourceBounds.Height;

                fWidth = sourceBounds.Width * fRatio;
                fHeight = destinationBounds.Height;

                imgDest = new System.Drawing.Bitmap((int)fWidth, (int)destinationBounds.Height);

                using (System.Drawing.Graphics gp1 = System.Drawing.Graphics.FromImage(imgDest))
                {
                    gp1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    gp1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    gp1.DrawImage(source, 0, 0, fWidth, destinationBounds.Height);
                }
            }

            // The caller owns the new image. The source is neither disposed nor changed. The same
            // scaling would also enlarge a source smaller than the bounds.
            return imgDest;
        }

        /// <summary>
        /// chkBright_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBright_CheckedChanged(object sender, System.EventArgs e)
        {
            // The slider is enabled only while the checkbox is ticked. Unticked, a fixed 0.5 is
            // used instead of the slider value.
            this.scrlBright.Enabled = chkBright.Checked;

            float fValue = 0.5F;

            if (this.chkBright.Checked)
            {
                // The slider value is divided by 100. For example, 46 gives 0.46, which the label
                // shows as "0.5" using the current culture's decimal separator.
                fValue = this.scrlBright.Value / 100F;
            }

            // The matrix is stored in the shared imageAttributes2Up. LoadOneImageFile reuses it
            // when it rebuilds pict2Up, so the setting outlasts this redraw.
            this.imageAttributes2Up.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(MatrixMaster.GetMatrix(EMatrixType.Brightness, fValue)), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

            this.lblValBright.Text = fValue.ToString("f1");

            // RedrawImage starts again from pict1280, so brightness changes do not build up across
            // repeated events.
            RedrawImage(this.pict2Up, this.imageAttributes2Up);
        }

        /// <summary>
        /// scrlBright_Scroll
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scrlBright_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // The scroll bar is disabled while the checkbox is unticked, so this handler uses the
            // slider value with no fixed fallback.
            float fValue = this.scrlBright.Value / 100F;

            this.imageAttributes2Up.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(MatrixMaster.GetMatrix(EMatrixType.Brightness, fValue)), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

            this.lblValBright.Text = fValue.ToString("f1");

            RedrawImage(this.pict2Up, this.imageAttributes2Up);
        }

        /// <summary>
        /// chkContast_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkContast_CheckedChanged(object sender, System.EventArgs e)
        {
            // When contrast is unticked, a fixed 0.3 is used. Ticked, the value is the slider
            // divided by 100.
            this.scrlContrast.Enabled = this.chkContast.Checked;

            float fValue = 0.3f;

            if (this.chkContast.Checked)
            {
                fValue = this.scrlContrast.Value / 100F;
            }

            // This goes into imageAttributes3Up, the same object LoadOneImageFile uses for
            // pict3Up.
            this.imageAttributes3Up.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(MatrixMaster.GetMatrix(EMatrixType.Contrast, fValue)), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

            this.lblValContrast.Text = fValue.ToString("f1");

            RedrawImage(this.pict3Up, this.imageAttributes3Up);
        }

        /// <summary>
        /// scrlContrast_Scroll
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scrlContrast_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // This is the same calculation as the ticked case above, for contrast.
            float fValue = this.scrlContrast.Value / 100F;

            this.imageAttributes3Up.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(MatrixMaster.GetMatrix(EMatrixType.Contrast, fValue)), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

            this.lblValContrast.Text = fValue.ToString("f1");

            RedrawImage(this.pict3Up, this.imageAttributes3Up);
        }

        /// <summary>
        /// chkGrey_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkGrey_CheckedChanged(object sender, System.EventArgs e)
        {
            // When grayscale is unticked, a fixed 0 is used. Ticked, the value is the slider
            // divided by 100.
            this.scrlGrey.Enabled = this.chkGrey.Checked;

            float fValue = 0f;

            if (this.chkGrey.Checked)
            {
                fValue = this.scrlGrey.Value / 100F;
            }

            // This goes into imageAttributes1Midd, which pict1Midd is drawn through in both this
            // handler and LoadOneImageFile.
            this.imageAttributes1Midd.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(MatrixMaster.GetMatrix(EMatrixType.Grayscale, fValue)), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

            this.lblValGrey.Text = fValue.ToString("f1");

            RedrawImage(this.pict1Midd, this.imageAttributes1Midd);
        }

        /// <summary>
        /// scrlGrey_Scroll
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scrlGrey_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // This is the same calculation as the ticked case above, for grayscale.
            float fValue = this.scrlGrey.Value / 100F;
            this.imageAttributes1Midd.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(MatrixMaster.GetMatrix(EMatrixType.Grayscale, fValue)), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

            this.lblValGrey.Text = fValue.ToString("f1");

            RedrawImage(this.pict1Midd, this.imageAttributes1Midd);
        }

        /// <summary>
        /// chkRedBlue_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkRedBlue_CheckedChanged(object sender, System.EventArgs e)
        {
            // When the red/blue filter is unticked, a fixed 0 is used. Ticked, the value is the
            // slider divided by 100.
            this.scrlRedBlue.Enabled = this.chkRedBlue.Checked;

            float fValue = 0f;

            if (this.chkRedBlue.Checked)
            {
                fValue = this.scrlRedBlue.Value / 100F;
            }

            // This goes into imageAttributes2Midd, which is shared with the rebuild in
            // LoadOneImageFile.
            this.imageAttributes2Midd.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(MatrixMaster.GetMatrix(EMatrixType.RedBlueFilter, fValue)), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

            this.lblValRedBlue.Text = fValue.ToString("f1");

            RedrawImage(this.pict2Midd, this.imageAttributes2Midd);
        }

        /// <summary>
        /// scrlRedBlue_Scroll
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scrlRedBlue_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // This is the same calculation as the ticked case above, for the red/blue filter.
            float fValue = this.scrlRedBlue.Value / 100F;

            this.imageAttributes2Midd.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(MatrixMaster.GetMatrix(EMatrixType.RedBlueFilter, fValue)), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

            this.lblValRedBlue.Text = fValue.ToString("f1");

            RedrawImage(this.pict2Midd, this.imageAttributes2Midd);
        }

        /// <summary>
        /// chkSepia_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSepia_CheckedChanged(object sender, System.EventArgs e)
        {
            // When sepia is unticked, a fixed 0 is used. Ticked, the value is the slider divided
            // by 100.
            this.scrlSepia.Enabled = this.chkSepia.Checked;

            float fValue = 0f;

            if (this.chkSepia.Checked)
            {
                fValue = this.scrlSepia.Value / 100F;
            }

            // This goes into imageAttributes1Down, which pict1Down is drawn through.
            this.imageAttributes1Down.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(MatrixMaster.GetMatrix(EMatrixType.Sepia, fValue)), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

            this.lblValSepia.Text = fValue.ToString("f1");

            RedrawImage(this.pict1Down, this.imageAttributes1Down);
        }

        /// <summary>
        /// scrlSepia_Scroll
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scrlSepia_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // This is the same calculation as the ticked case above, for sepia.
            float fValue = this.scrlSepia.Value / 100F;

            this.imageAttributes1Down.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(MatrixMaster.GetMatrix(EMatrixType.Sepia, fValue)), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

            this.lblValSepia.Text = fValue.ToString("f1");

            RedrawImage(this.pict1Down, this.imageAttributes1Down);
        }

        /// <summary>
        /// chkNegative_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkNegative_CheckedChanged(object sender, System.EventArgs e)
        {
            // When inversion is unticked, a fixed 1 is used rather than 0. Ticked, the value is
            // the slider divided by 100.
            this.scrlNegative.Enabled = this.chkNegative.Checked;

            float fValue = 1f;

            if (this.chkNegative.Checked)
            {
                fValue = this.scrlNegative.Value / 100F;
            }

            // This goes into imageAttributes2Down, which pict2Down is drawn through.
            this.imageAttributes2Down.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(MatrixMaster.GetMatrix(EMatrixType.InvertColors, fValue)), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

            this.lblValNegative.Text = fValue.ToString("f1");

            RedrawImage(this.pict2Down, this.imageAttributes2Down);
        }

        /// <summary>
        /// scrlNegative_Scroll
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scrlNegative_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // This is the same calculation as the ticked case above, for inversion.
            float fValue = this.scrlNegative.Value / 100F;

            this.imageAttributes2Down.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(MatrixMaster.GetMatrix(EMatrixType.InvertColors, fValue)), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

            this.lblValNegative.Text = fValue.ToString("f1");

            RedrawImage(this.pict2Down, this.imageAttributes2Down);
        }

        /// <summary>
        /// RedrawImage
        /// </summary>
        /// <param name="pb"></param>
        /// <param name="ia"></param>
        private void RedrawImage(System.Windows.Forms.PictureBox pb, System.Drawing.Imaging.ImageAttributes ia)
        {
            int iStadium = 0;

            try
            {
                // The method does nothing until LoadOneImageFile has filled pict1Up, pict3Midd and
                // pict3Down. This covers handlers that run before any photo is shown. After
                // ClearCanvas the boxes hold white images, so the check passes.
                if (this.pict1Up.Image == null || this.pict3Midd.Image == null || this.pict3Down.Image == null)
                {
                    return;
                }

                if (pb.Image != null)
                {
                    iStadium = 1;
                    // The current filtered preview is thrown away. Every redraw starts from the
                    // unfiltered pict1280, so only the latest matrix applies.
                    pb.Image.Dispose();
                }

                iStadium = 2;
                // An exception here, for example an empty pict1280, is reported as stage 2.
                pb.Image = (System.Drawing.Image)this.pict1280.Image.Clone(); // Make sure we are drawing ON TOP of our original image

                iStadium = 3;
                // This clone only provides the width and height for bmpFinal, and it is disposed
                // at stage 11.
                System.Drawing.Bitmap bmpBefore = (System.Drawing.Bitmap)pb.Image.Clone();
                iStadium = 4;
                System.Drawing.Bitmap bmpFinal = new System.Drawing.Bitmap(bmpBefore.Width, bmpBefore.Height);
                // Use Graphics to change Bitmap:

                iStadium = 5;
                using (System.Drawing.Graphics gp3 = System.Drawing.Graphics.FromImage(bmpFinal))
                {
                    iStadium = 6;
                    // The colour matrix in ia is applied while the image is copied 1:1 into
                    // bmpFinal.
                    gp3.DrawImage(pb.Image, new System.Drawing.Rectangle(0, 0, bmpFinal.Width, bmpFinal.Height), 0, 0, bmpFinal.Width, bmpFinal.Height, System.Drawing.GraphicsUnit.Pixel, ia);
                    iStadium = 7;
                }

                iStadium = 8;
                if (pb.Image != null)
                {
                    iStadium = 9;
                    // The unfiltered clone from stage 2 is disposed, and the filtered bitmap
                    // replaces it.
                    pb.Image.Dispose();
                }

                iStadium = 10;
                pb.Image = bmpFinal;

                iStadium = 11;
                bmpBefore.Dispose();

                iStadium = 99;
            }
            catch (System.Exception Ex)
            {
                // The message names the picture box as well as the stage, since this method serves
                // six different previews.
                ShowExceptionMessage("ERROR RedrawImage Stadium=" + iStadium.ToString() + "pb=[" + pb.Name + "] ", Ex);
            }
        }
    }
}
