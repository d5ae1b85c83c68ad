/*
 * A batch of permission updates: the entries to change and the IDs of entries to delete.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class PermissionsChange
	{
		[DataMember]
		public List<EntityPermission> changed;
		[DataMember]
		public HashSet<EntityID> deleted;
	}
}
