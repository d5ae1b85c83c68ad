/*
 * Carries a folder id and project description in public fields that the caller assigns after using
 * the parameterless constructor; the string constructor builds an error response instead.
 */
using System;
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class ConnectToURIFolderResponse : OperationResponse
	{
		[DataMember]
		public EntityID folder_id;
		[DataMember]
		public ProjectInfo proj_info;

		public ConnectToURIFolderResponse()
		{
		}
		public ConnectToURIFolderResponse( String err )
			: base( OperationResponseLevel.Error, err )
		{
		}
	}
}
