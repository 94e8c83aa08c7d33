// TEMPORARY compile placeholders owned by helper A; delete each as the real class is written.
using System; using System.Drawing; using System.Windows.Forms;
namespace Opuntia {
public class ListViewEx : ListView { public bool AllowRowReorder { get; set; } }
public class frmShowXSeconds : Form { public frmShowXSeconds(string a, string b, int c) { } }
public class VerySimpleInputDialog : Form { public VerySimpleInputDialog(string a, string b, string c) { } public string UserInput = ""; }
public class SetRegistrationKeyDialog : Form { public string UserInput { get; set; } }
public class MAPI { public bool mbDebugMode; public void AddAttachment(string s) { } public void AddRecipientTo(string s) { } public int SendMailPopup(string a, string b) { return 0; } }
public class ZipStorer : IDisposable { public enum Compression { Store, Deflate } public bool EncodeUTF8; public static ZipStorer Create(string f, string c) { return null; } public void AddFile(Compression c, string p, string n, string cm) { } public void Dispose() { } }
}
