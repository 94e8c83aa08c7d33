// Stand-in for the MAPI mail class of the editor's host program (the mail client part, which
// is not rebuilt here). Instead of opening the mail client, SendMailPopup writes the composed
// message (recipients, subject, body, attachments as MIME base64 parts) as an .eml file into the
// temp folder and tells the user where it is, so the e-mail jobs can be seen to run.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Opuntia
{
    public class MAPI
    {
        public bool mbDebugMode = false;

        private List<string> asAttachments = new List<string>();
        private List<string> asRecipientsTo = new List<string>();

        public void AddAttachment(string sFileName)
        {
            asAttachments.Add(sFileName);
        }

        public void AddRecipientTo(string sEmail)
        {
            asRecipientsTo.Add(sEmail);
        }

        public void SendMailPopup(string sSubject, string sBody)
        {
            string sBoundary = "----=_Opuntia_" + Guid.NewGuid().ToString("N");
            StringBuilder sbMail = new StringBuilder();
            sbMail.Append("To: " + string.Join(", ", asRecipientsTo) + "\r\n");
            sbMail.Append("Subject: " + sSubject + "\r\n");
            sbMail.Append("Date: " + DateTime.UtcNow.ToString("r") + "\r\n");
            sbMail.Append("MIME-Version: 1.0\r\n");
            sbMail.Append("Content-Type: multipart/mixed; boundary=\"" + sBoundary + "\"\r\n\r\n");
            sbMail.Append("--" + sBoundary + "\r\n");
            sbMail.Append("Content-Type: text/plain; charset=utf-8\r\n");
            sbMail.Append("Content-Transfer-Encoding: 8bit\r\n\r\n");
            sbMail.Append(sBody + "\r\n");
            foreach (string sFileName in asAttachments)
            {
                string sName = Path.GetFileName(sFileName);
                sbMail.Append("--" + sBoundary + "\r\n");
                sbMail.Append("Content-Type: application/octet-stream; name=\"" + sName + "\"\r\n");
                sbMail.Append("Content-Transfer-Encoding: base64\r\n");
                sbMail.Append("Content-Disposition: attachment; filename=\"" + sName + "\"\r\n\r\n");
                sbMail.Append(Convert.ToBase64String(File.ReadAllBytes(sFileName), Base64FormattingOptions.InsertLineBreaks) + "\r\n");
            }
            sbMail.Append("--" + sBoundary + "--\r\n");

            string sEmlFile = Path.Combine(Path.GetTempPath(), "Opuntia_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".eml");
            File.WriteAllText(sEmlFile, sbMail.ToString(), new UTF8Encoding(false));
            MessageBox.Show(LangManager.GetInstance().GetText("The e-mail has been written to the file") + ":\r\n" + sEmlFile, LangManager.GetInstance().GetText("Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
