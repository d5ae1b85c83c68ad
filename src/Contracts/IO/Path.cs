/*
 * Path helpers shaped like System.IO.Path that delegate to ZetaLongPaths' ZlpPathHelper. Most
 * methods reject blank paths and rewrap any failure as a plain Exception whose message names the
 * operation and path. IsPathRooted returns false instead of throwing, and GetExtension returns an
 * empty string for blank input. GetRelativePath builds its result by splitting both paths itself
 * and joining the pieces back together with Combine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZetaLongPaths;

namespace Contracts.IO
{
    public static class Path
    {
        public static string GetDirectoryName(string path)
        {
            try
            {
                // The ArgumentException is caught below and rethrown as a plain Exception, so
                // callers never see ArgumentException; the original message is kept in the new
                // text.
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                return ZlpPathHelper.GetDirectoryPathNameFromFilePath(path);
            }
            catch (Exception E)
            {
                throw new Exception("Unable to get directory name for path " + path + ", Error :- " + E.Message);
            }
        }

        public static string GetDrive(string path)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");    
                var root = ZlpPathHelper.GetPathRoot(path);
                // Keeps the first character of the root, e.g. root "C:\" gives "C". An empty root
                // makes Substring throw, and that error is rewrapped below.
                return root.Substring(0, 1);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to get drive label for path " + path + ", Error :- " + E.Message); 
            }
        }

        public static char[] GetInvalidFileNameChars()
        {
            return System.IO.Path.GetInvalidFileNameChars();
        }

        public static char[] GetInvalidPathChars()
        {
            return System.IO.Path.GetInvalidPathChars();
        }

        public static bool HasExtension(string path)
        {
            // Blank input gives "" from GetExtension, so this returns false instead of throwing.
            return string.IsNullOrEmpty(GetExtension(path)) == false;
        }

        public static string GetExtension(string path)
        {
            try
            {
                // Unlike its sibling methods, a blank path returns an empty string instead of
                // throwing.
                if(string.IsNullOrWhiteSpace(path)) return "";
                return ZlpPathHelper.GetExtension(path);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to get extension for path " + path + ", Error :- " + E.Message); 
            }
        }

        public static string GetFileName(string path)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                return ZlpPathHelper.GetFileNameFromFilePath(path);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to get file ame for path " + path + ", Error :- " + E.Message); 
            }
        }

        public static string GetFileNameWithoutExtension(string path)
        {
            try
            {
                // Has no blank check, so any input problem surfaces only as a library error,
                // rewrapped below.
                return ZlpPathHelper.GetFileNameWithoutExtension(path);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to get file name without extension for path " + path + ", Error :- " + E.Message);
            }
        }

        public static string ChangeExtension(string path, string new_extension)
        {
            try
            {
                return ZlpPathHelper.ChangeExtension(path, new_extension);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to change extension for path " + path + " to " + new_extension +", Error :- " + E.Message);
            }
        }

        public static string GetTempFileName()
        {
            // Only builds a path in the temp folder whose name is a new GUID with no extension;
            // nothing here creates the file.
            return Combine(GetTempPath(), Guid.NewGuid().ToString());
        }

        public static string GetTempPath()
        {
            return TempPathHelper.Instance.TempPath;
        }

        public static string GetFullPath(string path)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                return ZlpPathHelper.GetFullPath(path);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to get full path for path " + path + ", Error :- " + E.Message);    
            }
        }

        public static char DirectorySeparatorChar { get { return System.IO.Path.DirectorySeparatorChar; } }

        public static string Combine(params string[] paths)
        {
            try
            {
                // No parts gives "", and a single part is returned unchanged. A null array makes
                // Any throw, and that error is rewrapped below.
                if (paths.Any() == false) return "";
                if (paths.Length == 1) return paths.First();
                if (paths.Length == 2) return ZlpPathHelper.Combine(paths[0], paths[1]);
                if (paths.Length == 3) return ZlpPathHelper.Combine(paths[0], paths[1], paths[2]);
                var remaining_paths = new string[paths.Length - 3];

                // Copies parts from index 3 onward, e.g. five parts give a two-element array
                // holding parts 3 and 4.
                for (int i = 3; i < paths.Length; i++)
                {
                    remaining_paths[i - 3] = paths[i];
                }

                return ZlpPathHelper.Combine(paths[0], paths[1], paths[2], remaining_paths);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to get combine paths, Error :- " + E.Message);
            }
        }

        public static bool IsPathRooted(string path)
        {
            try
            {
                // Blank input and any library failure both end in the catch, so this method never
                // throws and returns false instead.
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");    
                var root = ZlpPathHelper.GetPathRoot(path);
                return string.IsNullOrEmpty(root) == false;
            }

            catch   
            {
                return false;
            }
        }

        public static string GetPathRoot(string path)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                return ZlpPathHelper.GetPathRoot(path);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to get path root for " + path +", Error :- " + E.Message);
            }
        }

        public static string GetRelativePath(string source_path, string destination_path)
        {
            // Splitting on the volume separator too means "C:\a" yields "C", "" and "a". A null
            // argument makes Split throw here, and that error is not rewrapped.
            var source_paths = source_path.Split(new [] {System.IO.Path.VolumeSeparatorChar, System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar});
            var destination_paths = destination_path.Split(new [] {System.IO.Path.VolumeSeparatorChar, System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar});

            var dirs = new List<string>();
            var different = true;
            int final_index = 0;

            for (int i = 0; i < source_paths.Length; i++)
            {
                // While the leading segments match case-insensitively, final_index records the
                // last matching index. After the first mismatch every remaining source segment
                // adds "..", even if later ones match again.
                if (different && i < destination_paths.Length && string.Equals(source_paths[i], destination_paths[i], StringComparison.OrdinalIgnoreCase))
                {
                    final_index = i;
                }

                else
                {
                    different = false;
                    dirs.Add("..");
                }
            }

            // No match past index 0, e.g. different drives or a mismatched first segment, returns
            // the destination unchanged.
            if (final_index == 0)
                return destination_path;

            var append_dirs = new List<string>();
            // Takes the destination segments after the common prefix. For example, source
            // "C:\a\b\c" and destination "C:\a\d\e" on Windows share "C", "" and "a", so
            // final_index is 2. This gives dirs "..", ".." and append segments "d", "e", which
            // combine to "..\..\d\e".
            for (int i = final_index + 1; i < destination_paths.Length; i++)
            {
                append_dirs.Add(destination_paths[i] ?? "");
            }

            var source_portion = Combine(dirs.ToArray());
            var append_portion = Combine(append_dirs.ToArray());

            return Combine(source_portion, append_portion);
        }
    }
}
