/*
 * Wraps the ZetaLongPaths helper in a static, System.IO-style file API so callers can read, write,
 * copy, move, delete and stamp files through one class. Almost every public method rejects blank
 * paths, calls one ZlpIOHelper method, and rethrows any failure as a plain Exception whose message
 * holds the path and the original message. Copy and Move go through retry loops that call DoCopy
 * or DoMove up to three times, pausing in SleepForRetry between attempts. The Open overloads and
 * OpenRead/OpenWrite all end in the four-argument Open, which turns FileMode and FileAccess into
 * native creation flags before building a FileStream. The only shared state is a lock object, used
 * while DoMove creates a missing target folder.
 */
using System;
using System.IO;
using System.Linq;
using ZetaLongPaths;
using ZetaLongPaths.Native;
using FileAccess = System.IO.FileAccess;
using FileShare = System.IO.FileShare;
using FileAttributes = System.IO.FileAttributes;

namespace Contracts.IO
{
    public static class File
    {
        /// <summary>
        /// Guards only the check-and-create of the target folder in DoMove, so concurrent moves in
        /// this process do not race on the same folder; Create makes folders without taking it.
        /// </summary>
        private static readonly object _lock_obj = new object();

        /// <summary>
        /// Makes up to three DoCopy attempts and returns after the first success; a blank path also
        /// fails three times, because DoCopy wraps the argument error like any other.
        /// </summary>
        public static void CopyWithRetry(string source, string target, bool overwrite)
        {
            var last_exception = default(Exception);
            var num_tries = 3;

            for (int i = 0; i < num_tries; i++)
            {
                try
                {
                    DoCopy(source, target, overwrite);
                    return;
                }
                catch (Exception E)
                {
                    last_exception = E;
                    // The pause also follows the third failure, so a copy that always fails waits
                    // three times before throwing.
                    SleepForRetry();
                }
            }

            // Rethrows the wrapped exception from the final attempt; earlier failures are dropped.
            throw last_exception;
        }

        /// <summary>
        /// Calls Delete in its throwing mode so failures reach the catch and are retried; after
        /// three failures it returns without reporting anything.
        /// </summary>
        public static void SafeDeleteWithRetry(string file)
        {
            var num_tries = 3;
            for (int i = 0; i < num_tries; i++)
            {
                try
                {
                    Delete(file);
                    break;
                }

                catch
                {
                    SleepForRetry();
                }
            }
        }

        /// <summary>
        /// Every Copy overload goes through the retry loop, so callers get up to three attempts
        /// without asking for them.
        /// </summary>
        public static void Copy(string source, string target, bool overwrite)
        {
            CopyWithRetry(source, target, overwrite);
        }

        /// <summary>
        /// Unlike DoMove, this does not create the target's folder before copying.
        /// </summary>
        private static void DoCopy(string source, string target, bool overwrite)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(source)) throw new ArgumentException("Source cannot be null", "source");
                if(string.IsNullOrWhiteSpace(target)) throw new ArgumentException("Target cannot be null", "target");
                ZlpIOHelper.CopyFile(source, target, overwrite);
            }

            catch (Exception E)
            {
                // The new exception gets only the inner message, not the inner exception, so
                // callers see a plain Exception whatever the cause was.
                throw new Exception("Unable to copy " + source + " to " + target + ", Error :- " + E.Message);
            }
        }

        public static void Copy(string source, string target)
        {
            Copy(source, target, false);
        }

        /// <summary>
        /// A blank path returns false instead of throwing, so Delete, SafeDelete and WriteAllBytes
        /// treat it as a missing file.
        /// </summary>
        public static bool Exists(string path)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) return false;
                return ZlpIOHelper.FileExists(path);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to determine if " + path + " exists! Error :- " + E.Message);
            }
        }

        /// <summary>
        /// Deleting a missing file is a no-op; with is_silent set, a failed delete is ignored
        /// instead of thrown.
        /// </summary>
        public static void Delete(string path, bool is_silent = false)
        {
            // Runs outside the try, so a failure inside Exists is thrown even when is_silent is
            // true.
            if(Exists(path) == false) return;

            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                ZlpIOHelper.DeleteFile(path);
            }

            catch (Exception E)
            {
                if(is_silent == false)
                    throw new Exception("Unable to delete file " + path + "! Is it open in another application?, Error :- " + E.Message);
            }
        }

        /// <summary>
        /// Writes the whole text in one call to the helper, which uses its own default encoding;
        /// the overload below lets the caller pick one.
        /// </summary>
        public static void WriteAllText(string path, string text)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                ZlpIOHelper.WriteAllText(path, text);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to writer all text to " + path + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// Always creates or empties the file, making its parent folder first if needed; the caller
        /// owns the returned stream and must dispose it.
        /// </summary>
        public static FileStream Create(string path)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                var dir = Path.GetDirectoryName(path);
                // A bare file name has no folder part, so GetDirectoryName gives an empty string
                // and no folder is created.
                if(!string.IsNullOrEmpty(dir) && Directory.Exists(dir) == false) Directory.CreateDirectory(dir);

                // CREATE_ALWAYS replaces any existing content, and SHARE_WRITE lets other handles
                // write to the file while this one is open.
                var h = ZlpIOHelper.CreateFileHandle(path, CreationDisposition.CREATE_ALWAYS,
                                                     ZetaLongPaths.Native.FileAccess.GENERIC_ALL, ZetaLongPaths.Native.FileShare.SHARE_WRITE, false);
                // The stream takes over the native handle, so disposing the stream closes the
                // file.
                return new FileStream(h, FileAccess.ReadWrite);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to create file at " + path + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// Same as the two-argument WriteAllText, except the caller picks the encoding; the
        /// encoding's name appears in the error message.
        /// </summary>
        public static void WriteAllText(string path, string text, System.Text.Encoding encoding)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                ZlpIOHelper.WriteAllText(path, text, encoding);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to write all text to path " + path + " + with encoding " + encoding + ", error :- " + E.Message);    
            }
        }

        /// <summary>
        /// Adds text at the end of the file through the helper, with no line break added.
        /// </summary>
        public static void AppendAllText(string path, string text)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                ZlpIOHelper.AppendText(path, text);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to append all text to path " + path + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// Builds the whole content in memory first; AppendLine puts Environment.NewLine after
        /// every item, so ["a","b"] becomes "a", newline, "b", newline. An empty sequence writes an
        /// empty file.
        /// </summary>
        public static void WriteAllLines(string path, System.Collections.Generic.IEnumerable<string> text)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                var sb = new System.Text.StringBuilder();
                foreach (var l in text)
                {
                    sb.AppendLine(l);
                }

                ZlpIOHelper.WriteAllText(path, sb.ToString());
            }

            catch (Exception E)
            {
                throw new Exception("Unable to write all lines to path " + path + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// Opens with read and write access and no sharing, so other openers are refused while the
        /// stream is open.
        /// </summary>
        public static FileStream Open(string path, FileMode mode)
        {
            return Open(path, mode, FileAccess.ReadWrite, FileShare.None);
        }

        /// <summary>
        /// Keeps the exclusive sharing mode of the shorter overload but lets the caller choose the
        /// access.
        /// </summary>
        public static FileStream Open(string path, FileMode mode, FileAccess access)
        {
            return Open(path, mode, access, FileShare.None);
        }

        /// <summary>
        /// Converts the helper's result with ToUniversalTime; GetLastWriteTime returns the same
        /// value without that conversion.
        /// </summary>
        public static DateTime GetLastWriteTimeUtc(string path)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                return ZlpIOHelper.GetFileLastWriteTime(path).ToUniversalTime();
            }

            catch (Exception E)
            {
                throw new Exception("Unable to get last write time for path " + path + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// UTC twin of GetCreationTime below; both read the same helper value and differ only in
        /// the ToUniversalTime call.
        /// </summary>
        public static DateTime GetCreationTimeUtc(string path)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                return ZlpIOHelper.GetFileCreationTime(path).ToUniversalTime();
            }

            catch (Exception E)
            {
                throw new Exception("Unable to get creation time in utc for path " + path + ", Error :- " + E.Message);
            }
        }

        public static DateTime GetCreationTime(string path)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                return ZlpIOHelper.GetFileCreationTime(path);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to get creation time for path " + path + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// Loads the whole file into one array, so memory use grows with the file's size.
        /// </summary>
        public static byte[] ReadAllBytes(string path)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                return ZlpIOHelper.ReadAllBytes(path);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to read all bytes from path " + path + ", Error :- " + E.Message);
            }
        }

        public static string ReadAllText(string path)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                return ZlpIOHelper.ReadAllText(path);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to read all text from path " + path + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// Read access with read sharing, so several readers can hold the file at once; a missing
        /// file fails because the mode maps to OPEN_EXISTING.
        /// </summary>
        public static FileStream OpenRead(string path)
        {
            return Open(path, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        /// <summary>
        /// OpenOrCreate maps to OPEN_ALWAYS with no truncation, so writes start at offset 0 over
        /// the existing bytes, and any longer old tail stays in place.
        /// </summary>
        public static FileStream OpenWrite(string path)
        {
            return Open(path, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
        }

        /// <summary>
        /// Reads the text once and splits it itself, so files written by WriteAllLines come back
        /// with the same lines.
        /// </summary>
        public static string[] ReadAllLines(string path)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                // Both CRLF and LF count as line breaks; a lone CR stays inside its line.
                var lines = ZlpIOHelper.ReadAllText(path).Split(new string[]{"\r\n", "\n"}, StringSplitOptions.None);
                // Drops the empty piece left after a final line break: "a\r\nb\r\n" splits to
                // ["a","b",""] and returns ["a","b"]. An empty file splits to [""] and returns an
                // empty array.
                return lines.Last() == "" ? lines.Take(lines.Length - 1).ToArray() : lines;
            }

            catch (Exception E)
            {
                throw new Exception("Unable to read all lines from path " + path + ", Error :- " + E.Message);                
            }
        }

        /// <summary>
        /// UTC version of GetLastAccessTime: the helper's value is converted with ToUniversalTime.
        /// </summary>
        public static DateTime GetLastAccessTimeUtc(string path)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                return ZlpIOHelper.GetFileLastAccessTime(path).ToUniversalTime();
            }

            catch (Exception E)
            {
                throw new Exception("Unable to get last file access time in utc for path " + path + ", Error :- " + E.Message);
            }
        }

        public static DateTime GetLastAccessTime(string path)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                return ZlpIOHelper.GetFileLastAccessTime(path);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to get last access time for path " + path + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// Array overload with the same output as the IEnumerable one; each element is followed by
        /// Environment.NewLine.
        /// </summary>
        public static void WriteAllLines(string path, string[] text)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                var sb = new System.Text.StringBuilder();
                foreach (var l in text)
                {
                    sb.AppendLine(l);
                }

                ZlpIOHelper.WriteAllText(path, sb.ToString());
            }

            catch (Exception E)
            {
                throw new Exception("Unable to write all text to path " + path + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// For a new file, Create is used so that a missing parent folder is made; an existing file
        /// is rewritten whole by the helper.
        /// </summary>
        public static void WriteAllBytes(string path, byte[] bytes)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                if (Exists(path) == false)
                {
                    // Disposing the stream closes the native handle that Create opened.
                    using (var fs = Create(path))
                    {
                        fs.Write(bytes, 0, bytes.Length);
                    }
                }

                else ZlpIOHelper.WriteAllBytes(path, bytes);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to write all bytes to path " + path + ", Error :- " + E.Message );
            }
        }

        /// <summary>
        /// Turns the UTC value into local time before passing it on, matching GetCreationTimeUtc,
        /// which turns the helper's value into UTC.
        /// </summary>
        public static void SetCreationTimeUtc(string path, DateTime date)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                ZlpIOHelper.SetFileCreationTime(path, date.ToLocalTime());
            }

            catch (Exception E)
            {
                throw new Exception("Unable to set creation time in utc for path " + path + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// Passes the value through unchanged, so its Kind is not adjusted.
        /// </summary>
        public static void SetCreationTime(string path, DateTime date)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                ZlpIOHelper.SetFileCreationTime(path, date);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to set creation time for path " + path + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// Like SetCreationTimeUtc, converts to local time with ToLocalTime before the helper call.
        /// </summary>
        public static void SetLastWriteTimeUtc(string path, DateTime utc)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                ZlpIOHelper.SetFileLastWriteTime(path, utc.ToLocalTime());
            }

            catch (Exception E)
            {
                throw new Exception("Unable to set the last file write time for path " + path + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// A missing file is skipped without error; other failures are wrapped.
        /// </summary>
        public static void SetAttributes(string path, FileAttributes a)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                if(Exists(path) == false) return;
                ZlpIOHelper.SetFileAttributes(path, ToNativeAttributes(a));
            }

            catch (Exception E)
            {
                throw new Exception("Unable to set all file attributes for file " + path + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// Does not check Exists first, so a missing file surfaces as the wrapped exception.
        /// </summary>
        public static System.IO.FileAttributes GetAttributes(string path)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                
                return ToSystemAttributes(ZlpIOHelper.GetFileAttributes(path));
            }

            catch (Exception E)
            {
                throw new Exception("Unable to get all file attributes for file  " + path + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// Casts through uint, so each flag keeps its numeric value; the conversion is only right
        /// where the two enums use the same bit values.
        /// </summary>
        internal static ZetaLongPaths.Native.FileAttributes ToNativeAttributes(System.IO.FileAttributes a)
        {
            return (ZetaLongPaths.Native.FileAttributes) ((uint) a);
        }

        /// <summary>
        /// Reverse of ToNativeAttributes, using the same uint cast.
        /// </summary>
        internal static System.IO.FileAttributes ToSystemAttributes(ZetaLongPaths.Native.FileAttributes a)
        {
            return (System.IO.FileAttributes) ((uint) a);
        }

        /// <summary>
        /// Returns the helper's value without any time-zone conversion.
        /// </summary>
        public static DateTime GetLastWriteTime(string path)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                return ZlpIOHelper.GetFileLastWriteTime(path);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to get last write time for file " + path + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// Sets the value as given, with no ToLocalTime step, unlike SetLastWriteTimeUtc.
        /// </summary>
        public static void SetLastWriteTime(string path, DateTime date_time)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                ZlpIOHelper.SetFileLastWriteTime(path, date_time);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to set last write time on file " + path + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// Same retry pattern as CopyWithRetry: up to three DoMove attempts, a pause after each
        /// failure, then the last wrapped exception is thrown.
        /// </summary>
        public static void MoveWithRetry(string source, string target, bool override_existing = false)
        {
            var last_exception = default(Exception);

            var num_tries = 3;

            for (int i = 0; i < num_tries; i++)
            {
                try
                {
                    DoMove(source, target, override_existing); //move the file!
                    return;
                }
                catch (Exception E)
                {
                    last_exception = E;
                    SleepForRetry();
                }
            }

            throw last_exception;
        }

        /// <summary>
        /// Pauses between retry attempts; the delay defaults to 10 ms.
        /// </summary>
        private static void SleepForRetry()
        {
            var sleep_ms = 10;
            // The environment variable is read again on every pause, so a change made while the
            // process runs applies to later retries.
            var setting = System.Environment.GetEnvironmentVariable("oblazoSynergyFileOpRetryTimeMS");
            if (string.IsNullOrWhiteSpace(setting) == false)
            {
                int temp_sleep_ms;
                // A value that does not parse as an int keeps the 10 ms default; a negative number
                // would reach Thread.Sleep, which throws for any negative value except -1.
                if (int.TryParse(setting, out temp_sleep_ms))
                    sleep_ms = temp_sleep_ms;
            }

            System.Threading.Thread.Sleep(sleep_ms);
        }

        /// <summary>
        /// Every move goes through the retry loop.
        /// </summary>
        public static void Move(string source, string target, bool override_existing = false)
        {
            MoveWithRetry(source, target, override_existing);
        }
        private static void DoMove(string source, string target, bool override_existing = false)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(source)) throw new ArgumentException("Source cannot be null", "source");
                if(string.IsNullOrWhiteSpace(target)) throw new ArgumentException("Target cannot be null", "target");
                var dir = Path.GetDirectoryName(target);
                // Without the lock, two threads moving into the same new folder could both see it
                // missing and both try to create it.
                lock (_lock_obj)
                {
                    if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir) == false)
                        Directory.CreateDirectory(dir);
                }

                // override_existing is passed straight to the helper, which decides what happens
                // when the target already exists.
                ZlpIOHelper.MoveFile(source, target, override_existing);
            }

            catch (Exception E)
            {
                throw new Exception("Unable to move file " + source + " to " + target + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// Every Open overload ends here; the FileMode is turned into a native creation flag and
        /// the access into native read or write rights.
        /// </summary>
        public static FileStream Open(string path, FileMode mode, FileAccess access, FileShare share)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(path)) throw new ArgumentException("Path cannot be null", "path");
                // The starting value covers any mode the switch does not list, so such modes open
                // or create the file.
                var create_disposition = CreationDisposition.OPEN_ALWAYS;
                switch (mode)
                {
                    // Append needs the file opened or created without truncation; the seek after
                    // the stream is built moves the position to the end.
                    case FileMode.Append:
                        create_disposition = CreationDisposition.OPEN_ALWAYS;
                        break;
                    case FileMode.Create:
                        create_disposition = CreationDisposition.CREATE_ALWAYS;
                        break;
                    case FileMode.CreateNew:
                        create_disposition = CreationDisposition.CREATE_NEW;
                        break;
                    case FileMode.Open:
                        create_disposition = CreationDisposition.OPEN_EXISTING;
                        break;
                    case FileMode.OpenOrCreate:
                        create_disposition = CreationDisposition.OPEN_ALWAYS;
                        break;
                    case FileMode.Truncate:
                        create_disposition = CreationDisposition.TRUNCATE_EXISTING;
                        break;
                }

                // The System.IO share value is passed straight to the helper without any
                // conversion.
                var h = ZlpIOHelper.CreateFileHandle(path, create_disposition, ToZLPFileAccess(access), share, false);
                var ret = new System.IO.FileStream(h, access);

                // Example: a 100-byte file opened with Append starts at position 100, so new
                // writes keep the old content.
                if (mode == FileMode.Append)
                    ret.Seek(0, System.IO.SeekOrigin.End);

                return ret;
            }

            catch (Exception E)
            {
                throw new Exception("Unable to open file " + path + " with mode " + mode + ", access " + access + ", share " + share + ", Error :- " + E.Message);
            }
        }

        /// <summary>
        /// Only the three named access values are mapped; ReadWrite combines both generic rights.
        /// </summary>
        private static ZetaLongPaths.Native.FileAccess ToZLPFileAccess(FileAccess access)
        {
            switch (access)
            {
                case FileAccess.Read:
                    return ZetaLongPaths.Native.FileAccess.GENERIC_READ;
                case FileAccess.Write:
                    return ZetaLongPaths.Native.FileAccess.GENERIC_WRITE;
                case FileAccess.ReadWrite:
                    return ZetaLongPaths.Native.FileAccess.GENERIC_READ | ZetaLongPaths.Native.FileAccess.GENERIC_WRITE;
                default:
                    // Any other value fails here and is rethrown by Open as a wrapped Exception.
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Unlike SafeDeleteWithRetry, this makes one attempt and hides every failure, including
        /// one thrown by Exists.
        /// </summary>
        public static void SafeDelete(string temp_file)
        {
            try
            {
                if(Exists(temp_file)) Delete(temp_file);
            }
            catch
            {
            } //silently move on
        }
    }
}
