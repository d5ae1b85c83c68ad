/*
 * Carries a set type id and its project id, plus a name and description that default to empty
 * strings.
 */
namespace Contracts.Events.IssuedFileRegistry
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class IssuedFileRegistrySetTypeEventData : EventData
    {
        [DataMember]
        public EntityID set_type_id;
        [DataMember]
        public EntityID project_id;
        [DataMember]
        public string name = "";
        [DataMember]
        public string description = "";
    }
}
