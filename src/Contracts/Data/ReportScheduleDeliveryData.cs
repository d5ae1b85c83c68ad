/*
 * Email recipient changes for a schedule, kept as add and delete sets of group, contact and role
 * IDs. Each HashSet holds any ID at most once, as judged by EntityID equality.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class ReportScheduleDeliveryData
	{
		[DataMember]
		public HashSet<EntityID> groups_to_be_added;
		[DataMember]
		public HashSet<EntityID> groups_to_be_deleted;
		[DataMember]
		public HashSet<EntityID> contacts_to_be_added;
		[DataMember]
		public HashSet<EntityID> contacts_to_be_deleted;
		[DataMember]
		public HashSet<EntityID> roles_to_be_added;
		[DataMember]
		public HashSet<EntityID> roles_to_be_deleted;
	}
}
