/*
 * Decodes an SLP sprite stream into one Bitmap per frame, coloured from the palette of an indexed
 * sample bitmap. Read calls ReadHeader, which fills Header and FrameInfo. It then calls ReadImage,
 * which reads each frame's row edges, row offsets and draw commands from wherever the stream
 * currently is. So the reader must start at the beginning of the data, and each step depends on
 * the one before leaving the stream just past its own data. The nested SlpReader turns raw bytes
 * into packed structs by marshalling, and SlpWriter does the reverse.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace SlpLib
{
    public class Slp
    {
        public Slp.header Header;
        public Slp.frame_info[] FrameInfo;
        public Slp.frame[] Frames;
        public ColorPalette palette;

        /// <summary>
        /// Every SlpReader made here wraps this same reader, so they all share one stream position.
        /// </summary>
        public BinaryReader br;

        /// <summary>
        /// A constructor for Slp class
        /// </summary>
        /// <param name="br">BinaryReader object for the .slp data you want to read</param>
        public Slp(BinaryReader br)
        {
            this.br = br;
        }

        /// <summary>
        /// A method that read header and frame infos
        /// </summary>
        private void ReadHeader()
        {
            var sr = new SlpReader(br);

            Header = (Slp.header)sr.Read(typeof(Slp.header));

            // Rejects a negative count, and a count whose 32-byte frame_info records would run
            // past the end of a seekable stream (10 frames need 320 bytes left), before the array
            // is allocated.
            if (Header.num_frames < 0 || !FitsInStream(Header.num_frames, Marshal.SizeOf(typeof(Slp.frame_info))))
            {
                throw new InvalidDataException("Invalid frame count: " + Header.num_frames);
            }

            FrameInfo = new Slp.frame_info[Header.num_frames];
            for (int i = 0; i < Header.num_frames; i++)
            {
                FrameInfo[i] = (Slp.frame_info)sr.Read(typeof(Slp.frame_info));
            }
        }

        /// <summary>
        /// A method that read the slp file
        /// </summary>
        /// <param name="QuickRead">if true, app won't read all frames</param>
        public void Read(Boolean QuickRead)
        {
            //Read slp header
            ReadHeader();

            int reminder = 0;
            int num_read = Header.num_frames;
            int[] frameIdx;

            // The palette comes from sample.bmp in the working directory, so that file must exist
            // and be an indexed bitmap. Palette returns a copy, so both are released once it is
            // taken.
            using (FileStream fs = new FileStream("sample.bmp", FileMode.Open, FileAccess.Read))
            using (Bitmap sampleBitmap = new Bitmap(fs))
            {
                palette = sampleBitmap.Palette;
            }

            // A quick read takes the first fifth of the frames when the count divides by 5, and
            // otherwise only one frame: 40 frames give 8, and 42 give 1. A count of 0 divides
            // evenly and gives 0.
            if (QuickRead == true)
            {
                Math.DivRem(Header.num_frames, 5, out reminder);
                if (reminder == 0)
                {
                    num_read = Header.num_frames / 5;
                }
                else
                {
                    num_read = 1;
                }
            }

            // ReadImage takes frame data in stream order and uses the index only to look up sizes,
            // so the indices must run consecutively from 0.
            frameIdx = new int[num_read];
            for (int i = 0; i < num_read; i++)
            {
                frameIdx[i] = i;
            }
            ReadImage(frameIdx);
        }

        /// <summary>
        /// A method that parse frame commands
        /// </summary>
        /// <param name="FrameIdx">int array representation of frame to read</param>
        private void ReadImage(int[] FrameIdx)
        {
            var sr = new SlpReader(br);

            Frames = new Slp.frame[FrameIdx.Length];

            for (int i = 0; i < FrameIdx.Length; i++)
            {
                int frameWidth = FrameInfo[FrameIdx[i]].width;
                int frameHeight = FrameInfo[FrameIdx[i]].height;
                // Each row takes 8 bytes of edge and offset data, so a height of 100 needs 800
                // bytes left in a seekable stream.
                if (frameWidth < 0 || frameHeight < 0 || !FitsInStream(frameHeight, 2 * sizeof(short) + sizeof(int)))
                {
                    throw new InvalidDataException("Invalid frame size: " + frameWidth + "x" + frameHeight);
                }

                // Frames holds structs, so these assignments write into the array element itself.
                Frames[i].edges = new Slp.rowedge[FrameInfo[FrameIdx[i]].height];
                Frames[i].cmdOffsets = new int[FrameInfo[FrameIdx[i]].height];

                Frames[i].bmp = new Bitmap(FrameInfo[FrameIdx[i]].width, FrameInfo[FrameIdx[i]].height);

                for (int row = 0; row < FrameInfo[FrameIdx[i]].height; row++)
                {
                    // C# evaluates arguments left to right, so left is read before right, as the
                    // file stores them.
                    Frames[i].edges[row] = new Slp.rowedge((short)sr.Read(typeof(Int16)), (short)sr.Read(typeof(Int16)));
                }

                for (int row = 0; row < FrameInfo[FrameIdx[i]].height; row++)
                {
                    Frames[i].cmdOffsets[row] = (int)sr.Read(typeof(Int32));
                }

                // Each row's commands run until the end-of-line byte 0x0F.
                for (int row = 0; row < FrameInfo[FrameIdx[i]].height; row++)
                {
                    byte cmd = br.ReadByte();
                    int cmdUsage = 0;
                    // Drawing starts at the row's left edge, and every command, whether it draws
                    // or not, moves this position along.
                    int idx = Frames[i].edges[row].left;

                    while (cmd != (byte)SlpCmd.CMD_EOL)
                    {
                        // Whole-byte selection codes are tested first, because 0x4E, 0x5E, 0x6E
                        // and 0x7E share the low nibble 0x0E with ShadowPlayer. They only advance
                        // the position: by 1, or by the count in the next byte.
                        switch ((SlpCmd)cmd)
                        {
                            case SlpCmd.CMD_Selected:
                            case SlpCmd.CMD_Selected2:
                                cmdUsage = 1;
                                break;

                            case SlpCmd.CMD_SelectedSpan:
                            case SlpCmd.CMD_SelectedSpan2:
                                cmdUsage = br.ReadByte();
                                break;

                            default:
                                // Other bytes are sorted by their low nibble, and the high nibble
                                // usually carries a count.
                                switch ((SlpCmd)(cmd & 0x0F))
                                {
                                    case SlpCmd.CMD_ShadowPlayer:
                                        cmdUsage = br.ReadByte();

                                        // The palette index to fill with comes from the high
                                        // nibble, and the count from the next byte.
                                        FillColor(Frames[i].bmp, cmdUsage, (byte)(cmd >> 4), idx, row);
                                        break;

                                    case SlpCmd.CMD_ShadowTransparent:
                                        // A nonzero high nibble is the count, and zero means the
                                        // next byte holds it: 0x3B paints 3 gray pixels.
                                        cmdUsage = ((cmd >> 4) != 0) ? (cmd >> 4) : br.ReadByte();

                                        WriteShaddow(Frames[i].bmp, cmdUsage, idx, row);
                                        break;

                                    case SlpCmd.CMD_PlayerColorList:
                                        cmdUsage = ((cmd >> 4) != 0) ? (cmd >> 4) : br.ReadByte();
                                        byte[] pixels = br.ReadBytes(cmdUsage);
                                        for (int p = 0; p < pixels.Length; p++)
                                        {
                                            // Player colours are moved 0x10 entries up the
                                            // palette. Byte addition wraps, so 0xF5 becomes 0x05.
                                            pixels[p] += 0x10;
                                        }
                                        WriteColor(Frames[i].bmp, pixels, idx, row);
                                        break;

                                    case SlpCmd.CMD_PlayerColorSpan:
                                        cmdUsage = ((cmd >> 4) != 0) ? (cmd >> 4) : br.ReadByte();
                                        FillColor(Frames[i].bmp, cmdUsage, (byte)(br.ReadByte() + 0x10), idx, row);
                                        break;

                                    case SlpCmd.CMD_Fill:
                                        cmdUsage = ((cmd >> 4) != 0) ? (cmd >> 4) : br.ReadByte();
                                        FillColor(Frames[i].bmp, cmdUsage, br.ReadByte(), idx, row);
                                        break;

                                    case SlpCmd.CMD_BigSkip:
                                        // The count is 12 bits: 0x23 followed by 0x10 skips
                                        // 2*256+16 = 528 pixels.
                                        cmdUsage = ((cmd >> 4) * 256) + br.ReadByte();
                                        break;

                                    case SlpCmd.CMD_BigColorList:
                                        cmdUsage = ((cmd >> 4) * 256) + br.ReadByte();
                                        WriteColor(Frames[i].bmp, br.ReadBytes(cmdUsage), idx, row);
                                        break;

                                    case SlpCmd.CMD_Skip2:
                                    case SlpCmd.CMD_Skip3:
                                    case SlpCmd.CMD_Skip4:
                                        // These low nibbles all end in binary 01, so the upper six
                                        // bits form the count: 0x15 skips 5.
                                        cmdUsage = ((cmd >> 2) != 0) ? (cmd >> 2) : br.ReadByte();
                                        break;

                                    case SlpCmd.CMD_ColorList2:
                                    case SlpCmd.CMD_ColorList3:
                                    case SlpCmd.CMD_ColorList4:
                                        // Here the upper six bits count the colour bytes that
                                        // follow: 0x14 reads and draws 5.
                                        cmdUsage = cmd >> 2;
                                        WriteColor(Frames[i].bmp, br.ReadBytes(cmdUsage), idx, row);
                                        break;

                                    default:
                                        // Only bytes with low nibble 0, 1 or F reach this point. A
                                        // byte with low nibble F other than 0x0F itself, such as
                                        // 0x1F, has low bits 3 and raises the unknown-command
                                        // exception.
                                        switch ((SlpCmd)(cmd & 0x03))
                                        {
                                            case SlpCmd.CMD_Skip:
                                                // 0x01 gives cmd>>2 = 0, so its count comes from the
                                                // next byte.
                                                cmdUsage = ((cmd >> 2) != 0) ? (cmd >> 2) : br.ReadByte();
                                                break;

                                            case SlpCmd.CMD_ColorList:
                                                // 0x00 gives a count of 0 and reads no colour bytes.
                                                cmdUsage = cmd >> 2;
                                                WriteColor(Frames[i].bmp, br.ReadBytes(cmdUsage), idx, row);
                                                break;

                                            default:
                                                throw new System.Exception("UNKNOWN COMMAND " + cmd.ToString("x").ToUpper());
                                        }
                                        break;
                                }
                                break;
                        }

                        idx += cmdUsage;
                        cmd = br.ReadByte();
                        // The check runs after the position moves, and fails when the position
                        // plus the row's right edge exceeds the width. With width 20 and right 3,
                        // a position of 18 gives 21 and throws.
                        if ((idx + Frames[i].edges[row].right) > FrameInfo[FrameIdx[i]].width)
                        {
                            throw new Exception("Command reader out of bound!!!");
                        }
                    }
                }
                // i is the position in Frames, not the frame index in the file.
                Print("Frame " + i + " Done");
            }
        }

        private bool FitsInStream(long count, int unitSize)
        {
            Stream s = br.BaseStream;
            // Multiplying as long keeps large counts from overflowing int. Streams that cannot
            // seek always pass, and running out of data then surfaces when reading.
            return !s.CanSeek || count * unitSize <= s.Length - s.Position;
        }

        /// <summary>
        /// Shadow pixels are drawn plain gray, whatever the palette holds.
        /// </summary>
        private void WriteShaddow(Bitmap bmp, int PxCount, int x, int y)
        {
            for (int i = 0; i < PxCount; i++)
            {
                bmp.SetPixel(x + i, y, Color.Gray);
            }
        }

        private void WriteMask(Bitmap bmp, int PxCount, int x, int y)
        {
            for (int i = 0; i < PxCount; i++)
            {
                bmp.SetPixel(x + i, y, Color.Black);
            }
        }

        private void WriteColor(Bitmap bmp, byte[] pixels, int x, int y)
        {
            for (int i = 0; i < pixels.Length; i++)
            {
                // Each byte indexes the sample palette directly, so the palette needs an entry for
                // every byte value that occurs.
                bmp.SetPixel(x + i, y, palette.Entries[pixels[i]]);
            }
        }

        private void FillColor(Bitmap bmp, int PxCount, byte ColorIdx, int x, int y)
        {
            for (int i = 0; i < PxCount; i++)
            {
                // Every pixel in the run gets the same palette entry.
                bmp.SetPixel(x + i, y, palette.Entries[ColorIdx]);
            }
        }

        public static void Print(string line)
        {
            Console.WriteLine(line);
        }

        public static void Printc(string text)
        {
            // A space is appended so that consecutive calls stay on one line with the values
            // separated.
            Console.Write(text + " ");
        }

        /// <summary>
        /// Pack = 1 removes padding, so the marshalled layout is exactly 32 bytes: 4 version bytes,
        /// a 4-byte count and 24 comment bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct header
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] version;
            public int num_frames;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] comment;
        };

        /// <summary>
        /// Eight 4-byte fields with no padding give the 32 bytes per record that ReadHeader checks
        /// against the stream length.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct frame_info
        {
            public UInt32 cmd_table_offset;
            public UInt32 outline_table_offset;
            public UInt32 palette_offset;
            public UInt32 properties;
            public int width;
            public int height;
            public int hotspot_x;
            public int hotspot_y;
        };

        /// <summary>
        /// Holds managed arrays and a Bitmap and is filled field by field in ReadImage, not
        /// marshalled from the file.
        /// </summary>
        public struct frame
        {
            public rowedge[] edges;
            public int[] cmdOffsets;
            public Bitmap bmp;
        }

        /// <summary>
        /// Four bytes per row: left is where drawing starts, and right is the margin the bounds
        /// check in ReadImage keeps free at the end of the row.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct rowedge
        {
            public Int16 left;
            public Int16 right;

            public rowedge(Int16 left, Int16 right)
            {
                this.left = left;
                this.right = right;
            }
        }

        /// <summary>
        /// Depending on the level of the switch in ReadImage, a value is matched against the whole
        /// byte, its low nibble or its low two bits.
        /// </summary>
        public enum SlpCmd
        {
            CMD_ColorList = 0x00,
            CMD_ColorList2 = 0x04,
            CMD_ColorList3 = 0x08,
            CMD_ColorList4 = 0x0C,

            CMD_Skip = 0x01,
            CMD_Skip2 = 0x05,
            CMD_Skip3 = 0x09,
            CMD_Skip4 = 0x0D,

            CMD_BigColorList = 0x02,
            CMD_BigSkip = 0x03,

            CMD_PlayerColorList = 0x06,
            CMD_Fill = 0x07,
            CMD_PlayerColorSpan = 0x0A,
            CMD_ShadowTransparent = 0x0B,
            CMD_ShadowPlayer = 0x0E,
            CMD_EOL = 0x0F,

            CMD_Selected = 0x4E,
            CMD_Selected2 = 0x6E,
            CMD_SelectedSpan = 0x5E,
            CMD_SelectedSpan2 = 0x7E
        }

        /// <summary>
        /// A modified binary reader, designed to handle slp file data
        /// </summary>
        public class SlpReader
        {
            BinaryReader br;

            /// <summary>
            /// A constructor for the modified binary reader
            /// </summary>
            /// <param name="br"></param>
            public SlpReader(BinaryReader br)
            {
                this.br = br;
            }

            /// <summary>
            /// A method that will read structs
            /// </summary>
            /// <param name="type">struct of the data will be read</param>
            /// <returns>object that represent the struct</returns>
            public Object Read(Type type)
            {
                // Exactly Marshal.SizeOf bytes are consumed; a short read throws
                // EndOfStreamException instead of marshalling a partial struct.
                int size = Marshal.SizeOf(type);
                byte[] readBuffer = br.ReadBytes(size);
                if (readBuffer.Length < size)
                {
                    throw new EndOfStreamException();
                }

                // Pinning keeps the buffer at a fixed address while PtrToStructure copies out of
                // it, and the handle is freed right after.
                GCHandle handle = GCHandle.Alloc(readBuffer, GCHandleType.Pinned);
                Object temp = Marshal.PtrToStructure(handle.AddrOfPinnedObject(), type);
                handle.Free();

                return temp;
            }
        }

        /// <summary>
        /// A modified binary writer, designed to handle slp file data
        /// </summary>
        public class SlpWriter
        {
            BinaryWriter bw;

            public SlpWriter(BinaryWriter bw)
            {
                this.bw = bw;
            }

            public void Write(Object obj, Type type)
            {
                byte[] buf = new byte[Marshal.SizeOf(type)];
                GCHandle handle = GCHandle.Alloc(buf, GCHandleType.Pinned);
                // The buffer is newly allocated, so there is no old content to release, and
                // exactly SizeOf bytes are then written.
                Marshal.StructureToPtr(obj, handle.AddrOfPinnedObject(), false);
                handle.Free();

                bw.Write(buf);
            }
        }
    }
}
