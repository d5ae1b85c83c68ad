/*
 * Carries one batch of CAD layout template changes. Templates to add or update travel as full
 * records, while deletions travel only as IDs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events.CADLayoutTemplates
{

    [DataContract]
    public class CADLayoutTemplateSaveEventData : EventData
    {
        [DataMember]
        public List<CADLayoutTemplateInfo> add_or_modified_templates;
        [DataMember]
        public List<EntityID> deleted_template_ids;
    }

}
