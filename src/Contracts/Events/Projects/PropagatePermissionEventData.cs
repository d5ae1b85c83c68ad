/*
 * Serializable request to propagate permissions from one source entity, with flags for sub
 * folders, sub jobs and categories.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
	[DataContract]
	public class PropagatePermissionEventData : EventData
	{
		[DataMember]
		public EntityID source_id;

		[DataMember]
		public EntityType source_type;

		[DataMember]
		public bool include_sub_folders;

		[DataMember]
		public bool include_sub_jobs;

		[DataMember]
		public bool propagate_categories;
	}
}
