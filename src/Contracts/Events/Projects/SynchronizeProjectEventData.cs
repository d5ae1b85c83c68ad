/*
 * Serializable request that pairs a project id with a date for synchronization.
 */
using Contracts.Data;
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
	[DataContract]
	public class SynchronizeProjectEventData : EventData
	{
		[DataMember]
		public EntityID project_id;

		[DataMember]
		public DateTime date;
	}
}
