/*
 * Carries license pool data over data-contract serialization: LicensePool describes a pool with
 * its limits, groups and priority, while LicensePoolLogInfo records a timestamped copy of the same
 * six limits and active flag.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class LicensePoolLogInfo
	{
		/// <summary>
		/// As a value type this holds DateTime.MinValue when a log entry is built without setting
		/// it.
		/// </summary>
		[DataMember]
		public DateTime DateTime;
		[DataMember]
		public long Id;
		/// <summary>
		/// The six limits are nullable ints, so an absent value stays distinct from a limit of
		/// zero.
		/// </summary>
		[DataMember]
		public int? Max_Num_ADM_Licenses;
		[DataMember]
		public int? Max_Num_DM_Licenses;
		[DataMember]
		public int? Max_Num_Email_Licenses;
		[DataMember]
		public int? Max_Overflow_ADM_Licenses;
		[DataMember]
		public int? Max_Overflow_DM_Licenses;
		[DataMember]
		public int? Max_Overflow_Email_Licenses;
		[DataMember]
		public bool Is_Active;

		/// <summary>
		/// For future logging of who changed a license pool.
		/// </summary>
		[DataMember]
		public EntityID Modified_By;
	}

	[DataContract]
	public class LicensePool
	{
		[DataMember]
		public long Id;
		[DataMember]
		public string Name;
		[DataMember]
		public string Description;
		[DataMember]
		public int? Max_Num_ADM_Licenses;
		[DataMember]
		public int? Max_Num_DM_Licenses;
		[DataMember]
		public int? Max_Num_Email_Licenses;
		[DataMember]
		public int? Max_Overflow_ADM_Licenses;
		[DataMember]
		public int? Max_Overflow_DM_Licenses;
		[DataMember]
		public int? Max_Overflow_Email_Licenses;
		[DataMember]
		public EntityID Created_By;
		[DataMember]
		public bool Is_Active;
		/// <summary>
		/// Starts as null, not an empty list, until it is assigned.
		/// </summary>
		[DataMember]
		public List<GroupInfo> Groups;
		[DataMember]
		public int Priority;
    }
}
