// Replaces ZetaLongPaths.ZlpDirectoryInfo of the ZetaLongPaths library (not served by the NuGet registry here):
// the members that Contracts reads, each asked of the file system when read; search patterns match without regard to case.
using System;
using System.IO;
using System.Linq;

namespace ZetaLongPaths
{
    public class ZlpDirectoryInfo
    {
        public ZlpDirectoryInfo(string path)
        {
            FullName = Path.GetFullPath(path);
        }

        public string FullName { get; }

        public string Name
        {
            get { return new DirectoryInfo(FullName).Name; }
        }

        public ZlpDirectoryInfo Parent
        {
            get
            {
                var parent = Path.GetDirectoryName(FullName);
                return parent == null ? null : new ZlpDirectoryInfo(parent);
            }
        }

        public DateTime CreationTime
        {
            get { return Directory.GetCreationTime(FullName); }
        }

        public DateTime LastAccessTime
        {
            get { return Directory.GetLastAccessTime(FullName); }
        }

        public DateTime LastWriteTime
        {
            get { return Directory.GetLastWriteTime(FullName); }
        }

        public Native.FileAttributes Attributes
        {
            get { return ZlpIOHelper.GetFileAttributes(FullName); }
            set { ZlpIOHelper.SetFileAttributes(FullName, value); }
        }

        public ZlpDirectoryInfo[] GetDirectories()
        {
            return GetDirectories("*", SearchOption.TopDirectoryOnly);
        }

        public ZlpDirectoryInfo[] GetDirectories(string pattern, SearchOption search_option)
        {
            // Patterns go through ZlpIOHelper.SearchOptions, so "*.*" skips names without a dot
            // here, unlike the library's Win32 search, which matches every name.
            return Directory.GetDirectories(FullName, pattern, ZlpIOHelper.SearchOptions(search_option)).Select(d => new ZlpDirectoryInfo(d)).ToArray();
        }

        public ZlpFileInfo[] GetFiles()
        {
            return GetFiles("*");
        }

        public ZlpFileInfo[] GetFiles(string pattern)
        {
            return ZlpIOHelper.GetFiles(FullName, pattern, SearchOption.TopDirectoryOnly);
        }
    }
}
