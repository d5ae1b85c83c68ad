/*
 * Response mapping each attribute to its search context for one event; the map starts empty and is
 * filled through Attributes, which has no setter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class AttributeSearchResponse : OperationResponse
	{
		/// <summary>
		/// Initialized here because neither constructor assigns it, so both return an empty,
		/// mutable map.
		/// </summary>
		[DataMember]
		Dictionary<AttributeInfo, AttributeSearchContext> _attribs = new Dictionary<AttributeInfo, AttributeSearchContext>();
		public AttributeSearchResponse( long event_id )
			: base( event_id )
		{
		}
		public AttributeSearchResponse( long event_id, OperationResponseLevel level, String message )
			: base( event_id, level, message )
		{
		}
		public Dictionary<AttributeInfo, AttributeSearchContext> Attributes
		{
			get
			{
				return _attribs;
			}
		}
	}
}
