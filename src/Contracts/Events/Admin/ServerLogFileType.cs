/*
 * Picks which server log is addressed, the server log or the queue log.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Admin
{
    [DataContract, Serializable]
    public enum ServerLogFileType
    {
        [EnumMember]
        ServerLog,
        [EnumMember]
        QueueLog
    }
}
