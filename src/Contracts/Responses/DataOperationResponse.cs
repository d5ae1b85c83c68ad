/*
 * Generic response holding one value of type T in the public data field, with success and error
 * constructors, each with or without a client id. The known-type list lets the data contract
 * serializer accept these concrete generic and dictionary types where a more general type is
 * declared.
 */
using System;
using System.Collections.Generic;
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
	[KnownType(typeof(DataOperationResponse<List<ServerWorkflowLibrary>>))]
	[KnownType(typeof(DataOperationResponse<List<Tuple<EntityID, List<GroupInfo>>>>))]
	[KnownType(typeof(DataOperationResponse<List<CADLayoutTemplateInfo>>))]
	[KnownType(typeof(DataOperationResponse<CADLayoutTemplateInfo>))]
	[KnownType(typeof(DataOperationResponse<DependencyInfo>))]
	[KnownType(typeof(Dictionary<EntityID, TDSharedElementInfo>))]
	[KnownType(typeof(Dictionary<String, Object>))]
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class DataOperationResponse<T> : OperationResponse
	{
		[DataMember]
		public T data;

		public DataOperationResponse( long client_id )
			: base( client_id )
		{
		}
		public DataOperationResponse( T data, long client_id )
			: base( client_id )
		{
			this.data = data;
		}
		/// <summary>
		/// Chains to the two-argument constructor with -1 as the client id, as the message-only
		/// error constructor also does.
		/// </summary>
		public DataOperationResponse( T data )
			: this( data, -1 )
		{
		}
		public DataOperationResponse( String err )
			: base( -1, OperationResponseLevel.Error, err )
		{
		}
		public DataOperationResponse( String err, long client_id )
			: base( client_id, OperationResponseLevel.Error, err )
		{
		}
		/// <summary>
		/// Passes no client id, unlike the error-string constructors, which pass -1 or the given
		/// id.
		/// </summary>
		public DataOperationResponse( OperationResponseLevel level, String message )
			: base( level, message )
		{
		}
		public DataOperationResponse( long client_id, OperationResponseLevel level, String message )
			: base( client_id, level, message )
		{
		}
	}
}
