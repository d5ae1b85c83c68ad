/*
 * Summarizes a license: expiry date, user counts and limit, per-module details and concurrency
 * tallies.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class LicenseInfo {
		[DataMember]
		public DateTime expiry_date;
		[DataMember]
		public int user_count;
		[DataMember]
		public int max_users;
		[DataMember]
		public List<LicenseModuleInfo> modules;
		[DataMember]
		public int dm_user_count;
		[DataMember]
		public ConcurrencyCounts concurrency_counts;
	}
}
