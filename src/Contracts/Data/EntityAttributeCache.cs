using System.Collections.Generic;

namespace Contracts.Data
{
	/// <summary>
	/// Structure for containing the data
	/// EntityType -> ID -> Attributes
	/// </summary>
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
	public class EntityAttributeCache : Dictionary<EntityType, Dictionary<EntityID, List<SourcedAttributeInfo>>>
	{
	}
}
