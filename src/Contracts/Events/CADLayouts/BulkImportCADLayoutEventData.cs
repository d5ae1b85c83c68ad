/*
 * Requests a CAD layout import across several files at once, all using one layout template. The
 * single attribute_prefix string is shared by every file in the batch.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.CADLayouts
{

    [DataContract]
    public class BulkImportCADLayoutEventData : EventData
    {
        [DataMember]
        public List<EntityID> file_ids;
        [DataMember]
        public EntityID layout_template_id;
        [DataMember]
        public string attribute_prefix;
    }

}
