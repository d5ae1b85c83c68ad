/*
 * A named list of file server queue items, serialized as a data contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class FileServerQueue
	{
		[DataMember]
		public string name;
		[DataMember]
		public List<FileServerQueueItem> items;
	}
}
