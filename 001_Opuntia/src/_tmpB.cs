// TEMPORARY compile placeholders owned by helper B; delete when frmFrames/frmColorFilter exist.
using System.Collections.Generic; using System.Drawing; using System.Windows.Forms;
namespace Opuntia {
public class frmFrames : Form { public void Init(string sLastPathSAVE, ref List<string> files) { } }
public class frmColorFilter : Form { public void Init(string sLastPathSAVE, ref List<string> files) { } public void InitFading(Color c, int a) { } }
}
