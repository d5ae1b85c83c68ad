/*
 * Reports a checkout: the file id, its checkout details and its file description, tagged with an
 * event id; the message-only constructor marks an error and leaves all three unset.
 */
using System;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class CheckoutFileResponse : OperationResponse
	{
		[DataMember]
		CheckOutInfo _info;
		[DataMember]
		EntityID _file_id;
		[DataMember]
		FileInfo _file_info;
		/// <summary>
		/// Argument order differs from field order: id, checkout info, file info, then event id.
		/// </summary>
		public CheckoutFileResponse( EntityID file_id, CheckOutInfo info, FileInfo file_info, long event_id )
			: base( event_id )
		{
			_info = info;
			_file_id = file_id;
			_file_info = file_info;
		}
		public CheckoutFileResponse( String error )
			: base( OperationResponseLevel.Error, error )
		{
		}
		public CheckOutInfo CheckoutInfo
		{
			get
			{
				return _info;
			}
		}
		public EntityID FileID
		{
			get
			{
				return _file_id;
			}
		}
		public FileInfo FileInfo
		{
			get
			{
				return _file_info;
			}
		}
	}
}
