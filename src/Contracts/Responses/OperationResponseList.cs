/*
 * Bundles several responses under one event id; the list starts empty and is filled through
 * Responses, which has no setter.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
	[DataContract]
	public class OperationResponseList : OperationResponse
	{
		[DataMember]
		List<OperationResponse> _response_list = new List<OperationResponse>();
		public OperationResponseList( long event_id )
			: base( event_id )
		{
		}
		public List<OperationResponse> Responses
		{
			get
			{
				return _response_list;
			}
		}
	}
}
