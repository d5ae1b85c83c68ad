using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZetaLongPaths;

namespace Contracts.IO
{
    /// <summary>
    /// Wraps a ZlpDirectoryInfo. Every member delegates to it, and collection results are rewrapped
    /// in this namespace's types.
    /// </summary>
    public class DirectoryInfo
    {
        private ZlpDirectoryInfo _info;

        public DirectoryInfo(string path)
        {
            _info = new ZlpDirectoryInfo(path);
        }

        /// <summary>
        /// Reuses an existing ZlpDirectoryInfo as-is, so results from the wrapped object can be
        /// wrapped without rebuilding them from a path.
        /// </summary>
        internal DirectoryInfo(ZlpDirectoryInfo info)
        {
            _info = info;
        }
    
  
        public string FullName
        {
            get
            {
                return _info.FullName;
            }
        }

        public DirectoryInfo Parent
        {
            get
            {
                // A root directory has no parent; null is returned instead of wrapping null.
                if (_info.Parent == null)
                    return null;

                return new DirectoryInfo(_info.Parent);
            }
        }

        public System.IO.DriveInfo DriveInfo
        {
            get
            {
                try
                {
                    // https://msdn.microsoft.com/en-us/library/system.io.driveinfo(v=vs.110).aspx

                    string drive = Path.GetDrive(_info.FullName);
                    // Any failure, whether resolving the drive or constructing
                    // System.IO.DriveInfo, surfaces as a plain Exception naming this directory.
                    return new System.IO.DriveInfo(drive);
                }
                catch (Exception ex)
                {
                    throw new Exception("There was an error getting the drive info " + _info.FullName + ", Error :- " + ex.Message);
                }
            }
        }

        public DateTime CreationTime
        {
            get
            {
                return _info.CreationTime;
            }
        }

        public DateTime LastAccessTime
        {
            get
            {
                return _info.LastAccessTime;
            }
        }

        public DateTime LastWriteTime
        {
            get
            {
                return _info.LastWriteTime;
            }
        }


        public string Name
        {
            get
            {
                return _info.Name;
            }
        }

        /// <summary>
        /// Converted through File's helpers in both directions. This type exposes
        /// System.IO.FileAttributes while the wrapped object keeps its own attribute type.
        /// </summary>
        public FileAttributes Attributes
        {
            get
            {
                return Contracts.IO.File.ToSystemAttributes(this._info.Attributes);
            }

            set
            {
                // Writes straight through to the wrapped object.
                this._info.Attributes = Contracts.IO.File.ToNativeAttributes(value);
            }
        }               

        public DirectoryInfo[] GetDirectories()
        {
            try
            {
                ZlpDirectoryInfo[] info = _info.GetDirectories();
                List<DirectoryInfo> directories = new List<DirectoryInfo>();

                foreach (var d in info)
                {
                    directories.Add(new DirectoryInfo(d));
                }

                return directories.ToArray();
            }
            catch (Exception ex)
            {
                throw new Exception("There was an error getting all sub directories of " + _info.FullName + ", Error :- " + ex.Message);
            }
        }

        public FileInfo[] GetFiles()
        {
            try
            {
                ZlpFileInfo[] info = _info.GetFiles();

                List<FileInfo> files = new List<FileInfo>();

                foreach (var f in info)
                {
                    // Rebuilt from FullName rather than wrapped directly, unlike GetDirectories.
                    files.Add(new FileInfo(f.FullName));
                }

                return files.ToArray();
            }
            catch (Exception ex)
            {
                throw new Exception("There was an error getting all files of " + _info.FullName + ", Error :- " + ex.Message);
            }
        }

        public FileInfo[] GetFiles(string pattern)
        {
            try
            {
                ZlpFileInfo[] info = _info.GetFiles(pattern);

                List<FileInfo> files = new List<FileInfo>();

                foreach( var f in info)
                {
                    files.Add(new FileInfo(f.FullName));
                }

                return files.ToArray();
            }
            catch (Exception ex)
            {
                throw new Exception("There was an error getting all files of " + _info.FullName + ", pattern: " + pattern + ", Error :- " + ex.Message);
            }
        }
    }
}
