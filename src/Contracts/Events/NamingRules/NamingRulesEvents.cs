using System.Runtime.Serialization;
using Contracts.Data;
using System.Xml.Serialization;

namespace Contracts.Events.NamingRules
{
	/// <summary>
	/// Event Data class for propagating naming rules assigned to a folder or project managed workflow.
	/// </summary>
	[DataContract]
    public class PropagateNamingRulesEventData : EventData
    {
		[DataMember]
		public EntityID source_id;

		[DataMember]
		public EntityType source_type;

		/// <summary>
		/// include_sub_folders and include_sub_jobs are independent flags. Both are false unless
		/// the sender sets them.
		/// </summary>
		[DataMember]
		public bool include_sub_folders;

		[DataMember]
		public bool include_sub_jobs;

		#region Constructors

		public PropagateNamingRulesEventData() : base()
		{
		}

		#endregion
	}
}
