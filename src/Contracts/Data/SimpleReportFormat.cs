using System.Runtime.Serialization;
using Contracts.Expressions.Properties;

namespace Contracts.Data {
	/// <summary>
	/// A report format with its id, name, file extension and a system flag; ToString returns the
	/// name.
	/// </summary>
	[DataContract]
	public class SimpleReportFormat {

		[DataMember]
		public EntityID format_id;
		[DataMember]
		public string name;
		[DataMember]
		public string extension;
		[DataMember]
		public bool is_system;

		public override string ToString() {
			return name;
		}
	}
}
