/*
 * Describes the state of one license module: slots used, slot and overflow limits, whether it is
 * on, a quota flag, and its GUID and text.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class LicenseModuleInfo {
		/// <summary>
		/// Nullable, so an entry can exist without a LicenseModule value.
		/// </summary>
		[DataMember]
		public LicenseModule? module;
		[DataMember]
		public string name;
		[DataMember]
		public int used_slots;
		[DataMember]
		public bool is_user_quota;
		[DataMember]
		public int max_num_overflow_slots;
		[DataMember]
		public int max_num_slots;
		[DataMember]
		public bool on;
		[DataMember]
		public Guid guid;
		[DataMember]
		public string description;
	}
}
