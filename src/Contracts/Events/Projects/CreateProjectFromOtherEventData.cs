/*
 * Serializable request to create a project from another; it inherits project_id from
 * ProjectEventData and adds the new name, parent, description, attributes, categories and a store
 * id that starts at -1.
 */
using Contracts.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
	[DataContract]
	public class CreateProjectFromOtherEventData : ProjectEventData
	{
		[DataMember]
		public String project_name;

		[DataMember]
		public EntityID parent_id;

		[DataMember]
		public String description;

		[DataMember]
		public AttributeValueCollection attributes;

		[DataMember]
		public bool has_cover_image;

		[DataMember]
		public IEnumerable<EntityID> categories;

		[DataMember]
		public long store_id = -1;
	}
}
