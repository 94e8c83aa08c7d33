/*
 * Replays editor jobs end to end. The jobs are: copying a picture to the clipboard and then
 * switching pictures and opening the file menu; saving all resized pictures into a folder set on
 * the resize window; and handing the web page project to OpuntiaWebGen.exe while the temp path
 * contains a space. The last test runs a C# script through the csharp interpreter in a separate
 * process. In that test, OpuntiaWebGen.exe is a shell script that writes its arguments to a file,
 * and the test compares them with the .opu files in the temp folder.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Opuntia.Tests.EditorHarness;

namespace Opuntia.Tests
{
    /// <summary>
    /// Editor jobs that failed under Mono, each run as the user starts it.
    /// </summary>
    [Collection("frmMain")]
    public class UnderMonoTests
    {
        [Fact]
        public void CopyThenAnotherPictureThenTheFileMenuKeepsRunning()
        {
            frmMain oMain = StartEditor(Picture(Color.Red, "red.jpg"), Picture(Color.Blue, "blue.jpg"));
            // With the focus on a button, Ctrl+C goes to the form's KeyDown handler.
            Find<Button>(oMain, "btnAbout").Focus();
            Call(oMain, "Form1_KeyDown", oMain, new KeyEventArgs(Keys.Control | Keys.C));
            ListView lstvFiles = Find<ListView>(oMain, "lstvFiles");
            lstvFiles.SelectedItems.Clear();
            lstvFiles.Items[1].Selected = true;
            // DoEvents lets the selection-change handlers run before the menu opens.
            Application.DoEvents();
            Call(oMain, "menuStripOpen_Opening", null, new CancelEventArgs());
            // The copied image must still be on the clipboard after the picture change and the
            // menu opening.
            Assert.True(Clipboard.ContainsImage());
            oMain.Close();
        }

        [Fact]
        public void ResizingAllPicturesWritesIntoTheChosenFolder()
        {
            string sFolder = NewFolder();
            Picture(Color.Red, "a.jpg", sFolder);
            Picture(Color.Blue, "b.jpg", sFolder);
            frmMain oMain = StartEditor(sFolder);
            frmResize oResize = SlipTests.StartResize(oMain);
            string sOut = Path.Combine(NewFolder(), "out");
            // On frmResize, msLastPathSAVE is an instance field, set by reflection to an "out"
            // subfolder that the test does not create.
            typeof(frmResize).GetField("msLastPathSAVE", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(oResize, sOut);
            // The folder is opened afterwards: a do-nothing xdg-open.
            WithCommand("xdg-open", "", () => WithDialogs(() => Find<Button>(oResize, "btnSaveAllPictures").PerformClick()));
            Assert.Equal(new[] { "resize-a.jpg", "resize-b.jpg" }, Directory.GetFiles(sOut).Select(Path.GetFileName).OrderBy(s => s));
            oMain.Close();
        }

        [Fact]
        public void TheWebPageJobHandsItsProjectOnWhenTheTempPathHasASpace()
        {
            // A process reads its temp path once, so the job runs in a new one whose TMPDIR has a
            // space, in a folder whose OpuntiaWebGen.exe records the arguments it gets.
            string sFolder = NewFolder();
            string sTemp = Path.Combine(sFolder, "a b");
            Directory.CreateDirectory(sTemp);
            string sArgs = Path.Combine(sFolder, "args.txt");
            // The script writes each argument it receives on its own line to args.txt.
            Script("OpuntiaWebGen.exe", "printf '%s\\n' \"$@\" > '" + sArgs + "'", sFolder);
            File.WriteAllText(Path.Combine(sFolder, "job.csx"), "var f = new Opuntia.frmMain(); f.Show(); f.AddToListForLaterProcessing(null, \"" + Picture(Color.Red) + "\");\n"
                + "typeof(Opuntia.frmMain).GetMethod(\"generateHTMLWebPageToolStripMenuItem_ALL_Click\", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });\n");
            // The interpreter references Opuntia.exe from the test directory, and MONO_PATH lets
            // it resolve the assemblies beside it.
            ProcessStartInfo oStart = new ProcessStartInfo("csharp", "-r:\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Opuntia.exe") + "\" -r:System.Windows.Forms job.csx") { UseShellExecute = false, WorkingDirectory = sFolder };
            oStart.EnvironmentVariables["TMPDIR"] = sTemp;
            oStart.EnvironmentVariables["MONO_PATH"] = AppDomain.CurrentDomain.BaseDirectory;
            // Waits at most 60 s for the job to finish.
            Process.Start(oStart).WaitForExit(60000);
            // Each recorded line must equal the full path of one .opu file under the temp path's
            // Opuntia folder, so a path containing the space arrives as a single argument.
            Assert.Equal(Directory.GetFiles(Path.Combine(sTemp, "Opuntia"), "*.opu"), File.ReadAllLines(sArgs));
        }
    }
}
