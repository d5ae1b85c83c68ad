/*
 * Project import request holding a parent id and an id-to-name dictionary that is created empty,
 * ready for entries.
 */
using Contracts.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
	public class ImportProjectEventData : Contracts.Events.EventData
	{
		[DataMember]
		public Contracts.Data.EntityID parent_project_id;

		[DataMember]
		public Dictionary<Contracts.Data.EntityID, string> project_names = new Dictionary<Contracts.Data.EntityID, string>();
	}
}
