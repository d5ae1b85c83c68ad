/*
 * Links to a file server by id and name, with a numeric metric.
 */
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class FileServerLink {
		[DataMember]
		public int metric;
		[DataMember]
		public int id;
		[DataMember]
		public string server_name;
	}
}
