/*
 * Handles several main-window commands: an inline rename editor over the selected file, opening
 * the frame and color-filter windows, starting a separate web-generator program, and checking a
 * registration key. For a rename, the first selected item in lstvFiles supplies the position and
 * text for edtF2, and the surrounding panels are disabled so that only the editor takes input. A
 * registration key has the form "user^number". RegistrKeyIsOK recomputes RSHash over the user part
 * and compares it with the number. CheckRegistration stores a key that passes under "Registrated"
 * and clears that value when a key fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Opuntia
{
    public partial class frmMain : Form
    {
        private void changeFileNameF2MenuStrip_Click(object sender, EventArgs e)
        {
            RenameFileOrChangeDescription();
        }
        //----
        private void RenameFileOrChangeDescription()
        {
            // With no items or no selection there is nothing to rename; when several items are
            // selected, only the first is used.
            if (lstvFiles.Items.Count <= 0)
            {
                return;
            }
            if (lstvFiles.SelectedItems.Count <= 0)
            {
                return;
            }
            //----
            ListViewItem LVI = lstvFiles.SelectedItems[0];
            //----
            int iXX = LVI.Position.X;
            // Places the editor two thirds of the thumbnail height below the item's top, e.g. 64
            // px down for a 96 px image size.
            int iYY = LVI.Position.Y + (int)(LVI.ImageList.ImageSize.Height / 1.5);
            // Keeps the editor inside the list vertically and inside the form horizontally, never
            // at a negative X.
            if (iYY > lstvFiles.Height)
            {
                iYY = lstvFiles.Height - edtF2.Height;
            }
            if ((iXX + edtF2.Width) > (this.Width))
            {
                iXX = (this.Width) - (edtF2.Width);
                if (iXX < 0)
                {
                    iXX = 0;
                }
            }
            //----
            edtF2.Location = new Point(iXX, iYY);
            edtF2.Tag = "ORIG";
            // The item's Tag holds the full path, but the editor shows only the file name part.
            edtF2.Text = System.IO.Path.GetFileName((string)(lstvFiles.SelectedItems[0].Tag));
            edtF2.Enabled = true;
            edtF2.Visible = true;
            edtF2.BringToFront();
            edtF2.Focus();
            // Disabling every other area leaves the editor as the only control that takes input.
            lstvFiles.Enabled = false;
            lstvLater.Enabled = false;
            pnlLeft.Enabled = false;
            splitterLater.Enabled = false;
            pnlLaterProcessing.Enabled = false;
            cmbLang.Enabled = false;
            pnlCanvasParent.Enabled = false;
            splitter1.Enabled = false;
        }

        private void openFrameWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> asList = new List<string>();
            frmFrames frm = new frmFrames();
            frm.Init(msLastPathSAVE, ref asList);
        }

        private void openWebGeneratorWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // iStadium records the last step reached and is reported if an exception occurs.
            int iStadium = 0;
            try
            {
                //try to load OpuntiaWebGen module
                string sFileName = "OpuntiaWebGen.exe";
                // The program is looked for first relative to the current working directory, then
                // in ApplPath; if neither exists, nothing happens and no message is shown.
                if (File.Exists(sFileName))
                {
                    iStadium = 2;
                    System.Diagnostics.Process.Start(sFileName, "");
                }
                else
                {
                    iStadium = 3;
                    sFileName = Path.Combine(ApplPath, "OpuntiaWebGen.exe");
                    if (File.Exists(sFileName))
                    {
                        iStadium = 4;
                        System.Diagnostics.Process.Start(sFileName, "");
                    }
                }
            }
            catch(Exception ex)
            {
                GetInstance().ShowExceptionMessage("ERROR openWebGeneratorWindow Stadium=" + iStadium.ToString(), ex);
            }
        }

        private void openColorFilterWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> asList = new List<string>();
            frmColorFilter frm = new frmColorFilter();
            frm.Init(msLastPathSAVE, ref asList);
        }

        private void btnRegistration_Click(object sender, EventArgs e)
        {
            CheckRegistration();
        }

        private void CheckRegistration()
        {
            SetRegistrationKeyDialog oDialog =  new SetRegistrationKeyDialog();
            // A stored full key is shown again so the user can see or edit it.
            if (msApplRegistredTo.Length > 0)
            {
                oDialog.UserInput = msApplRegistredToFULL;
            }
            if (oDialog.ShowDialog() == DialogResult.OK)
            {
                string sRegKey = oDialog.UserInput.Trim();
                if (RegistrKeyIsOK(sRegKey) == true)
                {
                    msApplRegistredToFULL = sRegKey;
                    msApplRegistredTo = RegisteredUserName(sRegKey);
                    WriteToRegisterySTRING("Registrated", msApplRegistredToFULL);
                    MessageBox.Show(LangManager.GetInstance().GetText("Thank you for your successfull registration"));
                }
                else
                {
                    // A rejected key also erases any previously stored key.
                    WriteToRegisterySTRING("Registrated", "");
                    MessageBox.Show(LangManager.GetInstance().GetText("Wrong registration key. Application is not registered, therefore cannot be used for commerce purpose(s)"), LangManager.GetInstance().GetText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        public static bool RegistrKeyIsOK(string sRegKey)
        {
            bool bRes = false;
            try
            {
                if (sRegKey == null)
                {
                    sRegKey = "";
                }
                // An index greater than 1 means the user part has at least two characters: "ab^…"
                // passes this test, while "a^…" and a key without "^" (index -1) give false.
                if (sRegKey.IndexOf("^") > 1)
                {
                    string sUser = sRegKey.Substring(0, sRegKey.IndexOf("^"));
                    string sRegKeyMustBe = sRegKey.Substring(sRegKey.IndexOf("^") + 1);
                    string sKeyIs = RSHash(sUser).ToString();
                    // The text after "^" must equal the hash's decimal digits exactly.
                    bRes = sRegKeyMustBe == sKeyIs;
                }
            }
            catch
            {
                bRes = false;
            }
            return bRes;
        }

        /// <summary>
        /// The user a key names: the text before its first "^", underscores shown as spaces.
        /// </summary>
        public static string RegisteredUserName(string sRegKey)
        {
            // Call only with a key that contains "^"; otherwise IndexOf returns -1 and Substring
            // throws.
            return sRegKey.Substring(0, sRegKey.IndexOf("^")).Replace("_", " ");
        }

        public static long RSHash(string str)
        {
            // A one-character string is doubled before hashing, while an empty string gives 0.
            if (str.Length < 2)
            {
                str = str + str;
            }
            int b = 378551;
            int a = 63689;
            long hash = 0;
            for (int i = 0; i < str.Length; i++)
            {
                // Both hash and a overflow and wrap silently in the default unchecked context.
                hash = hash * a + str[i];
                a = a * b;
            }
            // Math.Abs throws OverflowException for long.MinValue; in RegistrKeyIsOK the catch
            // turns that into a rejected key.
            return Math.Abs(hash);
        }
    }
}
