/*
 * Reads, holds and rebuilds the archive's fixed header: a 56-byte disclaimer, the table count, the
 * offset of the first resource byte, and a 12-byte record per table with a 4-byte type tag, entry
 * offset and resource count. ReadFromFile fills it from a stream, RebuildHeader recomputes counts
 * and offsets from a list of DrsDataTable before saving, and GenerateHeader then turns it into
 * bytes. The disclaimer is set only by ReadFromFile, so a header must be read from a file before
 * GenerateHeader or Disclaimer is used.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;

namespace AOKStudio
{
    /// <summary>
    /// Summary description for DrsHeader.
    /// </summary>
    public class DrsHeader
    {
        #region Constant Field Length in DrsHeader

        private const int DISCLAIMER_LEN = 56;
        private const int TABLE_AMOUNT_LEN = 4;
        private const int FIRST_FILE_OFFSET_LEN = 4;
        private const int TABLE_TYPE_LEN = 4;
        private const int TABLE_OFFSET_LEN = 4;
        private const int TABLE_FILE_AMOUNT = 4;

        #endregion

        #region Public Field and Property

        /// <summary>
        /// Stays -1 until a stream with at least one table is read or RebuildHeader runs.
        /// </summary>
        public int FirstFileOffset = -1;

        public int TableAmount
        {
            get
            {
                return tableAmount;
            }
            // A count of zero or more reallocates all three per-table arrays, discarding earlier
            // table data; the constructor's -1 leaves them null.
            set
            {
                if (value >= 0)
                {
                    tableType = new byte[value][];
                    tableOffset = new int[value];
                    fileAmount = new int[value];
                }
                tableAmount = value;
            }
        }
        public string Disclaimer
        {
            get
            {
                return new ASCIIEncoding().GetString(disclaimer);
            }
        }
        public DRS.ResourceFileType GetTableType(int i)
        {
            ASCIIEncoding ascii = new ASCIIEncoding();

            // Tags are ASCII, trimmed and upper-cased before matching, so " pls" written by
            // RebuildHeader reads back as SLP; any unrecognised tag reads as Binary.
            switch (ascii.GetString(tableType[i]).Trim().ToUpper())
            {
                case "PLS":
                    return DRS.ResourceFileType.SLP;
                case "ANIB":
                    return DRS.ResourceFileType.Binary;
                case "VAW":
                    return DRS.ResourceFileType.Wave;              
            }

            return DRS.ResourceFileType.Binary;
        }
        public int GetTableOffset(int i)
        {
            return tableOffset[i];
        }
        public int GetFileAmount(int i)
        {
            return fileAmount[i];
        }
        public int Length
        {
            get
            {
                // 56 + 4 + 4 fixed bytes plus 12 per table, e.g. 2 tables give 88; it follows
                // TableAmount, so it changes when RebuildHeader resets the count.
                return 64 + TableAmount * 12;
            }
        }

        #endregion

        #region Private Field

        private byte[] disclaimer;
        private int tableAmount;
        private byte[][] tableType;
        private int[] tableOffset;
        private int[] fileAmount;

        #endregion

        public DrsHeader()
        {
            TableAmount = -1;
            FirstFileOffset = -1;
        }

        #region Public Method

        /// <summary>
        /// Set Information of Datatable
        /// </summary>
        /// <param name="TableIndex">index of datatable(ierationg by reference order)</param>
        /// <param name="TableType">Target Datatable type</param>
        /// <param name="TableOffset">Offset of Datatable in whole file</param>
        /// <param name="FileAmount">file amount</param>
        public void SetTable(int TableIndex, byte[] TableType, int TableOffset, int FileAmount)
        {
            // TableIndex must be below TableAmount, since the arrays are sized by that setter.
            this.tableType[TableIndex] = TableType;
            this.tableOffset[TableIndex] = TableOffset;
            this.fileAmount[TableIndex] = FileAmount;
        }
        public byte[] GenerateHeader()
        {
            // Integers go through BitConverter in the same byte order ReadFromFile decodes them
            // with.
            byte[] Header = new byte[Length];

            disclaimer.CopyTo(Header, 0);
            BitConverter.GetBytes(TableAmount).CopyTo(Header, DISCLAIMER_LEN);
            BitConverter.GetBytes(FirstFileOffset).CopyTo(Header, DISCLAIMER_LEN + TABLE_AMOUNT_LEN);

            int BeginOffset = DISCLAIMER_LEN + TABLE_AMOUNT_LEN + FIRST_FILE_OFFSET_LEN;
            int Len = TABLE_TYPE_LEN + TABLE_OFFSET_LEN + TABLE_FILE_AMOUNT;


            // Records start at byte 64 and take 12 bytes each: tag, entry offset, file amount,
            // e.g. table 1's offset field sits at 64 + 12 + 4 = 80.
            for (int i = 0; i < TableAmount; i++)
            {
                tableType[i].CopyTo(Header, BeginOffset + i * Len);
                BitConverter.GetBytes(tableOffset[i]).CopyTo(Header, BeginOffset + i * Len + TABLE_TYPE_LEN);
                BitConverter.GetBytes(fileAmount[i]).CopyTo(Header, BeginOffset + i * Len + TABLE_TYPE_LEN + TABLE_OFFSET_LEN);
            }

            return Header;
        }
        public void ReadFromFile(Stream fs)
        {
            byte[] data;
            // Every field is read at an explicit seek counted from byte 0, whatever the stream's
            // position on entry.
            int StreamOffset = 0;

            //填充DisClaimer
            data = new byte[DISCLAIMER_LEN];
            fs.Read(data, 0, DISCLAIMER_LEN);
            disclaimer = data;
            StreamOffset += DISCLAIMER_LEN;

            //取得资料表数量
            data = new byte[TABLE_AMOUNT_LEN];
            fs.Seek(StreamOffset, SeekOrigin.Begin);
            fs.Read(data, 0, TABLE_AMOUNT_LEN);
            int Amount = BitConverter.ToInt32(data, 0);
            // Rejects a count whose 12-byte records cannot fit after the 64-byte fixed part, e.g.
            // a 1000-byte stream allows at most (1000 - 64) / 12 = 78 tables. A negative count
            // passes this check but leaves no records to read.
            if (Amount > (fs.Length - DISCLAIMER_LEN - TABLE_AMOUNT_LEN - FIRST_FILE_OFFSET_LEN) / (TABLE_TYPE_LEN + TABLE_OFFSET_LEN + TABLE_FILE_AMOUNT))
            {
                throw new InvalidDataException("Table amount exceeds file length.");
            }
            TableAmount = Amount;
            StreamOffset += TABLE_AMOUNT_LEN;

            // With no tables FirstFileOffset keeps its previous value.
            if (TableAmount > 0)
            {
                //取得第一笔档案坐落
                data = new byte[FIRST_FILE_OFFSET_LEN];
                fs.Seek(StreamOffset, SeekOrigin.Begin);
                fs.Read(data, 0, FIRST_FILE_OFFSET_LEN);
                FirstFileOffset = BitConverter.ToInt32(data, 0);
                StreamOffset += FIRST_FILE_OFFSET_LEN;

                //取得各资料表
                for (int i = 0; i < TableAmount; i++)
                {
                    byte[] TableType = new byte[TABLE_TYPE_LEN];
                    byte[] TableOffset = new byte[TABLE_OFFSET_LEN];
                    byte[] FileAmount = new byte[TABLE_FILE_AMOUNT];

                    fs.Seek(StreamOffset, SeekOrigin.Begin);
                    fs.Read(TableType, 0, TABLE_TYPE_LEN);
                    StreamOffset += TABLE_TYPE_LEN;
                    fs.Seek(StreamOffset, SeekOrigin.Begin);
                    fs.Read(TableOffset, 0, TABLE_OFFSET_LEN);
                    StreamOffset += TABLE_OFFSET_LEN;
                    fs.Seek(StreamOffset, SeekOrigin.Begin);
                    fs.Read(FileAmount, 0, TABLE_FILE_AMOUNT);
                    StreamOffset += TABLE_FILE_AMOUNT;

                    SetTable(i, TableType, BitConverter.ToInt32(TableOffset, 0), BitConverter.ToInt32(FileAmount, 0));
                }
            }

            // Rewinds so the caller starts again from the beginning.
            fs.Seek(0, SeekOrigin.Begin);
        }
        public void RebuildHeader(ArrayList DataTable)
        {
            // Set first: it reallocates the arrays and makes Length include the new table count,
            // on which the first table offset depends.
            TableAmount = DataTable.Count;

            int TableIndex = 0;
            int FileSize = 0;
            int TableOffset = Length;
            ASCIIEncoding ascii = new ASCIIEncoding();

            foreach (DrsDataTable data in DataTable)
            {
                // Uses the tags GetTableType reads back; a type outside the enum is written as
                // Binary.
                switch (data.TableType)
                {
                    case DRS.ResourceFileType.Binary:
                        tableType[TableIndex] = ascii.GetBytes("anib");
                        break;
                    case DRS.ResourceFileType.SLP:
                        tableType[TableIndex] = ascii.GetBytes(" pls");
                        break;
                    case DRS.ResourceFileType.Wave:
                        tableType[TableIndex] = ascii.GetBytes(" vaw");
                        break;
                    default:
                        tableType[TableIndex] = ascii.GetBytes("anib");
                        break;
                }

                tableOffset[TableIndex] = TableOffset;
                fileAmount[TableIndex] = data.FileAmount;

                TableIndex++;
                FileSize += data.Length;
                // The next table's entries follow this table's, 12 bytes per resource; e.g. with
                // Length 88 and tables of 2 and 1 resources, the tables get 88 and 112.
                TableOffset += data.Length;
            }

            // Resource data begins after the header and all entry records, e.g. 88 + 36 = 124 for
            // 2 tables with 3 resources in total, the same first offset SaveFile writes.
            FirstFileOffset = Length + FileSize;
        }
        #endregion
    }    
}
