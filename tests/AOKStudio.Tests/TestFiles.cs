using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AOKStudio.Tests
{
    /// <summary>
    /// Each test runs in a folder of its own as the working folder, with the shipped sample.bmp beside it.
    /// </summary>
    public abstract class InTempFolder : IDisposable
    {
        private readonly string oldFolder = Environment.CurrentDirectory;
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "aokstudio-" + Guid.NewGuid().ToString("N"));

        protected InTempFolder()
        {
            Directory.CreateDirectory(Folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.bmp"), Path.Combine(Folder, "sample.bmp"));
            Environment.CurrentDirectory = Folder;
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            Environment.CurrentDirectory = oldFolder;
            Directory.Delete(Folder, true);
        }

        protected string FileIn(string name, byte[] data)
        {
            string path = Path.Combine(Folder, name);
            File.WriteAllBytes(path, data);
            return path;
        }
    }

    public static class TestFiles
    {
        /// <summary>
        /// An archive in the layout at the top of Drs.cs: tables of (type tag, resources as number and data).
        /// </summary>
        public static byte[] Drs(params (string Tag, (int Num, byte[] Data)[] Res)[] tables)
        {
            int headerLen = 64 + tables.Length * 12;
            int dataOffset = headerLen + tables.Sum(t => t.Res.Length) * 12;
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(Encoding.ASCII.GetBytes("Test archive".PadRight(56, '\0')));
            w.Write(tables.Length);
            w.Write(dataOffset);
            int tableOffset = headerLen;
            foreach (var t in tables)
            {
                w.Write(Encoding.ASCII.GetBytes(t.Tag));
                w.Write(tableOffset);
                w.Write(t.Res.Length);
                tableOffset += t.Res.Length * 12;
            }
            foreach (var r in tables.SelectMany(t => t.Res))
            {
                w.Write(r.Num);
                w.Write(dataOffset);
                w.Write(r.Data.Length);
                dataOffset += r.Data.Length;
            }
            foreach (var r in tables.SelectMany(t => t.Res))
                w.Write(r.Data);
            return ms.ToArray();
        }

        /// <summary>
        /// An slp whose frames follow one another: frame info, then per frame its row edges, command offsets and commands.
        /// Each frame is (width, rows as (left, right, command bytes)).
        /// </summary>
        public static byte[] Slp(params (int Width, (short Left, short Right, byte[] Cmds)[] Rows)[] frames)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(Encoding.ASCII.GetBytes("2.0N"));
            w.Write(frames.Length);
            w.Write(new byte[24]);
            foreach (var f in frames)
            {
                w.Write(new byte[16]);
                w.Write(f.Width);
                w.Write(f.Rows.Length);
                w.Write(0L);
            }
            foreach (var f in frames)
            {
                foreach (var r in f.Rows)
                {
                    w.Write(r.Left);
                    w.Write(r.Right);
                }
                foreach (var r in f.Rows)
                    w.Write(0);
                foreach (var r in f.Rows)
                    w.Write(r.Cmds);
            }
            return ms.ToArray();
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static void Set(object o, string field, object value)
        {
            o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
        }

        public static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Runs act on the dialog of type T once it shows, from a timer that ticks in the dialog's own modal loop.
        /// </summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }
    }
}
