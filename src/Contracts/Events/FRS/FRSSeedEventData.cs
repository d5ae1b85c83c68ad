namespace Contracts.Events.FRS
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class FRSSeedEventData : EventData
    {
        // server id
        [DataMember]
        public int frs_id;

        // db path or other information about the data that should be noted in the FRS table
        [DataMember]
        public string file_path;

        // To create DB context in the SEED event
        [DataMember]
        public string frs_connection_string;

        /// <summary>
        /// A plain int mode with no enum type, so the contract puts no limit on its range.
        /// </summary>
        [DataMember]
        public int SeedEventMode;

        /// <summary>
        /// PascalCase, unlike its siblings. The field name is the wire name, so renaming it breaks
        /// peers.
        /// </summary>
        [DataMember]
        public bool MigrateAllData;
    }
}
