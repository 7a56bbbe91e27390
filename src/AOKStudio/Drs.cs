/*
 * Holds a resource archive in memory as an ordered list of typed tables, each listing resources by
 * number, offset and size, and can write that list back out as an archive. ReadFromFile fills the
 * header and tables from an archive on disk. The index methods, AddResource and ExtractResource
 * then work on one flat index that runs through the tables in list order. SaveFile writes the
 * header, entry tables and resource bytes in that same order, copying unchanged bytes from the
 * source archive and new ones from their own files, so the source archive must still exist when
 * saving. Optional descriptions come from a comma-separated text file and are matched to resources
 * by number.
 */
using System;
using System.IO;
using System.Collections;

namespace AOKStudio
{
    /// <summary>
    /// Summary description for DrsFile.
    /// </summary>
    /// <remarks>
    /// Structure of a drs file
    /// 
    /// [Disclaimer:56 bytes]                                       (offset = 0)
    /// [TableAmount:4 bytes]                                       (offset = 56)
    /// [FirstFileOffset:4 bytes]                                   (offset = 60)
    /// [Type-1][Offset-1][FileAmount-1][Type-2][Offset-2][FileAmount-2]...
    /// [ResNum][Offset][Size] for each resource of each table
    /// [Resource 1][Resource 2]...
    /// 
    /// </remarks>

    public class DrsDataTable
    {
        private const int FIELD_LEN = 4;
        /// <summary>
        /// SLP only until assigned; ReadFromFile sets it from the header tag and AddResource from
        /// the resource's type.
        /// </summary>
        public DRS.ResourceFileType TableType	=	DRS.ResourceFileType.SLP;
        public ArrayList Resources;

        /// <summary>
        /// Resources holds DrsResource objects; their count is what RebuildHeader writes as this
        /// table's file amount.
        /// </summary>
        public int FileAmount
        {
            get
            {
                return this.Resources.Count;
            }
        }

        /// <summary>
        /// Bytes this table's entries take in the entry area: three 4-byte fields per resource,
        /// e.g. 5 resources give 60.
        /// </summary>
        public int Length
        {
            get
            {
                return FileAmount * 3 * FIELD_LEN;
            }
        }

        public DrsDataTable()
        {
            Resources = new ArrayList();
        }
    }

    /// <summary>
    /// Whole archive: header, tables in file order and optional descriptions, with one flat
    /// resource index across all tables.
    /// </summary>
    public class DRS
    {
        private const int FIELD_LEN = 4;

        /// <summary>
        /// The header stores each table kind as a 4-byte tag (see GetTableType and RebuildHeader);
        /// unknown tags read back as Binary.
        /// </summary>
        public enum ResourceFileType
        {
            SLP = 0,
            Binary = 1,
            Wave = 2
        }

        /// <summary>
        /// SaveFile copies bytes from the source archive for NotChanged resources and reads any
        /// other status from the resource's Path.
        /// </summary>
        public enum ResourceStatusType
        {
            NotChanged = 0,
            Changed = 1,
            New = 2
        }

        /// <summary>
        /// Size of Whole ResourceTable(ResNum + Offset + Size)
        /// </summary>
        public int DataTableSize
        {
            get
            {
                // Uses the same 12 bytes per resource as DrsDataTable.Length, summed over every
                // table; SaveFile adds this to the header length to find where resource bytes
                // begin.
                int size = 0;

                foreach (DrsDataTable table in DataTable)
                {
                    size += table.FileAmount * 3 * FIELD_LEN;
                }

                return size;
            }
        }
        public int ResourceSize
        {
            // Total of every resource's FileSize, i.e. the size of the data area SaveFile writes
            // after the entry tables.
            get
            {
                int size = 0;

                foreach (DrsDataTable t in DataTable)
                {
                    foreach (DrsResource r in t.Resources)
                    {
                        size += r.FileSize;
                    }
                }

                return size;
            }
        }
        public int ResourceCount
        {
            // Valid flat indexes for the ByIndex methods run from 0 to this count minus one.
            get
            {
                int c = 0;

                foreach (DrsDataTable t in DataTable)
                {
                    foreach (DrsResource r in t.Resources)
                    {
                        c++;
                    }
                }

                return c;
            }
        }
        public DrsHeader Header;
        /// <summary>
        /// DrsDataTable objects in file order; that order fixes both the flat resource index and
        /// the layout SaveFile writes.
        /// </summary>
        public ArrayList DataTable;
        /// <summary>
        /// DescriptionTable entries appended by ReadDescFromFile; nothing here clears it, so
        /// repeated reads add up and GetDescription prefers the latest match.
        /// </summary>
        public ArrayList Description;
        public bool UseResDesc;
        public string ResDescFileName;

        public DRS()
        {
            this.Header = new DrsHeader();
            this.DataTable = new ArrayList();
            this.Description = new ArrayList();
            this.UseResDesc = false;
            this.ResDescFileName = "";
        }
        /// <summary>
        /// Only stores the description file name; the file is read later by ReadFromFile when
        /// UseResDesc is true.
        /// </summary>
        public DRS(bool UseResDesc, string ResDescFileName)
        {
            this.Header = new DrsHeader();
            this.DataTable = new ArrayList();
            this.Description = new ArrayList();
            this.UseResDesc = UseResDesc;
            this.ResDescFileName = ResDescFileName;
        }

        /// <summary>
        /// Get DrsResource by index
        /// </summary>
        /// <param name="idx">index of drsresource</param>
        /// <returns>Target DrsResource</returns>
        public DrsResource GetResourceByIndex(int idx)
        {
            // c counts resources across tables in list order, so with tables of 3 and 2 resources
            // index 4 is the second resource of the second table; a negative or too large index
            // returns null.
            int c = 0;

            foreach (DrsDataTable t in DataTable)
            {
                foreach (DrsResource r in t.Resources)
                {
                    if (c == idx)
                    {
                        return r;
                    }
                    c++;
                }
            }

            return null;
        }

        /// <summary>
        /// Replace DrsResource by index
        /// </summary>
        /// <param name="idx">index of drsresouce</param>
        /// <param name="Resource">new DrsResource</param>
        public void ReplaceResourceByIndex(int idx, DrsResource Resource)
        {
            // Same flat index as GetResourceByIndex; rIdx is the position inside the current table
            // so that slot can be overwritten. An index out of range changes nothing.
            int c = 0;
            foreach (DrsDataTable t in DataTable)
            {
                int rIdx = 0;
                foreach (DrsResource r in t.Resources)
                {
                    if (c == idx)
                    {
                        // The method returns right after writing, so the enumeration does not
                        // continue over the list it has just changed.
                        t.Resources[rIdx] = Resource;
                        return;
                    }
                    rIdx++;
                    c++;
                }
            }
        }

        /// <summary>
        /// Delete DrsResouce by index
        /// </summary>
        /// <param name="idx">Index of DrsResource</param>
        public void DeleteResourceByIndex(int idx)
        {
            // Removes one resource by flat index; a table left empty is also dropped from
            // DataTable, so later tables move up and the next SaveFile writes one table fewer. An
            // index out of range changes nothing.
            int c = 0;
            bool flag = false;

            foreach (DrsDataTable t in DataTable)
            {
                int rIdx = 0;
                foreach (DrsResource r in t.Resources)
                {
                    if (c == idx)
                    {
                        // Both lists are changed while being enumerated, which is why flag and the
                        // two breaks end both loops straight after.
                        t.Resources.Remove(r);
                        if (t.Resources.Count == 0)
                        {
                            DataTable.Remove(t);
                        }
                        flag = true;
                        break;
                    }
                    c++;
                    rIdx++;
                }
                if (flag)
                {
                    break;
                }
            }
        }

        #region Read/Write DRS

        /// <summary>
        /// Read a whole drs file
        /// </summary>
        /// <param name="Path">File path</param>
        public void ReadFromFile(string Path)
        {
            // Replaces Header and DataTable but keeps Description, so descriptions from an earlier
            // read stay in the list.
            FileStream fs = new FileStream(Path, FileMode.Open, FileAccess.Read);

            Header = new DrsHeader();
            DataTable = new ArrayList();

            // Read Header
            Header.ReadFromFile(fs);
            // An archive with no tables leaves DataTable empty and skips the description step.
            if (Header.TableAmount == 0)
            {
                fs.Close();
                return;
            }

            byte[] FourByteTmp = new byte[FIELD_LEN];
            int ResNum;
            int FileOffset;
            int FileSize;

            // Read Tables
            int StreamOffset = Header.Length;
            // Entry records are read as one contiguous block straight after the header (64 bytes
            // plus 12 per table); the per-table offsets stored in the header are not used here.
            for (int t = 0; t < Header.TableAmount; t++)
            {
                DrsDataTable DataTablde = new DrsDataTable();
                DataTablde.TableType = Header.GetTableType(t);

                // Rejects a file amount whose entries would run past the end; the long cast keeps
                // amount * 12 from overflowing int, e.g. 200,000,000 entries need 2,400,000,000
                // bytes, above int.MaxValue.
                if (StreamOffset + (long)Header.GetFileAmount(t) * 3 * FIELD_LEN > fs.Length)
                {
                    fs.Close();
                    throw new InvalidDataException("File amount exceeds file length.");
                }

                for (int f = 0; f < Header.GetFileAmount(t); f++)
                {
                    // Each field gets its own seek at StreamOffset, which advances 4 bytes per
                    // field, giving ResNum, offset and size in that order.
                    fs.Seek(StreamOffset, SeekOrigin.Begin);
                    fs.Read(FourByteTmp, 0, FIELD_LEN);

                    ResNum = BitConverter.ToInt32(FourByteTmp, 0);
                    StreamOffset += FIELD_LEN;

                    fs.Seek(StreamOffset, SeekOrigin.Begin);
                    fs.Read(FourByteTmp, 0, FIELD_LEN);
                    FileOffset = BitConverter.ToInt32(FourByteTmp, 0);
                    StreamOffset += FIELD_LEN;

                    fs.Seek(StreamOffset, SeekOrigin.Begin);
                    fs.Read(FourByteTmp, 0, FIELD_LEN);
                    FileSize = BitConverter.ToInt32(FourByteTmp, 0);
                    StreamOffset += FIELD_LEN;

                    // Checked in long arithmetic so later seeks and reads in ExtractResource and
                    // SaveFile stay inside the archive; e.g. offset 900 with size 200 in a
                    // 1000-byte file is rejected.
                    if (FileOffset < 0 || FileSize < 0 || (long)FileOffset + FileSize > fs.Length)
                    {
                        fs.Close();
                        throw new InvalidDataException("Resource lies outside the file.");
                    }

                    // The four-argument constructor marks the resource NotChanged, so SaveFile
                    // copies its bytes from the source archive at this offset.
                    DrsResource Res = new DrsResource(ResNum, FileOffset, FileSize, Header.GetTableType(t));
                    DataTablde.Resources.Add(Res);

                }
                DataTable.Add(DataTablde);
            }
            fs.Close();

            //Load Resouce Def File
            if (UseResDesc)
            {
                // Descriptions are looked up by ResNum after all tables are read and the archive
                // stream is closed, so a missing description file cannot leave it open.
                ReadDescFromFile(ResDescFileName);
                foreach (DrsDataTable t in DataTable)
                {
                    foreach (DrsResource r in t.Resources)
                    {
                        // GetDescription gives empty text for numbers the description file does
                        // not list.
                        r.Description = GetDescription(r.ResNum);
                    }
                }
            }
        }

        /// <summary>
        /// Add external file into Drs
        /// </summary>
        /// <param name="Path">target file path</param>
        /// <param name="NewResNum">
        /// The resource number of the external file
        /// </param>
        public void AddResource(string Path, int NewResNum)
        {
            // Prepare DrsResource
            FileInfo ResInfo = new FileInfo(Path);
            DRS.ResourceFileType ResType;
            // The extension decides the table: .txt and .bin become Binary, .wav Wave, .slp SLP,
            // and anything else Binary.
            switch (ResInfo.Extension.ToUpper())
            {
                case ".TXT":
                    ResType = DRS.ResourceFileType.Binary;
                    break;
                case ".BIN":
                    ResType = DRS.ResourceFileType.Binary;
                    break;
                case ".WAV":
                    ResType = DRS.ResourceFileType.Wave;
                    break;
                case ".SLP":
                    ResType = DRS.ResourceFileType.SLP;
                    break;
                default:
                    ResType = DRS.ResourceFileType.Binary;
                    break;
            }

            // Convert.ToInt32 throws OverflowException for files of 2 GB or more, as sizes are
            // 32-bit fields. The resource is New with FileOffset -1, so SaveFile reads its bytes
            // from Path.
            DrsResource res = new DrsResource(NewResNum, Convert.ToInt32(ResInfo.Length), ResType, Path);
            if (UseResDesc)
            {
                res.Description = GetDescription(NewResNum);
            }

            // Add DrsResource
            bool existType = false;
            // Joins the first table of the same type; only when none exists is a new table
            // appended, which puts the resource last in the flat index and in the saved file.
            foreach (DrsDataTable t in DataTable)
            {
                if (t.TableType == res.Type)
                {
                    t.Resources.Add(res);
                    existType = true;
                    break;
                }
            }
            if (!existType)
            {
                DrsDataTable t = new DrsDataTable();
                t.TableType = ResType;
                t.Resources.Add(res);
                DataTable.Add(t);
            }
        }

        /// <summary>
        /// Save as DRS File
        /// </summary>
        /// <param name="NewPath">target file path</param>
        /// <param name="OriginalPath">Original DRS path</param>
        public void SaveFile(string NewPath, string OriginalPath)
        {
            FileInfo TargetFile = new FileInfo(NewPath);
            // Saving over the source writes to this temp file in the same directory first, because
            // the source must stay readable while resources are copied out of it.
            string TempFilePath = TargetFile.DirectoryName + "\\AOKStudioTempFile" + TargetFile.Extension;

            FileStream fs1 = new FileStream(OriginalPath, FileMode.Open, FileAccess.Read);
            FileStream fs2 = null;
            try
            {
                if (NewPath == OriginalPath)
                {
                    fs2 = new FileStream(TempFilePath, FileMode.Create, FileAccess.Write);
                }
                else
                {
                    fs2 = new FileStream(NewPath, FileMode.Create, FileAccess.Write);
                }

                //Regenerate Header
                Header.RebuildHeader(DataTable);
                // RebuildHeader runs before this: it sets TableAmount from DataTable, which
                // changes Header.Length used for every offset below.
                byte[] WriteData = Header.GenerateHeader();
                fs2.Write(WriteData, 0, WriteData.Length);

                // Generate and write Data Table
                int StreamOffset = Header.Length + DataTableSize;
                // Resource bytes start after the header and all entries and are packed in table
                // order, each offset being the previous plus its size; e.g. 2 tables with 3
                // resources start at 88 + 36 = 124, and sizes 10 and 20 put the next two at 134
                // and 154. This matches FirstFileOffset from RebuildHeader.
                foreach (DrsDataTable t in DataTable)
                {
                    foreach (DrsResource r in t.Resources)
                    {
                        //write ResNum
                        fs2.Write(BitConverter.GetBytes(r.ResNum), 0, FIELD_LEN);
                        //write Offset
                        fs2.Write(BitConverter.GetBytes(StreamOffset), 0, FIELD_LEN);
                        //write Size
                        fs2.Write(BitConverter.GetBytes(r.FileSize), 0, FIELD_LEN);

                        StreamOffset += r.FileSize;
                    }
                }

                // Rewrite Resources
                //    NotChanged or no path : copy from original drs
                //    otherwise : copy from specified path
                foreach (DrsDataTable t in DataTable)
                {
                    foreach (DrsResource r in t.Resources)
                    {
                        // Each resource is held whole in memory before being written.
                        WriteData = new byte[r.FileSize];
                        // Resources read from the archive, or any without a path, come from the
                        // source at their recorded FileOffset; this second pass walks the lists in
                        // the same order as the entry pass, so bytes land at the offsets just
                        // written.
                        if (r.Status == ResourceStatusType.NotChanged || r.Path == "")
                        {
                            // Read Data from source drs
                            fs1.Seek(r.FileOffset, SeekOrigin.Begin);
                            fs1.Read(WriteData, 0, r.FileSize);
                        }
                        else
                        {
                            // Read Data from specified file
                            FileStream fs3 = new FileStream(r.Path, FileMode.Open, FileAccess.Read);
                            // Any other resource takes FileSize bytes from the start of its Path
                            // file, the size recorded when it was added.
                            fs3.Read(WriteData, 0, r.FileSize);
                            fs3.Close();
                        }

                        // Write Data into target drs
                        fs2.Write(WriteData, 0, WriteData.Length);
                    }
                }
            }
            finally
            {
                // Delete/Rename Stream
                fs1.Close();
                // fs2 stays null when opening the output fails; both streams are closed here
                // before the source is deleted below.
                if (fs2 != null)
                    fs2.Close();
            }

            // Reached only when writing finished: the source is deleted and the temp file takes
            // its name.
            if (NewPath == OriginalPath)
            {
                TargetFile.Delete();
                TargetFile = new FileInfo(TempFilePath);
                TargetFile.MoveTo(NewPath);
            }

        }

        #endregion

        #region Resource Operations

        /// <summary>
        /// Extract resource from original DRS file
        /// </summary>
        /// <param name="FolderPath">target folder path</param>
        /// <param name="OriginalPath">source drs path</param>
        /// <param name="idx">index of resource</param>
        public void ExtractResource(string FolderPath, string OriginalPath, int idx)
        {
            // idx must be below ResourceCount; otherwise res is null and reading res.Type throws.
            DrsResource res = GetResourceByIndex(idx);
            string Filename;

            // The output name is the resource number plus an extension from its type, e.g.
            // resource 50500 in an SLP table becomes 50500.slp; Binary gives .txt. An existing
            // file of that name is overwritten.
            switch (res.Type)
            {
                case ResourceFileType.Binary:
                    Filename = res.ResNum + ".txt";
                    break;
                case ResourceFileType.SLP:
                    Filename = res.ResNum + ".slp";
                    break;
                case ResourceFileType.Wave:
                    Filename = res.ResNum + ".wav";
                    break;
                default:
                    Filename = res.ResNum + ".txt";
                    break;
            }

            string TargetPath = FolderPath + "\\" + Filename;


            FileStream Source = new FileStream(OriginalPath, FileMode.Open, FileAccess.Read);
            FileStream Target = null;
            try
            {
                Target = new FileStream(TargetPath, FileMode.Create, FileAccess.Write);

                byte[] data = new byte[res.FileSize];
                // Bytes come from OriginalPath at FileOffset, so the resource must be one read
                // from that archive.
                Source.Seek(res.FileOffset, SeekOrigin.Begin);
                Source.Read(data, 0, res.FileSize);
                Target.Write(data, 0, data.Length);
            }
            finally
            {
                Source.Close();
                if (Target != null)
                    Target.Close();
            }
        }

        #endregion

        #region Description File Operations

        /// <summary>
        /// Reads lines of the form number,text in the system default encoding and appends one
        /// DescriptionTable per line holding a comma; other lines are skipped. Convert.ToInt32
        /// throws FormatException when the part before the first comma is not an integer. The text
        /// keeps everything after the first comma, further commas included: "7,a,b" gives 7 and
        /// "a,b", while "7," gives empty text.
        /// </summary>
        public void ReadDescFromFile(string Path)
        {
            StreamReader DescFile = new StreamReader(Path, System.Text.Encoding.Default);

            string TmpStr = null;

            try
            {
                while ((TmpStr = DescFile.ReadLine()) != null)
                {
                    if (TmpStr.IndexOf(",") > -1)
                    {
                        int ResourceNum = Convert.ToInt32(TmpStr.Split(',')[0]);
                        string Description = "";

                        if (TmpStr.IndexOf(",") < TmpStr.Length - 1)
                        {
                            Description = TmpStr.Substring(TmpStr.IndexOf(",")+1);
                        }
                        this.Description.Add(new DescriptionTable(ResourceNum, Description));
                    }
                }
            }
            finally
            {
                DescFile.Close();
            }

        }
        public string GetDescription(int ResourceNum)
        {
            // Searches from the end, so the most recently added entry for a number wins; no match
            // returns empty text.
            for (int i = this.Description.Count - 1; i > -1; i--)
            {
                if (((DescriptionTable)this.Description[i]).ResourceNum == ResourceNum)
                {
                    return ((DescriptionTable)this.Description[i]).Description;
                }
            }

            return "";
        }

        #endregion
    }

    /// <summary>
    /// One parsed line of the description file: a resource number and its text.
    /// </summary>
    public struct DescriptionTable
    {
        public int ResourceNum;
        public string Description;

        public DescriptionTable(int ResourceNum, string Description)
        {
            this.ResourceNum = ResourceNum;
            this.Description = Description;
        }
    }
}
