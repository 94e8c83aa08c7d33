using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Opuntia.Tests
{
    /// <summary>
    /// Issue 5: each test runs a job of the editor as the user starts it and fails before its mend.
    /// </summary>
    public class SlipTests
    {
        const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static object Call(object o, string sMethod, params object[] a)
        {
            return o.GetType().GetMethod(sMethod, ALL).Invoke(o, a);
        }

        static T Get<T>(object o, string sField)
        {
            return (T)o.GetType().GetField(sField, ALL).GetValue(o);
        }

        /// <summary>
        /// A new folder with the given pictures, each 40x30, half black and half white.
        /// </summary>
        static string MakePictures(params string[] asNames)
        {
            string sFolder = Path.Combine(Path.GetTempPath(), "slip-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sFolder);
            foreach (string sName in asNames)
            {
                using (Bitmap bmp = new Bitmap(40, 30))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        g.FillRectangle(Brushes.Black, 0, 0, 20, 30);
                    }
                    bmp.Save(Path.Combine(sFolder, sName), ImageFormat.Jpeg);
                }
            }
            return sFolder;
        }

        /// <summary>
        /// Starts the editor on a folder as Program.Main does.
        /// </summary>
        static frmMain StartEditor(string sFolder)
        {
            frmMain.mbApplClosed = false;
            frmMain oFrm = new frmMain();
            typeof(frmMain).GetField("msInitFolder", ALL).SetValue(oFrm, sFolder);
            oFrm.Show();
            oFrm.Activate();
            Application.DoEvents();
            return oFrm;
        }

        /// <summary>
        /// Answers every message box and file dialog with its default button and notes its title.
        /// </summary>
        static Timer AnswerDialogs(List<string> asTitles)
        {
            Timer oTimer = new Timer() { Interval = 200 };
            oTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.GetType().Namespace == "System.Windows.Forms" && f.AcceptButton != null)
                    {
                        asTitles.Add(f.Text);
                        f.AcceptButton.PerformClick();
                    }
                }
            };
            oTimer.Start();
            return oTimer;
        }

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

        [Fact]
        public void ResizeMovesToNextPictureWithoutAsking()
        {
            frmMain oFrm = StartEditor(MakePictures("a.jpg", "b.jpg"));
            Call(oFrm, "addAllImagesToListForLaterProcessingToolStripMenuItem_Click", null, EventArgs.Empty);
            Call(oFrm, "resizeItToolStripMenuItem_Click", null, EventArgs.Empty);
            frmResize oResize = Application.OpenForms.OfType<frmResize>().Last();
            List<string> asTitles = new List<string>();
            using (Timer oTimer = AnswerDialogs(asTitles))
            {
                Get<Button>(oResize, "btnMoveToNextPicture").PerformClick();
            }
            Assert.Empty(asTitles);
            Assert.Contains("b.jpg", oResize.Text);
            oFrm.Close();
        }

        [Fact]
        public void ResizeOpensAgainAfterPercentAbove400()
        {
            frmMain oFrm = StartEditor(MakePictures("a.jpg"));
            Call(oFrm, "addAllImagesToListForLaterProcessingToolStripMenuItem_Click", null, EventArgs.Empty);
            Call(oFrm, "resizeItToolStripMenuItem_Click", null, EventArgs.Empty);
            frmResize oResize = Application.OpenForms.OfType<frmResize>().Last();
            Get<NumericUpDown>(oResize, "numPercent").Value = 500;
            oResize.Close();
            Call(oFrm, "resizeItToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.NotSame(oResize, Application.OpenForms.OfType<frmResize>().Last());
            oFrm.Close();
        }
    }
}
