/*
 * Returns file history entries together with the attribute descriptions for files and for changes;
 * the level/message constructor leaves all three null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class FileHistoryResponse : OperationResponse
	{
		[DataMember]
		IEnumerable<FileHistory> _history;
		[DataMember]
		public IEnumerable<AttributeInfo> FileAttributeInfos { get; set; }
		[DataMember]
		public IEnumerable<AttributeInfo> ChangeAttributeInfos { get; set; }

		public FileHistoryResponse(
			IEnumerable<FileHistory> history,
			IEnumerable<AttributeInfo> file_attribute_infos,
			IEnumerable<AttributeInfo> change_attribute_infos
		)
		{
			// Stores the sequences as given, so a lazily evaluated sequence is enumerated when the
			// response is serialized, not here.
			_history = history;
			FileAttributeInfos = file_attribute_infos;
			ChangeAttributeInfos = change_attribute_infos;
		}
		public FileHistoryResponse( OperationResponseLevel level, String message )
			: base( level, message )
		{
		}
		public IEnumerable<FileHistory> History
		{
			get
			{
				return _history;
			}
		}
	}
}
