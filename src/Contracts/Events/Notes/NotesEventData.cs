/*
 * Defines payloads for deleting a note, identified by its id and target type, and for adding a
 * note along with the users to notify.
 */
using System.Collections.Generic;

using System.Runtime.Serialization;

namespace Contracts.Events.Notes
{
    [DataContract]
    public class DeleteNoteEventData : EventData
    {
        [DataMember] public Data.EntityID note_id;
        [DataMember] public Data.NoteTarget target_type;
    }
    
    [DataContract]
    public class NewNoteEventData : EventData
    {
        [DataMember]
        public Data.NoteInfo note;
        [DataMember] 
        public List<Data.EntityID> users_to_notify;
    }

}
