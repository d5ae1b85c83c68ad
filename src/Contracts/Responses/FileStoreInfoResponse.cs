/*
 * Returns file store descriptions; the list starts empty, is filled through FileStores, and stays
 * empty for both error constructors.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	public class FileStoreInfoResponse : OperationResponse
	{
		[DataMember]
		List<FileStoreInfo> info = new List<FileStoreInfo>();

		public FileStoreInfoResponse()
		{
		}
		public FileStoreInfoResponse( String err )
			: base( OperationResponseLevel.Error, err )
		{
		}
		/// <summary>
		/// Accepts any level, so it can carry a non-error message too.
		/// </summary>
		public FileStoreInfoResponse( OperationResponseLevel level, String err )
			: base( level, err )
		{
		}
		public List<FileStoreInfo> FileStores
		{
			get
			{
				return info;
			}
		}
	}
}
