/*
 * Names a file, the version to roll back to, and a mode that controls how its attributes are
 * rolled back.
 */
namespace Contracts.Events.Files
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class RollbackFileEventData : EventData
    {
        [DataMember]
        public EntityID file_id;
        [DataMember]
        public int rollback_version;
        [DataMember]
        public RollbackAttributesMode rollback_attributes_mode;
    }
}
