/*
 * Returns a byte array on success; the error constructor leaves Data null, so bytes arrive only on
 * the success path.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class ByteDataResponse : OperationResponse
	{
		[DataMember]
		byte[] _data;
		public ByteDataResponse( byte[] data )
		{
			// Stores the caller's array reference without copying.
			_data = data;
		}

		public ByteDataResponse( String err )
			: base( OperationResponseLevel.Error, err )
		{
		}

		public byte[] Data
		{
			get
			{
				return _data;
			}
		}
	}
}
