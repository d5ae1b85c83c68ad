/*
 * Carries the inputs for one evaluation request: a list of file EntityIDs plus a managed folder ID
 * and a td project ID, all serialized as data contract members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Events.DownloadDependencyRules
{
    [DataContract]
    public class EvaluateDependenciesEventData: EventData
    {
        [DataMember]
        public List<EntityID> file_ids;

        [DataMember]
        public EntityID managed_folder_id;

        [DataMember]
        public EntityID td_project_id;

        #region Constructors

        public EvaluateDependenciesEventData() : base()
        {
        }

        #endregion
    }
}
