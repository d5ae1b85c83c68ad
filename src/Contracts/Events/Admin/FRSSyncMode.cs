/*
 * Two sync modes, latest version only or all changes, serialized by name.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Admin
{
    [DataContract, Serializable]
    public enum FRSSyncMode
    {
        [EnumMember]
        LatestVersionOnly,
        [EnumMember]
        AllChanges
    }
}
