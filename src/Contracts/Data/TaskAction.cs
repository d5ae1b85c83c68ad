/*
 * Pairs an action mode with the id of the data it acts on, under the action's own id.
 */
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class TaskAction {
		[DataMember]
		public EntityID id;
		[DataMember]
		public TaskActionMode action_mode;
		[DataMember]
		public EntityID action_data_id;
	}
}
