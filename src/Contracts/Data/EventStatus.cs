/*
 * States of an event: waiting, waiting for locks, or running; Waiting is the zero default.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum EventStatus
    {
        [EnumMember]
        Waiting,
        [EnumMember]
        WaitingForLocks,
        [EnumMember]
        Running
    }
}
