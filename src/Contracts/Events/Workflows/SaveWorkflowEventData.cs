/*
 * Carries one complete Workflow record to save.
 */
using Contracts.Data;
using Contracts.Events.Projects;

using System.Runtime.Serialization;

namespace Contracts.Events.Workflows
{
    [DataContract]
    public class SaveWorkflowEventData : EventData
    {
        [DataMember]
        public Workflow workflow;
    }
}
