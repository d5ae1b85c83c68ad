/*
 * Returns file descriptions for an event, with a total count kept separately from the list.
 */
using System;
using System.Collections.Generic;
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class FileInfoListResponse : OperationResponse
	{
		[DataMember]
		List<FileInfo> _info = new List<FileInfo>();
		/// <summary>
		/// Stays -1 unless TotalToSend is set, so it can differ from Files.Count.
		/// </summary>
		[DataMember]
		int _num_total = -1;

		public FileInfoListResponse( long event_id )
			: base( event_id )
		{
		}
		/// <summary>
		/// Uses 0 as the event id, whereas the other error constructor takes one from the caller.
		/// </summary>
		public FileInfoListResponse( String error )
			: base( 0, OperationResponseLevel.Error, error )
		{
		}
		public FileInfoListResponse( long event_id, OperationResponseLevel level, String message )
			: base( event_id, level, message )
		{
		}
		public List<FileInfo> Files
		{
			get
			{
				return _info;
			}
		}
		public int TotalToSend
		{
			get
			{
				return _num_total;
			}
			set
			{
				_num_total = value;
			}
		}
	}
}
