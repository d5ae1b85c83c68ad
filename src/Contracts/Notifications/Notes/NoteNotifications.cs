/*
 * Serializable note notifications tagged with the Note entity type. The creation notice also
 * derives the base project_id or folder_id from its target type and id.
 */
using Contracts.Data;
using System;
using System.Runtime.Serialization;

namespace Contracts.Notifications.Notes
{
    [DataContract]
    public class NoteDeletedNotification : NotificationData
    {
        [DataMember]
        public EntityID note_id;
        [DataMember]
        public NoteTarget target_type;        

        public NoteDeletedNotification(Guid guid)
            : base(EntityType.Note, guid)
        {

        }
    }

    [DataContract]
    public class NoteCreatedNotification : NotificationData
    {
        [DataMember]
        public NoteHeader note_header;
        [DataMember]
        public NoteTarget target = NoteTarget.TDProject;
        [DataMember]
        public EntityID target_id;

        public NoteCreatedNotification(NoteHeader header, NoteTarget target, EntityID target_id, Guid event_guid)
            : base(EntityType.Note, event_guid)
        {
            this.note_header = header;
            this.target = target;
            this.target_id = target_id;

            // At most one scope field gets the id. For example, target Folder with id X gives
            // folder_id = X and project_id = null. Any other target, TDProject included, leaves
            // both null.
            this.project_id = target == NoteTarget.Project ? target_id : null;
            this.folder_id = target == NoteTarget.Folder ? target_id : null;
        }
    }
}
