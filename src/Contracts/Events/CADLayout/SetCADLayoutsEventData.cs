/*
 * Carries the set of CAD layouts to store against one file: file_id picks the file and layouts
 * lists the layout records for it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;
using Contracts.Events.Folders;
using Contracts.Events.Projects;

namespace Contracts.Events.CADLayout
{
    [DataContract]
    public class SetCADLayoutsEventData : EventData
    {
        [DataMember]
        public EntityID file_id;
        [DataMember]
        public List<CADLayoutInfo> layouts;
    }

}
