/*
 * Returns group access entries on success; both message constructors leave the list null, one at
 * Error level and one at any level the caller chooses.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class GroupInfoAccessListResponse : OperationResponse
	{
		[DataMember]
		List<GroupAccessInfo> _access_list;

		/// <summary>
		/// Stores the caller's list without copying; no event id is passed.
		/// </summary>
		public GroupInfoAccessListResponse( List<GroupAccessInfo> data )
		{
			_access_list = data;
		}
		public GroupInfoAccessListResponse( OperationResponseLevel level, String error )
			: base( level, error )
		{
		}
		public GroupInfoAccessListResponse( String error )
			: base( OperationResponseLevel.Error, error )
		{
		}
		public List<GroupAccessInfo> Groups
		{
			get
			{
				return _access_list;
			}
		}
	}
}
