/*
 * Copies one workflow, named by source_workflow_id, to destination_id, with workflow_type giving
 * the kind of workflow.
 */
using Contracts.Data;
using Contracts.Events.Projects;

using System.Runtime.Serialization;

namespace Contracts.Events.Workflows
{
    [DataContract]
    public class CopyWorkflowEventData : EventData
    {
         [DataMember]
         public EntityID source_workflow_id;
         [DataMember]
         public EntityID destination_id;
         [DataMember]
         public WorkflowType workflow_type;
    }
}
