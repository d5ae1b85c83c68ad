/*
 * File operation kinds with explicit values 0 to 3, so the numbers stay fixed if members are
 * reordered; None is the zero default.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.IO
{
    [DataContract, Serializable]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum OperationType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Index = 1,
        [EnumMember]
        Preview = 2,
        [EnumMember]
        TrackReferences = 3
    }
}
