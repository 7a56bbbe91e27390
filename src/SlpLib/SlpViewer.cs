using System;
using System.IO;
using System.Windows.Forms;

namespace SlpLib
{
    /// <summary>
    /// A control that shows the first frame of an slp stored inside a file
    /// </summary>
    public class SlpViewer : PictureBox
    {
        /// <summary>
        /// Decode the slp that starts at offset in the file and show its first frame
        /// </summary>
        /// <param name="path">path of the file that holds the slp</param>
        /// <param name="offset">offset of the slp in the file</param>
        public void Display(string path, int offset)
        {
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                fs.Seek(offset, SeekOrigin.Begin);
                var slp = new Slp(new BinaryReader(fs));
                slp.Read(true);
                Image = slp.Frames[0].bmp;
            }
        }
    }
}
