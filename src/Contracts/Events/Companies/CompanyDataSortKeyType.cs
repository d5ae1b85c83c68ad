/*
 * Chooses whether company data is sorted by name or by an attribute value.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Companies
{
    [DataContract, Serializable]
    public enum CompanyDataSortKeyType
    {
        [EnumMember]
        Name,
        [EnumMember]
        Attribute
    }
}
