/*
 * Checks that saving an archive writes a header whose table offsets lead to each table's first
 * entry. A three-table archive is built in memory and read, then saved to a new file with the
 * original's path passed along. The saved header is read back, and each table offset is followed
 * to the resource number stored there.
 */
using System.IO;
using System.Text;
using Xunit;
using static AOKStudio.Tests.TestFiles;

namespace AOKStudio.Tests
{
    public class DrsHeaderTests : InTempFolder
    {
        [Fact]
        public void SavedTableOffsetsPointAtEachTablesFirstEntry()
        {
            byte[] data = Encoding.ASCII.GetBytes("data");
            string original = FileIn("test.drs", Drs(
                (" pls", new[] { (1, data), (2, data) }),
                ("anib", new[] { (3, data) }),
                (" vaw", new[] { (4, data), (5, data), (6, data) })));
            var drs = new DRS();
            drs.ReadFromFile(original);
            string saved = Path.Combine(Folder, "saved.drs");

            drs.SaveFile(saved, original);

            var header = new DrsHeader();
            using (var fs = File.OpenRead(saved))
            {
                header.ReadFromFile(fs);
                Assert.Equal("Test archive".PadRight(56, '\0'), header.Disclaimer);
                var r = new BinaryReader(fs);
                // The tables hold 2, 1 and 3 entries, so their first numbers are 1, 3 and 4.
                int[] firstResNum = { 1, 3, 4 };
                for (int t = 0; t < 3; t++)
                {
                    fs.Seek(header.GetTableOffset(t), SeekOrigin.Begin);
                    Assert.Equal(firstResNum[t], r.ReadInt32());
                }
            }
        }
    }
}
