/*
 * Returns a list of entity ids tagged with a task id, or an error message with or without a client
 * id; the list starts empty in every case.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class EntityIDListResponse : OperationResponse
	{
		[DataMember]
		List<EntityID> _ids = new List<EntityID>();

		public EntityIDListResponse( long task_id )
			: base( task_id )
		{
		}
		public EntityIDListResponse( String error )
			: base( OperationResponseLevel.Error, error )
		{
		}
		/// <summary>
		/// The client id is an int here, while the task id above is a long.
		/// </summary>
		public EntityIDListResponse( int client_id, String error )
			: base( client_id, OperationResponseLevel.Error, error )
		{
		}

		public List<EntityID> EntityIDs
		{
			get
			{
				return _ids;
			}
		}
	}
}
