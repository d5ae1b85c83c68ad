/*
 * Returns an authorization mode on success, or an Error-level response carrying only a message, in
 * which case Mode keeps its default value.
 */
using System;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class AuthorizationModeResponse : OperationResponse
	{
		[DataMember]
		AuthorizationMode _auth_mode;

		public AuthorizationModeResponse( String error )
			: base( OperationResponseLevel.Error, error )
		{
		}
		/// <summary>
		/// Implicitly calls the parameterless base constructor, so no level or message is passed.
		/// </summary>
		public AuthorizationModeResponse( AuthorizationMode mode )
		{
			_auth_mode = mode;
		}
		public AuthorizationMode Mode
		{
			get
			{
				return _auth_mode;
			}
		}
	}
}
