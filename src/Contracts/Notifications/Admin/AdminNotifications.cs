/*
 * Serializable notification of a license state change, tagged with the License entity type and an
 * event id, carrying the supplied license info.
 */
using Contracts.Data;
using System;
using System.Runtime.Serialization;

namespace Contracts.Notifications.Admin
{
    [DataContract]
    public class LicenseStateUpdatedNotification : NotificationData
    {
        [DataMember]
        public LicenseInfo info;

        public LicenseStateUpdatedNotification(Guid event_guid, LicenseInfo info)
            : base(EntityType.License, event_guid)
        {
            this.info = info;
        }
    }
}
