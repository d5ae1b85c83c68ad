/*
 * Carries setting values as string key-value pairs, and carries naming rule sets to modify
 * together with the ids of sets to delete.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events
{
    [DataContract]
    public class SetSettingsEventData : EventData
    {
        [DataMember] public Dictionary<string, string> settings = new Dictionary<string, string>();
    }

    [DataContract]
    public class SetSystemFileNamingRuleEventData : EventData
    {
        [DataMember] public List<NamingRuleSet> modify_sets;
        [DataMember] public Dictionary<EntityID, string> del_sets;
    }
}
