// Replaces ZetaLongPaths.ZlpPathHelper of the ZetaLongPaths library (not served by the NuGet registry here):
// the members that Contracts calls, on System.IO.Path; '/' stays the separator.
using System.IO;
using System.Linq;

namespace ZetaLongPaths
{
    public static class ZlpPathHelper
    {
        private static readonly char[] _separators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };

        /// <summary>
        /// Joins the parts with one separator between each two, whether or not a part starts or ends with one.
        /// </summary>
        public static string Combine(string path1, string path2)
        {
            if (string.IsNullOrEmpty(path1))
                return path2;
            if (string.IsNullOrEmpty(path2))
                return path1;
            return path1.TrimEnd(_separators) + Path.DirectorySeparatorChar + path2.TrimStart(_separators);
        }

        public static string Combine(string path1, string path2, string path3)
        {
            return Combine(Combine(path1, path2), path3);
        }

        public static string Combine(string path1, string path2, string path3, params string[] paths)
        {
            return paths.Aggregate(Combine(path1, path2, path3), Combine);
        }

        public static string ChangeExtension(string path, string extension)
        {
            return Path.ChangeExtension(path, extension);
        }

        public static string GetDirectoryPathNameFromFilePath(string file_path)
        {
            return Path.GetDirectoryName(file_path);
        }

        public static string GetExtension(string path)
        {
            return Path.GetExtension(path);
        }

        public static string GetFileNameFromFilePath(string file_path)
        {
            return Path.GetFileName(file_path);
        }

        public static string GetFileNameWithoutExtension(string path)
        {
            return Path.GetFileNameWithoutExtension(path);
        }

        public static string GetFullPath(string path)
        {
            return Path.GetFullPath(path);
        }

        public static string GetPathRoot(string path)
        {
            return Path.GetPathRoot(path);
        }
    }
}
