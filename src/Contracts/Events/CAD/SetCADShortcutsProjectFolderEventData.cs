/*
 * Event payload naming a referencing file and the project folder to use for its shortcuts.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.CAD
{
    [DataContract]
    public class SetCADShortcutsProjectFolderEventData : EventData
    {
        [DataMember]
        public EntityID referencing_file_id;

        [DataMember]
        public EntityID shortcuts_proj_folder_id;
    }
}
