/*
 * Holds one picture entry of a project: source path, info text, page to open after a click,
 * rotation angle and an image hash. WriteToFile emits it as "File-..." records tagged with an ID,
 * and LoadStringFromFile rebuilds fields one record at a time, with File-InfoAdd records following
 * their File-Info in file order. GetImage loads the file and applies the stored rotation.
 */
using System;
using System.Linq;
using System.IO;

namespace OpuntiaWebGen
{
    public class PictureListViewItem
    {
        public int iRotateAngle = 0;
        public string sFileNameWithFullPath = "";
        public string sPictureInfoText = "";
        public string sPageAfterClick = "";
        public string sImageHash = "";

        public PictureListViewItem()
        {
        }

        public PictureListViewItem(PictureListViewItem oCopyFrom)
        {
            this.sFileNameWithFullPath = oCopyFrom.sFileNameWithFullPath;
            this.sPictureInfoText = oCopyFrom.sPictureInfoText;
            this.sPageAfterClick = oCopyFrom.sPageAfterClick;
            this.iRotateAngle = oCopyFrom.iRotateAngle;
            this.sImageHash = oCopyFrom.sImageHash;
        }

        public void WriteToFile(StreamWriter writer, int iID, string sProjectFolderNAME)
        {
            // Only a file whose directory, upper-cased with '/' turned into '\', equals
            // sProjectFolderNAME is written as a bare name, so the caller must pass the folder in
            // that form; otherwise the full path is kept.
            if (Path.GetDirectoryName(this.sFileNameWithFullPath).ToUpper().Replace("/", "\\") == sProjectFolderNAME)
            {
                writer.WriteLine("File-Name " + iID + " " + Path.GetFileName(this.sFileNameWithFullPath));
            }
            else
            {
                writer.WriteLine("File-Name " + iID + " " + this.sFileNameWithFullPath);
            }

            if (this.sPictureInfoText.Length > 0)
            {
                string sInfoText = this.sPictureInfoText;
                // Line breaks become literal \r and \n so each record stays on one line;
                // LoadStringFromFile turns them back.
                if (sInfoText.Contains("\r") || sInfoText.Contains("\n"))
                {
                    sInfoText = this.sPictureInfoText.Replace("\r\n", "\\r\\n").Replace("\r", "\\r").Replace("\n", "\\n");
                }

                // Long text is cut into 190-character pieces: 450 characters give a File-Info of
                // 190, then File-InfoAdd records of 190 and 70, while up to 194 characters fit in
                // one File-Info.
                if (sInfoText.Length < 195)
                {
                    writer.WriteLine("File-Info " + iID + " \"" + sInfoText + "\"");
                }
                else
                {
                    writer.WriteLine("File-Info " + iID + " \"" + sInfoText.Substring(0, 190) + "\"");
                    string sInfoText2 = sInfoText.Substring(190);
                    while (sInfoText2.Length > 190)
                    {
                        writer.WriteLine("File-InfoAdd " + iID + " \"" + sInfoText2.Substring(0, 190) + "\"");

                        sInfoText2 = sInfoText2.Substring(190);
                    }

                    if (sInfoText2.Length > 0)
                    {
                        writer.WriteLine("File-InfoAdd " + iID + " \"" + sInfoText2 + "\"");
                    }
                }
            }

            if (this.sPageAfterClick.Length > 0)
            {
                writer.WriteLine("File-After " + iID + " " + this.sPageAfterClick);
            }

            // Zero is not written, so a picture without a File-Rota record reads back unrotated.
            if (this.iRotateAngle != 0)
            {
                writer.WriteLine("File-Rota " + iID + " " + this.iRotateAngle);
            }
        }

        /// <summary>
        /// sCODE is the upper-cased record name; File-Info resets the text and File-InfoAdd appends
        /// to it.
        /// </summary>
        public void LoadStringFromFile(string sCODE, string sMessage)
        {
            sMessage = sMessage.Trim().TrimEnd('\r').TrimEnd('\n').Trim();
            if (sCODE == "FILE-INFO" || sCODE == "FILE-INFOADD")
            {
                // Only quotes at both ends are stripped; other text is kept as is.
                if (sMessage.StartsWith("\"") && sMessage.EndsWith("\""))
                {
                    sMessage = sMessage.Substring(1, sMessage.Length - 2);
                }

                if (sCODE == "FILE-INFO")
                {
                    this.sPictureInfoText = sMessage;
                }
                else
                {
                    this.sPictureInfoText = this.sPictureInfoText + sMessage;
                }

                this.sPictureInfoText = this.sPictureInfoText.Replace("\\r\\n", "\r\n").Replace("\\r", "\r").Replace("\\n", "\n");
            }
            else if (sCODE == "FILE-AFTER")
            {
                this.sPageAfterClick = sMessage;
            }
            else if (sCODE == "FILE-ROTA")
            {
                // int.Parse throws on a non-numeric angle.
                this.iRotateAngle = int.Parse(sMessage);
            }
        }

        public bool IsImageRotated()
        {
            return this.iRotateAngle != 0;
        }

        public System.Drawing.Image GetImage()
        {
            if (this.sFileNameWithFullPath.Length < 0 || (!File.Exists(this.sFileNameWithFullPath)))
            {
                return null;
            }

            System.Drawing.Image oImage = System.Drawing.Image.FromFile(this.sFileNameWithFullPath);
            // Only 90, 180 and 270 rotate; any other angle returns the image as loaded.
            // Image.FromFile keeps the file open until the returned image is disposed by the
            // caller.
            if (this.iRotateAngle == 90)
            {
                oImage.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
            }
            else if (this.iRotateAngle == 180)
            {
                oImage.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
            }
            else if (this.iRotateAngle == 270)
            {
                oImage.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
            }

            return oImage;
        }
    }
}
