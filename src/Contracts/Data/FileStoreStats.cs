/*
 * Counts of file changes, files and rule sets for one store, keyed by id and server_id.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Contracts;

namespace Contracts.Data
{
	[DataContract]
	public class FileStoreStats
	{
		[DataMember]
		public long id;

		[DataMember]
		public int server_id;

		[DataMember]
		public int num_file_changes;

		[DataMember]
		public int num_files;

		[DataMember]
		public int num_rule_sets;
	}
}
