/*
 * Serializable base payload holding one project id, which derived project events inherit.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
	[DataContract]
	public class ProjectEventData : EventData
	{
		[DataMember]
		public Contracts.Data.EntityID project_id;
	}
}
