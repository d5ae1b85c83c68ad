/*
 * Reads a stored search query that may be in the current data contract format or in an older
 * format whose XML uses a different namespace name. The stream is first read as-is. On failure it
 * is rewound and copied to a temporary file with the namespace text replaced, then read again.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;

namespace Contracts.Data
{
    [DataContract]
    public class FileSearchQuery : StoredSearchQuery
    {
        public static StoredSearchQuery Deserialize(Stream stream)
        {
            // The stream must be seekable, because the fallback rewinds to this position.
            long checkpoint = stream.Position;
            try
            {
                // first attempt at reading the new style
                var s = new DataContractSerializer(typeof(FileSearchQuery));
                // A null result from the cast throws on the query check below and lands in the
                // catch, so it falls through to the older format path just like a parse failure.
                StoredSearchQuery res = s.ReadObject(System.Xml.XmlReader.Create(stream), false) as StoredSearchQuery;

                // test if one of the datamembers was read.
                // it is possible for this to succeed without yielding any meaningful data
                if (res.query != null)
                    return res;
            }
            catch
            {
                // failed to read contract (try again)
            }

            stream.Position = checkpoint;
            // try read the old style
            String temp_name = Contracts.IO.Path.Combine(TempPathHelper.Instance.TempPath, Guid.NewGuid().ToString());
            try
            {
                using (var temp = File.OpenWrite(temp_name))
                {
                    stream.CopyTo(temp);
                }

                String content = ZetaLongPaths.ZlpIOHelper.ReadAllText(temp_name);
                // Replaces the old namespace text with Contracts.Data so the old XML maps onto the
                // current types; if the second read still fails, the method returns null.
                content = content.Replace("SynergyClient", "Contracts.Data");
                ZetaLongPaths.ZlpIOHelper.WriteAllText(temp_name, content);

                using (var temp = File.OpenRead(temp_name))
                {
                    var s = new DataContractSerializer(typeof(FileSearchQuery));
                    try
                    {
                        return s.ReadObject(temp) as StoredSearchQuery;
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
            finally
            {
                // The temporary file is removed whether the second read succeeds, fails or throws.
                if (ZetaLongPaths.ZlpIOHelper.FileExists(temp_name))
                    ZetaLongPaths.ZlpIOHelper.DeleteFile(temp_name);
            }
        }
    }
}
