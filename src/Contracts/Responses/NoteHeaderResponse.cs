/*
 * Returns note headers, with or without an event id, or a message with no headers.
 */
using System;
using System.Collections.Generic;
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class NoteHeaderResponse : OperationResponse
	{
		[DataMember]
		List<NoteHeader> _headers;
		public NoteHeaderResponse( long event_id, List<NoteHeader> headers )
			: base( event_id )
		{
			_headers = headers;
		}
		public NoteHeaderResponse( List<NoteHeader> headers )
		{
			_headers = headers;
		}
		/// <summary>
		/// The id-plus-string constructor always builds an Error-level response; the level/message
		/// overload is the one that takes any level but no id.
		/// </summary>
		public NoteHeaderResponse( long event_id, String message )
			: base( event_id, OperationResponseLevel.Error, message )
		{
		}
		public NoteHeaderResponse( OperationResponseLevel level, String message )
			: base( level, message )
		{
		}
		public List<NoteHeader> Headers
		{
			get
			{
				return _headers;
			}
		}
	}
}
