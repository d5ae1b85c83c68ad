/*
 * Serializable payload carrying a whole contact list to save.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.ContactLists
{
	[DataContract]
	public class ContactListSaveEventData : EventData
	{
		[DataMember]
		public Contracts.Data.ContactList contact_list;
	}
}
