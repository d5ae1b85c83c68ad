/*
 * Serializable folder lock request: the folder, the id it is locked for, an optional entity type
 * and a reason.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Folders
{
	[DataContract]
	public class LockFolderEventData : EventData
	{
		[DataMember]
		public EntityID folder_id { get; set; }

		[DataMember]
		public EntityID lock_for_id { get; set; }

		[DataMember]
		public EntityType? lock_for_type { get; set; }

		[DataMember]
		public string reason;
	}
}
