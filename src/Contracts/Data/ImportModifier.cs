/*
 * A per-item import override: an optional new name and an exclude flag.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class ImportModifier
	{
		[DataMember]
		public string new_name;
		[DataMember]
		public bool exclude;
	}
}
