/*
 * Describes one archive resource: its number, where its bytes sit in the source archive, its size,
 * table type, and whether SaveFile copies it from the archive or reads it from an external path.
 * The three constructors differ in that status: one takes it as an argument, one marks an archive
 * entry NotChanged, and one marks an external file New with FileOffset -1.
 */
using System;

namespace AOKStudio
{
    /// <summary>
    /// Summary description for DrsResource.
    /// </summary>
    public class DrsResource
    {
        public int ResNum;
        public int FileOffset;
        public int FileSize;
        public DRS.ResourceStatusType Status;
        public DRS.ResourceFileType Type;
        /// <summary>
        /// Only the external-file constructor sets Path; the others leave it null, and SaveFile
        /// does not read it for NotChanged entries.
        /// </summary>
        public string Path;
        public string Description;

        public DrsResource(int ResNum, int FileOffset, int FileSize, DRS.ResourceStatusType Status, DRS.ResourceFileType FileType)
        {
            this.ResNum = ResNum;
            this.FileOffset = FileOffset;
            this.FileSize = FileSize;
            this.Status = Status;
            this.Type = FileType;
            this.Description = "";
        }

         /// <summary>
        /// Constructor of DrsResource
        /// </summary>
        /// <param name="ResNum">Resource Number</param>
        /// <param name="FileOffset">Resource Offset</param>
        /// <param name="FileSize">Resource size</param>
        /// <param name="FileType">Resource type</param>
        public DrsResource(int ResNum, int FileOffset, int FileSize, DRS.ResourceFileType FileType)
        {

            this.ResNum = ResNum;
            this.FileOffset = FileOffset;
            this.FileSize = FileSize;
            this.Status = DRS.ResourceStatusType.NotChanged;
            this.Type = FileType;
            this.Description = "";
        }

       
        /// <summary>
        /// Constructor of External DrsResource
        /// </summary>
        public DrsResource(int ResNum, int FileSize, DRS.ResourceFileType FileType, string Path)
        {
            this.ResNum = ResNum;
            this.FileOffset = -1;
            this.FileSize = FileSize;
            this.Status = DRS.ResourceStatusType.New;
            this.Type = FileType;
            this.Path = Path;
            this.Description = "";
        }

    }
}
