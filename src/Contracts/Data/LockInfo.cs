/*
 * Describes who holds a lock, by entity ID and type, along with a display name. Clone returns a
 * new LockInfo with the same three field values.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class LockInfo : ICloneable
	{
		[DataMember]
		public EntityID locked_for_id;
		[DataMember]
		public EntityType locked_for_type;
		[DataMember]
		public string cosmetic_lock_name;

		public object Clone()
		{
			return new LockInfo()
			{
				locked_for_id = locked_for_id,
				locked_for_type = locked_for_type,
				cosmetic_lock_name = cosmetic_lock_name,
			};
		}
	}
}
