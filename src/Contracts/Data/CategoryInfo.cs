/*
 * Category record exchanged as a data contract; the id property reads and writes cat_id, so both
 * names refer to one value.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class CategoryInfo : ISynergyEntity
	{
		[DataMember]
		public EntityID cat_id;
		[DataMember]
		public string name;
		[DataMember]
		public string description;
		[DataMember]
		public EntityID created_by_id;
		[DataMember]
		public DateTime last_updated;
		[DataMember]
		public DateTime created_on;
		[DataMember]
		public EntityID parent_id;

		/// <summary>
		/// Exposes cat_id under the name id; it is not itself a data member.
		/// </summary>
		public EntityID id
		{
			get { return cat_id; }
			set { cat_id = value; }
		}

		public EntityType Type
		{
			get { return EntityType.Category; }
		}
	}
}
