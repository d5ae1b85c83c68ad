/*
 * Picks between deleting and truncating when a connector log is cleared.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Admin
{
    [DataContract, Serializable]
    public enum ClearConnectorLogMode
    {
        [EnumMember]
        Delete,
        [EnumMember]
        Truncate
    }

}
