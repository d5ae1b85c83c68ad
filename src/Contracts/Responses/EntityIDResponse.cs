/*
 * Returns one entity id tagged with a task id; the task-only constructor and both error
 * constructors leave it unset.
 */
using System;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class EntityIDResponse : OperationResponse
	{
		[DataMember]
		EntityID _id;
		public EntityIDResponse( long task_id )
			: base( task_id )
		{
		}
		public EntityIDResponse( long task_id, EntityID id )
			: base( task_id )
		{
			_id = id;
		}
		public EntityIDResponse( String error )
			: base( OperationResponseLevel.Error, error )
		{
		}
		/// <summary>
		/// Same as the message-only error constructor but also passes a client id.
		/// </summary>
		public EntityIDResponse( int client_id, String error )
			: base( client_id, OperationResponseLevel.Error, error )
		{
		}

		public EntityID EntityID
		{
			get
			{
				return _id;
			}
		}
	}
}
