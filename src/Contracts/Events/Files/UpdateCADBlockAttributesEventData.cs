/*
 * Carries a registry file, a folder id, a single file id and a list of file ids for updating CAD
 * block attributes.
 */
namespace Contracts.Events.Files
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class UpdateCADBlockAttributesEventData : EventData
    {
        [DataMember]
        public FileInfo registry_file;
        [DataMember]
        public EntityID folder_id;
        [DataMember]
        public EntityID file_id;
        [DataMember]
        public List<EntityID> file_ids;
    }
}
