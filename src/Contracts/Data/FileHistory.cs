/*
 * Describes one recorded change to a file. FileReferenceHistories groups these records in lists
 * keyed by EntityID, so keys match by ID and ServerGUID.
 */
using System; using Contracts.Expressions.Properties;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class FileHistory
	{
		[DataMember]
		public EntityID file_change_id;

		[DataMember]
		public int version;

		[DataMember]
		public string change_by;

		/// <summary>
		/// This field is marked only for JSON, so DataContractSerializer leaves it out of the data
		/// contract.
		/// </summary>
		[JsonProperty]
		public ContactInfo contact_info;

		[DataMember]
		public DateTime utc_change_time;

		[DataMember]
		public FileChangeType change_type;

		[DataMember]
		public FileChangeData file_change_data;

		[DataMember]
		public bool file_change;

		[DataMember]
		public bool attribute_change;
	}
}

namespace Contracts.Data
{
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class FileReferenceHistories : Dictionary<EntityID, List<FileHistory>>
	{
	}
}
