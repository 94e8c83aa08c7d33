using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Opuntia
{
    /// <summary>
    /// Lays one colour over each picture at a strength of 0-255, evenly or fading in from the
    /// left. The list, the preview and the buttons are those of frmFrames.
    /// </summary>
    public partial class frmColorFilter : frmFrames
    {
        public frmColorFilter()
        {
            InitializeComponent();
            msName = "ColorFilter";
            msTitle = LangManager.GetInstance().GetText("Opuntia Color Filter");
            lblValue.Text = LangManager.GetInstance().GetText("Strength (0-255)");
            chkFading.Text = LangManager.GetInstance().GetText("Fading from left to right");
            chkFading.Checked = frmMain.ReadFromRegisterySTRING("ColorFilter-Fading") == "1";
            numValue.Maximum = 255;
            lblCaption.Visible = false;
            txtCaption.Visible = false;
            // In the place of the caption, whose layout the base window has already scaled.
            chkFading.Bounds = lblCaption.Bounds;
        }

        /// <summary>
        /// Fades the given colour in from the left as the main window's fading preview does
        /// (frmMain.scrollFadingWidth_Scroll), and shows the result.
        /// </summary>
        public void InitFading(Color c, int iAlpha0to255)
        {
            btnColor.BackColor = c;
            numValue.Value = iAlpha0to255;
            chkFading.Checked = true;
            ShowResult();
        }

        protected override Bitmap ApplyEffect(Bitmap bmp)
        {
            Bitmap bmpNew = new Bitmap(bmp);
            Rectangle rc = new Rectangle(0, 0, bmpNew.Width, bmpNew.Height);
            Color c = Color.FromArgb((int)numValue.Value, btnColor.BackColor);
            using (Graphics g = Graphics.FromImage(bmpNew))
            using (Brush br = chkFading.Checked ? (Brush)new LinearGradientBrush(rc, Color.FromArgb(0, 0, 0, 0), c, 0.0F, false) : new SolidBrush(c))
            {
                g.FillRectangle(br, rc);
            }
            return bmpNew;
        }

        private void frmColorFilter_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmMain.WriteToRegisterySTRING("ColorFilter-Fading", chkFading.Checked ? "1" : "0");
        }
    }
}
