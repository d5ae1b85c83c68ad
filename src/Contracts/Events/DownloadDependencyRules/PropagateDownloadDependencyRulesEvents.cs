using System.Linq;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Events.DownloadDependencyRules
{
	/// <summary>
	/// Event Data class for propagating download dependency rules from their owner.
	/// </summary>
	[DataContract]
    public class PropagateDownloadDependencyRulesEventData : EventData
    {
		[DataMember]
		public EntityID source_id;

		/// <summary>
		/// This says which kind of owner source_id identifies, so the two must be set as a matching
		/// pair.
		/// </summary>
		[DataMember]
		public DownloadDependencyRuleOwnerType source_type;

		#region Constructors

		public PropagateDownloadDependencyRulesEventData() : base()
		{
		}

		#endregion
	}
}
