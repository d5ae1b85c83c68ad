/*
 * Returns project descriptions in a list, or a message at a caller-chosen level with the list left
 * null.
 */
using System;
using System.Collections.Generic;
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class TDProjectInfoListResponse : OperationResponse
	{
		[DataMember]
		List<TDProjectInfo> _info;

		public TDProjectInfoListResponse( List<TDProjectInfo> info )
		{
			// The caller's list is kept by reference and no event id is passed.
			_info = info;
		}
		public TDProjectInfoListResponse( OperationResponseLevel level, String message )
			: base( level, message )
		{
		}
		public List<TDProjectInfo> Projects
		{
			get
			{
				return _info;
			}
		}
	}
}
