// TEMPORARY compile placeholders owned by the lead; replaced by frmMain's real members.
using System; using System.Drawing; using System.Windows.Forms;
namespace Opuntia {
public partial class frmMain {
public string ApplPath { get { return System.IO.Path.GetDirectoryName(Application.ExecutablePath); } }
public void ShowExceptionMessage(string sText, Exception ex, bool bShowMessageBox = true) { }
public static string ReadFromRegisterySTRING(string sName) { return ""; }
public static void WriteToRegisterySTRING(string sName, string sValue) { }
int ParseSafetyInt(string s, int iMin) { return iMin; }
static double ParseSafetyDouble(string s) { return 0; }
public static Image ResizeMyFoto(Image src, int w, int h) { return new Bitmap(src, w, h); }
Image ResizeMyFotoAsThubnail(Image src, int w, int h, int iThumbSize) { return new Bitmap(src, w, h); }
void FillImageList(string sFolder, string[] asFiles) { }
public string SaveFileForDoubleClickAndShowIt(PictureBox pb, string sExt, string s3 = "", bool bShowIt = true) { return ""; }
public void OnLaterCopyChangedByAnotherForm(string sFolder) { }
void lstvFiles_SelectedIndexChanged_LoadFile(string sFile) { }
void pict1Up_DoubleClick(object sender, EventArgs e) { }
void Form1_Activated(object sender, EventArgs e) { }
void Form1_FormClosed(object sender, FormClosedEventArgs e) { }
void Form1_KeyDown(object sender, KeyEventArgs e) { }
void lstvFiles_KeyDown(object sender, KeyEventArgs e) { }
void lstvLater_KeyDown(object sender, KeyEventArgs e) { }
void lstvFiles_SelectedIndexChanged(object sender, EventArgs e) { }
void lstvFiles_MouseDoubleClick(object sender, MouseEventArgs e) { }
void btnOpenFolder_Click(object sender, EventArgs e) { }
void btnOpenFiles_Click(object sender, EventArgs e) { }
void btnLeftUpMenu_Click(object sender, EventArgs e) { }
void btnStopLoading_Click(object sender, EventArgs e) { }
void btnOpenColorDlg_Click(object sender, EventArgs e) { }
void btnAbout_Click(object sender, EventArgs e) { }
void cmbLang_SelectedIndexChanged(object sender, EventArgs e) { }
void pnlCanvasParent_Resize(object sender, EventArgs e) { }
void timerCheckUpdate_Tick(object sender, EventArgs e) { }
public void SetCommandLine(string[] args) { }
}}
