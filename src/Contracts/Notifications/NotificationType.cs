/*
 * Three data change kinds with fixed values 0 to 2: created, updated and deleted.
 */
using System.Runtime.Serialization;

namespace Contracts.Notifications
{
    [DataContract]
    public enum NotificationType
    {
        [EnumMember]
        DataCreated = 0,
        [EnumMember]
        DataUpdated = 1,
        [EnumMember]
        DataDeleted = 2
    }
}
