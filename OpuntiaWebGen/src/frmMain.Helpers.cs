using System;
using System.Drawing;
using System.IO;

namespace OpuntiaWebGen
{
    /// <summary>
    /// The static helpers the gallery panels call. Where the editor already has the work
    /// (RSHash, EXIF, the date/time/user/file macro words, resizing, JPEG saving) it is used.
    /// </summary>
    public partial class frmMain
    {
        /// <summary>
        /// The editor's hash: both programs read the same .lng files.
        /// </summary>
        public static long RSHash(string str)
        {
            return Opuntia.frmMain.RSHash(str);
        }

        /// <summary>
        /// The editor's readable EXIF text; "" for non-JPEG files or on error.
        /// </summary>
        public static string GetExifData(string sFileNameFull)
        {
            return Opuntia.frmMain.GetExifData(sFileNameFull, false, false, false);
        }

        /// <summary>
        /// "#RRGGBB" for HTML.
        /// </summary>
        public static string GetColorHtml(Color oColor)
        {
            return "#" + oColor.R.ToString("X2") + oColor.G.ToString("X2") + oColor.B.ToString("X2");
        }

        /// <summary>
        /// "R,G,B" in decimal, as the .opu file keeps colours.
        /// </summary>
        public static string GetColorToText(Color oColor)
        {
            return oColor.R + "," + oColor.G + "," + oColor.B;
        }

        /// <summary>
        /// Reads "R,G,B"; a bad value throws (the panels' LoadLine catches it).
        /// </summary>
        public static Color GetColorFromText(string sText)
        {
            string[] asRGB = sText.Split(',');
            return Color.FromArgb(int.Parse(asRGB[0]), int.Parse(asRGB[1]), int.Parse(asRGB[2]));
        }

        public static string SubstituteMacros(string sText, string sFileOrFolder, int iGalleryCounter, int iPageCounter, string sPictureInfoText)
        {
            return SubstituteMacros(sText, sFileOrFolder, iGalleryCounter, iPageCounter, "", "", sPictureInfoText);
        }

        /// <summary>
        /// The generator's words (^GALLERYIMAGECOUTER^, ^PAGECOUNTER^, ^INFOTEXT^, ^FILEPATH^,
        /// ^FILENAMEEX^, ^LOADTEXTFILE^name^), then the editor's date/time/user/file words. In
        /// ^FILEPATH^ a leading sRootFolder is shown as sTextInsteadOfRoot. File words are filled
        /// only for an existing file, so a folder does not make the file-size words fail.
        /// </summary>
        public static string SubstituteMacros(string sText, string sFileOrFolder, int iGalleryCounter, int iPageCounter, string sRootFolder, string sTextInsteadOfRoot, string sPictureInfoText)
        {
            sText = sText.Replace("^GALLERYIMAGECOUTER^", iGalleryCounter.ToString()).Replace("^PAGECOUNTER^", iPageCounter.ToString()).Replace("^INFOTEXT^", sPictureInfoText);
            if (sFileOrFolder.Length > 0)
            {
                string sFolder = Directory.Exists(sFileOrFolder) ? sFileOrFolder : Path.GetDirectoryName(sFileOrFolder);
                string sFolderShown = sFolder;
                if (sRootFolder.Trim().Length > 0 && sFolder.ToUpper().StartsWith(sRootFolder.Trim().ToUpper()))
                {
                    sFolderShown = sTextInsteadOfRoot + sFolder.Substring(sRootFolder.Trim().Length);
                }
                sText = sText.Replace("^FILEPATH^", sFolderShown).Replace("^FILENAMEEX^", Path.GetFileNameWithoutExtension(sFileOrFolder));

                int iPos = sText.IndexOf("^LOADTEXTFILE^");
                int iEnd = iPos < 0 ? -1 : sText.IndexOf("^", iPos + 14);
                while (iEnd > 0)
                {
                    string sTextFile = Path.Combine(sFolder, sText.Substring(iPos + 14, iEnd - iPos - 14));
                    sText = sText.Substring(0, iPos) + (File.Exists(sTextFile) ? File.ReadAllText(sTextFile) : "") + sText.Substring(iEnd + 1);
                    iPos = sText.IndexOf("^LOADTEXTFILE^");
                    iEnd = iPos < 0 ? -1 : sText.IndexOf("^", iPos + 14);
                }
            }
            return Opuntia.frmMain.SubstituteMacros(sText, File.Exists(sFileOrFolder) ? sFileOrFolder : "");
        }

        /// <summary>
        /// HTML-escapes &amp; &lt; &gt; and ".
        /// </summary>
        public static string ReplaceForbiddenCharsToHtmlFormat(string sText)
        {
            return sText.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        /// <summary>
        /// An ASCII form of the text: accents dropped, other non-ASCII characters left out.
        /// </summary>
        public static string TranslateNationalChars(string sText)
        {
            string sRet = "";
            foreach (char c in UCSubfolders.RemoveDiacritics(sText))
            {
                if (c < 128) sRet += c;
            }
            return sRet;
        }

        /// <summary>
        /// Folder of the first picture of the list; "" for an empty list.
        /// </summary>
        public static string GetFolderNameOfFirstImage(ref ListViewEx lstvFiles)
        {
            if (lstvFiles.Items.Count == 0) return "";
            return Path.GetDirectoryName(((PictureListViewItem)lstvFiles.Items[0].Tag).sFileNameWithFullPath);
        }

        /// <summary>
        /// Saves the picture with its longer side iLongerSide pixels; nothing for a missing picture.
        /// </summary>
        public static void ResizeAndSaveImage(Image img, int iLongerSide, string sFileName)
        {
            if (img == null) return;
            using (Image imgResized = Opuntia.frmMain.ResizeImage(img, new RectangleF(0, 0, iLongerSide, iLongerSide)))
            {
                SaveImage(imgResized, sFileName);
            }
        }

        /// <summary>
        /// Saves in the format of the file's extension; JPEG in the editor's quality.
        /// </summary>
        public static void SaveImage(Image img, string sFileName)
        {
            Opuntia.frmMain.SaveImageByExtension(img, sFileName);
        }

        /// <summary>
        /// Doctype, html and head with UTF-8 and the title; the caller writes its own body tag.
        /// </summary>
        public static void WriteHtmlFileHeader(StreamWriter writer, string sTitle)
        {
            writer.WriteLine("<!DOCTYPE html>");
            writer.WriteLine("<html>");
            writer.WriteLine("<head>");
            writer.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
            writer.WriteLine("<title>" + sTitle + "</title>");
            writer.WriteLine("</head>");
        }

        public static void WriteHtmlFileTail(StreamWriter writer)
        {
            writer.WriteLine("</body>");
            writer.WriteLine("</html>");
        }
    }
}
