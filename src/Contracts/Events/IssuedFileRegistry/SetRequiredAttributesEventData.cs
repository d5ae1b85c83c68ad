/*
 * Carries a list of AttributeInfo entries that stays null until assigned.
 */
namespace Contracts.Events.IssuedFileRegistry
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    /// <summary>
    /// Issue files pages
    /// </summary>
    [DataContract]
    public class SetRequiredAttributesEventData : EventData
    {
        [DataMember]
        public List<AttributeInfo> attributes;
    }
}
