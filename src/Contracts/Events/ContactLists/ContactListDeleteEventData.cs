/*
 * Serializable payload naming the contact list to delete.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.ContactLists
{
	[DataContract]
	public class ContactListDeleteEventData : EventData
	{
		[DataMember]
		public EntityID contact_list_id;
	}
}
