/*
 * Tracks import overrides by entity type and ID in a two-level dictionary. Writes create the inner
 * entries on first use. Reads treat a missing entry as not excluded and as having no new name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	public class ImportModifiers
	{
		[DataMember]
		public Dictionary<EntityType, Dictionary<EntityID, ImportModifier>> modifiers = new Dictionary<EntityType, Dictionary<EntityID, ImportModifier>>();

		public void AddExclusion(EntityType type, EntityID id)
		{
			if (!modifiers.ContainsKey(type))
				modifiers[type] = new Dictionary<EntityID, ImportModifier>();

			// A null id still registers the type, so HasType becomes true, but no item is added.
			// The check also keeps null away from ContainsKey, which Dictionary rejects.
			if (id == null)
				return;

			if (!modifiers[type].ContainsKey(id))
				modifiers[type][id] = new ImportModifier();

			modifiers[type][id].exclude = true;
		}

      public void RemoveExclusion(EntityType type, EntityID id)
      {
         if (!modifiers.ContainsKey(type))
            return;

         // Only clears the flag on an existing entry. It never creates one and leaves new_name
         // unchanged.
         if (!modifiers[type].ContainsKey(id))
            return;

         modifiers[type][id].exclude = false;
      }

      public void SetName(EntityType type, EntityID id, string name)
      {
         if (!modifiers.ContainsKey(type))
            modifiers[type] = new Dictionary<EntityID, ImportModifier>();

         if (!modifiers[type].ContainsKey(id))
            modifiers[type][id] = new ImportModifier();

         modifiers[type][id].new_name = name;
      }

      /// <summary>
      /// Becomes true after any AddExclusion or SetName call for the type. It stays true even if no
      /// item was added or every exclusion was later removed.
      /// </summary>
      public bool HasType(EntityType type)
      {
         return modifiers.ContainsKey(type);
      }

		public bool IsExcluded(EntityType type, EntityID id)
		{
			if (!modifiers.ContainsKey(type))
				return false;

			if (!modifiers[type].ContainsKey(id))
				return false;

			return modifiers[type][id].exclude;
		}

		public string GetItemName(EntityType type, EntityID id)
		{
			if (!modifiers.ContainsKey(type))
				return null;

			if (!modifiers[type].ContainsKey(id))
				return null;

			return modifiers[type][id].new_name;
		}
	}
}
