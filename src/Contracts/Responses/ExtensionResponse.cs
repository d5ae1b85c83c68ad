/*
 * Carries a free-form string reply and an extension Guid, both set through properties after
 * construction; the string constructor instead creates an error response.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation( Exclude = true, ApplyToMembers = true )]
	public class ExtensionResponse : OperationResponse
	{
		/// <summary>
		/// Neither constructor sets these two fields; callers assign them through CustomResponse
		/// and ExtensionID.
		/// </summary>
		[DataMember]
		string _response = "";
		[DataMember]
		Guid _extension_id = Guid.Empty;

		public ExtensionResponse()
		{
		}
		public ExtensionResponse( string error )
			: base( OperationResponseLevel.Error, error )
		{
		}

		public string CustomResponse
		{
			get
			{
				return _response;
			}
			set
			{
				_response = value;
			}
		}

		public Guid ExtensionID
		{
			get
			{
				return _extension_id;
			}
			set
			{
				_extension_id = value;
			}
		}
	}
}
