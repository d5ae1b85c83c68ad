/*
 * Flag set of allowed contact sources, with values 1, 2, 4 and 8 that combine bitwise.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [Flags]
    [DataContract]
    public enum AllowableContactSources
    {
        [EnumMember]
        Contact = 1,
        [EnumMember]
        Group = 2,
        [EnumMember]
        Role = 4,
        [EnumMember]
        MultipleContacts = 8,
    }

}
