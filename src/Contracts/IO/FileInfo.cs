/*
 * Wraps a ZetaLongPaths ZlpFileInfo to expose file metadata through members shaped like
 * System.IO.FileInfo. Most members forward to the wrapped object, while creation time, attributes
 * and opening for read use a File helper with the wrapped full path.
 */
using System;
using ZetaLongPaths;

namespace Contracts.IO
{
    public class FileInfo
    {
        private readonly ZlpFileInfo _info;

        public FileInfo(string path)
        {
            _info = new ZlpFileInfo(path);
        }
        public bool IsReadOnly { get { return _info.IsReadOnly;} }

        /// <summary>
        /// Creation time goes through the File helper by full path rather than through the wrapped
        /// object.
        /// </summary>
        public DateTime CreationTime { 
            get {
                return File.GetCreationTime(_info.FullName);
            }
            set 
            {
                File.SetCreationTime(_info.FullName, value);
            }
        }

        internal FileInfo(ZlpFileInfo info)
        {
            _info = info;
        }

        public string FullName { get { return _info.FullName; } }

        public long Length { get { return _info.Length; } }

        /// <summary>
        /// Each read builds a new DirectoryInfo around the wrapped directory.
        /// </summary>
        public DirectoryInfo Directory { get { return new DirectoryInfo(_info.Directory); } }

        public string Name { get { return _info.Name; } }

        /// <summary>
        /// Converts between System.IO.FileAttributes and the wrapped object's attribute type in
        /// both directions.
        /// </summary>
        public System.IO.FileAttributes Attributes
        {
            get { return File.ToSystemAttributes(_info.Attributes); }
            set { _info.Attributes = File.ToNativeAttributes(value);}
        }

        /// <summary>
        /// ToUniversalTime treats a value of Unspecified kind as local time.
        /// </summary>
        public DateTime LastWriteTimeUtc { get { return _info.LastWriteTime.ToUniversalTime(); } }

        public DateTime CreatedTimeUtc { get { return _info.CreationTime.ToUniversalTime(); } }

        public DateTime LastAccessTimeUtc { get { return _info.LastAccessTime.ToUniversalTime(); } }

        /// <summary>
        /// The caller owns the returned stream and must dispose it.
        /// </summary>
        public System.IO.FileStream OpenRead()
        {
            return File.OpenRead(_info.FullName);
        }
    }
}
