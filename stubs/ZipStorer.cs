// Stand-in for ZipStorer, the outside ZIP library the editor was built with (not served by
// NuGet). Written from the editor's calls only (frmMain_LATER.cs, LaterZiping); the work is
// handed on to System.IO.Compression.ZipArchive. It sits in the library's namespace, which the
// caller imports.
using System.Text;

namespace System.IO.Compression
{
    public class ZipStorer : IDisposable
    {
        public enum Compression : ushort { Store = 0, Deflate = 8 }

        /// <summary>
        /// True: every entry name is written as UTF-8 and flagged so. False: only names that need
        /// it are (ZipArchive's default). Read when the first entry is added.
        /// </summary>
        public bool EncodeUTF8 = false;

        private string msFileName;
        private FileStream oZipStream;
        private ZipArchive oArchive;
        private string msComment;

        /// <summary>
        /// Creates (or overwrites) the ZIP file; sComment becomes the archive's comment.
        /// </summary>
        public static ZipStorer Create(string sFileName, string sComment)
        {
            ZipStorer zip = new ZipStorer();
            zip.msFileName = sFileName;
            zip.oZipStream = new FileStream(sFileName, FileMode.Create, FileAccess.ReadWrite);
            zip.msComment = sComment;
            return zip;
        }

        /// <summary>
        /// Adds the file sPath under the name sNameInZip. Store asks ZipArchive for no compression
        /// (Mono's ZipArchive still deflates, which only changes the size). ZipArchive of .NET
        /// Framework writes no entry comments, so sComment is not stored.
        /// </summary>
        public void AddFile(Compression eMethod, string sPath, string sNameInZip, string sComment)
        {
            CompressionLevel eLevel = (eMethod == Compression.Store) ? CompressionLevel.NoCompression : CompressionLevel.Optimal;
            GetArchive().CreateEntryFromFile(sPath, sNameInZip, eLevel);
        }

        /// <summary>
        /// Writes the central directory, then puts the comment into the end record (its last two
        /// bytes are the comment length, and the comment follows them) and closes the file.
        /// </summary>
        public void Dispose()
        {
            GetArchive().Dispose();
            byte[] abComment = Encoding.UTF8.GetBytes(msComment);
            using (FileStream oFile = new FileStream(msFileName, FileMode.Open, FileAccess.Write))
            {
                oFile.Seek(-2, SeekOrigin.End);
                oFile.Write(BitConverter.GetBytes((ushort)abComment.Length), 0, 2);
                oFile.Write(abComment, 0, abComment.Length);
            }
        }

        private ZipArchive GetArchive()
        {
            if (oArchive == null)
            {
                oArchive = new ZipArchive(oZipStream, ZipArchiveMode.Create, false, EncodeUTF8 ? Encoding.UTF8 : null);
            }
            return oArchive;
        }
    }
}
