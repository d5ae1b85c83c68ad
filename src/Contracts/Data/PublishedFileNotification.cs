/*
 * Names one entity, by type, id and friendly name, to notify about a published file.
 */
using System.Runtime.Serialization;
using Contracts;

namespace Contracts.Data {
	[DataContract]
	public class PublishedFileNotification {
		[DataMember]
		public EntityType type;
		[DataMember]
		public EntityID entity_id;
		[DataMember]
		public string friendly_name;

	}
}
