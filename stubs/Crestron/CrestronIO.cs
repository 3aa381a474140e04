// Stand-in for the Crestron SIMPL# SDK's file API (Crestron.SimplSharp.CrestronIO): thin wrappers over System.IO.
using System;
using System.Text;

namespace Crestron.SimplSharp.CrestronIO
{
    public enum FileMode { CreateNew = 1, Create, Open, OpenOrCreate, Truncate, Append }

    public enum FileAccess { Read = 1, Write, ReadWrite }

    /// <summary>A stream of the controller's API, wrapping a System.IO stream.</summary>
    public class Stream : IDisposable
    {
        internal readonly System.IO.Stream Inner;
        internal Stream(System.IO.Stream inner) { Inner = inner; }

        public virtual int Read(byte[] buffer, int offset, int count) => Inner.Read(buffer, offset, count);
        public virtual void Write(byte[] buffer, int offset, int count) => Inner.Write(buffer, offset, count);
        public void Dispose() => Inner.Dispose();
    }

    public class FileStream : Stream
    {
        public FileStream(string path, FileMode mode, FileAccess access)
            : base(new System.IO.FileStream(path, (System.IO.FileMode)mode, (System.IO.FileAccess)access)) { }
        internal FileStream(System.IO.FileStream inner) : base(inner) { }
    }

    public class StreamReader : IDisposable
    {
        private readonly System.IO.StreamReader reader;
        public StreamReader(Stream stream) { reader = new System.IO.StreamReader(stream.Inner); }
        public StreamReader(Stream stream, Encoding encoding) { reader = new System.IO.StreamReader(stream.Inner, encoding); }
        public string ReadToEnd() => reader.ReadToEnd();
        public void Dispose() => reader.Dispose();
    }

    public class StreamWriter : IDisposable
    {
        private readonly System.IO.StreamWriter writer;
        internal StreamWriter(System.IO.StreamWriter writer) { this.writer = writer; }
        public void WriteLine(string value) => writer.WriteLine(value);
        public void Dispose() => writer.Dispose();
    }

    public static class File
    {
        public static bool Exists(string path) => System.IO.File.Exists(path);
        public static void Delete(string path) => System.IO.File.Delete(path);
        public static void Move(string source, string dest) => System.IO.File.Move(source, dest);
        public static StreamWriter AppendText(string path) => new StreamWriter(System.IO.File.AppendText(path));
        public static FileStream OpenRead(string path) => new FileStream(System.IO.File.OpenRead(path));
        public static DateTime GetLastWriteTime(string path) => System.IO.File.GetLastWriteTime(path);
        public static string ReadToEnd(string path, Encoding encoding) => System.IO.File.ReadAllText(path, encoding);
    }

    public static class Directory
    {
        public static bool Exists(string path) => System.IO.Directory.Exists(path);
        public static void CreateDirectory(string path) => System.IO.Directory.CreateDirectory(path);
        public static void Delete(string path) => System.IO.Directory.Delete(path);
        public static string[] GetFiles(string path) => System.IO.Directory.GetFiles(path);
    }

    public static class Path
    {
        public static readonly char DirectorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
        public static string Combine(string a, string b) => System.IO.Path.Combine(a, b);
        public static string GetFileName(string path) => System.IO.Path.GetFileName(path);
    }
}
