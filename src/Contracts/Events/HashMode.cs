/*
 * Selects which file is hashed, its own or an associated one, and whether locally or on the
 * server.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Events
{
    [DataContract, Serializable]
    public enum HashMode
    {
        [EnumMember]
        OwnFileLocal,
        [EnumMember]
        AssociatedFileLocal,
        [EnumMember]
        OwnFileServer,
        [EnumMember]
        AssociatedFileServer
    }

}
