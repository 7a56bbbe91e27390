/*
 * Drives the resource-number dialog through the main window's add and edit paths, then checks the
 * list rows and the saved archive. Answer queues a timer action that fills in the dialog once it
 * is modal, so it must be called before the call or click that opens the dialog. SavedData saves
 * the open archive to a copy and extracts one resource by index, so its bytes can be compared.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static AOKStudio.Tests.TestFiles;

namespace AOKStudio.Tests
{
    public class EditResFormTests : MainFormTestBase
    {
        // Types the number, optionally picks a replacement file as BtnReplace_Click does, and clicks OK.
        private static void Answer(string number, string replacement = null)
        {
            WhenShown<EditResForm>(form =>
            {
                // The text box is found by its designer Name, so renaming TbResNum breaks this
                // lookup.
                form.Controls["TbResNum"].Text = number;
                if (replacement != null)
                {
                    form.ReplaceFilePath = replacement;
                    form.ReplaceFileSize = (int)new FileInfo(replacement).Length;
                }
                ((Button)form.AcceptButton).PerformClick();
            });
        }

        private byte[] SavedData(int idx)
        {
            string copy = Path.Combine(Folder, "copy.drs");
            Call(Form, "SaveDrsFile", copy);
            // The out folder holds only the extracted file, so Single finds it whatever extension
            // its type gives it.
            string outFolder = Directory.CreateDirectory(Path.Combine(Folder, "out")).FullName;
            Archive.ExtractResource(outFolder, copy, idx);
            return File.ReadAllBytes(Directory.GetFiles(outFolder).Single());
        }

        [Fact]
        public void AddedFileJoinsTheTableOfItsTypeAndIsSaved()
        {
            ShowWithArchive();
            string added = FileIn("new.wav", Encoding.ASCII.GetBytes("RIFFadded"));
            var form = new EditResForm();
            // Answer has to come first because ShowDialog blocks and the queued timer ticks inside
            // its modal loop.
            Answer("31");

            // What OpenFileToAdd does once the file dialog returns.
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            Assert.False(form.Error);
            Archive.AddResource(added, form.ResourceNum);
            Call(Form, "RefreshListView");

            // The 9-byte "RIFFadded" wave joins table 2 after number 30, so it becomes row 4; the
            // columns are table, number, size and type.
            Assert.Equal(new[] { "2", "31", "9", "Wave" }, ResView.Items[4].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(s => s.Text));
            Assert.Equal(Color.Orange, ResView.Items[4].BackColor);
            Assert.Equal(File.ReadAllBytes(added), SavedData(4));
        }

        [Fact]
        public void EditWithAReplacementFileSavesItsBytesAndSize()
        {
            ShowWithArchive();
            string replacement = FileIn("r.txt", Encoding.ASCII.GetBytes("replaced text"));
            ResView.Items[2].Selected = true;
            Answer("21", replacement);

            Click("ToolBtnEdit");

            // "replaced text" is 13 bytes; row 2 is the only resource in table 1.
            Assert.Equal(new[] { "1", "21", "13" }, ResView.Items[2].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
            Assert.Equal(Color.Orange, ResView.Items[2].BackColor);
            Assert.Equal(File.ReadAllBytes(replacement), SavedData(2));
        }

        [Fact]
        public void EditOfTheNumberAloneKeepsTheArchivedData()
        {
            ShowWithArchive();
            ResView.Items[2].Selected = true;
            Answer("22");

            Click("editResourceToolStripMenuItem");

            Assert.Equal(22, Archive.GetResourceByIndex(2).ResNum);
            // With no replacement picked, the bytes still come from the archive, here "hello".
            Assert.Equal(TextData, SavedData(2));
        }

        [Fact]
        public void EditOfTheNumberAloneKeepsTheFileOfANewResource()
        {
            ShowWithArchive();
            string added = FileIn("new.txt", Encoding.ASCII.GetBytes("added text"));
            // The added text file joins table 1 after number 20, taking index 3 ahead of the wave.
            Archive.AddResource(added, 23);
            Call(Form, "RefreshListView");
            ResView.Items[3].Selected = true;
            Answer("24");

            Click("editResToolStripMenuItem");

            // Renumbering keeps the New status, so saving still takes the bytes from the added
            // file.
            Assert.Equal(DRS.ResourceStatusType.New, Archive.GetResourceByIndex(3).Status);
            Assert.Equal(File.ReadAllBytes(added), SavedData(3));
        }

        /// <summary>
        /// An empty box and "12a" both fail int.TryParse, so Error is set and the resource keeps
        /// number 20 and NotChanged.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("12a")]
        public void ANumberThatIsNotWholeChangesNothing(string typed)
        {
            ShowWithArchive();
            ResView.Items[2].Selected = true;
            Answer(typed);

            Click("ToolBtnEdit");

            DrsResource res = Archive.GetResourceByIndex(2);
            Assert.Equal(20, res.ResNum);
            Assert.Equal(DRS.ResourceStatusType.NotChanged, res.Status);
        }
    }
}
