/*
 * Chooses the key for sorting contact data: first name, last name, email or an attribute value.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Contacts
{
    [DataContract, Serializable]
    public enum ContactDataSortKeyType
    {
        [EnumMember]
        FirstName,
        [EnumMember]
        LastName,
        [EnumMember]
        Email,
        [EnumMember]
        Attribute
    }
}
