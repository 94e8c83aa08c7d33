/*
 * Approximates a Gaussian blur of an image by running three successive box blurs over each colour
 * channel. The constructor copies the bitmap's pixels once and splits them into separate red,
 * green and blue integer arrays. Process blurs each channel on its own background thread, waits
 * with a timeout, then clamps and repacks the channels into opaque ARGB pixels in a new bitmap.
 * Each box blur is a horizontal running-sum pass followed by a vertical one, with rows or columns
 * handled in parallel. The stages poll frmMain.mbApplClosed so work stops early while the
 * application is closing, and caught exceptions are reported through frmMain instead of being
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace Opuntia
{
    internal class GaussianBlur
    {
        /// <summary>
        /// Channel values 0–255 per pixel in row-major order (index = y * _width + x). The blur
        /// also uses these arrays as intermediate storage, so their contents change during Process.
        /// </summary>
        private readonly int[] _red;
        private readonly int[] _green;
        private readonly int[] _blue;
        private readonly int _width;
        private readonly int _height;

        public GaussianBlur(Bitmap image)
        {
            var rct = new Rectangle(0, 0, image.Width, image.Height);
            var source = new int[rct.Width * rct.Height];
            // Locking as Format32bppArgb converts any source format, so each int read back holds
            // 0xAARRGGBB. With four bytes per pixel the rows carry no padding, which lets one
            // Marshal.Copy read the whole image.
            BitmapData bitmapData = image.LockBits(rct, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            Marshal.Copy(bitmapData.Scan0, source, 0, source.Length);
            image.UnlockBits(bitmapData);
            _width = image.Width;
            _height = image.Height;
            _red = new int[_width * _height];
            _green = new int[_width * _height];
            _blue = new int[_width * _height];

            // Alpha is dropped here; Process writes every output pixel as fully opaque.
            Parallel.For(0, source.Length, i =>
            {
                _red[i] = (source[i] & 0xff0000) >> 16;
                _green[i] = (source[i] & 0x00ff00) >> 8;
                _blue[i] = (source[i] & 0x0000ff);
            });
        }

        /// <summary>
        /// Blurs with radial as the target standard deviation and returns a new bitmap. It returns
        /// null when the application is closing or an exception was caught. iStadium records the
        /// last step reached, so the error message shows where a failure happened.
        /// </summary>
        public Bitmap Process(int radial)
        {
            int iStadium = 0;
            try
            {
                int[] newRed = new int[_width * _height];
                int[] newGreen = new int[_width * _height];
                int[] newBlue = new int[_width * _height];
                int[] dest = new int[_width * _height];

                iStadium = 1;

                // Each channel gets its own thread. gaussBlur_4 leaves the final result in the new
                // array and uses the channel field as scratch space. Background threads do not
                // keep the process alive on exit.
                Thread threadRed = new Thread(() => this.gaussBlur_4(this._red, newRed, radial)) { IsBackground = true };
                threadRed.Start();

                iStadium = 2;

                Thread threadGreen = new Thread(() => this.gaussBlur_4(this._green, newGreen, radial)) { IsBackground = true };
                threadGreen.Start();

                iStadium = 3;

                Thread threadBlue = new Thread(() => this.gaussBlur_4(this._blue, newBlue, radial)) { IsBackground = true };
                threadBlue.Start();

                iStadium = 4;

                // Polls every 10 ms. After more than 1000 polls (at least about 10 seconds), or
                // once the application is closing, the wait gives up.
                int iC = 0;
                while (threadRed.IsAlive || threadGreen.IsAlive || threadBlue.IsAlive)
                {
                    Thread.Sleep(10);
                    iC++;
                    if (iC > 1000 || frmMain.mbApplClosed)
                        break;
                }

                iStadium = 5;

                // Threads still running after the wait ends are aborted, and exceptions from Abort
                // are ignored. The output is then built from whatever the arrays hold at that
                // point.
                if (iC > 1000 || frmMain.mbApplClosed)
                {
                    iStadium = 6;
                    if (threadRed.IsAlive)
                    {
                        try { threadRed.Abort(); } catch { }
                    }
                    if (threadGreen.IsAlive)
                    {
                        try { threadGreen.Abort(); } catch { }
                    }
                    if (threadBlue.IsAlive)
                    {
                        try { threadBlue.Abort(); } catch { }
                    }
                }

                if (frmMain.mbApplClosed)
                    return null;

                iStadium = 7;

                // Clamps each channel to 0–255 so its shift into an 8-bit field cannot spill into
                // a neighbouring channel. Each pixel is then packed with alpha 0xFF.
                Parallel.For(0, dest.Length, i =>
                {
                    if (frmMain.mbApplClosed)
                        return;

                    iStadium = 8;

                    if (newRed[i] > 255)
                        newRed[i] = 255;
                    if (newGreen[i] > 255)
                        newGreen[i] = 255;
                    if (newBlue[i] > 255)
                        newBlue[i] = 255;

                    iStadium = 9;

                    if (newRed[i] < 0)
                        newRed[i] = 0;
                    if (newGreen[i] < 0)
                        newGreen[i] = 0;
                    if (newBlue[i] < 0)
                        newBlue[i] = 0;

                    iStadium = 10;

                    // unchecked is needed because the literal 0xFF000000 exceeds int.MaxValue. The
                    // packed int is negative, but it has the intended bit pattern.
                    dest[i] = unchecked((int)0xFF000000 | (newRed[i] << 16) | (newGreen[i] << 8) | newBlue[i]);
                });

                iStadium = 11;

                // new Bitmap(width, height) uses Format32bppArgb, matching the layout of dest, so
                // the array can be copied straight into the locked bits.
                Bitmap bmp = new Bitmap(_width, _height);

                iStadium = 12;

                Rectangle rct = new Rectangle(0, 0, bmp.Width, bmp.Height);

                iStadium = 13;

                BitmapData bitmapData = bmp.LockBits(rct, ImageLockMode.ReadWrite, bmp.PixelFormat);

                iStadium = 14;

                Marshal.Copy(dest, 0, bitmapData.Scan0, dest.Length);

                iStadium = 15;

                bmp.UnlockBits(bitmapData);

                iStadium = 16;

                iStadium = 99;

                return bmp;
            }
            catch (Exception ex)
            {
                frmMain.GetInstance().ShowExceptionMessage("ERROR Blur.Process Stadium=" + iStadium, ex);
            }

            return null;
        }

        /// <summary>
        /// Three box blurs alternate between the two arrays. The first leaves its result in dest,
        /// the second writes back into source, and the third leaves the final blur in dest. The
        /// values in source are overwritten along the way.
        /// </summary>
        private void gaussBlur_4(int[] source, int[] dest, int r)
        {
            try
            {
                int[] bxs = boxesForGauss(r, 3);
                // A box width w becomes radius (w - 1) / 2; for example, width 11 gives radius 5.
                boxBlur_4(source, dest, _width, _height, (bxs[0] - 1) / 2);
                boxBlur_4(dest, source, _width, _height, (bxs[1] - 1) / 2);
                boxBlur_4(source, dest, _width, _height, (bxs[2] - 1) / 2);
            }
            catch (Exception ex)
            {
                string sErr = ex.ToString();
                if (sErr.Length > 105)
                    sErr = sErr.Substring(0, 100);

                Console.WriteLine("Exception Blur.gaussBlur_4 : " + sErr);

                frmMain.GetInstance().ShowExceptionMessage("ERROR Blur.gaussBlur_4", ex, false);
            }
        }

        /// <summary>
        /// Picks n odd box widths whose successive application approximates a Gaussian with
        /// standard deviation sigma. The first m boxes get width wIdeal and the rest get wIdeal +
        /// 2. Example for sigma 5 and n 3: 12*25/3 + 1 = 101, the square root floors to 10, which
        /// is made odd as 9. Then m = round((300 - 243 - 108 - 9) / -40) = round(1.5) = 2, so the
        /// widths are 9, 9 and 11. Note that 12*sigma*sigma/n is integer division.
        /// </summary>
        private int[] boxesForGauss(int sigma, int n)
        {
            List<int> returnSigma = new List<int>();

            try
            {
                int wIdeal = (int)Math.Floor(Math.Sqrt((12 * sigma * sigma / n) + 1));
                if (wIdeal % 2 == 0)
                    --wIdeal;

                int wl = wIdeal + 2;
                double m = Math.Round((double)(12 * sigma * sigma - n * wIdeal * wIdeal - 4 * n * wIdeal - 3 * n) / (-4 * wIdeal - 4));

                for (int i = 0; i < n; i++)
                {
                    // For sigma 0: wIdeal is 1 and m = round(18 / 8) = 2, giving widths 1, 1 and
                    // 3, so even a zero radius applies a small blur.
                    returnSigma.Add(i < m ? wIdeal : wl);
                }
                return returnSigma.ToArray();
            }
            catch (Exception ex)
            {
                string sErr = ex.ToString();
                if (sErr.Length > 105)
                    sErr = sErr.Substring(0, 100);

                Console.WriteLine("Exception Blur.boxesForGauss : " + sErr);

                frmMain.GetInstance().ShowExceptionMessage("ERROR Blur.boxesForGauss", ex, false);
            }
            // When an exception was caught, this array may hold fewer than n widths.
            return returnSigma.ToArray();
        }

        /// <summary>
        /// Copies source into dest, blurs rows from dest into source, then blurs columns from
        /// source into dest. Afterwards dest holds the 2-D box blur and source holds the row-only
        /// result.
        /// </summary>
        private void boxBlur_4(int[] source, int[] dest, int w, int h, int r)
        {
            try
            {
                for (int i = 0; i < source.Length; i++)
                {
                    dest[i] = source[i];
                }

                // Returning here leaves dest as a plain copy of source.
                if (frmMain.mbApplClosed)
                    return;

                boxBlurH_4(dest, source, w, h, r);
                boxBlurT_4(source, dest, w, h, r);
            }
            catch (Exception ex)
            {
                string sErr = ex.ToString();
                if (sErr.Length > 105)
                    sErr = sErr.Substring(0, 100);

                Console.WriteLine("Exception Blur.boxBlur_4 : " + sErr);

                frmMain.GetInstance().ShowExceptionMessage("ERROR Blur.boxBlur_4", ex, false);
            }
        }

        /// <summary>
        /// Horizontal box blur of radius r: each output is the rounded mean of the 2r+1 values
        /// centred on it. Positions beyond the row's ends count as copies of its first value (fv)
        /// or last value (lv). The running sum val adds the entering value and subtracts the
        /// leaving one, so a row costs O(w) whatever r is. Example with r 1 and row 10 20 30 40:
        /// 40/3, 60/3, 90/3 and 110/3 give 13, 20, 30 and 37.
        /// </summary>
        private void boxBlurH_4(int[] source, int[] dest, int w, int h, int r)
        {
            double iar;
            try
            {
                iar = 1d / (r + r + 1);

                // Rows are independent, so they run in parallel. Returning from the lambda ends
                // only that row.
                Parallel.For(0, h, i =>
                {
                    if (frmMain.mbApplClosed)
                        return;

                    int ti = i * w, li = ti, ri = ti + r;
                    // val starts as the window of the virtual pixel left of the row: r+1 copies of
                    // fv plus the first r values. For r 1 and fv 10, that is 20 + 10 = 30.
                    int fv = source[ti], lv = source[ti + w - 1], val = (r + 1) * fv;
                    for (int j = 0; j < r; j++)
                    {
                        if (frmMain.mbApplClosed)
                            return;

                        // The index checks in these loops end the row early instead of reading
                        // past the array.
                        if (ti + j >= source.Length)
                            break;

                        val += source[ti + j];
                    }

                    // Left edge: the window slides right while the value leaving it is still the
                    // replicated fv.
                    for (int j = 0; j <= r; j++)
                    {
                        if (frmMain.mbApplClosed)
                            return;

                        if (ri >= source.Length)
                            break;

                        val += source[ri] - fv;
                        dest[ti++] = (int)Math.Round(val * iar);
                        ri++;
                    }

                    // Middle: both ends of the window lie inside the row.
                    for (int j = r + 1; j < w - r; j++)
                    {
                        if (frmMain.mbApplClosed)
                            return;

                        if (ri >= source.Length || li >= dest.Length || ti >= dest.Length)
                            break;

                        val += source[ri] - source[li];
                        dest[ti] = (int)Math.Round(val * iar);
                        ri++;
                        li++;
                        ti++;
                    }

                    // Right edge: the entering value is the replicated lv.
                    for (int j = w - r; j < w; j++)
                    {
                        if (frmMain.mbApplClosed)
                            return;

                        if (li >= source.Length || ti >= dest.Length)
                            break;

                        val += lv - source[li];
                        dest[ti] = (int)Math.Round(val * iar);
                        ti++;
                        li++;
                    }
                });
            }
            catch (Exception ex)
            {
                string sErr = ex.ToString();
                if (sErr.Length > 105)
                    sErr = sErr.Substring(0, 100);

                Console.WriteLine("Exception Blur.boxBlurH_4 : " + sErr);

                frmMain.GetInstance().ShowExceptionMessage("ERROR Blur.boxBlurH_4", ex, false);
            }
        }

        /// <summary>
        /// Same running-sum blur down each column: indices step by w, fv and lv are the column's
        /// top and bottom values, and columns run in parallel.
        /// </summary>
        private void boxBlurT_4(int[] source, int[] dest, int w, int h, int r)
        {
            double iar;
            try
            {
                iar = 1d / (r + r + 1);
                Parallel.For(0, w, i =>
                {
                    if (frmMain.mbApplClosed)
                        return;

                    int ti = i, li = ti, ri = ti + r * w;
                    int fv = source[ti], lv = source[ti + w * (h - 1)], val = (r + 1) * fv;
                    for (int j = 0; j < r; j++)
                    {
                        if (frmMain.mbApplClosed)
                            return;

                        int iTI = ti + j * w;
                        if (iTI >= source.Length)
                            break;

                        val += source[iTI];
                    }
                    for (int j = 0; j <= r; j++)
                    {
                        if (frmMain.mbApplClosed)
                            return;

                        if (ri >= source.Length)
                            break;

                        val += source[ri] - fv;
                        dest[ti] = (int)Math.Round(val * iar);
                        ri += w;
                        ti += w;
                    }

                    for (int j = r + 1; j < h - r; j++)
                    {
                        if (frmMain.mbApplClosed)
                            return;

                        if (ri >= source.Length || li >= source.Length)
                            break;

                        val += source[ri] - source[li];
                        dest[ti] = (int)Math.Round(val * iar);
                        li += w;
                        ri += w;
                        ti += w;
                    }
                    for (int j = h - r; j < h; j++)
                    {
                        if (frmMain.mbApplClosed)
                            return;

                        if (li >= source.Length)
                            break;

                        val += lv - source[li];
                        dest[ti] = (int)Math.Round(val * iar);
                        li += w;
                        ti += w;
                    }
                });
            }
            catch (Exception ex)
            {
                string sErr = ex.ToString();
                if (sErr.Length > 105)
                    sErr = sErr.Substring(0, 100);

                Console.WriteLine("Exception Blur.boxBlurT_4 : " + sErr);

                frmMain.GetInstance().ShowExceptionMessage("ERROR Blur.boxBlurT_4", ex, false);
            }
        }
    }
}
