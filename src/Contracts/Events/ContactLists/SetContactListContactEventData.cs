/*
 * Serializable payload that changes one contact list's membership through separate sequences of
 * contact ids to add and to remove.
 */
using Contracts.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Events.ContactLists
{
	[DataContract]
	public class SetContactListContactEventData : EventData
	{
		[DataMember]
		public EntityID contact_list_id;

		[DataMember]
		public IEnumerable<EntityID> added_contacts;

		[DataMember]
		public IEnumerable<EntityID> removed_contacts;
	}
}
