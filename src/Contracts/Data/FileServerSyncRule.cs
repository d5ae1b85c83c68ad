/*
 * Describes a sync rule for a file server by id, server id, name, full-sync flag and search query.
 * KnownType lets either subclass travel where the base type is declared: the time rule adds a UTC
 * hour and minute, and the interval rule adds a number of minutes.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    [KnownType(typeof(FileServerIntervalSyncRule))]
    [KnownType(typeof(FileServerTimeSyncRule))]
    public class FileServerSyncRule
    {
        [DataMember]
        public int id;

        [DataMember]
        public int file_server_id;

        [DataMember]
        public bool full_sync;

        [DataMember]
        public string name;

        [DataMember]
        public SearchQuery search_query;
    }

    [DataContract]
    public class FileServerTimeSyncRule : FileServerSyncRule
    {
        [DataMember]
        public int hour_utc;

        [DataMember]
        public int minute_utc;
    }

    [DataContract]
    public class FileServerIntervalSyncRule : FileServerSyncRule
    {
        [DataMember]
        public int minutes;
    }
}
