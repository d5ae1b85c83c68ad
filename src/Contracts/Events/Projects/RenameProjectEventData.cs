/*
 * Serializable request to rename a project, holding its id and its new name.
 */
using Contracts.Data;
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
	[DataContract]
	public class RenameProjectEventData : EventData
	{
		[DataMember]
		public EntityID project_id;

		[DataMember]
		public String project_name;
	}
}
