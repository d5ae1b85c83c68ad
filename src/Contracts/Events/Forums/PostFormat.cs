/*
 * Only member is Format_RTF = 1, so default(PostFormat), which is 0, has no name.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Forums
{
    [DataContract, Serializable]
    public enum PostFormat
    {
        [EnumMember]
        Format_RTF = 1
    }
}
