using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Bson;
using ZetaLongPaths;

namespace Contracts.IO
{
    //
    // Summary:
    //     Provides static methods for creating, moving, and enumerating through directories.
    //     This class cannot be inherited.
    public static class Directory
    {
        //
        // Summary:
        //     Moves a directory and its contents to a new location.
        //
        // Parameters:
        //   source:
        //     The path of the directory to move.

        //   target:
        //     The path to the new location for source.
        public static void Move(string source, string target)
        {
            // Every failure, including the argument checks below, is rethrown as a plain Exception
            // with the original message in its text. Callers cannot catch ArgumentException or
            // IOException by type here.
            try
            {
                // Whitespace-only paths are rejected along with null and empty ones. The message
                // says "null" in all three cases.
                if (String.IsNullOrWhiteSpace(source))
                    throw new ArgumentException("Source cannot be null", "source");

                if (String.IsNullOrWhiteSpace(target))
                    throw new ArgumentException("Target cannot be null", "target");

                // Both arguments are passed on unchanged; the helper does all path resolution.
                ZlpIOHelper.MoveDirectory(source, target);

            }
            catch (Exception ex)
            {
                throw new Exception("There was an error trying to move a file from " + source + " to " + target + ", Error :-" + ex.Message);
            }
        }

        //
        // Summary:
        //     Creates all directories and subdirectories as specified by path.
        //
        // Parameters:
        //   path:
        //     The directory path to create.
        //
        // Returns:
        //     An object that represents the directory at the specified path. This object
        //     is returned regardless of whether a directory at the specified path already
        //     exists.
        public static DirectoryInfo CreateDirectory(string path)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(path))
                    throw new ArgumentException("Path cannot be null", "path");

                ZlpIOHelper.CreateDirectory(path);
                // The returned wrapper is built from the same path string, not from anything the
                // helper returns.
                return new DirectoryInfo(path);
            }
            catch (Exception ex)
            {
                throw new Exception("There was an error trying to create directory " + path + ", Error :-" + ex.Message);
            }
        }

        //
        // Summary:
        //     Determines whether the given path refers to an existing directory on disk.
        //
        // Parameters:
        //   path:
        //     The path to test.
        //
        // Returns:
        //     true if path refers to an existing directory; otherwise, false.
        public static bool Exists(string path)
        {
            try
            {
                // A blank path throws here instead of returning false. SafeDelete depends on its
                // own catch to absorb that.
                if (String.IsNullOrWhiteSpace(path))
                    throw new ArgumentException("Path cannot be null", "path");

                return ZlpIOHelper.DirectoryExists(path);
            }
            catch (Exception ex)
            {
                throw new Exception("There was an error trying to check if a directory exists " + path + ", Error :-" + ex.Message);
            }
        }

        //
        // Summary:
        //     Deletes an empty directory.
        //
        // Parameters:
        //   path:
        //     The name of the directory to remove.
        public static void Delete(string path)
        {
            // Non-recursive: contents of the directory are not removed by this overload.
            Delete(path, false);
        }

        //
        // Summary:
        //     Deletes the specified directory and, if indicated, any subdirectories and files
        //     in the directory.
        //
        // Parameters:
        //   path:
        //     The name of the directory to be deleted.
        //
        //   recursive:
        //     true to remove directories, subdirectories, and files in path; otherwise, false.
        public static void Delete(string path, bool recursive)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(path))
                    throw new ArgumentException("Path cannot be null", "path");

                ZlpIOHelper.DeleteDirectory(path, recursive);
            }
            catch (Exception ex)
            {
                throw new Exception("There was an error trying to delete directory " + path + ", Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// Deletes only when the directory exists and swallows every exception, including a blank
        /// path or a failed delete. Callers get no signal whether anything was removed.
        /// </summary>
        public static void SafeDelete(string path, bool recursive)
        {
            try
            {
                // Exists and Delete are separate calls, so the directory can disappear in between.
                // The empty catch absorbs that case too.
                if (Exists(path))
                {
                    Delete(path, recursive);
                }
            }
            catch
            {

            }
        }

        //
        // Summary:
        //     Returns an array of all the files in the specified directory.
        //
        // Parameters:
        //   path:
        //     The directory for which files will be returned.
        //
        // Returns:
        //     An array of the full names (including paths) for the files in the specified
        //     directory.
        public static string[] GetFiles(string path)
        {
            // "*" with TopDirectoryOnly returns every file directly in path and none from
            // subfolders.
            return GetFiles(path, "*", SearchOption.TopDirectoryOnly);
        }

        //
        // Summary:
        //     Returns the names of all the files that match the specified search
        //     pattern.
        //
        // Parameters:
        //   path:
        //     The directory to search.
        //
        //   pattern:
        //     The search filter string, such as "*.txt". The pattern is matched against file
        //     names.
        //
        // Returns:
        //     A string array containing the names of files in the specified
        //     path that satisfy the specified search pattern.
        public static string[] GetFiles(string path, string pattern)
        {
            // The pattern filters only the top level; subfolders are not searched.
            return GetFiles(path, pattern, SearchOption.TopDirectoryOnly);
        }

        //
        // Summary:
        //     Retrieves the parent directory of the specified path.
        //
        // Parameters:
        //   path:
        //     The path for which to retrieve the parent directory.
        //
        // Returns:
        //     A DirectoryInfo object representing the parent directory of
        //     path, or null if path is the root directory.
        public static DirectoryInfo GetParent(string path)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(path))
                    throw new ArgumentException("Path cannot be null", "path");


                DirectoryInfo info = new DirectoryInfo(path);
                // This is Contracts.IO.DirectoryInfo, whose Parent returns null for a root path
                // such as "C:\".
                return info.Parent;
            }
            catch (Exception ex)
            {
                throw new Exception("There was an error trying to get the parent of " + path + ", Error :- " + ex.Message);
            }
        }

        /// <summary>
        /// The extension argument is used as the search pattern, so "*" or "*.txt" both work.
        /// Results are full paths, and an empty directory gives an empty array.
        /// </summary>
        public static string[] GetFiles(string path, string extension, SearchOption option)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(path))
                    throw new ArgumentException("Path cannot be null", "path");

                ZlpFileInfo[] info = ZlpIOHelper.GetFiles(path, extension, option);
                List<string> files = new List<string>();

                foreach (var i in info)
                {
                    files.Add(i.FullName);
                }

                return files.ToArray();
            }
            catch (Exception ex)
            {
                throw new Exception("There was an error trying to get files from path " + path + " of extension " + extension + ", Error :- " + ex.Message);
            }
        }


        /// <summary>
        /// Same search as GetFiles above, but each result is wrapped in a FileInfo built from the
        /// ZlpFileInfo instead of returned as a path.
        /// </summary>
        public static FileInfo[] GetFileInfos(string path, string extension, SearchOption option)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(path))
                    throw new ArgumentException("Path cannot be null", "path");

                ZlpFileInfo[] info = ZlpIOHelper.GetFiles(path, extension, option);
                List<FileInfo> files = new List<FileInfo>();

                foreach (var i in info)
                {
                    files.Add(new FileInfo(i));
                }

                return files.ToArray();
            }
            catch (Exception ex)
            {
                throw new Exception("There was an error trying to get file info from path " + path + " of extension " + extension + ", Error :- " + ex.Message);
            }
        }


        /// <summary>
        /// Immediate subdirectories only, returned as full paths.
        /// </summary>
        public static string[] GetDirectories(string path)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(path))
                    throw new ArgumentException("Path cannot be null", "path");

                ZlpDirectoryInfo di = new ZlpDirectoryInfo(path);
                ZlpDirectoryInfo[] info = di.GetDirectories();
                List<string> directories = new List<string>();

                foreach (var i in info)
                {
                    directories.Add(i.FullName);
                }

                return directories.ToArray();
            }
            catch (Exception ex)
            {
                throw new Exception("There was an error trying to get all directories under path " + path + ", Error :- " + ex.Message);
            }

        }

        public static string[] GetDirectories(string path, string pattern)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(path))
                    throw new ArgumentException("Path cannot be null", "path");

                ZlpDirectoryInfo di = new ZlpDirectoryInfo(path);
                // Unlike the one-argument overload, this searches the whole tree (AllDirectories),
                // so matches at any depth are returned.
                ZlpDirectoryInfo[] info = di.GetDirectories(pattern, SearchOption.AllDirectories);
                List<string> directories = new List<string>();

                foreach (var i in info)
                {
                    directories.Add(i.FullName);
                }

                return directories.ToArray();
            }
            catch (Exception ex)
            {
                throw new Exception("There was an error trying to get all directories matching the pattern under path " + path + ", Error :- " + ex.Message);
            }
        }

    }
}
