/*
 * Associates a template type with a folder in a project, keeping the folder's cosmetic path next
 * to its id.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class OutlookTemplateSetting
	{
		[DataMember]
		public EntityID id;

		[DataMember]
		public EntityID folder_id;

		[DataMember]
		public string cosmetic_path;

		[DataMember]
		public OutlookTemplateType type;

		[DataMember]
		public EntityID project_id;
	}
}
