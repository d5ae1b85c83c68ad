// Replaces ZetaLongPaths.ZlpIOHelper of the ZetaLongPaths library (not served by the NuGet registry here):
// the members that Contracts calls, done with System.IO, which has no path length limit on this platform.
using System;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32.SafeHandles;

namespace ZetaLongPaths
{
    public static class ZlpIOHelper
    {
        public static SafeFileHandle CreateFileHandle(string file_path, Native.CreationDisposition creation_disposition,
            Native.FileAccess file_access, Native.FileShare file_share, bool use_async)
        {
            return CreateFileHandle(file_path, creation_disposition, file_access, (FileShare)file_share, use_async);
        }

        public static SafeFileHandle CreateFileHandle(string file_path, Native.CreationDisposition creation_disposition,
            Native.FileAccess file_access, FileShare file_share, bool use_async)
        {
            // the Win32 creation dispositions have the values of the matching FileMode members
            var mode = (FileMode)creation_disposition;
            // GENERIC_ALL opens only for read and write in this stub, while the library hands the
            // flags to Win32 CreateFile, where GENERIC_ALL grants every access right.
            var all = (file_access & Native.FileAccess.GENERIC_ALL) != 0;
            var access = (FileAccess)0;
            if (all || (file_access & Native.FileAccess.GENERIC_READ) != 0)
                access |= FileAccess.Read;
            if (all || (file_access & Native.FileAccess.GENERIC_WRITE) != 0)
                access |= FileAccess.Write;
            return File.OpenHandle(file_path, mode, access, file_share, use_async ? FileOptions.Asynchronous : FileOptions.None);
        }

        public static DateTime GetFileCreationTime(string file_path)
        {
            return File.GetCreationTime(file_path);
        }

        public static DateTime GetFileLastAccessTime(string file_path)
        {
            return File.GetLastAccessTime(file_path);
        }

        public static DateTime GetFileLastWriteTime(string file_path)
        {
            return File.GetLastWriteTime(file_path);
        }

        public static void SetFileCreationTime(string file_path, DateTime date)
        {
            File.SetCreationTime(file_path, date);
        }

        public static void SetFileLastWriteTime(string file_path, DateTime date)
        {
            File.SetLastWriteTime(file_path, date);
        }

        public static Native.FileAttributes GetFileAttributes(string file_path)
        {
            return (Native.FileAttributes)(uint)File.GetAttributes(file_path);
        }

        public static void SetFileAttributes(string file_path, Native.FileAttributes attributes)
        {
            File.SetAttributes(file_path, (FileAttributes)(uint)attributes);
        }

        public static ZlpFileInfo[] GetFiles(string directory_path, string pattern, SearchOption search_option)
        {
            return Directory.GetFiles(directory_path, pattern, SearchOptions(search_option)).Select(f => new ZlpFileInfo(f)).ToArray();
        }

        /// <summary>
        /// Patterns match without regard to case, and hidden files are listed, as on Windows.
        /// </summary>
        internal static EnumerationOptions SearchOptions(SearchOption search_option)
        {
            // MatchType stays at its Simple default, so "*.*" matches only names that contain a
            // dot, unlike the Win32 file search the library uses, where "*.*" matches every name,
            // those without an extension too.
            return new EnumerationOptions
            {
                MatchCasing = MatchCasing.CaseInsensitive,
                RecurseSubdirectories = search_option == SearchOption.AllDirectories,
                AttributesToSkip = 0
            };
        }

        public static bool DirectoryExists(string directory_path)
        {
            return Directory.Exists(directory_path);
        }

        public static bool FileExists(string file_path)
        {
            return File.Exists(file_path);
        }

        public static byte[] ReadAllBytes(string file_path)
        {
            return File.ReadAllBytes(file_path);
        }

        public static string ReadAllText(string file_path)
        {
            return File.ReadAllText(file_path);
        }

        public static void WriteAllBytes(string file_path, byte[] content)
        {
            File.WriteAllBytes(file_path, content);
        }

        public static void WriteAllText(string file_path, string text)
        {
            File.WriteAllText(file_path, text);
        }

        public static void WriteAllText(string file_path, string text, Encoding encoding)
        {
            File.WriteAllText(file_path, text, encoding);
        }

        public static void AppendText(string file_path, string text)
        {
            File.AppendAllText(file_path, text);
        }

        public static void CopyFile(string source_file_path, string destination_file_path, bool overwrite_existing)
        {
            File.Copy(source_file_path, destination_file_path, overwrite_existing);
        }

        public static void MoveFile(string source_file_path, string destination_file_path, bool overwrite_existing)
        {
            File.Move(source_file_path, destination_file_path, overwrite_existing);
        }

        public static void DeleteFile(string file_path)
        {
            File.Delete(file_path);
        }

        public static void CreateDirectory(string directory_path)
        {
            Directory.CreateDirectory(directory_path);
        }

        public static void MoveDirectory(string source_directory_path, string destination_directory_path)
        {
            Directory.Move(source_directory_path, destination_directory_path);
        }

        public static void DeleteDirectory(string directory_path, bool recursive)
        {
            Directory.Delete(directory_path, recursive);
        }
    }
}
