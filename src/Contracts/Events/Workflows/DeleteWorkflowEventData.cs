/*
 * Names by ID the one workflow to delete.
 */
using Contracts.Data;
using Contracts.Events.Projects;

using System.Runtime.Serialization;

namespace Contracts.Events.Workflows
{
    [DataContract]
    public class DeleteWorkflowEventData : EventData
    {
        [DataMember]
        public EntityID workflow_id;
    }
}
