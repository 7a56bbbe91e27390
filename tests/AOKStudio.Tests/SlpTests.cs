/*
 * Checks the slp reader on small in-memory files: how row commands paint palette indices, which
 * input it refuses and how many frames a quick read takes. Read wraps the bytes in a reader and
 * calls Read, and Frame builds a one-row frame of a given width.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using SlpLib;
using Xunit;
using static AOKStudio.Tests.TestFiles;

namespace AOKStudio.Tests
{
    public class SlpTests : InTempFolder
    {
        private static Slp Read(byte[] data, bool quick = true)
        {
            var slp = new Slp(new BinaryReader(new MemoryStream(data)));
            slp.Read(quick);
            return slp;
        }

        private static (int, (short, short, byte[])[]) Frame(int width, params byte[] cmds)
        {
            return (width, new[] { ((short)0, (short)0, cmds) });
        }

        [Fact]
        public void CommandsPaintThePaletteColoursAndLeaveSkipsEmpty()
        {
            var frame = (8, new[]
            {
                // From x = 1: a colour list of 5 and 6, a fill of two 9s, a skip of one, a player colour list of 3.
                ((short)1, (short)0, new byte[] { 0x08, 5, 6, 0x27, 9, 0x05, 0x16, 3, 0x0F }),
                // A player colour span of three 1s.
                ((short)0, (short)0, new byte[] { 0x3A, 1, 0x0F }),
            });

            Slp slp = Read(Slp(frame, Frame(1, 0x0F)));

            Assert.Equal(256, slp.palette.Entries.Length);
            Bitmap bmp = Assert.Single(slp.Frames).bmp;
            // -1 stands for a pixel that is fully transparent, and any other value is looked up in
            // the palette.
            Func<int, int> colour = i => i < 0 ? Color.FromArgb(0, 0, 0, 0).ToArgb() : slp.palette.Entries[i].ToArgb();
            // Expected colours along row 0: x = 0 left empty by the edge, 5, 6, two 9s, a skipped
            // pixel, player colour 3 shown at 0x13, and x = 7 empty.
            Assert.Equal(new[] { -1, 5, 6, 9, 9, -1, 0x13, -1 }.Select(colour), Enumerable.Range(0, 8).Select(x => bmp.GetPixel(x, 0).ToArgb()));
            // Player colour 1 shows at 0x11, so player indices land 0x10 higher in the palette.
            Assert.Equal(new[] { 0x11, 0x11, 0x11, -1 }.Select(colour), Enumerable.Range(0, 4).Select(x => bmp.GetPixel(x, 1).ToArgb()));
        }

        [Fact]
        public void AnUnknownCommandIsRefused()
        {
            var e = Assert.Throws<Exception>(() => Read(Slp(Frame(4, 0x1F, 0x0F))));
            Assert.Equal("UNKNOWN COMMAND 1F", e.Message);
        }

        [Fact]
        public void ARowPastTheFrameWidthIsRefused()
        {
            // The command runs past the frame width of 2 and is refused.
            var e = Assert.Throws<Exception>(() => Read(Slp(Frame(2, 0x0D, 0x0F))));
            Assert.Equal("Command reader out of bound!!!", e.Message);
        }

        [Theory]
        [InlineData(10, true, 2)]
        [InlineData(3, true, 1)]
        [InlineData(3, false, 3)]
        public void QuickReadTakesAFifthOfTheFramesOrOnlyTheFirst(int frames, bool quick, int read)
        {
            var all = Enumerable.Repeat(Frame(1, 0x0F), frames).ToArray();

            Assert.Equal(read, Read(Slp(all), quick).Frames.Length);
        }
    }
}
