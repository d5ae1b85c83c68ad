/*
 * Serializable sort key for company data: a key type, an attribute id, and a direction that is
 * ascending unless set to false.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Companies
{
	[DataContract]
	public class CompanyDataSortKey
	{
		[DataMember]
		public CompanyDataSortKeyType key_type;

		[DataMember]
		public EntityID attribute_id;

		[DataMember]
		public bool ascending = true;
	}
}
