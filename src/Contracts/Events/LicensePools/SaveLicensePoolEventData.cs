/*
 * Serializable license pool save: the pools to update, the pool ids to deactivate, and three
 * nullable overflow limits.
 */
using Contracts.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Events.LicensePools
{
	[DataContract]
	public class SaveLicensePoolEventData : EventData
	{
		[DataMember]
		public List<LicensePool> updated_license_pools;

		[DataMember]
		public List<long> deactivated_pool_ids;

		/// <summary>
		/// A null value leaves the limit absent from the payload, which is distinct from a value of
		/// zero.
		/// </summary>
		[DataMember]
		public int? generic_pool_adm_overflow_limit;

		[DataMember]
		public int? generic_pool_dm_overflow_limit;

		[DataMember]
		public int? generic_pool_email_overflow_limit;
	}
}
