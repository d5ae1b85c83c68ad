/*
 * Serializable project notifications tagged with the Project entity type and an event id. Creation
 * and update carry the ProjectInfo passed to their constructors, while deletion adds no field of
 * its own.
 */
using Contracts.Data;

using System;
using System.Runtime.Serialization;

namespace Contracts.Notifications.Projects
{
    [DataContract]
    public class ProjectUpdatedNotification : NotificationData
    {
        [DataMember]
        public ProjectInfo project_info;

        public ProjectUpdatedNotification(ProjectInfo proj_info, Guid event_guid)
            : base(EntityType.Project, event_guid)
        {
            this.project_info = proj_info;
        }
    }

    [DataContract]
    public class ProjectCreatedNotification : NotificationData
    {
        [DataMember]
        public ProjectInfo project_info;

        public ProjectCreatedNotification(ProjectInfo proj_info, Guid event_guid)
            : base(EntityType.Project, event_guid)
        {
            this.project_info = proj_info;
        }
    }

    [DataContract]
    public class ProjectDeletedNotification : NotificationData
    {
        /// <summary>
        /// The class declares no DataMember of its own, so everything it serializes comes from
        /// NotificationData.
        /// </summary>
        public ProjectDeletedNotification(Guid event_guid)
            : base(EntityType.Project, event_guid)
        {

        }
    }
}
