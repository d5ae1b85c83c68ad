// Replaces ZetaLongPaths.ZlpFileInfo of the ZetaLongPaths library (not served by the NuGet registry here):
// the members that Contracts reads, each asked of the file system when read.
using System;
using System.IO;

namespace ZetaLongPaths
{
    public class ZlpFileInfo
    {
        public ZlpFileInfo(string path)
        {
            FullName = Path.GetFullPath(path);
        }

        public string FullName { get; }

        public string Name
        {
            get { return Path.GetFileName(FullName); }
        }

        public ZlpDirectoryInfo Directory
        {
            get { return new ZlpDirectoryInfo(Path.GetDirectoryName(FullName)); }
        }

        public long Length
        {
            get { return new FileInfo(FullName).Length; }
        }

        public bool IsReadOnly
        {
            get { return new FileInfo(FullName).IsReadOnly; }
        }

        public DateTime CreationTime
        {
            get { return File.GetCreationTime(FullName); }
        }

        public DateTime LastAccessTime
        {
            get { return File.GetLastAccessTime(FullName); }
        }

        public DateTime LastWriteTime
        {
            get { return File.GetLastWriteTime(FullName); }
        }

        public Native.FileAttributes Attributes
        {
            get { return ZlpIOHelper.GetFileAttributes(FullName); }
            set { ZlpIOHelper.SetFileAttributes(FullName, value); }
        }
    }
}
