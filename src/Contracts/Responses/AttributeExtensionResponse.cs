/*
 * Response that maps each attribute to a list of strings for one event; the map starts empty and
 * can be filled in place or replaced.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class AttributeExtensionResponse : OperationResponse
	{
		[DataMember]
		Dictionary<AttributeInfo, List<String>> _info = new Dictionary<AttributeInfo, List<String>>();
		public AttributeExtensionResponse( long event_id )
			: base( event_id )
		{
		}
		public AttributeExtensionResponse( long event_id, OperationResponseLevel level, String message )
			: base( event_id, level, message )
		{
		}
		public Dictionary<AttributeInfo, List<String>> Attributes
		{
			get
			{
				return _info;
			}
			set
			{
				// Replaces the map by reference, so later changes to the caller's dictionary show
				// through; null is accepted.
				_info = value;
			}
		}
	}
}
