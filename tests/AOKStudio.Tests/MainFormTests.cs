/*
 * Exercises the main window through reflection on its private fields and handlers: opening,
 * listing, descriptions, deleting, extracting, saving, closing, searching, preview, the context
 * menu, About and the calculator button. MainFormTestBase builds a four-resource archive in three
 * tables, shows a fresh form and opens the archive, and it reads the ListView and DRS fields back
 * through Get. Dialogs are answered by timers started before the click that opens them, because
 * that click blocks in a modal loop.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static AOKStudio.Tests.TestFiles;

namespace AOKStudio.Tests
{
    /// <summary>
    /// The main window's jobs, run through the form's own handlers; the steps behind a file dialog are called as the
    /// handler calls them once the dialog returns.
    /// </summary>
    public abstract class MainFormTestBase : InTempFolder
    {
        // One pixel wide and high: a colour list of one index, 7.
        protected static readonly byte[] SlpData = Slp((1, new[] { ((short)0, (short)0, new byte[] { 0x04, 7, 0x0F }) }));
        /// <summary>
        /// TextData is 5 bytes and WaveData is 8, the sizes the list shows for numbers 20 and 30.
        /// </summary>
        protected static readonly byte[] TextData = Encoding.ASCII.GetBytes("hello");
        protected static readonly byte[] WaveData = Encoding.ASCII.GetBytes("RIFFwave");

        protected AOKStudioMainForm Form;
        protected ListView ResView;
        protected string ArchivePath;

        protected void ShowWithArchive()
        {
            // Numbers 10 and 11 (SLP), 20 (binary) and 30 (wave) give rows 0 to 3 in that order.
            ArchivePath = FileIn("test.drs", Drs(
                (" pls", new[] { (10, SlpData), (11, SlpData) }),
                ("anib", new[] { (20, TextData) }),
                (" vaw", new[] { (30, WaveData) })));
            Show();
            Open(ArchivePath);
        }

        protected void Show()
        {
            Form = new AOKStudioMainForm();
            Form.Show();
            ResView = Get<ListView>(Form, "ResView");
        }

        // What OpenFile does once the dialog returns a .drs name.
        protected void Open(string path)
        {
            Set(Form, "fileOpened", true);
            Set(Form, "filePath", path);
            Call(Form, "OpenDrsFile", path);
        }

        protected string[][] Rows()
        {
            return ResView.Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        protected void Click(string item)
        {
            Get<ToolStripItem>(Form, item).PerformClick();
        }

        // Types the name into the form's file dialog once it shows and clicks its open button.
        protected void AnswerFileDialog(string dialog, string name)
        {
            var fd = Get<FileDialog>(Form, dialog);
            // part reads a private field of the Mono FileDialog implementation by name, to reach
            // its form, name box and open button.
            Func<string, object> part = f => typeof(FileDialog).GetField(f, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fd);
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Ticks keep polling until the dialog's form is visible; the timer is disposed
                // first so that a later tick cannot answer a second time.
                if (((Form)part("form")).Visible)
                {
                    timer.Dispose();
                    ((ComboBox)part("fileNameComboBox")).Text = name;
                    ((Button)part("openSaveButton")).PerformClick();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// The getter re-reads the form's DRS field on each access, so it sees whichever object the
        /// form holds now.
        /// </summary>
        protected DRS Archive
        {
            get { return Get<DRS>(Form, "DRS"); }
        }
    }

    public class MainFormTests : MainFormTestBase
    {
        [Fact]
        public void StartCreatesAMissingPreferenceFile()
        {
            Show();

            // This is a relative path: the form works in the current folder, which InTempFolder
            // set to this test's folder.
            Assert.True(File.Exists("preference.ini"));
        }

        [Fact]
        public void StartReadsPreferencesAndClosingWritesThem()
        {
            // These keys differ in case and spacing from what is written back, so reading must
            // ignore both; ResDescFileName is absent.
            File.WriteAllLines("preference.ini", new[] { "openfilepath = /a/b.drs", "SaveAsPath=/c/d.drs", "UseResDesc = True" });
            Show();

            Preference pref = Get<Preference>(Form, "Preference");
            Assert.Equal("/a/b.drs", pref.OpenFilePath);
            Assert.Equal("/c/d.drs", pref.SaveAsPath);
            // Without a description file name, descriptions stay off.
            Assert.False(pref.UseResDesc);

            pref.ResFilePath = "/e/f.slp";
            Form.Close();

            // The file is rewritten in a fixed key order with " = ", carrying the changed
            // ResFilePath and UseResDesc turned off.
            Assert.Equal(new[] { "OpenFilePath = /a/b.drs", "ResFilePath = /e/f.slp", "SaveAsPath = /c/d.drs",
                "UseResDesc = False", "ResDescFileName = " }, File.ReadAllLines("preference.ini"));
        }

        [Fact]
        public void OpenListsTheResourcesTableByTable()
        {
            ShowWithArchive();

            // The columns are table index, number, size, type and description, which stays empty
            // while descriptions are off.
            Assert.Equal(new[]
            {
                new[] { "0", "10", SlpData.Length.ToString(), "SLP", "" },
                new[] { "0", "11", SlpData.Length.ToString(), "SLP", "" },
                new[] { "1", "20", "5", "Binary", "" },
                new[] { "2", "30", "8", "Wave", "" },
            }, Rows());
        }

        [Fact]
        public void OpeningAFileThatIsNotAnArchiveLeavesTheOpenStateAsItWas()
        {
            // Mono's dialog would otherwise start in the last folder it used, or in a Desktop folder that may not exist,
            // and stop on a message box.
            File.WriteAllLines("preference.ini", new[] { "OpenFilePath = " + Folder });
            Show();
            string notes = FileIn("notes.txt", TextData);

            AnswerFileDialog("OpenFD", notes);
            Click("openToolStripMenuItem");
            // The first attempt happens with no archive open, so fileOpened must stay false.
            Assert.False(Get<bool>(Form, "fileOpened"));

            // The second attempt happens with an archive open, and the failed open must leave
            // filePath on that archive.
            ShowWithArchive();
            AnswerFileDialog("OpenFD", notes);
            Click("openToolStripMenuItem");
            Assert.Equal(ArchivePath, Get<string>(Form, "filePath"));
        }

        [Fact]
        public void DescriptionsComeFromTheFileNamedInThePreferences()
        {
            // For 10 the later "Archer" replaces "Old", "20," gives an empty text, the line
            // without a comma is skipped, and only the first comma splits, so "Horn, long" stays
            // whole; 11 has no line.
            File.WriteAllLines("desc.txt", new[] { "10,Old", "10,Archer", "20,", "no comma here", "30,Horn, long" });
            File.WriteAllLines("preference.ini", new[] { "UseResDesc = True", "ResDescFileName = desc.txt" });

            ShowWithArchive();

            Assert.Equal(new[] { "Archer", "", "", "Horn, long" }, Rows().Select(r => r[4]));
        }

        [Fact]
        public void DeleteRemovesTheRowAndAnEmptiedTable()
        {
            ShowWithArchive();
            ResView.Items[2].Selected = true;

            Click("deleteResourceToolStripMenuItem");

            // Removing number 20 empties table 1, so the wave's table index drops from 2 to 1.
            Assert.Equal(new[] { "0/10", "0/11", "1/30" }, Rows().Select(r => r[0] + "/" + r[1]));
        }

        [Fact]
        public void ExtractWritesTheResourceNamedByNumberAndType()
        {
            ShowWithArchive();
            string outFolder = Directory.CreateDirectory(Path.Combine(Folder, "out")).FullName;

            // What ExtractResource does once the folder dialog returns.
            Archive.ExtractResource(outFolder, Get<string>(Form, "filePath"), 2);
            // Output files are named by number with an extension from the type: .txt for binary,
            // .wav for wave.
            Archive.ExtractResource(outFolder, Get<string>(Form, "filePath"), 3);

            Assert.Equal(TextData, File.ReadAllBytes(Path.Combine(outFolder, "20.txt")));
            Assert.Equal(WaveData, File.ReadAllBytes(Path.Combine(outFolder, "30.wav")));
        }

        [Fact]
        public void SaveAsAndSaveOverTheOpenFileKeepTheResources()
        {
            ShowWithArchive();
            string copy = Path.Combine(Folder, "copy.drs");

            // Saving to a new path makes that path the open file, so the second save writes over
            // the file the archive was opened from.
            Call(Form, "SaveDrsFile", copy);
            Assert.Equal(copy, Get<string>(Form, "filePath"));
            // Deleting index 1 removes number 11 and leaves 10, 20 and 30.
            Call(Form, "DeleteResource", 1);
            Call(Form, "SaveDrsFile", copy);

            var saved = new DRS();
            saved.ReadFromFile(copy);
            Assert.Equal(new[] { 10, 20, 30 }, Enumerable.Range(0, 3).Select(i => saved.GetResourceByIndex(i).ResNum));
            string outFolder = Directory.CreateDirectory(Path.Combine(Folder, "out")).FullName;
            saved.ExtractResource(outFolder, copy, 0);
            Assert.Equal(SlpData, File.ReadAllBytes(Path.Combine(outFolder, "10.slp")));
            // Only copy.drs is added to the folder; no other file is left beside it.
            Assert.Equal(new[] { "copy.drs", "preference.ini", "sample.bmp", "test.drs" },
                Directory.GetFiles(Folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void CloseEmptiesTheList()
        {
            ShowWithArchive();

            Click("closeToolStripMenuItem");

            Assert.Empty(ResView.Items);
            Assert.False(Get<bool>(Form, "fileOpened"));
            Assert.Equal("", Get<string>(Form, "filePath"));
        }

        [Fact]
        public void SearchSelectsTheNextMatchAndResumesAfterIt()
        {
            ShowWithArchive();
            var box = Get<ToolStripComboBox>(Form, "ToolTbSearch");

            // The text is trimmed before searching and before it enters the box's list, where a
            // repeat is not added twice.
            box.Text = " 1";
            Click("ToolBtnSearch");
            // The first search from the top stops at row 0, and the second resumes after it at row
            // 1.
            Assert.Equal(new[] { 0 }, ResView.SelectedIndices.Cast<int>());
            Click("ToolBtnSearch");
            Assert.Equal(new[] { 1 }, ResView.SelectedIndices.Cast<int>());

            Assert.Equal(new object[] { "1" }, box.Items.Cast<object>());
        }

        [Fact]
        public void SelectingAnSlpRowPreviewsItsFirstFrame()
        {
            ShowWithArchive();

            ResView.Items[0].Selected = true;

            var shown = (Bitmap)Get<SlpLib.SlpViewer>(Form, "Preview").Image;
            // The expected colour is entry 7 of sample.bmp's palette, which is the index the
            // one-pixel slp paints.
            Assert.Equal(new Bitmap("sample.bmp").Palette.Entries[7].ToArgb(), shown.GetPixel(0, 0).ToArgb());
        }

        [Fact]
        public void ContextMenuOffersWhatTheClickedPlaceAllows()
        {
            Show();
            var menu = new[] { "editResToolStripMenuItem", "deleteResToolStripMenuItem", "extractToolStripMenuItem", "addResToolStripMenuItem" };
            // Right-clicks at height y, then reads which of the four menu items are enabled.
            Func<int, bool[]> rightClickAt = y =>
            {
                Call(Form, "ResView_MouseDown", ResView, new MouseEventArgs(MouseButtons.Right, 1, 10, y, 0));
                return menu.Select(m => Get<ToolStripItem>(Form, m).Enabled).ToArray();
            };

            // Near the bottom of an empty list with no archive open, all four items are off.
            Assert.Equal(new[] { false, false, false, false }, rightClickAt(ResView.Height - 5));
            Open(FileIn("test.drs", Drs(("anib", new[] { (20, TextData) }))));
            // With an archive open but no row under the cursor, only adding is offered.
            Assert.Equal(new[] { false, false, false, true }, rightClickAt(ResView.Height - 5));
            // Two pixels below the first row's top hits that row, which enables all four items.
            Assert.Equal(new[] { true, true, true, true }, rightClickAt(ResView.Items[0].Bounds.Top + 2));
        }

        [Fact]
        public void AboutOpensModallyAndOkClosesIt()
        {
            Show();
            bool shown = false;
            WhenShown<About>(about =>
            {
                shown = true;
                ((Button)about.AcceptButton).PerformClick();
            });

            Click("aboutToolStripMenuItem");

            Assert.True(shown);
            Assert.DoesNotContain(Application.OpenForms.OfType<About>(), f => f.Visible);
        }

        [Fact]
        public void CalculatorStartsTheCalcOnThePath()
        {
            string bin = Directory.CreateDirectory(Path.Combine(Folder, "bin")).FullName;
            string marker = Path.Combine(Folder, "calc-ran");
            // A shell script named calc touches the marker; with its folder first on PATH,
            // starting calc finds this script.
            File.WriteAllText(Path.Combine(bin, "calc"), "#!/bin/sh\ntouch '" + marker + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "calc")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The colon-separated PATH and the chmod call tie this test to a Unix system.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                Show();
                Click("ToolBtnCal");
                // The process runs on its own, so this polls for the marker up to 100 times 50 ms,
                // that is 5 seconds.
                for (int i = 0; i < 100 && !File.Exists(marker); i++)
                    System.Threading.Thread.Sleep(50);
            }
            finally
            {
                // PATH is restored even if showing or clicking throws, so later tests see the old
                // value.
                Environment.SetEnvironmentVariable("PATH", path);
            }

            Assert.True(File.Exists(marker));
        }
    }
}
