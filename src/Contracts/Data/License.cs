/*
 * Snapshot of license limits at one moment, with maximum and overflow counts for three license
 * kinds. Each count is nullable, so an unset limit differs from zero.
 */
using System;

using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class LicenseLogInfo
	{
		[DataMember]
		public DateTime DateTime;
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
	}
}
