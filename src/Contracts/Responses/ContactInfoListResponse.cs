/*
 * Returns a list of contacts, optionally tied to an event id, plus a count that is set separately
 * through TotalToSend.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class ContactInfoListResponse : OperationResponse
	{
		[DataMember]
		List<ContactInfo> _contacts;
		/// <summary>
		/// No constructor sets it, so it serializes as 0 unless a caller assigns TotalToSend first.
		/// </summary>
		[DataMember]
		int _total_to_send;

		public ContactInfoListResponse( List<ContactInfo> info )
		{
			// Keeps the caller's list reference; the level/message constructor leaves the list
			// null.
			_contacts = info;
		}
		public ContactInfoListResponse( List<ContactInfo> info, long event_id )
			: base( event_id )
		{
			_contacts = info;
		}
		public ContactInfoListResponse( OperationResponseLevel level, String message )
			: base( level, message )
		{
		}
		public List<ContactInfo> Contacts
		{
			get
			{
				return _contacts;
			}
		}
		public int TotalToSend
		{
			get
			{
				return _total_to_send;
			}
			set
			{
				_total_to_send = value;
			}
		}
	}
}
