using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Opuntia.Tests
{
    /// <summary>
    /// Starts the editor as Program.Main does and drives it: its controls, its private handlers
    /// and the modal dialogs it opens.
    /// </summary>
    public static class EditorHarness
    {
        const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// A fresh editor: the statics a new process would have, the command line handed over as
        /// Program.Main hands it, shown and activated.
        /// </summary>
        public static frmMain StartEditor(params string[] asArgs)
        {
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\Opuntia", false);
            return RestartEditor(asArgs);
        }

        /// <summary>
        /// The same, keeping the settings of the last run.
        /// </summary>
        public static frmMain RestartEditor(params string[] asArgs)
        {
            SetStatic("bActivatingForFirstTime", true);
            SetStatic("bConstructorFinished", false);
            SetStatic("msApplRegistredToFULL", "");
            frmMain.msApplRegistredTo = "";
            frmMain.mbApplClosed = false;
            frmMain oMain = new frmMain();
            if (asArgs.Length == 1 && Directory.Exists(asArgs[0]))
            {
                typeof(frmMain).GetField("msInitFolder", ALL).SetValue(oMain, asArgs[0]);
            }
            else if (asArgs.Length > 0)
            {
                typeof(frmMain).GetField("msInitFiles", ALL).SetValue(oMain, asArgs);
            }
            oMain.Show();
            Call(oMain, "Form1_Activated", oMain, EventArgs.Empty);
            Application.DoEvents();
            return oMain;
        }

        public static void SetStatic(string sName, object oValue)
        {
            typeof(frmMain).GetField(sName, ALL).SetValue(null, oValue);
        }

        public static object Field(object o, string sName)
        {
            return o.GetType().GetField(sName, ALL).GetValue(o);
        }

        public static T Find<T>(Control oParent, string sName) where T : class
        {
            return (T)Field(oParent, sName);
        }

        public static object Call(object o, string sMethod, params object[] aArgs)
        {
            return o.GetType().GetMethods(ALL).First(m => m.Name == sMethod && m.GetParameters().Length == aArgs.Length).Invoke(o, aArgs);
        }

        /// <summary>
        /// A new picture file of one colour in a fresh folder (or the given one).
        /// </summary>
        public static string Picture(Color c, string sName = "pic.jpg", string sFolder = null, int iWidth = 200, int iHeight = 100)
        {
            sFolder = sFolder ?? NewFolder();
            string sFile = Path.Combine(sFolder, sName);
            using (Bitmap bmp = new Bitmap(iWidth, iHeight))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(c);
                    g.FillRectangle(Brushes.Black, 0, 0, iWidth / 4, iHeight / 4);
                }
                bmp.Save(sFile, sName.EndsWith(".png") ? System.Drawing.Imaging.ImageFormat.Png : System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            return sFile;
        }

        /// <summary>
        /// Runs the action with a shell script of that name first on PATH, standing in for a
        /// system command.
        /// </summary>
        public static void WithCommand(string sName, string sScript, Action oAction)
        {
            string sBin = Path.GetDirectoryName(Script(sName, sScript));
            string sPath = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", sBin + ":" + sPath);
            try
            {
                oAction();
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", sPath);
            }
        }

        /// <summary>
        /// A runnable shell script of that name in the folder (or a fresh one).
        /// </summary>
        public static string Script(string sName, string sScript, string sFolder = null)
        {
            string sFile = Path.Combine(sFolder ?? NewFolder(), sName);
            File.WriteAllText(sFile, "#!/bin/sh\n" + sScript + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + sFile).WaitForExit();
            return sFile;
        }

        public static string NewFolder()
        {
            string sFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pictures", Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(sFolder);
            return sFolder;
        }

        /// <summary>
        /// Runs the action while every modal window it opens is answered by oAnswer (which gets
        /// the window and its texts). Returns the texts of the windows seen.
        /// </summary>
        public static List<string> WithDialogs(Action oAction, Action<Form> oAnswer = null)
        {
            List<string> asSeen = new List<string>();
            Timer oTimer = new Timer();
            oTimer.Interval = 200;
            oTimer.Tick += (s, e) =>
            {
                foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!oForm.Modal || !oForm.Visible || asSeen.Contains(oForm.GetHashCode() + "#"))
                    {
                        continue;
                    }
                    asSeen.Add(oForm.GetHashCode() + "#");
                    FieldInfo oMessage = oForm.GetType().GetField("msgbox_text", ALL);
                    asSeen.Add(oForm.Text + " | " + (oMessage == null ? "" : oMessage.GetValue(oForm) + " | ") + string.Join(" | ", AllControls(oForm).Select(c => c.Text)));
                    (oAnswer ?? Accept)(oForm);
                }
            };
            oTimer.Start();
            try
            {
                oAction();
            }
            finally
            {
                oTimer.Stop();
                oTimer.Dispose();
            }
            return asSeen.Where(s => !s.EndsWith("#")).ToList();
        }

        public static IEnumerable<Control> AllControls(Control oParent)
        {
            foreach (Control c in oParent.Controls)
            {
                yield return c;
                foreach (Control cc in AllControls(c))
                {
                    yield return cc;
                }
            }
        }

        /// <summary>
        /// Presses the window's accepting button (OK, Yes, Save, Open).
        /// </summary>
        public static void Accept(Form oForm)
        {
            Button oButton = AllControls(oForm).OfType<Button>().FirstOrDefault(b => new[] { "OK", "&OK", "Yes", "&Yes", "Save", "&Save", "Open", "&Open" }.Contains(b.Text));
            if (oButton != null)
            {
                oButton.PerformClick();
            }
            else
            {
                oForm.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// An answer that types sText into the window's first text box (or file name box) and
        /// then accepts it.
        /// </summary>
        public static Action<Form> Type(string sText)
        {
            return oForm =>
            {
                Control oBox = AllControls(oForm).FirstOrDefault(c => c is TextBox && c.Visible) ?? AllControls(oForm).FirstOrDefault(c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown);
                if (oBox != null)
                {
                    oBox.Text = sText;
                }
                Accept(oForm);
            };
        }
    }
}
