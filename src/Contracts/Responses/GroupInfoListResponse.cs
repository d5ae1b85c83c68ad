/*
 * Returns a list of groups, optionally tagged with an event id, or a message at a caller-chosen
 * level with the list left null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class GroupInfoListResponse : OperationResponse
	{
		[DataMember]
		List<GroupInfo> _groups;

		public GroupInfoListResponse( List<GroupInfo> info )
		{
			_groups = info;
		}
		/// <summary>
		/// Both success constructors keep the caller's list reference; this one also forwards the
		/// event id.
		/// </summary>
		public GroupInfoListResponse( List<GroupInfo> info, long event_id )
			: base( event_id )
		{
			_groups = info;
		}
		public GroupInfoListResponse( OperationResponseLevel level, String message )
			: base( level, message )
		{
		}
		public List<GroupInfo> Groups
		{
			get
			{
				return _groups;
			}
		}
	}
}
