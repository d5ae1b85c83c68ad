/*
 * Decides whether a file is small enough for an operation on a document type. The CanIndex,
 * CanPreview and CanTrack wrappers pass a fixed operation to CanHandleFile. That method returns
 * false for a missing path, reads the byte length and hands it to CanHandleFileSize, where every
 * size limit lives.
 */
using System;
using System.Linq;
using System.IO;
using Contracts.Data;

namespace Contracts.IO
{
    public class FileSizeHelper
    {
        public static bool CanIndexFile(DocumentType document, string file)
        {            
            return CanHandleFile(OperationType.Index, document, file);
        }

        public static bool CanPreviewFile(DocumentType document, string file)
        {
            return CanHandleFile(OperationType.Preview, document, file);
        }

        public static bool CanTrackReferences(DocumentType document, string file)
        {
            return CanHandleFile(OperationType.TrackReferences, document, file);
        }

        public static bool CanHandleFile(OperationType operation, DocumentType document, string file)
        {
            if (!File.Exists(file))
                return false;

            FileInfo info = new FileInfo(file);

            long file_size = info.Length;

            return CanHandleFileSize(operation, document, file_size);            
        }

        public static bool CanHandleFileSize(OperationType operation, DocumentType document, long file_size)
        {
            // dwg
            if (document == DocumentType.DWG)
            {
                if (operation == OperationType.Index)
                {
                    // The limit is 25 MiB (26,214,400 bytes) and is inclusive. DWG has a limit
                    // only for indexing, so preview and reference tracking fall through to true.
                    return file_size <= 25*1024 * 1024;
                }
            }

            else if (document == DocumentType.XML)
            {
                if ((operation == OperationType.Index)
                    || (operation == OperationType.Preview) 
                    || (operation == OperationType.TrackReferences))
                {
                    // The limit is 50 MiB (52,428,800 bytes), so a file of exactly that size
                    // passes.
                    return file_size <= 50*1024 * 1024;
                }
            }



            // Any type or operation without a rule above is allowed at any size.
            return true;
        }
    }
}
