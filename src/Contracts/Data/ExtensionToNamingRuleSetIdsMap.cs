/*
 * Holds EntityID lists, one that applies to any extension and one per extension key; both
 * collections start empty when constructed.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class ExtensionToNamingRuleSetIdsMap
    {
        [DataMember]
        public List<EntityID> AnyExtension = new List<EntityID>();
        [DataMember]
        public Dictionary<string, List<EntityID>> SpecificExtensions = new Dictionary<string, List<EntityID>>();
    }
}
