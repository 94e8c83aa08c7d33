using System.Drawing;
using System.Windows.Forms;

namespace Opuntia
{
    /// <summary>
    /// A small dialog that asks for one line of text: a prompt, a text box and OK / Cancel.
    /// </summary>
    public class VerySimpleInputDialog : Form
    {
        private TextBox txtInput = new TextBox();

        public VerySimpleInputDialog(string sPrompt, string sDefaultValue, string sTitle)
        {
            this.Text = sTitle;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(400, 115);

            Label lblPrompt = new Label();
            lblPrompt.Text = sPrompt;
            lblPrompt.SetBounds(10, 10, 380, 40);

            txtInput.Text = sDefaultValue;
            txtInput.SetBounds(10, 52, 380, 20);

            Button btnOK = new Button();
            btnOK.Text = LangManager.GetInstance().GetText("OK");
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(230, 82, 75, 23);

            Button btnCancel = new Button();
            btnCancel.Text = LangManager.GetInstance().GetText("Cancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(315, 82, 75, 23);

            this.Controls.AddRange(new Control[] { lblPrompt, txtInput, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// The text in the box: the default value until the user changes it.
        /// </summary>
        public string UserInput
        {
            get { return txtInput.Text; }
            set { txtInput.Text = value; }
        }
    }
}
