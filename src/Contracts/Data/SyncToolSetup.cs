/*
 * Serializable record of whether the sync tool is installed and its machine-group attribute.
 */
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class SyncToolSetup {

		[DataMember]
		public bool is_installed {
			get;
			set;
		}

		[DataMember]
		public AttributeInfo machine_group_attrib {
			get;
			set;
		}

	}
}
