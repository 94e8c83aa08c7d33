using System;
using System.Drawing;
using Xunit;

namespace Opuntia.Tests
{
    public class SlipTests
    {
        [Fact]
        public void BlurOfHalfBlackHalfWhiteKeepsItsBorders()
        {
            Bitmap bmp = new Bitmap(40, 10);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 0, 0, 20, 10);
            }
            Type tBlur = typeof(frmMain).Assembly.GetType("Opuntia.GaussianBlur");
            object oBlur = Activator.CreateInstance(tBlur, bmp);
            Bitmap bmpBlur = (Bitmap)tBlur.GetMethod("Process").Invoke(oBlur, new object[] { 3 });
            for (int y = 0; y < 10; y++)
            {
                Assert.Equal(255, bmpBlur.GetPixel(39, y).R);
                Assert.Equal(0, bmpBlur.GetPixel(0, y).R);
            }
        }
    }
}
