using System.Windows.Forms;

namespace Opuntia
{
    partial class frmColorFilter
    {
        private CheckBox chkFading;

        #region Windows generated code

        private void InitializeComponent()
        {
            this.chkFading = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkFading
            // 
            this.chkFading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkFading.Name = "chkFading";
            this.chkFading.TabIndex = 9;
            this.chkFading.Text = "Fading from left to right";
            this.chkFading.UseVisualStyleBackColor = true;
            this.chkFading.CheckedChanged += new System.EventHandler(this.OnOptionChanged);
            // 
            // frmColorFilter
            // 
            this.Controls.Add(this.chkFading);
            this.Name = "frmColorFilter";
            this.Text = "Opuntia Color Filter";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmColorFilter_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
