/*
 * Holds match operations, each pairing an AttributeValue with an AttributeMatchOperation, grouped
 * in lists keyed by EntityID in a Dictionary subclass.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    // wrapper around dictionary to allow better serialization by web services
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class AttributeMatchValueCollection : Dictionary<EntityID, List<AttributeOperationInfo>>
    {
        public AttributeMatchValueCollection()
        { }
    }

    [DataContract]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class AttributeOperationInfo
    {
        [DataMember]
        public AttributeValue value;

        [DataMember]
        public AttributeMatchOperation operation;

        /// <summary>
        /// Starts true for every new operation unless set otherwise.
        /// </summary>
        [DataMember]
        public bool is_and = true;
    }
}
