/*
 * Response listing attribute descriptions, built with or without an event id; the list starts
 * empty and is filled through the read-only Attributes property.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class AttributesResponse : OperationResponse
	{
		[DataMember]
		List<AttributeInfo> _info = new List<AttributeInfo>();
		public AttributesResponse( long event_id )
			: base( event_id )
		{
		}
		public AttributesResponse( long event_id, OperationResponseLevel level, String message )
			: base( event_id, level, message )
		{
		}
		/// <summary>
		/// Unlike the other two constructors, passes no event id to the base, only the level and
		/// message.
		/// </summary>
		public AttributesResponse( OperationResponseLevel level, String message )
			: base( level, message )
		{
		}
		public List<AttributeInfo> Attributes
		{
			get
			{
				return _info;
			}
		}
	}
}
