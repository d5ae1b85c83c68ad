/*
 * Signals a cancelled operation for an event, carrying no payload.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class OperationCancelledResponse : OperationResponse
	{
		public OperationCancelledResponse( long event_id )
			: base( event_id )
		{
		}
		/// <summary>
		/// Reports the cancellation message at Ok level, not Error.
		/// </summary>
		public OperationCancelledResponse( long event_id, String cancel_message )
			: base( event_id, OperationResponseLevel.Ok, cancel_message )
		{
		}
	}
}
