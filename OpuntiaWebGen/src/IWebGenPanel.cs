using System.IO;

namespace OpuntiaWebGen
{
    /// <summary>
    /// One gallery type. The main window creates each panel, calls Init(-1), routes the panel's
    /// project lines to it and asks it to generate the pages.
    /// </summary>
    public interface IWebGenPanel
    {
        void Init(int iNumPhotos);
        bool SaveToFile(StreamWriter writer);
        bool LoadLineFromFile(string sLine);
        void OnLoadingOpuFileEvent(string sFileName, bool bLoadFinished, ref ListViewEx lstvFilesREF);
        string GenerateWebPagesToFolder(string sFolderName, ref ListViewEx lstvFiles);
    }

    /// <summary>
    /// The editor's list view with drag reordering; items carry a PictureListViewItem as Tag.
    /// </summary>
    public class ListViewEx : Opuntia.ListViewEx { }
}
