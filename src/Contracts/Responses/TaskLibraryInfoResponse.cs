/*
 * Returns server task libraries, or an Error-level response with Tasks null.
 */
using System;
using System.Collections.Generic;
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class TaskLibraryInfoResponse : OperationResponse
	{
		[DataMember]
		List<ServerTaskLibrary> _tasks;

		public TaskLibraryInfoResponse( List<ServerTaskLibrary> tasks )
		{
			// The list is stored as given, and no event id reaches the base.
			_tasks = tasks;
		}
		public TaskLibraryInfoResponse( String err )
			: base( OperationResponseLevel.Error, err )
		{
		}
		public List<ServerTaskLibrary> Tasks
		{
			get
			{
				return _tasks;
			}
		}
	}
}
