/*
 * Bundles, for one TD project, two SetSharedElementsEventData payloads: one for model sharing and
 * one for tin sharing.
 */
using System.Collections.Concurrent;
using System.Xml.Serialization;
using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.TDProjects
{
    public class UpdateTDProjectShareElementsEventData : EventData
    {
        public EntityID td_project_id;

        public SetSharedElementsEventData model_sharing_data;

        public SetSharedElementsEventData tin_sharing_data;
    }
}
