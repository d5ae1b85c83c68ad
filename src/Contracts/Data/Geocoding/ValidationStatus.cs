/*
 * Outcomes of a geocoding validation, made serialisable by name through data-contract EnumMember
 * attributes.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data.Geocoding
{
    [DataContract, Serializable]
    public enum ValidationStatus
    {
        [EnumMember]
        Ok,
        [EnumMember]
        NotOk,
        [EnumMember]
        NotSupported,
        [EnumMember]
        ManualOk
    }
}
